/*
 * Fills one row of a uniform-number list from a T_stPlayerInfo and opens popups for that player.
 * SetData keeps the record and writes its number, grade, name, best positions, nation sprite and
 * age, where the age depends on the current season read from the main data table. OnClick and
 * BacknumberClicked each attach a prefab under the ChangeBacknumber UI's gobChangeBacknumber
 * object and hand it the kept record, so SetData must run before either click. PositUpdateUI
 * re-reads the kept record after its number has been changed elsewhere.
 */
using System.Collections.Generic;
using UnityEngine;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;
using contentsBase;

public class BacknumberItem : MonoBehaviour
{
    public UILabel comBacknumber;
    public TotalAverageStar10 comTotalAverage;
    public UILabel comName;
    public Position comPosition;
    public UISprite comNation;
    public UILabel comAge;

    /// <summary>
    /// Record passed to SetData; the click handlers and PositUpdateUI read it later, so changes
    /// made to this same object show up when PositUpdateUI runs.
    /// </summary>
    T_stPlayerInfo m_pPlayerData;

    public void SetData(T_stPlayerInfo pPlayerData)
    {
        m_pPlayerData = pPlayerData;

        comBacknumber.text = pPlayerData.m_byUniformNumber.ToString();
        comTotalAverage.SetTotalAverage(PlayerFunction.GetPlayerGrade(pPlayerData.m_stPlayerInfoBasic.m_fAvgAbility), false);
        comName.text = pPlayerData.m_stPlayerInfoBasic.m_strPlayerName;

        List<UIDefineInfo.PositionType> laPosition = UIDefineInfo.ConvertBest3Position(pPlayerData.m_stPosition);
        comPosition.SetPosition(laPosition);
        comNation.spriteName = UIDefineInfo.GetNation(pPlayerData.m_nProtoNation);

        // If the main data table is missing, the method logs and returns with comAge still showing
        // its old text, while every other field is already filled.
        appDataMain phDataManager = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == phDataManager)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        appLog.Log(pPlayerData.m_stPlayerInfoBasic.m_strPlayerName + "  선수나이 : " + pPlayerData.m_stPlayerInfoBasic.m_byAge
            + "  현재 나이 : " + PlayerFunction.GetPlayerAge(pPlayerData, phDataManager.GetSerialSeason()));

        comAge.text = PlayerFunction.GetPlayerAge(pPlayerData, phDataManager.GetSerialSeason()).ToString();
    }

    void OnClick()
    {
        //선수 정보 보여 주기
        GameObject goUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ChangeBacknumber).GetComponent<ChangeBacknumber>().gobChangeBacknumber;
        GameObject pfb = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        GameObject DetailInfoUI = NGUITools.AddChild(goUI, pfb);
        // The player-info panel and the number popup are both placed at this same local offset
        // under goUI.
        DetailInfoUI.transform.localPosition = new Vector3(0, 0, -300);
        DetailInfoUI.GetComponent<CreatePlayerInfoUI>().SetData(m_pPlayerData, true);
        DetailInfoUI.SetActive(true);              
    }

    void BacknumberClicked()
    {
        appLog.Log("백넘버 클릭됨");
        //백넘버 팝업창 열어주기
        GameObject goUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ChangeBacknumber).GetComponent<ChangeBacknumber>().gobChangeBacknumber;
        GameObject pfb = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_ChangeBacknumberPopup", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        GameObject BacknumberPopupUI = NGUITools.AddChild(goUI, pfb);
        BacknumberPopupUI.transform.localPosition = new Vector3(0, 0, -300);

        // The popup gets the same record object, so a number change it makes is visible here
        // through m_pPlayerData.
        BacknumberPopupUI.GetComponent<ChangeBacknumberPopup>().SetData(m_pPlayerData);
    }

    public void PositUpdateUI()
    {
        comBacknumber.text = m_pPlayerData.m_byUniformNumber.ToString();
        // The GameObject is renamed to the zero-padded number, e.g. 7 becomes "007", so any sort
        // by name follows numeric order.
        name = m_pPlayerData.m_byUniformNumber.ToString("000");
    }

}
