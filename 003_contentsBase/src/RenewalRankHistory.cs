/*
 * Drives a ranking screen whose navigation tabs cover fame, nation, total and hall-of-fame
 * rankings. On start it registers with the UI manager and resets every page counter in
 * RankHistoryMgr to 1. Each tab click either reuses list data cached in RankHistoryMgr or sends a
 * lobby-server request built from the login record. The shared bSendPacketCheck flag in that
 * manager stops team-rank and hall-of-fame requests from going out again while it is set. Escape
 * runs BackBtn, which leaves for the lobby or in-game screen and unregisters the UI.
 */
using UnityEngine;

using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using utilCommon;

public class RenewalRankHistory : MonoBehaviour {

	#region	< Variable_ >
	public	RankFame		m_pRankFame;
	public	RankNation		m_pRankNation;
	public	RankTotal		m_pRankTotal;
	public  RankFameHall	m_pRankFameHall;
	/// <summary>
	/// This bottom-right group is shown only while the total-ranking tab (2) is selected.
	/// </summary>
	public	GameObject		m_goTotalBottomRight;

	
	public	NavigationBase		m_pNavigationBase;
	/// <summary>
	/// The tab to open when SelectNaviFromOut runs, copied from the scene manager.
	/// </summary>
	public	int					m_nSetNavigationTab;
	#endregion

	#region	< MonoBehaviour >
	// Use this for initialization
	void	Start ()
	{
		appLog.Log("RenewalRankHistory::Start()");
		// UI 등록
		utilSingleTon<appUIMgr>.Instance.RegisterUI( eUIType.RankHistory, this.gameObject, true, true );
		UITopStateIcon.UIHelpType = eUIHelpType.Help_Ranking;

		// All page counters restart at 1, so each list opens on its first page whatever was viewed
		// before.
		utilSingleTon<RankHistoryMgr>.Instance.m_byNationPage = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byFameHallPage = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageFriendWin = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageFriendGoal = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageFriendAssist = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageFriendGoodDefense = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageTopWin = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageTopGoal = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageTopAssist = 1;
		utilSingleTon<RankHistoryMgr>.Instance.m_byTotalRankPageTopGoodDefense = 1;

		// Only logs its argument; no list is loaded here.
		SetFameList(0);
	}
	
	// Update is called once per frame
	void	Update ()
	{
		// 백키
		if( Input.GetKeyDown( KeyCode.Escape ) )
		{
			// Back is ignored while either of these team-info objects exists, and also unless
			// OnCheckBackBtn allows it.
			GameObject pObj_MatchRecord = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
			GameObject pObj_Club = GameObject.Find("pnl_TeamInfoMe(Clone)");

			if( utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn() )
			{
				if(pObj_MatchRecord != null)
					return;
				if(pObj_Club != null)
					return;
				BackBtn();
			}
		}
	}
	#endregion

	#region	< Method_ >
	private void	SetFameList(int nType)
	{
		appLog.Log("RenewalRankHistory::SetList()            nTYpe : "+nType);
	}
	private void	NaviBtnClicked( object val )
	{
		appLog.Log("NaviBtnClicked : "+val);

		// val must be a boxed int tab index; values other than 0 to 3 only reset the help type and
		// the flag.
		int nNaviNum = (int)val;

		UITopStateIcon.UIHelpType = eUIHelpType.Help_Ranking;

		// Clearing the flag first lets the new tab's request go out even if an earlier request
		// left the flag set.
		if(utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck == true)
			utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = false;

		switch(nNaviNum)
		{
		case 0 :	//	명예의 전당
			// This tab always asks the server again, because SendFameRankTapData drops the cached
			// my-rank data first.
			SendFameRankTapData();
			m_goTotalBottomRight.SetActive(false);
			break;
		case 1 :	//	국가 별
			m_goTotalBottomRight.SetActive(false);
			// Cached nation data is reused by rebuilding the scroll; only null data triggers a
			// page-1 request.
			if(utilSingleTon<RankHistoryMgr>.Instance.m_sdtnNationRank == null)
			{
				SendNationRankTapData();
			}
			else
			{
				m_pRankNation.SetScroll();
			}

			m_goTotalBottomRight.SetActive(false);
			break;
		case 2 :	//	종합 랭킹
			// The total tab always asks the server for fresh data.
			SendTotalRankTapData();
			m_goTotalBottomRight.SetActive(true);
			break;
		case 3 :	// 명예의 전당
			// Follows the same cache rule as the nation tab, but for hall-of-fame data.
			if(utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameHallRank == null)
			{
				SendFameHallTapData();
			}
			else
			{
				m_pRankFameHall.m_pTop.SetScroll();
			}
				
			m_goTotalBottomRight.SetActive(false);
			break;
		}
	}

	// 외부에서 실행
	public void		SelectNaviFromOut()
	{
		// 데이터 재설정
		m_nSetNavigationTab = utilSingleTon<appSceneMgr>.Instance.m_nMoveSaveTab;
		// Zeroing the saved tab consumes it, so a later entry opens tab 0 unless a new tab is
		// saved.
		utilSingleTon<appSceneMgr>.Instance.m_nMoveSaveTab	= 0;

		// 이벤트 실행
		if(null != m_pNavigationBase) 
		{
			if(m_nSetNavigationTab != 0)
			{
				// A null item at the saved index falls back to tab 0; for example, a saved 3 with
				// no item there opens the first tab instead.
				if(null != m_pNavigationBase.GetItem()[m_nSetNavigationTab])
				{
					m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
				}
				else
				{
					appLog.LogWarning (string.Format ("m_pNavigationBase.GetItem()[m_nSetNavigationTab]) : null"));
					m_nSetNavigationTab	= 0;	
					m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
				}
			}
			else 
			{
				// Tab 0 is clicked directly, without the null check.
				m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
			}
		}
		else				
		{
			appLog.LogWarning("m_pNavigationBase : Null");
		}
	}
	#endregion

	#region	< Send Method_ >
	private void	SendFameRankTapData()
	{
		// Cached my-rank data is cleared and dropped, so the check below sends a fresh request.
		if( null != utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankMyRank )
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankMyRank.Clear();
			utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankMyRank = null;
		}

		// The login record at index 0 supplies the user serial used as the route key, plus the
		// team serial.
		appDataLogin	infoLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);


		// 새로 받아 오자
		if( !utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck ) 
		{
			if( null != utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankMyRank )
			{
				m_pRankFame.m_pMyRank.SetScroll();
			}
			else
			{
				CPT_RANK_UB_RQ_TEAM_RANK	sendPacket			= new CPT_RANK_UB_RQ_TEAM_RANK();
				// ID
				sendPacket.m_keyRoute = infoLogin.m_serialUser;
				// 팀시리얼
				sendPacket.m_serialTeam = infoLogin.m_serialTeam;
				// 팀리스트 그룹
				// 명예의 전당
				sendPacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Fame;
				sendPacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Current;
				// Begin and end rows are both 0 for the fame category, unlike the 1 to 20 range of
				// the total request.
				sendPacket.m_nBeginRow = 0;
				sendPacket.m_nEndRow = 0;
				
				utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
				appLog.Log("RankHistory::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK 보냄....            m_keyRoute : "+sendPacket.m_keyRoute+"" +
				           ", m_serialTeam : "+sendPacket.m_serialTeam+", m_eCategoryRankTeam : "+sendPacket.m_eCategoryRankTeam+
				           ", m_eCategoryRankClass : "+sendPacket.m_eCategoryRankClass+", m_nBeginRow : "+sendPacket.m_nBeginRow+
				           ", m_nEndRow : "+sendPacket.m_nEndRow);
				// Setting the flag after sending makes later team-rank and hall-of-fame requests
				// skip until NaviBtnClicked clears it.
				utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = true;
			}
		}
	}

	private void	SendNationRankTapData()
	{
		appDataLogin	infoLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

		// The nation request neither checks nor sets bSendPacketCheck, so it is sent regardless of
		// that flag.
		CPT_RANK_UB_RQ_NATION			sendPacket			= new CPT_RANK_UB_RQ_NATION();
		// ID
		sendPacket.m_keyRoute = infoLogin.m_serialUser;
		sendPacket.m_byPage = 1;
		
		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("RankHistory::SendNationRankTapData   -   CPT_RANK_UB_RQ_NATION 보냄....            sendPacket.m_keyRoute : "+sendPacket.m_keyRoute+", sendPacket.m_byPage : "+sendPacket.m_byPage);
	}

	private void	SendTotalRankTapData()
	{
		appDataLogin	infoLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

		if(utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck == true)
		{
			return;
		}

		CPT_RANK_UB_RQ_TEAM_RANK	sendPacket			= new CPT_RANK_UB_RQ_TEAM_RANK();
		// ID
		sendPacket.m_keyRoute = infoLogin.m_serialUser;
		// 팀시리얼
		sendPacket.m_serialTeam = infoLogin.m_serialTeam;
		// 팀리스트 그룹
		sendPacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Wins;
		sendPacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Current;
		// Asks for rows 1 to 20 of the current wins ranking.
		sendPacket.m_nBeginRow = 1;
		sendPacket.m_nEndRow = 20;
		
		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("RankHistory::SendTotalRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK 보냄....            m_keyRoute : "+sendPacket.m_keyRoute+"" +
		           ", m_serialTeam : "+sendPacket.m_serialTeam+", m_eCategoryRankTeam : "+sendPacket.m_eCategoryRankTeam+
		           ", m_eCategoryRankClass : "+sendPacket.m_eCategoryRankClass+", m_nBeginRow : "+sendPacket.m_nBeginRow+
		           ", m_nEndRow : "+sendPacket.m_nEndRow);

		utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = true;
	}

	private void	SendFameHallTapData()
	{
		appDataLogin	infoLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		appLog.Log("infoLogin : "+infoLogin.m_serialTeam);
		// Another team-rank or hall-of-fame request still flagged stops this one.
		if(utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck == true)
		{
			return;
		}

		
		CPT_RANK_UB_RQ_TEAM_HALLOFFAME	sendPacket = new CPT_RANK_UB_RQ_TEAM_HALLOFFAME();
		// ID
		sendPacket.m_keyRoute = infoLogin.m_serialUser;
		sendPacket.m_byPage = 1;
		
		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("RankHistory::SendFameHallTapData   -   CPT_RANK_UB_RQ_TEAM_HALLOFFAME 보냄....            m_keyRoute : "+sendPacket.m_keyRoute+", m_byPage : "+sendPacket.m_byPage);

		// Setting the flag blocks repeat team-rank and hall-of-fame requests until a tab click
		// clears it.
		utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck	= true;
	}
	#endregion
	#region	< Message Method_ >
	private void	BackBtn()
	{
		utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading (true, false, 5.0f, null, string.Empty);

		ChangeScene_T chsc = gameObject.AddComponent<ChangeScene_T>();

		eUIType eNextUI = eUIType.NONE;

		// m_bBackToMainRobby picks the destination: false returns to IngameBase_T, true to
		// MainRobby.
		if(utilSingleTon<appUIMgr>.Instance.m_bBackToMainRobby == false)
		{
			eNextUI = eUIType.IngameBase_T;
		}
		else
		{
			eNextUI = eUIType.MainRobby;
		}
		chsc.ChangeSceneWithLoadingPage(eNextUI);
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.RankHistory);
	}
	void	OnDestroy ()
	{
		appLog.Log("InroUI - OnDestroy");
		// Unregistering here as well covers destruction that happens without BackBtn.
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.RankHistory);
	}
	#endregion
}
