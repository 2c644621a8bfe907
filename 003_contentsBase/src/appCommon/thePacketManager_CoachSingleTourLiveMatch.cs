/*
 * Handles server replies for the national-team coach flow (player search, player registration,
 * World Cup schedule and betting), the single team tour, the new-season view and live match
 * broadcasts. Each handler casts the generic packet to its concrete reply type, which throws if
 * the type differs. Most handlers hide the network loading indicator first. On success they pass
 * data into a singleton manager, and on failure they show a popup. The search and registration
 * handlers share the select-player state in WncMgr: the search reply rebuilds m_mpSearchedInfo and
 * m_lstSearchedInfo, and the registration reply later reads m_lLstSerialPlayerForSend and
 * m_mpSearchedInfo. The live-match reply sends a broadcast request, and each broadcast reply feeds
 * bytes into MatchDataMgr's ring buffer.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using utilCommon;
using netCommon;
using appMgr;
using dataCommon;

using guid = System.Int64;
using appMatch;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// This class is realize yout packet receive handler manully if you can't use MetaCore generated handler.
	/// </summary>
	public partial class thePacketManager : netPacketDispatcher
	{
		//==========================================================
		//	[응답] 감독 축구국가대표팀 선수 검색
		// ServerNation/Protocol/PT_WORLDCUP_UB_R.cs 가서 CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH 구조 확인 해야함!!!
		//==========================================================


		public override void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH(socketBase client,
		                                                                         netPacketBase packet)
	{
		// The loading indicator is hidden before the error code is checked, so it goes away on
		// both the success and the failure path.
		appLog.Log("CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH 받음");
		utilSingleTon<appNetMgr> .Instance.OnHideNetworkLoading();

		CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH packetRecv = (CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH)packet;

		theManagerLogger.Instance.Write( eLogType.INFO, "CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH 도착 \n" ) ;
		appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode );


		
		// On success the result list is built from two sources into one dictionary keyed by
		// serial: the players the server returned (m_flagHMD false) and local license-player table
		// rows that pass the current search filters (m_flagHMD true). When a key is already
		// present, the first entry stays and later ones are only logged.
		if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS) 
		{			
			// The loop below only adds keys that are not yet in m_mpSearchedInfo, so anything this
			// call leaves in place stays in the new result.
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.ClearSearchedPlayer();
			// 내가 현재 검색 결과를 가지고 있으니 클리어 하고 새로 만든다.

			appLog.Log("packetRecv.m_vecSearchedPlayer.Length() : " + packetRecv.m_vecSearchedPlayer.Length());
			for (int i = 0; i < packetRecv.m_vecSearchedPlayer.Length(); i ++)
			{
				T_stWorldcupSearchedPlayer item = (T_stWorldcupSearchedPlayer)packetRecv.m_vecSearchedPlayer[i];
				appLog.Log(i + " 서버에서 받은 선수 선발 m_stgrPlayerName : " + item.m_stgrPlayerName + " m_serialPlayer : " + item.m_serialPlayer + " m_indexLicensePlayer : " + item.m_indexLicensePlayer);

				// The player table is fetched from DataHouse with key 0L on every iteration. Its
				// DicPlayerInfo is keyed by player serial and is used to leave out players the
				// user already owns.
				appDataPlayer data = (appDataPlayer)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L));

				
				// A server entry whose serial is already in the owned-player dictionary is skipped
				// and never appears in the results.
				if (data.DicPlayerInfo.ContainsKey(item.m_serialPlayer))
				{
					// 가상선수는 가상 선수 키로 넣어주기 때문에 
					// 게임 내에 실제 선수가 또 있을 수 있다 
					
					appLog.Log(" 서버에서 받은 선수(가상 선수) 이미 있다!!! 스쿼드! m_serialPlayer : " + item.m_serialPlayer + " m_indexLicensePlayer : " + item.m_indexLicensePlayer );
					continue;
				}
				// A serial found in m_lstAlreadySquad is also skipped. The log text calls these
				// players that were just selected.
				if (utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lstAlreadySquad.Contains(item.m_serialPlayer))
				{
					appLog.Log(" 서버에서 받은 선수(가상 선수) 이미 있다!!! 방금 선발 !m_serialPlayer : " + item.m_serialPlayer + " m_indexLicensePlayer : " + item.m_indexLicensePlayer );
					continue;
				}

				// Server entries copy the license index and team from the reply. m_flagAbleSelect
				// starts true and m_flagSelected starts false for every entry.
				WncSelectPlayerSearchedInfo info = new WncSelectPlayerSearchedInfo();
				info.m_flagHMD = false;
				info.m_byCurrentPlayerAge			= item.m_byCurrentPlayerAge;
				info.m_fCurrentAvgAbility 			= item.m_fCurrentAvgAbility;
				info.m_indexLicensePlayer 			= item.m_indexLicensePlayer;
				info.m_serialPlayer 				= item.m_serialPlayer; 
				info.m_serialTeam 					= item.m_serialTeam;
				info.m_stgrPlayerName 				= item.m_stgrPlayerName;
				info.m_stPlayerPosition 			= item.m_stPlayerPosition;
				info.m_strTeamName 					= item.m_strTeamName;
				info.m_flagAbleSelect 				= true;
				info.m_flagSelected					= false;
				// 검색한 것중 이미 선발한건 아답터에서 따로 알아서 한다.

				if (!utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.ContainsKey(item.m_serialPlayer) )
				{
					// Dictionary.Add throws on a key that is already present, so the ContainsKey
					// check above guards it. A duplicate serial from the server keeps its first
					// entry.
					utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.Add(item.m_serialPlayer, info);
				}
				else
				{
					appLog.Log ("        선수 선발  같은 키다!! m_stgrPlayerName : " + item.m_stgrPlayerName + " m_serialPlayer : " + item.m_serialPlayer + " m_indexLicensePlayer : " + item.m_indexLicensePlayer);
				}


			}


			// This is the second source: every linked row of the license-player base table is
			// examined on the client, not only what the server sent.
			dataLinkBase linkedData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData( TTYPE.eData_LicensePlayer );
			List<IBaseData> lstData = linkedData.GetLinked();
			// The foreach casts each element to hdLicensePlayer, so an element of any other type
			// would throw InvalidCastException.
			foreach (hdLicensePlayer item in lstData)
			{
				// A row is a candidate only if m_isEnable is 1, m_isWorldCup is nonzero, the
				// nation equals the search nation, and ability lies inside the inclusive range.
				// For example, with min 60 and max 70, an ability of 70 passes and 70.5 fails.
				if (item.m_isEnable == 1 && item.m_isWorldCup != 0
				    && item.m_indexNation == utilSingleTon<WncMgr>.Instance.m_pSearchInfo.m_indexNation
				    && item.m_fAvgAbility <= utilSingleTon<WncMgr>.Instance.m_pSearchInfo.m_fMaxAvgAbility
				    && item.m_fAvgAbility >= utilSingleTon<WncMgr>.Instance.m_pSearchInfo.m_fMinAvgAbility )
				{
					// 최대 세개 가능 B
					List<UIDefineInfo.PositionType> list_Item = UIDefineInfo.ConvertBest3Position(item.m_stPosition);

					// The search list holds one PositionType for each position flag set to 1 in
					// the search info. It is rebuilt for every candidate row.
					List<UIDefineInfo.PositionType> list_SearchList = GetSearchPositionList(utilSingleTon<WncMgr>.Instance.m_pSearchInfo.m_stPlayerPosition);
					// Each of the row's best positions is compared with the search list. A row
					// that matches on more than one of its positions reaches the insert step again
					// and goes to the duplicate-key log branch.
					foreach (UIDefineInfo.PositionType ePosition in list_Item)
					{
						bool isEqual = false;
						foreach (UIDefineInfo.PositionType eSearchPosition in list_SearchList)
						{
							if (ePosition == eSearchPosition)
							{
								appDataPlayer data = (appDataPlayer)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L));
								bool continueMin = false;
								
								// This is a linear scan of all owned players. If any owned player
								// carries this row's license index, the row is not added.
								foreach (var pairPlayer in data.DicPlayerInfo)
								{
									T_stPlayerInfo playerInfo = pairPlayer.Value;
									if (playerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer == item.GetIndex()  )
									{
										
										appLog.Log(" 서버에서 받은 선수 이미 있다!!! 스쿼드! m_serialPlayer : " + item.m_indexOriginalPlayer + " serialPlayer(item.GetIndex()) : " + item.GetIndex());
										continueMin = true;
									}
								}

								// This continue advances the inner loop over search positions, not
								// the outer loop over table rows.
								if (continueMin) continue;


								// Table rows are checked against m_lstAlreadySquad by
								// m_indexOriginalPlayer, while server entries are checked by
								// m_serialPlayer.
								if (utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lstAlreadySquad.Contains(item.m_indexOriginalPlayer))
								{
									appLog.Log(" 서버에서 받은 선수 이미 있다!!! 방금 선발! m_serialPlayer : " + item.m_indexOriginalPlayer + " serialPlayer(item.GetIndex()) : "    + item.GetIndex());
									continue;
								}
								// Table-derived entries leave m_indexLicensePlayer, m_serialTeam
								// and m_strTeamName at their defaults, so those fields are only
								// filled for server entries.
								WncSelectPlayerSearchedInfo info = new WncSelectPlayerSearchedInfo();

								info.m_flagHMD = true;
								info.m_byCurrentPlayerAge			= item.m_byAge;
								info.m_fCurrentAvgAbility 			= item.m_fAvgAbility;
								// The key is the row's license index from GetIndex(), placed in
								// the same dictionary that holds server entries keyed by player
								// serial.
								info.m_serialPlayer 				= item.GetIndex(); 
								info.m_stgrPlayerName 				= item.m_strPlayerName;
								info.m_stPlayerPosition 			= item.m_stPosition;
								info.m_flagAbleSelect 				= true;
								info.m_flagSelected					= false;

								if (!utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.ContainsKey(info.m_serialPlayer) )
								{
									utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.Add(info.m_serialPlayer, info);
								}
								else
								{
									appLog.Log ("        선수 선발  같은 키다!! m_stgrPlayerName : " + info.m_stgrPlayerName + " m_serialPlayer : " + info.m_serialPlayer +  " m_indexLicensePlayer : "+ info.m_indexLicensePlayer);
								}


								// After the first matching search position this best position is
								// finished, and the outer loop moves to the row's next best
								// position.
								break;
							}
						}
						if (isEqual)
						{
							break;
						}
					}

				}
			}

			// 검색한 것들 갖고 리스트를 재정리
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lstSearchedInfo = utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.Values.ToList();

			// Dictionary value order is not defined, so the list copied from m_mpSearchedInfo is
			// sorted before the UI shows it.
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.SortSearchedInfoList();
			// The UI is switched to the result view only after the list has been rebuilt and
			// sorted.
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.SetUIType(WncSelectPlayer.eSelectPlayerUIType.eResult);
			// The pending send list is emptied, so a later registration starts from an empty set
			// of serials.
			utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lLstSerialPlayerForSend.Clear();
			// 정보 처리가 끝날 즈음 제어권을 this(warp.cs)로 되돌려 받아 warp에서 검색 리스트 화면으로 전환하라고 한다.
		}
		else
		{


			// The switch has only a default branch, so every error code gives "Fail : " followed
			// by the enum name, for example "Fail : ERRORCODE_NOMONEY".
			string errorMessage = string.Empty;
			switch (packetRecv.m_eErrorCode)
			{
				default:
					errorMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());

					break;
			}
			
			appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
			
			
			// On failure the popup is shown and the handler returns without touching the existing
			// search list.
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", errorMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
			return;
		}
	}
		/// <summary>
		/// Each flag equal to 1 is turned into a PositionType, in the fixed order of the checks
		/// below. Any other flag value is ignored. If no flag is set the list is empty, and then no
		/// table row can match in the search handler.
		/// </summary>
		private List<UIDefineInfo.PositionType> GetSearchPositionList(T_stPlayerPosition stPlayerPosition)
        {
            List<UIDefineInfo.PositionType> posiList = new List<UIDefineInfo.PositionType>();

            if (stPlayerPosition.m_POS_DL == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.DL);
            }
            if (stPlayerPosition.m_POS_DC == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.DC);
            }
            if (stPlayerPosition.m_POS_DR == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.DR);
            }
            if (stPlayerPosition.m_POS_WBL == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.DL);
            }
            if (stPlayerPosition.m_POS_GK == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.GK);
            }
            if (stPlayerPosition.m_POS_DMC == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.DM);
            }
            if (stPlayerPosition.m_POS_WBR == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.WBR);
            }
            if (stPlayerPosition.m_POS_ML == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.ML);
            }
            if (stPlayerPosition.m_POS_MC == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.MC);
            }
            if (stPlayerPosition.m_POS_MR == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.MR);
            }
            if (stPlayerPosition.m_POS_AML == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.AML);
            }
            if (stPlayerPosition.m_POS_AMC == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.AMC);
            }
            if (stPlayerPosition.m_POS_AMR == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.AMR);
            }
            if (stPlayerPosition.m_POS_WFL == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.LWF);
            }
            if (stPlayerPosition.m_POS_ST == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.ST);
            }
            if (stPlayerPosition.m_POS_WFR == 1)
            {
                posiList.Add(UIDefineInfo.PositionType.RWF);
            }

            return posiList;
        }

		//==========================================================
		//	[응답] 감독 축구국가대표팀 선수 등록
		// ServerNation/Protocol/PT_WORLDCUP_UB_R.cs 가서 CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE(socketBase client,
		                                                           netPacketBase packet)
		{
			// This handles the reply to the request that registers the players queued in
			// m_lLstSerialPlayerForSend.
			appLog.Log("ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE 받음");
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE packetRecv = (CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE)packet;

			theManagerLogger.Instance.Write(eLogType.INFO, "CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE 도착 \n");
			appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode );
			
			
			
			if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS) 
			{
				// The server's m_serialTeam is only logged here. The team actually written into
				// the entries below is WncMgr.m_lTeamWorldcup.
				appLog.Log("m_keyRoute : " + packetRecv.m_keyRoute + " m_serialTeam : " + packetRecv.m_serialTeam);

				// 서버에서 WorldCup의 teamSerial 이라는 것도 왔다!!!
				// 일단 팀 시리얼은 무시하고 선발 요청한 선수들의 소유 구단을 WorldCup의 teamSerial로 바뀌주자!
				foreach (var item in utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lLstSerialPlayerForSend)
				{
					// Serials queued for sending that are not in m_mpSearchedInfo are skipped
					// without a log.
					if (utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.ContainsKey(item) )
					{
						utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[item].m_serialTeam = utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
					}
				}

				utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSelectedList.SetPositionGroupOffNew();
				
				// The flag is set and the send list is cleared after the team update, because the
				// loop above needs the list while it runs.
				utilSingleTon<WncMgr>.Instance.FlagAddFromSelectPlayer = true;
				utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lLstSerialPlayerForSend.Clear();

				// 완료 후 될수 있으면 월드컵 메인 씬으로 바로 가자.
				if (utilSingleTon<WncMgr>.Instance.m_bSelectPlayerBackBtn)
				{
					// The loading indicator is shown (with 5.0f passed) before the scene change to
					// WorldNationsCup. Without the back-button flag, the filter panel's
					// SendFilterData is called instead and the scene stays as it is.
					utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
					
					CLoadScene loader = CLoadScene.Allocator(eUIType.WorldNationsCup);
					loader.ChangeScene();
				}
				else
				{
					utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pWncSelectPlayerFilter.SendFilterData();
				}

			}
			else
			{
				// Two error codes have their own localized popup text, and every other code shows
				// the formatted enum name. On any failure m_lLstSerialPlayerForSend is left
				// unchanged.
				if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_CANNOT_PLAYER_COACH)
				{
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_World_pop_9", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				}
				else if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_NO_COACHPLAYER_BY_DB)
				{
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_152", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				}
				else
				{
					string errorMessage = string.Empty;
					switch (packetRecv.m_eErrorCode)
					{
						default:
							errorMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
							// 선수 선발 단계에서 담당한 감독에게서
							// 검색한 목록에 있는 해당 선수 선발 제한 15명 초과하면
							// 추가로 선수를 선발 시도 할 경우 에러 코드가 온다.
							break;
					}
				
				
					// Only the generic branch writes an error log entry. The two known codes only
					// show their popups.
					appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", errorMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				}
				return;
			}
		}


		//==========================================================
		//	[응답] 월드컵 경기 일정
		// ServerNation/Protocol/PT_WORLDCUP_UB_R.cs 가서 CPT_WORLDCUP_UB_RS_SCHEDULE 구조 확인 해야함!!!
		//==========================================================

		public override void ON_PT_WORLDCUP_UB_RS_SCHEDULE(socketBase client,
		                                                           netPacketBase packet)
		{
			// The schedule, betting-info and betting replies share one pattern: hide loading, show
			// a popup with title key UI_Pop_title_3 on failure, and otherwise pass the whole
			// packet to a WncMgr method.
			appLog.Log("CPT_WORLDCUP_UB_RS_SCHEDULE 받음");
			utilSingleTon<appNetMgr> .Instance.OnHideNetworkLoading();

			CPT_WORLDCUP_UB_RS_SCHEDULE packetRecv = (CPT_WORLDCUP_UB_RS_SCHEDULE)packet;
		
			theManagerLogger.Instance.Write( eLogType.INFO, "CPT_WORLDCUP_UB_RS_SCHEDULE 도착 \n" ) ;

			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode );
				string errorMsg = string.Empty;
				switch (packetRecv.m_eErrorCode)
				{
				// For ERRORCODE_NOMONEY, errorMsg stays string.Empty, but the popup below is still
				// shown, with an empty body.
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					// CP 부족
					// warp의 SceneType_EventTab에서 COACH_STADIUM_EVENT 로 세팅 해줘야 CP 충전창이 뜬다. 
					// 이벤트 불가 
					break;
				default:
					// 기타 오류
					errorMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", errorMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				return;
			}
			
			// This is reached only on success, so SetMatchScheduleInfo never sees a failed reply.
			utilSingleTon<WncMgr>.Instance.SetMatchScheduleInfo(packetRecv);
		}

		//==========================================================
		//	[응답] 배팅 관련 정보 요청
		// ServerNation/Protocol/PT_WORLDCUP_UB_R.cs 가서 CPT_MATCH_UB_RS_MATCH_BETTING_INFO 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_MATCH_BETTING_INFO(socketBase client,
		                                                          netPacketBase packet)
		{
			appLog.Log("ON_PT_MATCH_UB_RS_MATCH_BETTING_INFO 받음");
			utilSingleTon<appNetMgr> .Instance.OnHideNetworkLoading();
			
			CPT_MATCH_UB_RS_MATCH_BETTING_INFO packetRecv = (CPT_MATCH_UB_RS_MATCH_BETTING_INFO)packet;
			
			theManagerLogger.Instance.Write( eLogType.INFO, "CPT_MATCH_UB_RS_MATCH_BETTING_INFO 도착 \n" ) ;
			
			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode );

				string errorMsg = string.Empty;
				switch (packetRecv.m_eErrorCode)
				{
				// As in the schedule handler, a money error leaves the message empty while the
				// popup is still attached.
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					// CP 부족
					// warp의 SceneType_EventTab에서 COACH_STADIUM_EVENT 로 세팅 해줘야 CP 충전창이 뜬다. 
					// 이벤트 불가 
					break;
				default:
					// 기타 오류
					errorMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", errorMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				return;
			}
			
			// The betting-info packet goes to WncMgr only after the error check has passed.
			utilSingleTon<WncMgr>.Instance.SetMatchBettingInfo(packetRecv);
			
		}

		//==========================================================
		//	[응답] 배팅 요청
		// ServerNation/Protocol/PT_WORLDCUP_UB_R.cs 가서 CPT_MATCH_UB_RS_MATCH_BETTING 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_MATCH_BETTING(socketBase client,
		                                                     netPacketBase packet)
		{
			appLog.Log("CPT_MATCH_UB_RS_MATCH_BETTING 받음");
			utilSingleTon<appNetMgr> .Instance.OnHideNetworkLoading();

			CPT_MATCH_UB_RS_MATCH_BETTING packetRecv = (CPT_MATCH_UB_RS_MATCH_BETTING)packet;
			
			theManagerLogger.Instance.Write( eLogType.INFO, "CPT_MATCH_UB_RS_MATCH_BETTING 도착 \n" ) ;
			
			// On failure the pending bet object in WncMgr is set to null before the popup, so no
			// partial bet survives a rejected request.
			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				// 배팅 실패 시 
				utilSingleTon<WncMgr>.Instance.m_pWncNewMatchBetting = null;

				appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode );
				
				string errorMsg = string.Empty;
				switch (packetRecv.m_eErrorCode)
				{
				case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
					// CP 부족
					// warp의 SceneType_EventTab에서 COACH_STADIUM_EVENT 로 세팅 해줘야 CP 충전창이 뜬다. 
					// 이벤트 불가 
					break;
				default:
					// 기타 오류
					errorMsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
					break;
				}
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", errorMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				return;
			}
			
			// A successful reply updates the existing betting info through UpdateMatchBettingInfo
			// rather than replacing it with SetMatchBettingInfo.
			utilSingleTon<WncMgr>.Instance.UpdateMatchBettingInfo(packetRecv);
		}




		//==========================================================
		//	[응답] 단일팀투어 정보 조회
		// ServerNation/Protocol/PT_MATCH_UB_R.cs 가서 CPT_MATCH_UB_RS_INFO_SINGLE_TOUR 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_INFO_SINGLE_TOUR(socketBase client,
		                                                        netPacketBase packet)
		{
			// The four single-tour replies go straight to WorldTourDataMgr.RecivePacket, and the
			// overload is chosen by the cast type. These handlers neither hide the loading
			// indicator nor check error codes here.
			utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket((CPT_MATCH_UB_RS_INFO_SINGLE_TOUR)packet);

		}

		//==========================================================
		//	[응답] 단일팀투어 경기 처리
		// ServerNation/Protocol/PT_MATCH_UB_R.cs 가서 CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_MATCH_SINGLE_TOUR(socketBase client,
		                                                       netPacketBase packet)
		{
			utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket((CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR)packet);
			
		}


		//==========================================================
		//	[응답] 단일팀투어 보상처리
		// ServerNation/Protocol/PT_MATCH_UB_R.cs 가서 CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_REWARD_SINGLE_TOUR(socketBase client,
		                                                         netPacketBase packet)
		{
			utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket((CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR)packet);
		

		}

		//==========================================================
		//	[응답] 단일팀투어 아이템 사용
		// ServerNation/Protocol/PT_MATCH_UB_R.cs 가서 CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR 구조 확인 해야함!!!
		//==========================================================
		public override void ON_PT_MATCH_UB_RS_USEITEM_SINGLE_TOUR(socketBase client,
		                                                           netPacketBase packet)
		{
			utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket((CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR)packet);

		}
		
		//  시즌 정보 요청
		public override void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW(socketBase client, netPacketBase packet)
		{
			// The three new-season view parts and the check reply are each passed to their own
			// SeasonInfoDataMgr method with no error handling in this class.
			CPT_MAIN_UB_RS_NEWSEASON_VIEW cpt = (CPT_MAIN_UB_RS_NEWSEASON_VIEW) packet;
			utilSingleTon<SeasonInfoDataMgr> .Instance.RecvPacket_01(cpt);
		}
		
		public override void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_02(socketBase client, netPacketBase packet)
		{
			CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 cpt = (CPT_MAIN_UB_RS_NEWSEASON_VIEW_02) packet;
			utilSingleTon<SeasonInfoDataMgr> .Instance.RecvPacket_02(cpt);
		}

		public override void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_03(socketBase client, netPacketBase packet)
		{
			CPT_MAIN_UB_RS_NEWSEASON_VIEW_03 cpt = (CPT_MAIN_UB_RS_NEWSEASON_VIEW_03) packet;
			utilSingleTon<SeasonInfoDataMgr> .Instance.RecvPacket_03(cpt);
		}

		public override void ON_PT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK(socketBase client, netPacketBase packet)
		{
			CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK cpt = (CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK) packet;
			utilSingleTon<SeasonInfoDataMgr> .Instance.RecvPacketCheck(cpt);
		}
		/////////////////////////////////////////////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////////////////////////////////////////////

		public override void ON_PT_MATCH_UE_RS_LIVEMATCH(socketBase client,
		                                                 netPacketBase packet)
		{
			appLog.Log("ON_PT_MATCH_UE_RS_LIVEMATCH 받음");
			
			// This handler does not hide the loading indicator. It answers the live-match reply
			// with a broadcast request.
			CPT_MATCH_UE_RS_LIVEMATCH packetRecv = (CPT_MATCH_UE_RS_LIVEMATCH)packet;

			//받은키로 방송용 생성 후 전송	
			appDataLogin loginData = (appDataLogin)(utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L));
			
			CPT_MATCH_UE_RQ_BROAD packetSend = new CPT_MATCH_UE_RQ_BROAD();
			
			// The route key is the logged-in user's serial, and the broadcast starts at second
			// 0.0.
			packetSend.m_keyRoute 				= loginData.m_serialUser;
			packetSend.m_keyMatch 				= packetRecv.m_keyMatch;
			packetSend.m_fBroadBeginSecond 		= 0.0f;
			
			// The route and match key are stored in MatchDataMgr.m_stMatchIdentify even when no
			// request is sent below.
			utilSingleTon<MatchDataMgr>.Instance.m_stMatchIdentify.m_lMatchRoute = packetSend.m_keyRoute;
			utilSingleTon<MatchDataMgr>.Instance.m_stMatchIdentify.m_keyMatchKey = packetRecv.m_keyMatch;
			
			packetSend.m_keyMatch				= packetRecv.m_keyMatch;
			
			appLog.Log(packetSend.m_keyRoute + " " + packetSend.m_keyMatch);
			
			appLog.Log(packetSend.m_keyMatch.GetGameSerial());
			appLog.Log(packetSend.m_keyMatch.GetMatchSerial());

			// A key with game serial 0 and match serial 0 means there is no match, so nothing is
			// sent. Otherwise the request goes to the match-engine server picked by
			// m_usMatchEngineId.
			if(packetSend.m_keyMatch.GetGameSerial() == 0 && packetSend.m_keyMatch.GetMatchSerial() == 0)	
			{
				appLog.Log("경기가 없습니다. 차기를 주세요");
			}
			else
			{
				appLog.Log("[ON_PT_MATCH_UE_RS_LIVEMATCH] ON_PT_MATCH_UE_RS_BROAD 전송");
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packetSend, SERVER_TYPE.SERVER_MatchEngine, utilSingleTon<appMatch.MatchDataMgr>.Instance.m_stMatchBasicInfo.m_usMatchEngineId);
			}
		}

		public override void ON_PT_MATCH_UE_RS_BROAD(socketBase client,
		                                             netPacketBase packet)
		{
			appLog.Log("ON_PT_MATCH_UE_RS_BROAD 받음");
			CPT_MATCH_UE_RS_BROAD packetRecv = (CPT_MATCH_UE_RS_BROAD)packet;

			// Only a successful reply records m_secondEnd as the last receive time.
			if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.Log("클라이 시작 시간 : " + packetRecv.m_secondStart + " 마지막 시간 : " + packetRecv.m_secondEnd);
				utilSingleTon<appMatch.MatchDataMgr>.Instance.m_fPacketLastReceiveTime = packetRecv.m_secondEnd;
			}

			// Most cases only log. NOT_EXISTED sets MatchReady to false, and any code not listed
			// here resets the last receive time to 0.0f.
			switch (packetRecv.m_eErrorCode)
			{
			case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
				break;
			case ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NOT_ENOUGH_BUFFER:
				appLog.LogError("수신할 버퍼가 모자람");
				break;
			case ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NO_DATA_TO_SEND:
				appLog.LogWarning("보낼수 있을 데이터가 없음");
				break;
			case ERRORCODE_PACKET.ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED:
				appLog.LogError("경기가 서버에 로딩이취소했는지 실패함");
				
				appLog.LogError("종료");
				utilSingleTon<MatchDataMgr>.Instance.MatchReady 		= false;
				break;
			default:
				appLog.Log("클라이 시작 시간 : " + packetRecv.m_secondStart + " 마지막 시간 : " + packetRecv.m_secondEnd);
				utilSingleTon<appMatch.MatchDataMgr>.Instance.m_fPacketLastReceiveTime = 0.0f;
				appLog.Log("정의되지 않은 에러 " + packetRecv.m_eErrorCode);
				break;
			}
			
		
			// This copy runs whatever the error code. Bytes are written only when the declared
			// size equals the received length: for example, size 512 with a 512-element buffer
			// writes 512 bytes, while any mismatch writes nothing.
			if (packetRecv.m_nBuffSize == packetRecv.m_buffer.Length())
			{
				byte[] buffBroad = new byte[packetRecv.m_nBuffSize];
				for (int i = 0; i < packetRecv.m_nBuffSize; i++)
				{
					// Each element of the packet buffer is cast to byte one at a time, so the ring
					// buffer receives a plain byte array.
					buffBroad[i] = (byte)packetRecv.m_buffer[i];
				}
				utilSingleTon<appMatch.MatchDataMgr>.Instance.m_ringBuffer.Write(ref buffBroad, buffBroad.Length);
			}
		
			
			// The match-scene flag is set to true on the first broadcast reply handled here, and
			// later replies leave it true.
			if (utilSingleTon<appMgr.appDataMgr>.Instance.m_bIsMatchScene == false)
			{
				utilSingleTon<appMgr.appDataMgr>.Instance.m_bIsMatchScene = true;	
			}
		}

	}// end of class packetManager
}// end of namespace appCommon
