/*
 * Displays a message popup with a title, two text lines and a money amount set through SetData.
 * Escape, the OK button and the X button all take the same path: they send a schedule request to
 * the lobby server, then destroy the popup.
 */
using dataCommon;
using appCommon;
using netCommon;
using contentsBase;
using appMgr;
using utilCommon;

using UnityEngine;

public class UIPopupScheduleAllPopup : MonoBehaviour
{
    public UILabel m_lblTitle;
    public UILabel m_lblText1;
    public UILabel m_lblText2;

    public UISprite m_sprMoneyIcon;
    public UILabel m_lblMoneyCount;

    /// <summary>
    /// ESC키로 팝업창 닫기
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SendGameRefresh();
            PopupDestory();
        }
    }

    /// <summary>
    /// 다른 스크립트에서 텍스트 전달
    /// </summary>
    /// <param name="sTitle">팝업 타이틀</param>
    /// <param name="sText1">설명 첫번째 줄</param>
    /// <param name="sText2">설명 두번째 줄</param>
    /// <param name="sMoney">인건비</param>
    public void SetData(string sTitle, string sText1, string sText2, string sMoney)
    {
        m_lblTitle.text = sTitle;
        m_lblText1.text = sText1;
        m_lblText2.text = sText2;
        m_lblMoneyCount.text = sMoney;
    }

    /// <summary>
    /// 확인 버튼 클릭
    /// </summary>
    void OnYesClick()
    {
        appLog.Log("OkBtnClick()");
        SendGameRefresh();
        PopupDestory();
    }

    /// <summary>
    /// 닫기 버튼 클릭
    /// </summary>
    void OnXClick()
    {
        appLog.Log("XbtnClick()");
        SendGameRefresh();
        PopupDestory();
    }

    /// <summary>
    /// 팝업창 파괴
    /// </summary>
    void PopupDestory()
    {
        // Destroys the whole popup object, so no handler runs after this call.
        DestroyObject(gameObject);
    }

    /// <summary>
    /// 갱신
    /// </summary>
    void SendGameRefresh()
    {
        // User and team serials come from the login record, and the season and server time come
        // from the main record, both fetched from the shared data house.
        appDataLogin pLoginData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        // Without login data, the request is skipped, but the caller still destroys the popup.
        if (null == pLoginData)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }
        appLog.Log("pMainData.GetSerialSeason() : " + pMainData.GetSerialSeason());

        // The request's begin date is the last fixture date, converted through the main data's
        // GetServer.
        contentsBase.T_MINIDATETIME pTime = utilSingleTon<appDataMgr>.Instance.m_FixtureLastDate;
        pTime = pMainData.GetServer(pTime);

        CPT_MATCH_UB_RQ_SCHEDULE pData = new CPT_MATCH_UB_RQ_SCHEDULE();

        pData.m_keyRoute = pLoginData.m_serialUser;
        pData.m_serialTeam = pLoginData.m_serialTeam;
        pData.m_serialSeason = pMainData.GetSerialSeason();
        pData.m_beginDate = pTime;

        // Sent to the lobby server; the reply is not handled here.
        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pData, SERVER_TYPE.SERVER_Lobby);

        appLog.Log("CPT_MATCH_UB_RQ_SCHEDULE 패킷 보냄    m_keyRoute : " + pLoginData.m_serialUser + ", m_serialTeam : " + pLoginData.m_serialTeam + ", m_serialSeason : " + pMainData.GetSerialSeason() + ", m_beginDate : " + pTime.AsString());
    }
}
