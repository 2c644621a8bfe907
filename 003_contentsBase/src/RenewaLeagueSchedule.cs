/*
 * Drives the renewed league schedule screen: it filters the match table from the shared data store
 * by the selected competition and hands the result to a RenewalLeagueScheduleAll component for
 * display. Start registers the screen, resets the filter to all competitions and builds the list.
 * Popup selection changes update the m_eGameType filter and rebuild the list. Season selection
 * sends a schedule request to the lobby server for the previous or current season, and a separate
 * action asks the server to confirm all unconfirmed match results. Escape and the back button
 * leave for the main menu or the lobby, depending on the UI manager's flag.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;

public class RenewaLeagueSchedule : MonoBehaviour
{	
	public RenewalLeagueScheduleAll m_pAllLeague;
	
	/// <summary>
	/// Competition filter for SetScheduleListItems; Invalid means every competition is shown.
	/// </summary>
	contentsBase.eGameType m_eGameType;

	public GameObject gobBackBtn;

	void Start()
	{
		appLog.Log("RenewaLeagueSchedule::Start()");
		utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.LeagueSchedule, this.gameObject, true, true);
		utilSingleTon<appMgr.appUIMgr>.Instance.m_eBeforeUIType = appMgr.eUIType.LeagueSchedule;
		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Schedule;
		m_eGameType = contentsBase.eGameType.eGameType_Invalid;
		SetScheduleListItems();

		// Advances the tutorial only while the player's sponsor counts as the tutorial sponsor,
		// after the list has been built.
		if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == true)
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();		
	}


	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) == true)
		{
			// These lookups match instantiated clone names; while any of these popups is open,
			// Escape does nothing here.
			GameObject goTeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
			GameObject goTeamInfoMe = GameObject.Find("pnl_TeamInfoMe(Clone)");
			GameObject goSchedulePopup = GameObject.Find("pfb_PopupScheduleAllPopup(Clone)");

			if (utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() == true)
			{
				if (goTeamInfoOther != null || goTeamInfoMe != null || goSchedulePopup != null)
				{

				}
				else
				{
                    utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);

					// m_bBackToMainRobby picks the destination: false goes to the main menu, true
					// to the lobby scene.
					CLoadScene pScene = CLoadScene.Allocator(utilSingleTon<appMgr.appUIMgr>.Instance.m_bBackToMainRobby == false ? appMgr.eUIType.MainMenu : appMgr.eUIType.Robby);
					pScene.ChangeScene();
				}
			}
		}
	}

	public void SetScheduleListItems()
	{
		appLog.Log("RenewaLeagueSchedule::SetScheduleListItems()");

		appCommon.appDataMatch pSchedule = (appCommon.appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
        if (pSchedule == null)
        {
			appLog.LogError("리그일정 정보 DWH가 없어요");
			return;
		}

        List<contentsBase.T_stMatchInfoSchedule> ltMatchData = new List<contentsBase.T_stMatchInfoSchedule>();
		// The empty-list label reflects the unfiltered count, so Practice entries and a narrowing
		// filter never show it; a table holding only Practice matches hides the label yet displays
		// an empty list.
		if(pSchedule.m_listLeagueSchedule.Count == 0)
			m_pAllLeague.GetComponent<RenewalLeagueScheduleAll>().lbl_NoMatch.gameObject.SetActive(true);
		else
			m_pAllLeague.GetComponent<RenewalLeagueScheduleAll>().lbl_NoMatch.gameObject.SetActive(false);

		for (int i = 0; i < pSchedule.m_listLeagueSchedule.Count; ++i)
		{
			contentsBase.T_stMatchInfoSchedule stSchedule = pSchedule.m_listLeagueSchedule[i];
            // Practice matches are never shown in any view.
            if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_Practice)
                continue;

			// The main data is fetched once per match; when it is missing, the error is logged and
			// the match keeps its unconverted times.
			appCommon.appDataMain pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if (pMainData == null)
			{
				appLog.LogError("appDataMain is null");
			}
			else
			{
				// Both the scheduled and the actual start times are converted to local time before
				// display.
				stSchedule.m_timeMatchStart = pMainData.GetLocalMinidate(stSchedule.m_timeMatchStart);
				stSchedule.m_timeMatchStarted = pMainData.GetLocalMinidate(stSchedule.m_timeMatchStarted);
			}	

			if (m_eGameType == contentsBase.eGameType.eGameType_Invalid)
			{
				ltMatchData.Add(stSchedule);
				continue;
			}

			// Only the five listed competitions can narrow the list; any other value of
			// m_eGameType adds nothing, so the list comes out empty.
			switch (m_eGameType)
			{
				case contentsBase.eGameType.eGameType_RegularLeague:
					if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_RegularLeague)
						ltMatchData.Add(stSchedule);
					break;

				case contentsBase.eGameType.eGameType_FACup:
					if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_FACup)
						ltMatchData.Add(stSchedule);
					break;

				case contentsBase.eGameType.eGameType_Champs:
					if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_Champs)
						ltMatchData.Add(stSchedule);
					break;

				case contentsBase.eGameType.eGameType_Friendly:
					if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_Friendly)
						ltMatchData.Add(stSchedule);
					break;

				case contentsBase.eGameType.eGameType_WorldCup:
					if (stSchedule.m_indexCompetition == (int)contentsBase.eGameType.eGameType_WorldCup)
						ltMatchData.Add(stSchedule);
					break;
			}
		}
		appLog.LogWarning("m_eGameType : " + m_eGameType + ", ltMatchData : " + ltMatchData.Count);

		// Both scroll views are cleared before SetData, so a new filter replaces the rows instead
		// of appending to them.
		m_pAllLeague.m_pSchedul.ClearScroll();
		m_pAllLeague.m_pSchedulData.ClearScroll();
		m_pAllLeague.SetData(ltMatchData);
	}


	/// <summary>
	/// Rows 0 to 5 map to all, regular league, champs, FA cup, friendly and world cup; any other
	/// row keeps the previous filter, and the list is rebuilt in every case.
	/// </summary>
	void OnSelectionChangeAddon(object val)
	{
		appLog.Log("RenewaLeagueSchedule::OnSelectionChangeAddon()           val : " + (int)val);
		int nSelected = (int)val;
		switch (nSelected)
		{
			case 0:
				m_eGameType = contentsBase.eGameType.eGameType_Invalid;
			break;

			case 1:
				m_eGameType = contentsBase.eGameType.eGameType_RegularLeague;
			break;

			case 2:
				m_eGameType = contentsBase.eGameType.eGameType_Champs;
			break;

			case 3:
				m_eGameType = contentsBase.eGameType.eGameType_FACup;
			break;

			case 4:
				m_eGameType = contentsBase.eGameType.eGameType_Friendly;
			break;

			case 5:
				m_eGameType = contentsBase.eGameType.eGameType_WorldCup;
			break;
		}
		SetScheduleListItems();		
	}

	void OnSelectSeason(object val)
	{
		appLog.Log("RenewaLeagueSchedule::OnSelectSeason()           val : " + (int)val);

		appCommon.appDataLogin pLogin	= (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		appCommon.appDataMain  pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

		if (pLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
			return;
		}

		appLog.Log("pMainData.GetSerialSeason() : " + pMainData.GetSerialSeason());

		// The request start date is today's local date with the time fields zeroed, so any moment
		// of a day becomes that day at 00:00:00.000.
		contentsBase.T_MINIDATETIME stMiniTime = new contentsBase.T_MINIDATETIME();
		System.DateTime dateTime = System.DateTime.Now;
		contentsBase.T_MINIDATETIME.Datetime2Minidate( ref dateTime, out stMiniTime);
		stMiniTime.nHour = 0;
		stMiniTime.nMinute = 0;
		stMiniTime.nSecond = 0;
		stMiniTime.nMileSecond = 0;

		contentsBase.CPT_MATCH_UB_RQ_SCHEDULE sendPacket = new contentsBase.CPT_MATCH_UB_RQ_SCHEDULE();
		// Row 0 asks for the season before the current serial and row 1 for the current one; any
		// other row leaves m_serialSeason at the packet's default.
		if ((int)val == 0)
		{
			sendPacket.m_serialSeason = pMainData.GetSerialSeason() - 1;
		}
		else if ((int)val == 1)
		{
			sendPacket.m_serialSeason = pMainData.GetSerialSeason();
		}
		sendPacket.m_keyRoute = pLogin.m_serialUser;
		sendPacket.m_serialTeam = pLogin.m_serialTeam;
		sendPacket.m_beginDate = stMiniTime;

		appLog.Log(string.Format("sendPacket.m_beginDate : {0}/{1}/{2} - {3}:{4}:{5}:{6}",
				sendPacket.m_beginDate.nYear,
				sendPacket.m_beginDate.nMonth,
				sendPacket.m_beginDate.nDay,
				sendPacket.m_beginDate.nHour,
				sendPacket.m_beginDate.nMinute,
				sendPacket.m_beginDate.nSecond,
				sendPacket.m_beginDate.nMileSecond));

		// This method only sends the request; it does not change the displayed list itself.
		appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("CPT_MATCH_UB_RQ_SCHEDULE 패킷 보냄" + "    m_keyRoute : " + pLogin.m_serialUser + ", m_serialTeam : " + pLogin.m_serialTeam + ", m_serialSeason : " + sendPacket.m_serialSeason + ", m_beginDate : " + stMiniTime.AsString());
	}
	
	/// <summary>
	/// Unregisters the screen from the UI manager; unlike LeagueSchedule, the match data is not
	/// cleared here.
	/// </summary>
	void OnDestroy()
	{
		appLog.Log("InroUI - OnDestroy");

        utilSingleTon<appMgr.appUIMgr>.Instance.UnregisterUI(appMgr.eUIType.LeagueSchedule);
    }
	/// <summary>
	/// Asks the lobby server to confirm every unconfirmed match of the logged-in team, showing a
	/// loading page with a 5.0 value before sending.
	/// </summary>
	void SendUncofirmedMatchAll()
	{
		contentsBase.CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL sendPacket = new contentsBase.CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL();
		appCommon.appDataLogin pLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		appCommon.appDataMain  pMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

		sendPacket.m_keyRoute = pLogin.m_serialUser;
		sendPacket.m_serialTeam = pLogin.m_serialTeam;

		UIDefineInfo.AddLoadingPage(5.0f);
		appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log(string.Format("CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL 패킷 슝~!    m_keyRoute : {0}, m_serialTeam : {1} ", sendPacket.m_keyRoute, sendPacket.m_serialTeam));
	}

	void AllGameResult()
	{
		appLog.Log("AllGameResult()");

		SendUncofirmedMatchAll();
	}

	void OnClickBackButton()
	{
		// The scene change goes through a ChangeScene_T component added to this object and uses
		// the same destination rule as the Escape handler.
		ChangeScene_T pLoading = this.transform.gameObject.AddComponent<ChangeScene_T>();
		appMgr.eUIType type = utilSingleTon<appMgr.appUIMgr>.Instance.m_bBackToMainRobby == false ? appMgr.eUIType.MainMenu : appMgr.eUIType.Robby;
		pLoading.ChangeSceneWithLoadingPage(type);
	}
}
