/*
 * Shows one interview history entry in a list. SetData fills the time and name labels from an
 * InterviewItemData and styles the save button from its save flag. The item keeps that data so
 * PositUpdateUI can reread the flag and reposition the parent grid, OnClick can open the talk page
 * for it, and SaveHistoryClicked can ask the lobby server to flip its saved state.
 */
using UnityEngine;

using netCommon;
using appMgr;
using appCommon;
using contentsBase;
using utilCommon;

public class InterviewHistoryItem : MonoBehaviour {

    public UILabel		comTime;
    public UILabel		comHistoryName;
    public UILabel		comSaveHistory;
    public UISprite		comSaveHistoryBG;

    InterviewItemData   m_InterviewItemData = null;
    public int          m_nNum = 0;


    public void SetData (InterviewItemData pData , int nNum)
    {
        m_InterviewItemData = pData;
        m_nNum = nNum;

        // The label's current text is used as the localization key and format template, then
        // replaced by the result, so the label must still hold the template when this runs.
        string stringLocal = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(comTime.text);
        comTime.text = string.Format(stringLocal, pData.m_pInterviewHistory.m_dateInterview.GetnYear(), pData.m_pInterviewHistory.m_dateInterview.GetnMonth(), pData.m_pInterviewHistory.m_dateInterview.GetnDay().ToString("00"),
                                                                                                      pData.m_pInterviewHistory.m_dateInterview.GetnHour().ToString("00"), pData.m_pInterviewHistory.m_dateInterview.GetnMinute().ToString("00"));

        comHistoryName.text = pData.m_hdInterview.m_strInterviewName;

        // Only a value of 1 counts as saved; any other byte is shown as unsaved.
        bool bIsSave = (pData.m_pInterviewHistory.m_byIsSave == 1) ? true : false;
        SetSaveHistoryButton(bIsSave);
    }

    void SetSaveHistoryButton(bool IsSave)
    {
        if (IsSave)
        {
            // Saved items get an "A_" prefix and unsaved ones "B_", so saved names come first in
            // alphabetical order. For example, m_nNum 7 gives "A_1007". From m_nNum 9000 upward
            // the number has five digits.
            gameObject.name = string.Format("A_{0}", (1000 + m_nNum).ToString("0000"));

            comSaveHistory.text = "$KeyString:UI_interview_button_2";  // 보관됨
            comSaveHistoryBG.color = UIDefineInfo.GetUIColor(128, 128, 128, -1.0f);
        }
        else
        {
            gameObject.name = string.Format("B_{0}", (1000 + m_nNum).ToString("0000"));

            comSaveHistory.text = "$KeyString:UI_interview_button_1";  // 보관하기
            comSaveHistoryBG.color = UIDefineInfo.GetUIColor(255, 255, 255, -1.0f);
        }		
	}

    public void PositUpdateUI()
    {
        bool IsSave = (m_InterviewItemData.m_pInterviewHistory.m_byIsSave == 1) ? true : false;
        SetSaveHistoryButton(IsSave);

        // The parent must carry a UIGrid, which re-lays out its children after the name change.
        gameObject.transform.parent.GetComponent<UIGrid>().repositionNow = true;
    }

    public void OnClick ()
    {
        utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Interview).GetComponent<Interview>().OnGoPageInterviewTalk(m_InterviewItemData);
    }


	public void SaveHistoryClicked()
	{
		appLog.LogWarning("SaveHistoryClicked");

        // If either the login or the interview record is missing, the method logs an error and
        // returns without sending anything.
        appDataLogin pLoginData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(null == pLoginData) 
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 보낼 고유정보 없음");
			return;
		}

		appDataInterview pDataInterview  = (appDataInterview)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);
		if(null == pDataInterview)
		{
			appLog.LogError("appDataInterview 정보가 없습니다.");
			return;
		}
		appLog.Log("CPT_INTERVIEW_UB_RQ_HISTORY_SAVE 패킷 보냄");

		CPT_INTERVIEW_UB_RQ_HISTORY_SAVE pPacketSaveHistory = new CPT_INTERVIEW_UB_RQ_HISTORY_SAVE();

        pPacketSaveHistory.m_keyRoute				= pLoginData.m_serialUser;
        pPacketSaveHistory.m_serialPlayer			= pDataInterview.m_serialPlayer;
		pPacketSaveHistory.m_serialTeam				= pDataInterview.m_serialTeam;
		pPacketSaveHistory.m_indexInterview			= m_InterviewItemData.m_pInterviewHistory.m_indexInterview;
		// The request carries the inverted flag: 0 becomes 1, and any other value becomes 0. The
		// local flag is not changed here.
		pPacketSaveHistory.m_byIsSave				= (m_InterviewItemData.m_pInterviewHistory.m_byIsSave == 0) ? (byte)1 :(byte)0 ;
		pPacketSaveHistory.m_dateInterview			= m_InterviewItemData.m_pInterviewHistory.m_dateInterview;


		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacketSaveHistory, SERVER_TYPE.SERVER_Lobby, 0);
	}
}
