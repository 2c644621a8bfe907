/*
 * Singleton that holds the client's sponsor state and sends all sponsor packets to the lobby
 * server. This state includes the chosen sponsor and season, the mission dictionary,
 * previous-season results, and the pending select or reward request. Each Request method builds a
 * packet keyed by the logged-in user's serial and sends it, and most show the network loading
 * indicator. Ids of pending requests are stored in fields so that the code handling responses can
 * match them. RequestBeforeSponsorResult is guarded by a season check, a 5-second throttle and
 * several UI and season-info conditions.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using netCommon;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using UnityEngine;

public class SponsorMgr : utilSingleTon<SponsorMgr> 
{
	///////////////////////////////////////////////////////////////////////////////
	// Field Variable
	///////////////////////////////////////////////////////////////////////////////


	public int m_nIsFA = 0;
	public int m_nIsCL = 0;

	public bool m_bIsPrevSponsorTimeCheck = false;
	public bool m_bIsPrevSponsorCheck = false;

	public List< T_stSponsorMission > m_PrevSeasonMissionResultList = new List< T_stSponsorMission >(); 
	public List< ushort > m_SponsorList = new List<ushort>();

	public Dictionary< ushort, T_stSponsorMission > m_DicSponsorMissionList = new Dictionary<ushort, T_stSponsorMission>();

	public DateTime m_bIsPrevSponsorSendTime = DateTime.Now;

	public ushort m_usMySponsor = 0;
	public int m_nMySponsorSeason = 0;

	public ushort m_usRequestSponsorSelect = 0; // 스폰서 선택 요청 패킷을 보내는 경우에 Success Packet(선택 성공)이 돌아 왔을때 Start에서 호출되는 SponsorMission_Select를 체크하기 때문에 아래와 같이 사용한다(문제 : Sponsor_Select에서 Sponsor_through로 전환되는 것이 아님)
	/// <summary>
	/// Holds the mission item whose reward was requested. SponsorDataClear resets it to null.
	/// </summary>
	public SponsorMissionItem m_usRequestSponsorMissionRewardItem = null;
	/// <summary>
	/// Set by RequestMissionReward to the mission serial just sent.
	/// </summary>
	public ushort m_usRequestCompleteMission = 0;


	private byte m_byMissionListRequestType = 0; // 0 : 일반, 1 : 13번 미션에서 리스트 갖고 오기 
	public enum SponsorMissionListRequestType : byte
	{
		SponsorMission = 0,
		TutorialRaceFinish = 1,
		TutorialGame2ndSpeedChange = 2,
	}
	/// <summary>
	/// Typed view over m_byMissionListRequestType. RequestSponsorMissionList stores a raw byte, so
	/// values outside 0 to 2 come back as unnamed enum values.
	/// </summary>
	public SponsorMissionListRequestType MissionListRequestType
	{
		get{ return (SponsorMissionListRequestType)m_byMissionListRequestType;}
		set{ m_byMissionListRequestType = (byte)value;}
	}


	///////////////////////////////////////////////////////////////////////////////
	// Built-in Function
	///////////////////////////////////////////////////////////////////////////////

	public void SponsorDataClear()
	{
		// Resets all sponsor state back to its field defaults. m_nMySponsorSeason is not reset, so
		// after a season mismatch IsCurrentSponsorSeason stays false until SetCurrentSponsorSeason
		// runs.
		m_PrevSeasonMissionResultList.Clear();
		m_SponsorList.Clear();
		m_DicSponsorMissionList.Clear();
		m_nIsFA = 0;
		m_nIsCL = 0;
		m_bIsPrevSponsorSendTime = DateTime.Now;
		m_bIsPrevSponsorTimeCheck = false;
		m_bIsPrevSponsorCheck = false;

		m_usMySponsor = 0;
		m_usRequestSponsorSelect = 0;
		m_usRequestSponsorMissionRewardItem = null;
		m_usRequestCompleteMission = 0;

		m_byMissionListRequestType = 0; 
	}

	public bool IsTutorialSponsor( ushort SponsorIndex )
	{
		// Sponsor index 0 means no sponsor, so it is never a tutorial sponsor.
		if( 0 == SponsorIndex )
		{
			return false;
		}


		hdSponsorSponsor hdSponsor = (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, SponsorIndex);
		if(null == hdSponsor)
		{
			appLog.LogError("hdSponsorSponsor(" + SponsorIndex + ")가 없습니다.");
			return false;
		}

		// Any nonzero m_byTutorial in the sponsor base data marks a tutorial sponsor.
		return (0 == hdSponsor.m_byTutorial) ? false : true;
	}


	public bool SetTutorialMission()
	{
		// Starts a tutorial only for a tutorial sponsor. It returns true for the first mission for
		// which CreateTutorial succeeds. Dictionary enumeration order is unspecified, so with
		// several candidates the chosen mission is not defined by key order.
		if( IsTutorialSponsor( m_usMySponsor ) )
		{
			foreach( KeyValuePair< ushort, T_stSponsorMission > element in m_DicSponsorMissionList )
			{
				if( 1 == element.Value.m_isReward )
					continue;


				hdSponsorMission hd = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Sponsor_Mission, element.Key );
				if( null == hd )
					continue;
			
				if( 2 != hd.m_byType) // 공격 미션
					continue;


				// Mission number 113 skips the progress check and is a candidate while unrewarded.
				// Other missions are skipped once their progress reaches the clear parameter. For
				// example, with m_nClearParam1 of 3, a progress of 3 skips the mission and a
				// progress of 2 keeps it.
				if( 113 != hd.m_nMissionNum )
				{
					if( element.Value.m_nValues1 >= hd.m_nClearParam1 ) // 이미 성공했을때
						continue;
				}

				if( true == UIRenewalTutorialMgr.Instance.CreateTutorial( (ushort)hd.m_nMissionType, (ushort)hd.m_nMissionNum, 0, hd.GetIndex(), UIRenewalTutorialMgr.Tutorial_Step.None) )
				{
					return true;
				}
			}
		}
		
		return false;
	}

	public void SetCurrentSponsorSeason()
	{
		// Stores the server's current serial season as the sponsor's season.
		// IsCurrentSponsorSeason later compares against it.
		appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0);
		if( null == pMainData )
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		m_nMySponsorSeason = pMainData.GetSerialSeason();
	}

	public bool IsCurrentSponsorSeason()
	{
		appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0);
		if( null == pMainData )
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return false;
		}

		// A missing main data table also returns false, which makes RequestBeforeSponsorResult
		// clear the sponsor data.
		return m_nMySponsorSeason == pMainData.GetSerialSeason();
	}

	public void RequestBeforeSponsorResult()
	{
		// Clearing also resets m_bIsPrevSponsorTimeCheck, so the 5-second throttle below does not
		// block the first request after a season change.
		if( false == IsCurrentSponsorSeason() ) // 시즌이 종료되면 이전 스폰서 데이터를 리셋 해준다
		{
			SponsorDataClear();
		}


		DateTime now = System.DateTime.Now;
		// The elapsed time is measured from the previous send stamp. It is only used when
		// m_bIsPrevSponsorTimeCheck is true.
		TimeSpan dateBetween = now - m_bIsPrevSponsorSendTime;
		
		if( true == SponsorMgr.Instance.m_bIsPrevSponsorCheck )
			return;

		GameObject gob = GameObject.Find( "obj_PrevSeasonMissionResult(Clone)" ); 
		if( null != gob ) // 이전 시즌정보 팝업이 보이면 패킷 보내지 않는다
		{
			return;
		}


		// For example, a call 3 seconds after the last send returns early, while a call 6 seconds
		// after it goes through.
		if( true == m_bIsPrevSponsorTimeCheck && dateBetween.TotalSeconds < 5 ) // 일정시간 내로 보내면 패킷 보내지 않는다
		{
			return;
		}


		if( SeasonInfoDataMgr.Instance.CheckExceptionPopup() )
		{
			return;
		}


		if( false == SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck )
		{
			return;
		}


		// All earlier guards must pass before the packet is built. Those guards cover the check
		// flag, the open result popup, the throttle, exception popups and SeasonInfoDataMgr having
		// its season info checked.
		CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT pSendPacket = new CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		appNetMgr.Instance.OnShowNetworkLoading( true, false );

		appLog.Log( "CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );


		// 지난 스폰서 미션에 대한 Time 체크 - 연속으로 패킷을 보내기때문에 최소 5초간 보내지 않는다
		m_bIsPrevSponsorTimeCheck = true;
		// The timestamp is taken after sending, so the 5-second window counts from this send.
		m_bIsPrevSponsorSendTime = System.DateTime.Now;
	}
	public void RequestBeforeSponsorReward()
	{
		CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD pSendPacket = new CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		appNetMgr.Instance.OnShowNetworkLoading( true, false );
		
		appLog.Log( "CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );
	}

	public void RequestSponsorList()
	{
		CPT_SPONSOR_UB_RQ_SPONSOR_LIST pSendPacket = new CPT_SPONSOR_UB_RQ_SPONSOR_LIST();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		appNetMgr.Instance.OnShowNetworkLoading( true, false );

		appLog.Log( "CPT_SPONSOR_UB_RQ_SPONSOR_LIST send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );
	}


	public void RequestSponsorMissionList( byte byMissionListRequestType = 0)
	{
		// Stored before the send so that the mission-list response can tell which flow asked for
		// the list. The default 0 is the ordinary sponsor mission flow.
		m_byMissionListRequestType = byMissionListRequestType;

		CPT_SPONSOR_UB_RQ_MISSION_LIST pSendPacket = new CPT_SPONSOR_UB_RQ_MISSION_LIST();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		appNetMgr.Instance.OnShowNetworkLoading( true, false );
		
		appLog.Log( "CPT_SPONSOR_UB_RQ_MISSION_LIST send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );
	}



	public void RequestSponsorSelect()
	{
		GameObject gobSponsorSelect = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.SponsorMission_Select );
		if( null == gobSponsorSelect )
		{
			appLog.LogError( " null == gobSponsorSelect " );
			return;
		}

		SponsorSelect pSponsorSelect = gobSponsorSelect.GetComponent<SponsorSelect>();

		
		
		CPT_SPONSOR_UB_RQ_SPONSOR_SELECT pSendPacket = new CPT_SPONSOR_UB_RQ_SPONSOR_SELECT();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;

		pSendPacket.m_serialSponsor = pSponsorSelect.m_CurrentSelectSponsor;

		// Kept as the pending selection so the success response can be matched to the chosen
		// sponsor.
		m_usRequestSponsorSelect = pSponsorSelect.m_CurrentSelectSponsor;

		// Up to three season goals come from the first three selection items, and any missing slot
		// is sent as 0. For example, two items send goals 1 and 2 with goal 3 set to 0.
		if( 0 < pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList.Count ) 
		{
			pSendPacket.m_nSeasonGoal1 = pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList[ 0 ].GetSelectMissionIndex(); 
		}else{
			pSendPacket.m_nSeasonGoal1 = 0;
		}
		if( 1 < pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList.Count )
		{
			pSendPacket.m_nSeasonGoal2 = pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList[ 1 ].GetSelectMissionIndex();
		}else{
			pSendPacket.m_nSeasonGoal2 = 0;
		}
		if( 2 < pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList.Count )
		{
			pSendPacket.m_nSeasonGoal3 = pSponsorSelect.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList[ 2 ].GetSelectMissionIndex();
		}else{
			pSendPacket.m_nSeasonGoal3 = 0;
		}

		appLog.LogError("pSendPacket.m_serialSponsor : " + pSendPacket.m_serialSponsor);
		appLog.LogError("pSendPacket.m_nSeasonGoal1 : " + pSendPacket.m_nSeasonGoal1);
		appLog.LogError("pSendPacket.m_nSeasonGoal2 : " + pSendPacket.m_nSeasonGoal2);
		appLog.LogError("pSendPacket.m_nSeasonGoal3 : " + pSendPacket.m_nSeasonGoal3);

		appNetMgr.Instance.OnShowNetworkLoading( true, false );

		appLog.Log( "CPT_SPONSOR_UB_RQ_SPONSOR_SELECT send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );
	}

	public void RequestMissionReward( ushort nIndex )
	{
		CPT_SPONSOR_UB_RQ_MISSION_REWARD pSendPacket = new CPT_SPONSOR_UB_RQ_MISSION_REWARD();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		pSendPacket.m_serialMission = nIndex;
		// Remembered as the pending mission so that the reward response can be applied to it.
		m_usRequestCompleteMission = pSendPacket.m_serialMission;

		appLog.Log("pSendPacket.m_serialMission : " + pSendPacket.m_serialMission);

		appNetMgr.Instance.OnShowNetworkLoading( true, false );
		appLog.Log( "CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD send" );
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby );
	}
	public void RequestMissionReplayCheck()
	{
		CPT_SPONSOR_UB_RQ_MISSION_REPLAY pSendPacket = new CPT_SPONSOR_UB_RQ_MISSION_REPLAY();
		pSendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		appLog.Log( "CPT_SPONSOR_UB_RQ_MISSION_REPLAY send" );
		// Unlike the other requests, this one does not show the network loading indicator.
		theAppMain.Instance.m_client.Send2Server( pSendPacket, SERVER_TYPE.SERVER_Lobby, false );
	}
}
