/*
 * Handles server replies for sponsor missions, in-game player statistics and the list of founding
 * team members. Every handler casts the generic packet to its concrete type and checks
 * m_eErrorCode first. On failure it shows an alert popup and returns. On success it updates shared
 * singletons, mainly SponsorMgr and the DataHouse record tables, and then the UI that is open. The
 * sponsor handlers form a chain: the previous-season result either shows a result popup or calls
 * RequestSponsorList directly, and the previous-season reward reply closes that popup and then
 * calls RequestSponsorList.
 */
using System;
using contentsBase;
using netCommon;
using UnityEngine;
using appMgr;
using System.Collections.Generic;
using utilCommon;

namespace appCommon
{
	/// <summary>
	/// Define all the common variables & Send & Receive packets. 
	/// </summary>
	public partial class thePacketManager : netPacketDispatcher
	{
		#region 스폰서 미션
		/// <summary>
		/// Handles the reply to a sponsor mission reward claim. On success it reads the mission id
		/// that SponsorMgr.m_usRequestCompleteMission holds and passes it to a completion popup.
		/// Type 4 opens no popup and leaves that field untouched.
		/// </summary>
		public override void ON_PT_SPONSOR_UB_RS_MISSION_REWARD(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_REWARD 받음");
			// The loading indicator is hidden before the error check, so it is dismissed on both
			// the success and the failure path.
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			CPT_SPONSOR_UB_RS_MISSION_REWARD packetRecv = (CPT_SPONSOR_UB_RS_MISSION_REWARD)packet;
			theManagerLogger.Instance.Write(eLogType.INFO, "CPT_SPONSOR_UB_RS_MISSION_REWARD 도착 \n");
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);

				string strText = string.Empty;

				// ERRORCODE_NOMONEY leaves strText empty, so the popup shows only its title. Any
				// other code shows "Fail : " followed by the enum name.
				switch (packetRecv.m_eErrorCode) 
				{
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					break;
				default:
					strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}

				// The alert popup has a title key, the message, no callbacks and an alarm sound.
				// The return after it keeps a failed reply from touching SponsorMgr state.
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               "$KeyString:UI_Pop_title_3",
				                                               strText,
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);
				return;
			}
			
			appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_REWARD m_nType : " + packetRecv.m_nType + " m_serialMission : " + packetRecv.m_serialMission);
			
			if (packetRecv.m_nType == 4)    // 일일보상은 팝업띄우지 않음
			{
			}
			else
			{
				GameObject prefabsMissionPopup = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
				if (null == prefabsMissionPopup)
				{
					appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
					return;
				}
				// The popup is parented under the scene object named root_UI, the same parent used
				// for the previous-season result popup below.
				GameObject root_UI = GameObject.Find("root_UI");
				
				SponsorMissionPopup newNotice = NGUITools.AddChild(root_UI, prefabsMissionPopup).GetComponent<SponsorMissionPopup>();
				// Only the local z is changed, to -600, while x and y come from the prefab. The
				// previous-season popup uses -300 instead.
				Vector3 vec = newNotice.transform.localPosition;
				vec.z = -600f;
				newNotice.transform.localPosition = vec;
				newNotice.SetData(SponsorMissionItem.eMissionState.Complete, utilSingleTon<SponsorMgr>.Instance.m_usRequestCompleteMission);

				// Resets the pending mission id to 0 once the popup has it, so a stale id is not
				// reused by a later reward reply.
				utilSingleTon<SponsorMgr>.Instance.m_usRequestCompleteMission = 0;
			}
		}

		/// <summary>
		/// Handles the previous-season sponsor results. It rebuilds m_PrevSeasonMissionResultList
		/// from the missions whose m_isReward is 0. If that list ends up non-empty, it shows or
		/// refreshes the result popup; otherwise it goes straight to RequestSponsorList. For
		/// example, three missions with m_isReward 0, 1, 0 give a list of two and a popup, while 1,
		/// 1, 1 give an empty list and a sponsor list request.
		/// </summary>
		public override void ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT 받음");
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT packetRecv = (CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT)packet;
			theManagerLogger.Instance.Write(eLogType.INFO, "CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT 도착 \n");
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);
				
				string strText = string.Empty;
				
				switch (packetRecv.m_eErrorCode) 
				{
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					break;
				default:
					strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}
				
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               "$KeyString:UI_Pop_title_3",
				                                               strText,
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);
				return;
			}

			appLog.Log("packetRecv.m_vecSponsorMission.Length() : " + packetRecv.m_vecSponsorMission.Length());
			// The list is cleared only inside this branch. When the packet carries no missions,
			// m_PrevSeasonMissionResultList keeps whatever it held before.
			if (0 < packetRecv.m_vecSponsorMission.Length())
			{
				utilSingleTon<SponsorMgr>.Instance.m_PrevSeasonMissionResultList.Clear();

				for (int i = 0; i < packetRecv.m_vecSponsorMission.Length(); ++i)
				{
					T_stSponsorMission pMission = (T_stSponsorMission)packetRecv.m_vecSponsorMission[i];

					// Only missions with m_isReward equal to 0 are kept, so the popup lists
					// entries that have not been rewarded.
					if (0 == pMission.m_isReward)
					{
						utilSingleTon<SponsorMgr>.Instance.m_PrevSeasonMissionResultList.Add(pMission);
					}
				}

				if (0 < utilSingleTon<SponsorMgr>.Instance.m_PrevSeasonMissionResultList.Count)
				{
					// The search uses the "(Clone)" suffix Unity gives instantiated copies, so an
					// open popup is reused instead of a second one being created.
					GameObject prefabsMissionPopup = GameObject.Find("obj_PrevSeasonMissionResult(Clone)");
					PrevSeasonMissionResult pPrevSeason = null;

					if (null == prefabsMissionPopup)
					{
						prefabsMissionPopup = (GameObject)Resources.Load("Prefabs/100_SponsorMission/obj_PrevSeasonMissionResult");
						if (null == prefabsMissionPopup)
						{
							appLog.LogError("Prefabs/100_SponsorMission/obj_PrevSeasonMissionResult Load Fail");
							return;
						}
						GameObject root_UI = GameObject.Find("root_UI");
				
						// A new popup is created under root_UI and moved to local z -300, with x
						// and y kept from the prefab.
						pPrevSeason = NGUITools.AddChild(root_UI, prefabsMissionPopup).GetComponent<PrevSeasonMissionResult>();
						Vector3 vec = pPrevSeason.transform.localPosition;
						vec.z = -300f;
						pPrevSeason.transform.localPosition = vec;
					}
					else
					{
						pPrevSeason = prefabsMissionPopup.GetComponent<PrevSeasonMissionResult>();
					}
					// SetData runs for both a newly created and a reused popup, so a reused popup
					// is refreshed after the list has been rebuilt.
					pPrevSeason.SetData();
				}
				else
				{
					appLog.Log("이전 결과를 이미 받았으니 바로 스폰서 리스트를 불러온다.");

					// Nothing is left unrewarded, so the flow moves straight to the current
					// sponsor list.
					utilSingleTon<SponsorMgr>.Instance.RequestSponsorList();
				}
			}
			else
			{
				appLog.Log("이전 결과가 없으니 바로 스폰서 리스트를 불러온다.");

				utilSingleTon<SponsorMgr>.Instance.RequestSponsorList();
			}
		}

		/// <summary>
		/// Handles the reply to claiming previous-season rewards. m_bIsPrevSponsorTimeCheck is set
		/// to false before the error check, so it is false after every outcome. The popup is looked
		/// up first because both the error path and the success path may destroy it.
		/// </summary>
		public override void ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD 받음");
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD packetRecv = (CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD)packet;
			theManagerLogger.Instance.Write(eLogType.INFO, "CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD 도착 \n");

			utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorTimeCheck = false;

			GameObject prefabsMissionPopup = GameObject.Find("obj_PrevSeasonMissionResult(Clone)");
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);
				
				string strText = string.Empty;
				
				switch (packetRecv.m_eErrorCode) 
				{
				// For ERRORCODE_NOMONEY the popup below shows an empty message, as in the other
				// sponsor handlers.
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					break;
				// This error code is not reported to the user. The popup is removed and the
				// sponsor list is requested, just as on success, and the return skips the alert.
				case ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_HAVE_SEASONMISSION:
				{
					if (null != prefabsMissionPopup)
					{
						GameObject.Destroy(prefabsMissionPopup);
					}
					
					utilSingleTon<SponsorMgr>.Instance.RequestSponsorList();
					return;
				}
				default:
					strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}
				
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               "$KeyString:UI_Pop_title_3",
				                                               strText,
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);
				return;
			}

			// On success the result popup is closed, if one is open, and then the current sponsor
			// list is requested.
			if (null != prefabsMissionPopup)
			{
				GameObject.Destroy(prefabsMissionPopup);
			}

            utilSingleTon<SponsorMgr>.Instance.RequestSponsorList();
		}
		#endregion 스폰서 미션


        #region - 인게임 -
		/// <summary>
		/// 경기결과 자랑 - (플레이어 개인 랭크 리스트)
		/// </summary>
		/// <param name="client"></param>
		/// <param name="packet"></param>
		public override void ON_PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME(socketBase client, netPacketBase packet)
		{
            
			// Handles the in-game player ranks. If the WncRanking UI is open, WncMgr receives the
			// whole packet. If not, the ranks go into the record data and the Standing main league
			// is reset.
			appLog.Log("CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME ����");

			CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME packetRecv = (CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME)packet;
			
			// The loading page is removed before the error check, so it is cleared on failure as
			// well.
			UIDefineInfo.RemoveLoadingPage();
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strText = string.Empty;
				
				strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
				
				appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
				// This failure popup passes an empty title, while the other handlers here pass a
				// title key.
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               string.Empty,
				                                               strText,
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);    
				return;
			}

			// Runs only when debug logging is on. It only logs, and it changes no state.
			if (appLog.IsDebugLog())
			{
				// option
				appLog.LogWarning("CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME ���� :: m_eErrorCode : " + packetRecv.m_eErrorCode 
				                  + "   m_keyRoute : " + packetRecv.m_keyRoute
				                  + "   m_serialGame : " + packetRecv.m_serialGame
				                  + "   m_vecRank.Length() : " + packetRecv.m_vecRank.Length());

				for (int nCount = 0; nCount < packetRecv.m_vecRank.Length(); nCount++)
				{
					T_stStatistics_PlayerRanksInGame pRank = (T_stStatistics_PlayerRanksInGame)packetRecv.m_vecRank[nCount];

					appLog.Log("T_stStatistics_PlayerRanksInGame :: m_eCategoryPlayerRank : " + pRank.m_eCategoryPlayerRank
					           + "   m_nRankInCatergory : " + pRank.m_nRankInCatergory
					           + "   m_fRankValue : " + pRank.m_fRankValue
					           + "   m_strTeamName : " + pRank.m_strTeamName
					           + "   m_indexTeamEmblem : " + pRank.m_indexTeamEmblem);
				}
			}

			// A non-null result from GetUI means the WncRanking UI is currently shown, so it can
			// take the update directly.
			GameObject objResultRanking = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.WncRanking);
			if (null != objResultRanking)
			{
				// update
				WncMgr.Instance.SetPlayerRecord(packetRecv);
			}
			else
			{
				// 데이터만 셋팅
				appDataRecord pPlayerRecordData = (appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);
				// The record table entry at index 0 must exist; otherwise the method logs an error
				// and returns before the Standing refresh.
				if (null == pPlayerRecordData)
				{
					appLog.LogError("appDataRecord ������ �����ϴ�.");
					return;
				}
				// Uses the InitializeData overload that takes a ranks packet.
				// ON_PT_STATISTICS_UB_RS_PLAYER_RECORD fills the same object through its
				// record-packet overload.
				pPlayerRecordData.InitializeData(packetRecv);

				Standing pStanding = UIDefineInfo.GetUIMgr_Standing();
				if (null != pStanding)
				{
					// Standing's main league is set with None and an invalid game type.
					pStanding.GetMainLeague().SetData(Standing.eStandingLeagueType.None, eGameType.eGameType_Invalid);
				}
				else
				{
					appLog.LogError("Standing mgr�� ������ �� �����ϴ�.");
				}
			}
		}

		/// <summary>
		/// Appends each rank in the packet to one of three lists in RenewalLeagueMgr, chosen by
		/// m_ePlayerList, creating the list if needed. After the last entry it calls SetScroll on
		/// the matching panel. For example, three ranks under REGULAR are appended, and SetScroll
		/// runs once, at nCount 2. An empty vector appends nothing and never calls SetScroll.
		/// </summary>
		private void old(CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME packetRecv)
		{
			appLog.Log("��ȸ���� �������� ��ŷ ���� RenewalLeagueMgr.Instance.m_ePlayerList : " + RenewalLeagueMgr.Instance.m_ePlayerList);

			// The loading page is removed before the error check, as in the handlers above.
			UIDefineInfo.RemoveLoadingPage();			
			
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				appLog.LogError(packetRecv.m_eErrorCode + " " + utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam);
				
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               "$KeyString:UI_Pop_title_2",
				                                               packetRecv.m_eErrorCode.ToString(),
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);
				return;
			}

			// Both the match and the record entries must exist, or the method returns before any
			// list is touched.
			appDataMatch pMatchesData = (appDataMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);
			if (null == pMatchesData)
			{
				appLog.LogError("appDataMatch ������ �����ϴ�.");
				return;
			}
			
			appDataRecord pPlayerRecordData = (appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);
			if (null == pPlayerRecordData)
			{
				appLog.LogError("pPlayerRecordData ������ �����ϴ�.");
				return;
			}

			appLog.Log("T_stStatistics_PlayerRanksInGame ���� : " + packetRecv.m_vecRank.Length());
			// Each pass logs the rank and the player's position values, then stores the entry.
			for (int nCount = 0; nCount < packetRecv.m_vecRank.Length(); nCount++)
			{
				T_stStatistics_PlayerRanksInGame pTeamRank = (T_stStatistics_PlayerRanksInGame)packetRecv.m_vecRank[nCount];

				appLog.Log("//////////////////////////////////////////////////////////////////////////////////////////////////////////////////");
				appLog.Log("### Index : " + nCount.ToString() 
				           + "   m_strPlayerName : " + pTeamRank.m_stPlayerInfoBasic.m_strPlayerName 
				           + "   m_eCategoryPlayerRank : " + pTeamRank.m_eCategoryPlayerRank.ToString()
				           + "   m_nRankInCatergory : " + pTeamRank.m_nRankInCatergory.ToString()
				           + "   m_fRankValue : " + pTeamRank.m_fRankValue.ToString()
				           + "   m_strTeamName : " + pTeamRank.m_strTeamName.ToString()
				           + "   m_stPosition : " + UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)pTeamRank.m_stPlayerInfoBasic.m_eBestPosition, pTeamRank.m_stPosition));

				appLog.Log("-- T_stPlayerPosition name : " + pTeamRank.m_stPlayerInfoBasic.m_strPlayerName 
				           + "   m_POS_AMC : " + pTeamRank.m_stPosition.m_POS_AMC 
				           + "   m_POS_AML : " + pTeamRank.m_stPosition.m_POS_AML 
				           + "   m_POS_AMR : " + pTeamRank.m_stPosition.m_POS_AMR 
				           + "   m_POS_DC : " + pTeamRank.m_stPosition.m_POS_DC 
				           + "   m_POS_DL : " + pTeamRank.m_stPosition.m_POS_DL 
				           + "   m_POS_DMC : " + pTeamRank.m_stPosition.m_POS_DMC 
				           + "   m_POS_DR : " + pTeamRank.m_stPosition.m_POS_DR 
				           + "   m_POS_GK : " + pTeamRank.m_stPosition.m_POS_GK 
				           + "   m_POS_MC : " + pTeamRank.m_stPosition.m_POS_MC 
				           + "   m_POS_ML : " + pTeamRank.m_stPosition.m_POS_ML 
				           + "   m_POS_MR : " + pTeamRank.m_stPosition.m_POS_MR 
				           + "   m_POS_ST : " + pTeamRank.m_stPosition.m_POS_ST 
				           + "   m_POS_WBL : " + pTeamRank.m_stPosition.m_POS_WBL 
				           + "   m_POS_WBR : " + pTeamRank.m_stPosition.m_POS_WBR 
				           + "   m_POS_WFL : " + pTeamRank.m_stPosition.m_POS_WFL 
				           + "   m_POS_WFR : " + pTeamRank.m_stPosition.m_POS_WFR);

				// REGULAR selects the regular league list, CHAMP selects champions, and any
				// other value selects the FA list.
				if (RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.REGULAR == RenewalLeagueMgr.Instance.m_ePlayerList)
				{
					// A missing list is created here. An existing one is kept, so entries from
					// repeated packets pile up in it.
					if (null == RenewalLeagueMgr.Instance.m_tlRegularLeaguePlayerInfo)
					{
						RenewalLeagueMgr.Instance.m_tlRegularLeaguePlayerInfo = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
					}
					
					RenewalLeagueMgr.Instance.m_tlRegularLeaguePlayerInfo.Add(pTeamRank);

					// Comparing with Length() - 1 makes the scroll refresh happen once, after the
					// final entry has been added.
					if (nCount == packetRecv.m_vecRank.Length() - 1)
					{
						// The LeagueRanking UI must be open, because the result of GetUI is used
						// without a null check. The same holds for the CHAMP and FA branches.
						RenewalLeague pRenewalLeague =  utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueRanking).GetComponent<RenewalLeague>();
						pRenewalLeague.m_pRegular.m_pPlayer.SetScroll();
					}
				}
				else if (RenewalLeagueMgr.Instance.m_ePlayerList == RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP)
				{
					if (null == RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo)
					{
						RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
					}
					
					
					RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo.Add(pTeamRank);

					if (nCount == packetRecv.m_vecRank.Length() - 1)
					{
						RenewalLeague pRenewalLeague = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueRanking).GetComponent<RenewalLeague>();
						pRenewalLeague.m_pChampions.m_pPlayer.SetScroll();
					}
				}
				else
				{
					if (null == RenewalLeagueMgr.Instance.m_tlFALeaguePlayerInfo)
					{
						RenewalLeagueMgr.Instance.m_tlFALeaguePlayerInfo = new List<contentsBase.T_stStatistics_PlayerRanksInGame>();
					}

					
					RenewalLeagueMgr.Instance.m_tlFALeaguePlayerInfo.Add(pTeamRank);
					
					if (nCount == packetRecv.m_vecRank.Length() - 1)
					{
						RenewalLeague pRenewalLeague = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueRanking).GetComponent<RenewalLeague>();
						pRenewalLeague.m_pFA.m_pPlayer.SetScroll();
					}
				}
			}
		}

		/// <summary>
		/// 경기결과 자랑 - (선수 기록 정보)
		/// </summary>
		/// <param name="client"></param>
		/// <param name="packet"></param>
		public override void ON_PT_STATISTICS_UB_RS_PLAYER_RECORD(socketBase client, netPacketBase packet)
		{
			// Handles the player record reply. After the error check and the optional debug log,
			// it needs the main and record data entries and loads the records into the record
			// data. It then refreshes either the squad view or the player detail view, depending
			// on m_byIsCurrentSeason.
			appLog.Log("CPT_STATISTICS_UB_RS_PLAYER_RECORD ����");
			// The loading page is removed before the packet is checked, so it is cleared on
			// failure too.
			UIDefineInfo.RemoveLoadingPage();

			CPT_STATISTICS_UB_RS_PLAYER_RECORD packetRecv = (CPT_STATISTICS_UB_RS_PLAYER_RECORD)packet;
		   
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strText = string.Empty;
				
				strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
				
				appLog.LogError("�����ڵ� : " + packetRecv.m_eErrorCode);
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                               "$KeyString:UI_Pop_title_2",
				                                               strText,
				                                               null,
				                                               string.Empty,
				                                               null,
				                                               string.Empty,
				                                               E_EffectSoundType.AlertAlarm);
				return;
			}

			// Runs only when debug logging is on. It logs both vectors and changes no state.
			if (appLog.IsDebugLog())
			{
				// option
				appLog.LogWarning("���� ���� ���� :: m_vecRecord.Length : " + packetRecv.m_vecRecord.Length()
				                  + "   m_vecTopCounts.Length : " + packetRecv.m_vecTopCounts.Length());

				appLog.Log("########  m_vecRecord  ########");
				for (int nCount = 0; nCount < packetRecv.m_vecRecord.Length(); nCount++)
				{
					T_stStatistics_PlayerRecord pRecord = (T_stStatistics_PlayerRecord)packetRecv.m_vecRecord[nCount];
					
					appLog.Log("T_stStatistics_PlayerRecord :: m_serialSeason : " + pRecord.m_serialSeason.ToString() 
					           + "      m_serialPlayer : " + pRecord.m_serialPlayer.ToString()
					           + "   m_indexCompetition : " + pRecord.m_indexCompetition.ToString()
					           + "   m_usMatchs : " + pRecord.m_usMatchs.ToString()
					           + "   m_usGoals : " + pRecord.m_usGoals.ToString()
					           + "   m_usAssists : " + pRecord.m_usAssists.ToString()
					           + "   m_usRatings : " + pRecord.m_fRatings.ToString()
					           + "   m_usYellowCards : " + pRecord.m_usYellowCards.ToString()
					           + "   m_usRedCards : " + pRecord.m_usRedCards.ToString()
					           + "   m_usPlaySeconds : " + pRecord.m_nPlaySeconds.ToString()
					           + "   m_usIntercepts : " + pRecord.m_usIntercepts.ToString()
					           + "   m_usGoodDefences : " + pRecord.m_usGoodDefences.ToString()
					           + "   m_usSubstitution_Ins : " + pRecord.m_usSubstitution_Ins.ToString()
					           + "   m_usManOfMatchs : " + pRecord.m_usManOfMatchs.ToString()
					           + "   m_usGKConceed : " + pRecord.m_usGKConceed.ToString());
				}
				
				appLog.Log("########  m_vecTopCounts  ########");
				for (int nCount = 0; nCount < packetRecv.m_vecTopCounts.Length(); nCount++)
				{
					T_stStatistics_PlayerRecord_TopRanks pTopCounts = (T_stStatistics_PlayerRecord_TopRanks)packetRecv.m_vecTopCounts[nCount];
					
					appLog.Log("T_stStatistics_PlayerRecord_TopRanks :: m_serialPlayer : " + pTopCounts.m_serialPlayer.ToString() 
					           + "   m_eCategoryPlayerRank : " + pTopCounts.m_eCategoryPlayerRank.ToString()
					           + "   m_nTopRankCounts : " + pTopCounts.m_nTopRankCounts.ToString());
				}
			}

			// The main data entry is only checked for presence. If it is missing, the method
			// returns before the record data is updated.
			appDataMain pMainData = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (null == pMainData)
			{
				appLog.LogError("appDataMain ������ �����ϴ�.");
				return;
			}
			
			appDataRecord pPlayerRecordData = (appDataRecord)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);
			if (null == pPlayerRecordData)
			{
				appLog.LogError("pPlayerRecordData ������ �����ϴ�.");
				return;
			}
			// The records are stored before any UI refresh, so the views below read data that is
			// already updated.
			pPlayerRecordData.InitializeData(packetRecv);

			// A value of 1 refreshes the TeamLineUp squad view. Any other value, 0 included,
			// refreshes the player detail UI.
			if (1 == packetRecv.m_byIsCurrentSeason)
			{
				if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
				{
					utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().ChangeTeamMembersViewType(UIDefineInfo.eTeamMembersViewType.None);
				}
				else
				{
					utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().ChangeTeamMembersViewType(UIDefineInfo.eTeamMembersViewType.None);
				}
			}
			else
			{
				// The PlayerDetailInfo UI must be open, because GetUI's result is used without a
				// null check.
				DetailInfo pDetailInfo = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
				// When a player comparison view is open, it is told the records have arrived.
				// Otherwise the main detail panel reloads the records of the player it is showing.
				if (null != pDetailInfo.m_gobPlayerCompare)
				{
					pDetailInfo.m_gobPlayerCompare.GetComponent<PlayerCompare>().RecvRecordPacket();
				}
				else
				{
					pDetailInfo.comDetailInfoMain.SetDataRecord(pDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
				}
			}
		}
        #endregion - 인게임 -

		#region 창단
		public void Save_ON_PT_TEAMCREATE_UB_RS_PLAYERS(CPT_TEAMCREATE_UB_RS_PLAYERS packet)
		{
		}

		/// <summary>
		/// 창단맴버 목록
		/// </summary>
		public override void ON_PT_TEAMCREATE_UB_RS_PLAYERS(socketBase client, netPacketBase packet)
		{
			// Handles the list of founding team members. Each player's kind is reset to invalid
			// and its status to normal, and the list is handed to FoundationUI. If the Foundation
			// UI is not open, the method returns after building the list and does nothing more.
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			// Recv packet
			CPT_TEAMCREATE_UB_RS_PLAYERS packetRecv = (CPT_TEAMCREATE_UB_RS_PLAYERS)packet;

			List<T_stPlayerInfo> playerInfolist = new List<T_stPlayerInfo>();
			for (int i = 0; i < packetRecv.listCreateTeamPlayerInfo.Length(); ++i)
			{
				T_stPlayerInfo playerInfo = (T_stPlayerInfo)packetRecv.listCreateTeamPlayerInfo[i];
				// These two fields are overwritten on every received player before the player is
				// added, whatever the server sent.
				playerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_Invalid;
				playerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
				playerInfolist.Add(playerInfo);
				// Logs each player's name and age, with the age formatted as a decimal integer.
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("{0:s}, {1:d}\n", playerInfo.m_stPlayerInfoBasic.m_strPlayerName, playerInfo.m_stPlayerInfoBasic.m_byAge));
			}

			GameObject pGameObject = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Foundation);

			if (null == pGameObject)
				return;

			FoundationUI pFoundationUI = pGameObject.GetComponent<FoundationUI>();
			pFoundationUI.SetPlayerData(playerInfolist);
			// m_bFirstPacket is cleared before SetStartPackSetting, so the start pack setup runs
			// only for the first list. Later lists only replace the player data.
			if (pFoundationUI.m_bFirstPacket)
			{
				pFoundationUI.m_bFirstPacket = false;
				pFoundationUI.SetStartPackSetting();
			}

			appLog.Log("플레이어 카운트 " + playerInfolist.Count + "packetRecv.listCreateTeamPlayerInfo.Length() : " + packetRecv.listCreateTeamPlayerInfo.Length());			
			// ----------------
			appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			// Each failed lookup logs a message and returns before the arrival message at the end
			// is written.
			if (null == pLoginData)
			{
				theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 정보 얻어오기 실패\n");
				return;
			}

			appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
			if (null == pPlayerData)
			{
				theManagerLogger.Instance.Write(eLogType.INFO, "btCreateTeam_Click::선수 정보 얻어오기 실패\n");
				return;
			}

			theManagerLogger.Instance.Write(eLogType.INFO, "서버로부터 창단맴버 리스트 도착 \n");
		}
		#endregion
	}
}
