/*
 * Receives and applies PvP match and trade-market responses as part of the packet dispatcher.
 * ConvertMatchData unpacks a server match record into the client's match state. It groups goals by
 * scorer, sorts the players, and splits them into home and away by team seed. It then fills the
 * formation, player slots, playing sections and record history in MatchDataMgr teams 0 and 1, and
 * the history lists on the match-result table object. It also asks the lobby server for the
 * man-of-the-match player's details. The remaining handlers check each response's error code, then
 * update shared managers, show popups or change scenes, and may send a follow-up player-list
 * request.
 */
using System;
using System.Text;
using netCommon;
using contentsBase;
using utilCommon;
using appMgr;
using appMatch;
using System.Collections.Generic;
using UnityEngine;

namespace appCommon
{
	public partial class thePacketManager : netPacketDispatcher
	{
		/// <summary>
		/// Writes into two shared places: the match-result table object stored under key 0L, and
		/// MatchDataMgr.Instance. If login data is missing while handling the MOM player, the
		/// method returns partway, so teams, formations and record history are left as they were
		/// before the call.
		/// </summary>
		void ConvertMatchData (CPT_MATCH_UM_RS_MATCH_RECORD matchRecordRecv)
		{
			// Both flags are local and set to false, so they only gate the debug logging below;
			// switching them on changes no result.
			bool 	bLog_Page 	    = false;
			bool 	bLog_Page_Detail = false;


			// 조절
			{
				// MOM serial and both seeds are copied only when the table object exists. The same
				// object is fetched again just below as pRST and used from there on.
				appDataMatchResult pMatchResult = (appDataMatchResult)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0L);
				if(pMatchResult != null)
				{
					pMatchResult.m_lMOMSerialPlayer 	= matchRecordRecv.m_serialPlayerMOM;
					pMatchResult.m_usSeedHome 		= matchRecordRecv.m_usSeedHome;
					pMatchResult.m_usSeedAway 		= matchRecordRecv.m_usSeedAway;
				}				
			}
			
			//
			appDataMatchResult pRST = (appDataMatchResult)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_MatchResult, 0L);

			//
			pRST.m_listHistoryGoals.Clear();

			// key : player serial, value : list of goal infomation
			Dictionary<long, List<T_stMatchRecordGoals>> dicGoalList = new Dictionary<long, List<T_stMatchRecordGoals>>();
			// Builds a map from scorer serial to that player's goals, keeping received order. For
			// example, goals by serials 7, 9, 7 give {7: [g1, g3], 9: [g2]}, so each player later
			// gets one history item per goal.
			for(int nsz = 0; nsz < matchRecordRecv.m_vecRecordGoals.Length(); ++nsz)
			{
				T_stMatchRecordGoals objGoal = (T_stMatchRecordGoals)matchRecordRecv.m_vecRecordGoals[nsz];
				
				if(bLog_Page)
				{
					appLog.Log("goal.m_usTeamSeed : " + objGoal.m_usTeamSeed);
				}

				List<T_stMatchRecordGoals> listGoal = null;
				// The first goal for a serial creates its list, and later goals by the same player
				// are appended to it.
				if(dicGoalList.ContainsKey(objGoal.m_serialPlayerGoal) == false)
				{
					listGoal = new List<T_stMatchRecordGoals> ();
					dicGoalList.Add(objGoal.m_serialPlayerGoal, listGoal);
				}
				else
				{
					listGoal = dicGoalList[objGoal.m_serialPlayerGoal];
				}

				listGoal.Add(objGoal);

				if(bLog_Page_Detail)
				{
					appLog.Log("Goal " + objGoal.m_usTeamSeed + " 팀의, " + objGoal.m_serialPlayerGoal + " 선수가 넣었다. 현재까지 총 골 수는 " + listGoal.Count);
				}
			}

			// DEBUG START
			if(bLog_Page_Detail)
			{
				// Debug-only dump of goals per scorer; it reads the map and changes nothing.
				foreach(long Key in dicGoalList.Keys)
				{
					List<T_stMatchRecordGoals> listGoal;
					dicGoalList.TryGetValue(Key, out listGoal);

					appLog.Log("SERIAL PLAYER " + Key + ", 골 수 " + listGoal.Count);


				}		
			}
			// DEBUG END


			// 정렬
			List<T_stMatchRecordPlayer> listRecordPlayer = new List<T_stMatchRecordPlayer>();
			// Copies the packet's player vector into a List so it can be sorted with sortList. The
			// log line inside runs for every player whatever the flags are.
			for (int i = 0; i < matchRecordRecv.m_vecRecordPlayer.Length(); i++) 
			{			
				T_stMatchRecordPlayer rp = (T_stMatchRecordPlayer)matchRecordRecv.m_vecRecordPlayer [i];

				appLog.Log("!!!!!!!!!!! player : " + rp.m_strPlayerName + " " + rp.m_serialPlayer + " " + rp.m_usYellowCard + " " + matchRecordRecv.m_usSeedAway + " " + matchRecordRecv.m_usSeedHome);

				listRecordPlayer.Add (rp);
			}

			//
			if(bLog_Page)
			{
				for(int nsz = 0; nsz< listRecordPlayer.Count; ++nsz)
				{
					if(listRecordPlayer[nsz].m_usTeamSeed == matchRecordRecv.m_usSeedHome)
					{						
						appLog.Log(UIDefineInfo.GetStringLocalizing(listRecordPlayer[nsz].m_strPlayerName));
					}
				}
			}

			
			//
			listRecordPlayer.Sort (new sortList());
		
			//
			if(bLog_Page)
			{
				for(int nsz = 0; nsz< listRecordPlayer.Count; ++nsz)
				{
					if(listRecordPlayer[nsz].m_usTeamSeed == matchRecordRecv.m_usSeedAway)
					{						
						appLog.LogError(UIDefineInfo.GetStringLocalizing(listRecordPlayer[nsz].m_strPlayerName));
					}
				}
			}
			

			// The home and away lists are filled in sorted order. A player's index in these lists
			// becomes their slot index in the MatchDataMgr team arrays and the record history.
			List<S_MatchPlayerInfo> 	listMatchPlayerInfo_Home 		= new List<S_MatchPlayerInfo> ();
			List<S_MatchPlayerInfo> 	listMatchPlayerInfo_Away 		= new List<S_MatchPlayerInfo> ();

			List<S_RecordBroadcast> 	listRecordBroadcast_Home 	    = new List<S_RecordBroadcast> ();
			List<S_RecordBroadcast> 	listRecordBroadcast_Away 	    = new List<S_RecordBroadcast> ();

			// Holds one position byte per starter. Only the first con_iStarterPlayers players of
			// each side, in sorted order, write a position; the Count checks below skip the rest.
			byte[] bMatchFormation_Home 	= new byte[MatchDefine.con_iStarterPlayers];
			byte[] bMatchFormation_Away 	= new byte[MatchDefine.con_iStarterPlayers];

			// players
			for (int i = 0; i < listRecordPlayer.Count; i++) 
			{

				T_stMatchRecordPlayer rp = listRecordPlayer [i];


				// Only a seed equal to the home seed counts as home, so any other seed, including
				// one matching neither side, is treated as away.
				bool bHome = false;			
				if(rp.m_usTeamSeed == matchRecordRecv.m_usSeedHome)
				{
					bHome = true;
				}

				// MOM 의 정보 요청...
				if(rp.m_serialPlayer == matchRecordRecv.m_serialPlayerMOM)
				{
					// 로그인서버 정보 얻어오기
					appDataLogin dataLogInfo = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0L);
					// The login data supplies the route key for the request. Without it the whole
					// conversion stops here, after some history items may already have been added.
					if (dataLogInfo == null) 
					{
						appLog.LogError ("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
						return;
					}

					// CPT_PLAYER_UB_RQ_INFO
					CPT_PLAYER_UB_RQ_INFO pktPlayerDetailInfo_Request = new CPT_PLAYER_UB_RQ_INFO ();

					// 사용자 고유 번호
					pktPlayerDetailInfo_Request.m_keyRoute = dataLogInfo.m_serialUser;

					//
					pktPlayerDetailInfo_Request.m_serialTeam		= (bHome) ? (matchRecordRecv.m_serialTeamHome) : (matchRecordRecv.m_serialTeamAway);
					appLog.Log(" ??? bHome " + bHome + ", serialTeamHome " + matchRecordRecv.m_serialTeamHome + ", serialTeamAway " + matchRecordRecv.m_serialTeamAway);
					
					// Asks for the MOM player's details from their own team, with the tactic index
					// fixed to E444.
					pktPlayerDetailInfo_Request.m_serialPlayer		= rp.m_serialPlayer;
					pktPlayerDetailInfo_Request.m_nTacticIdx		= (int)(eTACTIC_IDX.E444);

					// 데이터 보내기
					theAppMain.Instance.m_client.Send2Server (pktPlayerDetailInfo_Request, SERVER_TYPE.SERVER_Lobby);				

					// After the send, pRST is flagged as waiting for the lobby's reply to this
					// request.
					appLog.Log("MOM 용 CPT_PLAYER_UB_RQ_INFO 보냈습니다. serialPlayer : " + pktPlayerDetailInfo_Request.m_serialPlayer + "  serialTeam : " + pktPlayerDetailInfo_Request.m_serialTeam);
				
					// 패킷을 기다린다.
					pRST.m_bWaitingForMOMDetailInfo_FromServer = true;
				}

				//
				if(bLog_Page)
				{
					appLog.LogError( i + " " + rp.m_serialPlayer + " " + UIDefineInfo.GetStringLocalizing(rp.m_strPlayerName));
				}

				S_MatchPlayerInfo 	resultPlayerInfo 	= new S_MatchPlayerInfo();
				S_RecordBroadcast 	resultPlayerRecord 	= new S_RecordBroadcast();

				// Both structs are overwritten through out parameters. For a null record they come
				// back default-constructed with no fields set.
				ConverPackPlayerData (rp, out resultPlayerInfo, out resultPlayerRecord);

				// make history
				if(dicGoalList.ContainsKey(rp.m_serialPlayer) == true)
				{
					// 골히스토리를 만듬
					List<T_stMatchRecordGoals> listGoal = dicGoalList[rp.m_serialPlayer];

					// DEBUG START
					if(bLog_Page_Detail)
					{
						appLog.Log("[CPT_MATCH] 골 하나 나왔음 " + rp.m_serialPlayer + ", 이녀석의 골 갯수 " + listGoal.Count);
					}
					// DEBUG END

					for(int nsz = 0; nsz < listGoal.Count; ++nsz)
					{		
						// Each goal becomes a history item whose minute is found by integer
						// division: 2759 play-seconds gives 45.
						T_stMatchRecordGoals stGoal = listGoal[nsz];

						pRST.m_listHistoryGoals.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.Goal, resultPlayerInfo, bHome, stGoal.m_usPlaySeconds/60));
					}

				}
				
				// 경고 가져오기
				if(rp.m_usYellowCard != 0)
				{
					// DEBUG START
					if(bLog_Page_Detail)
					{
						// A nonzero yellow-card count adds a single history item, however large
						// the count is; red cards below follow the same rule.
						appLog.Log("[CPT_MATCH] 옐로카드 for " + rp.m_serialPlayer);
					}
					// DEBUG END

					
					pRST.m_listHistoryCards.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.YellowCard, resultPlayerInfo, bHome));
				}
				
				// 퇴장 가져오기
				if(rp.m_usRedCard != 0)
				{
					// DEBUG START
					if(bLog_Page_Detail)
					{
						appLog.Log("[CPT_MATCH]레드로카드 for " + rp.m_serialPlayer);
					}
					// DEBUG END		

					pRST.m_listHistoryCards.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.RedCard, resultPlayerInfo, bHome));
				}
				
				// 부상 가져오기
				if(rp.m_usInjuryDay > 0)
				{
					// DEBUG START
					if(bLog_Page_Detail)
					{
						// An injury item is added only for a positive m_usInjuryDay. The injury
						// index itself reaches the record through ConverPackPlayerData.
						appLog.Log("[CPT_MATCH] 뷰상 for " + rp.m_serialPlayer);
					}
					// DEBUG END
					

					pRST.m_listHistoryInjuries.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.Injury, resultPlayerInfo, bHome));
				}
				
				// 교체 가져오기
				if(rp.m_usSubstitution_In > 0)
				{
					// DEBUG START
					if(bLog_Page_Detail)
					{
						// Substitution items pass the raw m_usSubstitution_In or
						// m_usSubstitution_Out value as their time, with no seconds-to-minutes
						// division as goals get. A value of 0 means no substitution.
						appLog.Log("[CPT_MATCH] 교체인 for " + rp.m_serialPlayer);
					}
					// DEBUG END
					

					pRST.m_listHistorySubInOut.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.SubIn, resultPlayerInfo, bHome, rp.m_usSubstitution_In));
				}
				
				// 교체 가져오기
				if(rp.m_usSubstitution_Out > 0)
				{
					// DEBUG START
					if(bLog_Page_Detail)
					{
						appLog.Log("[CPT_MATCH] 교체아웃 for " + rp.m_serialPlayer);
					}
					// DEBUG END
					

					pRST.m_listHistorySubInOut.Add(new S_PlayerHistoryItem(S_PlayerHistoryItem.E_PlayerHistoryType.SubOut, resultPlayerInfo, bHome, rp.m_usSubstitution_Out));
				}

				// Sorts with the items' default comparison after every player. The order after the
				// last player is what later readers see.
				pRST.m_listHistoryGoals.Sort();
				pRST.m_listHistoryCards.Sort();
				pRST.m_listHistoryInjuries.Sort();
				pRST.m_listHistorySubInOut.Sort();

				
				// DEBUG START
				if(bLog_Page_Detail)
				{
					appLog.Log("임시. 각 리스트 카운트 for Player " + rp.m_serialPlayer + " " 
					           + pRST.m_listHistoryGoals.Count + " "
					           + pRST.m_listHistoryCards.Count + " "
					           + pRST.m_listHistoryInjuries.Count + " "
					           + pRST.m_listHistorySubInOut.Count
					           );
				}
				// DEBUG END
				
				int[]	arrPlayingSection = new int[MatchDefine.con_iPlayingSection];
				
				// The position byte is written at the index equal to the count before the add, so
				// formation slot k and player slot k refer to the same player.
				if (bHome) 
				{
					if (listMatchPlayerInfo_Home.Count < bMatchFormation_Home.Length) 
					{
						bMatchFormation_Home [listMatchPlayerInfo_Home.Count] = (byte)rp.m_eLastLocation;
					}

					listMatchPlayerInfo_Home.Add(resultPlayerInfo);
					listRecordBroadcast_Home.Add(resultPlayerRecord);
							
					// The decoded sections go into row Count-1, the slot just added. Team 0 holds
					// home and team 1 holds away throughout.
					arrPlayingSection = MatchUtil.DecodePlayingSection(rp.m_strPlayingSection);
					
					for(int iSection=0; iSection<MatchDefine.con_iPlayingSection; ++iSection) 
					{
						MatchDataMgr.Instance.m_MatchTeam[0].m_arrPlayingSection[listMatchPlayerInfo_Home.Count-1, iSection] = arrPlayingSection[iSection];
					}
				} 
				else 
				{
					if (listMatchPlayerInfo_Away.Count < bMatchFormation_Away.Length) 
					{
						bMatchFormation_Away [listMatchPlayerInfo_Away.Count] = (byte)rp.m_eLastLocation;
					}

					listMatchPlayerInfo_Away.Add(resultPlayerInfo);
					listRecordBroadcast_Away.Add(resultPlayerRecord);
					
					arrPlayingSection = MatchUtil.DecodePlayingSection(rp.m_strPlayingSection);
					
					for(int iSection=0; iSection<MatchDefine.con_iPlayingSection; ++iSection) 
					{
						MatchDataMgr.Instance.m_MatchTeam[1].m_arrPlayingSection[listMatchPlayerInfo_Away.Count-1, iSection] = arrPlayingSection[iSection];
					}
				}						
				
				
			}
			// Formations are built once after the loop. Starter slots that no player filled stay
			// 0.
			MatchDataMgr.Instance.m_MatchTeam[0].m_stFormation 	= new S_MatchFormation(bMatchFormation_Home);
			MatchDataMgr.Instance.m_MatchTeam[1].m_stFormation 	= new S_MatchFormation(bMatchFormation_Away);
			
			// Only the filled slots are overwritten; entries past the count keep whatever they
			// held before this call.
			for (int i = 0; i < listMatchPlayerInfo_Home.Count; ++i) 
			{
				MatchDataMgr.Instance.m_MatchTeam[0].m_stPlayerInfo[i] = listMatchPlayerInfo_Home[i];
			}
			
			for (int i = 0; i < listMatchPlayerInfo_Away.Count; ++i) 
			{
				MatchDataMgr.Instance.m_MatchTeam[1].m_stPlayerInfo[i] = listMatchPlayerInfo_Away[i];
			}
			
			// A fresh history replaces the previous one, so team totals start from a new
			// S_RecordHistory before the sums below.
			MatchDataMgr.Instance.m_RecordHistory = new S_RecordHistory ();

			for (int i = 0; i < listRecordBroadcast_Home.Count; ++i) 
			{
				MatchDataMgr.Instance.m_RecordHistory.m_Player [0, i] = listRecordBroadcast_Home [i];
				// Team totals are accumulated with the += operator on S_RecordBroadcast. This
				// includes each player's rating scaled by ten and run distance, which are rescaled
				// after the team loop.
				MatchDataMgr.Instance.m_RecordHistory.m_Team[0] += listRecordBroadcast_Home [i];
			}
			
			for (int i = 0; i < listRecordBroadcast_Away.Count; ++i) 
			{
				MatchDataMgr.Instance.m_RecordHistory.m_Player [1, i] = listRecordBroadcast_Away [i];
				MatchDataMgr.Instance.m_RecordHistory.m_Team[1] += listRecordBroadcast_Away [i];
			}

			
			// 경기결과 - 골 기록
			for(int i = 0; i < matchRecordRecv.m_vecRecordTeam.Length(); ++i)
			{
				// Each team entry overwrites the possession values on the summed team record. The
				// player records carried 0 for possession, so these are the only possession
				// figures.
				T_stMatchRecordTeam rt = (T_stMatchRecordTeam)matchRecordRecv.m_vecRecordTeam[i];

				// DeBug
				if(rt.m_byPenaltyShootOutGoals > 0)
				{
					appLog.Log("승부차기 점수 왔다!!!!! + " + rt.m_byPenaltyShootOutGoals);
				}


				bool bHome = false;
				
				// Uses the same home test as the player loop: equal to the home seed means home,
				// anything else means away.
				if(rt.m_usTeamSeed == matchRecordRecv.m_usSeedHome)
				{
					bHome = true;
				}

				if(bLog_Page)
				{

					appLog.LogError (rt.m_usTeamSeed + " " + rt.m_usPossessionTicks_Total);
				}

				if(bHome)
				{
					MatchDataMgr.Instance.m_RecordHistory.m_Team[0].m_iPossessionRateTotal = rt.m_usPossessionTicks_Total;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[0].m_iPossessionRateAttack = rt.m_usPossessionTicks_Att;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[0].m_iPossessionRateMiddle = rt.m_usPossessionTicks_Mid;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[0].m_iPossessionRateDefence = rt.m_usPossessionTicks_Def;

					// Penalty shoot-out goals are stored on the match-result object per side, not
					// in the record history.
					pRST.m_usPenaltyShootoutHome = rt.m_byPenaltyShootOutGoals;
				}
				else
				{
					MatchDataMgr.Instance.m_RecordHistory.m_Team[1].m_iPossessionRateTotal = rt.m_usPossessionTicks_Total;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[1].m_iPossessionRateAttack = rt.m_usPossessionTicks_Att;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[1].m_iPossessionRateMiddle = rt.m_usPossessionTicks_Mid;
					MatchDataMgr.Instance.m_RecordHistory.m_Team[1].m_iPossessionRateDefence = rt.m_usPossessionTicks_Def;

					pRST.m_usPenaltyShootoutAway = rt.m_byPenaltyShootOutGoals;
				}

				// These two lines index m_Team by the position i in m_vecRecordTeam, not by bHome.
				// The summed rating is divided by con_iMatchPlayers, and run distance by 10 with
				// truncation, so 12345 becomes 1234.
				MatchDataMgr.Instance.m_RecordHistory.m_Team[i].m_iRating 			/= MatchDefine.con_iMatchPlayers;
				MatchDataMgr.Instance.m_RecordHistory.m_Team[i].m_iRunDistance 	/= 10;
			}
		}

		/// <summary>
		/// Maps one packet player onto a display struct and a stats struct. Both outputs are
		/// assigned before the null check, so callers always get non-null structs.
		/// </summary>
		void ConverPackPlayerData (T_stMatchRecordPlayer packetPlayer, out S_MatchPlayerInfo playerInfo, out S_RecordBroadcast playerRecord)
		{
			playerInfo 	= new S_MatchPlayerInfo ();
			playerRecord = new S_RecordBroadcast ();

			if (packetPlayer == null) {
				return;
			}

			playerInfo.m_lPlayerID			= packetPlayer.m_serialPlayer;
			// UnicodeEncoding's default is little-endian UTF-16 and GetBytes adds no byte-order
			// mark, so a two-character name gives 4 bytes.
			playerInfo.m_szPlayerName 		= (new UnicodeEncoding ()).GetBytes (packetPlayer.m_strPlayerName);
			playerInfo.m_byBackNumber		= packetPlayer.m_byBackNumber;
		
	
			playerRecord.m_iScore 				= packetPlayer.m_usGoals_field;
			playerRecord.m_iAssist 			= packetPlayer.m_usAssists;
			playerRecord.m_iShoot 				= packetPlayer.m_usShoot_ing;
			playerRecord.m_iShootOnTarget 		= packetPlayer.m_usShoot_OnTarget;
			playerRecord.m_iPassTry 			= packetPlayer.m_usPass_Try;
			playerRecord.m_iPassSuccess 		= packetPlayer.m_usPass_Success;
			playerRecord.m_iIntercept 			= packetPlayer.m_usIntercept;
			// Some fields change name in the mapping: good defences go to m_iBlocking and tackles
			// go to m_iStreal.
			playerRecord.m_iBlocking 			= packetPlayer.m_usGoodDefence;
			playerRecord.m_iHeading 			= packetPlayer.m_usHeading;
			playerRecord.m_iStreal 			= packetPlayer.m_usTackle;
			playerRecord.m_iCornerKick 		= packetPlayer.m_usKick_Corner;
			playerRecord.m_iFreeKick 			= packetPlayer.m_usKick_Free;
			playerRecord.m_iPenaltyKick 		= packetPlayer.m_usKick_Penalty;
			playerRecord.m_iPKGoal 			= packetPlayer.m_usGoals_pk;
			playerRecord.m_iOwnGoal 			= packetPlayer.m_usGoals_own;
			playerRecord.m_iInjury 			= packetPlayer.m_indexInjury;
			playerRecord.m_iFoul 				= packetPlayer.m_usFouls;
			playerRecord.m_iYellowCard 		= packetPlayer.m_usYellowCard;
			playerRecord.m_iRedCard 			= packetPlayer.m_usRedCard;
			playerRecord.m_iRunDistance 		= packetPlayer.m_nTotalRunDistance;
			// Stamina and the possession fields are zeroed here; ConvertMatchData sets possession
			// later at team level only.
			playerRecord.m_iStamina			= 0;
			// The float rating is scaled by ten and truncated toward zero by the cast, so 7.46
			// becomes 74.
			playerRecord.m_iRating = (int)(packetPlayer.m_fRating * 10.0f);
			playerRecord.m_iPossessionRateTotal 	= 0;
			playerRecord.m_iPossessionRateAttack	= 0;
			playerRecord.m_iPossessionRateMiddle	= 0;
			playerRecord.m_iPossessionRateDefence	= 0;

			playerRecord.m_iPlayingSecond		=  packetPlayer.m_usPlaySeconds;

		}

		//
		//
		// 경기 미확인 선수 전부 확인
		public override void ON_PT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL(socketBase client, netPacketBase packet)
		{
			// Handles the confirm-all response for unconfirmed matches. The loading page is
			// removed before the error check, so it disappears on both failure and success.
			appLog.Log ("CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL     받음");


			UIDefineInfo.RemoveLoadingPage();
			


			// 받자
			CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL packetRecv = (CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL)(packet);
			
			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.LogError(string.Format("[CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL] error{0}\n", packetRecv.m_eErrorCode));
				
				// This one error code shows the same localized message as a zero match count. Any
				// other error shows its raw code as the popup text.
				if(packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_MATCH_NO_CALCULATING_AVAILABLE_NOW)
				{
					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_schedule_menu_6", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				}
				else
				{
					appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", string.Format("{0}", packetRecv.m_eErrorCode), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
				}

				return;
			}
			
			appLog.Log(string.Format("CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL         m_keyRoute : {0}, m_nMatchCount : {1}, m_64SumFund : {2}",
			                         packetRecv.m_keyRoute,
			                         packetRecv.m_nMatchCount,
			                         packetRecv.m_64SumFund));


			//
			if(packetRecv.m_nMatchCount == 0)
			{
				// With zero matches, no summary popup prefab is loaded.
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_schedule_menu_6", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
			}
			else
			{
				// The summary popup is loaded from Resources and attached as a child of the
				// root_UI object. If the prefab is missing, the handler logs the problem and
				// returns.
				GameObject pfbUI = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupScheduleAllPopup");

				GameObject gopObject = null;
				if (null != pfbUI) {
					// Instantiate popup and root UI and set parent for popup object to root UI.
					GameObject gopRootUI = GameObject.Find("root_UI");
					gopObject = NGUITools.AddChild (gopRootUI, pfbUI);

				} else {
					appLog.LogError ("pfbPopup : null");
					
					return;
				}
				
				if (null != gopObject) 
				{
					UIPopupScheduleAllPopup pSap = gopObject.GetComponent<UIPopupScheduleAllPopup>();
					if(null != pSap)
					{
						// The match count is formatted into a localized template. The fund sum
						// uses "###,##0", so 1234567 shows as "1,234,567" and 0 shows as "0".
						pSap.SetData("$KeyString:UI_Pop_title_3", "$KeyString:UI_schedule_menu_7", string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_schedule_menu_8"), packetRecv.m_nMatchCount), packetRecv.m_64SumFund.ToString("###,##0"));
					}
					else
					{
						appLog.LogError ("pSap : null");
					}
				} 
				else 
				{
					appLog.LogError ("pfbPopup : gopObject");
					
					return;
				}
			}
		}

        #region MULTI_TRADE_MARKET

        /// <summary>
        /// Handles the trade registration reply, hiding the network loading indicator first. On
        /// failure it shows "Fail : " plus the error code. On success it stores the server's
        /// resulting cash and, if the trade UI is open, moves to the result scene.
        /// </summary>
        public override void ON_PT_MULTI_TRADE_MARKET_UB_RS_REGIST(socketBase client, netPacketBase packet)
        {
            appNetMgr.Instance.OnHideNetworkLoading();
            appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RS_REGIST 받음, time : " + Time.time);
            var data = (CPT_MULTI_TRADE_MARKET_UB_RS_REGIST)packet;

            if (data.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMsg = string.Empty;

                strMsg = $"Fail : {data.m_eErrorCode}";


                appLog.LogError("에러코드 : " + data.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            appLog.LogWarning($"CPT_MULTI_TRADE_MARKET_UB_RS_REGIST 정보 :: m_eErrorCode : {data.m_eErrorCode}   m_n64ResultCash : {data.m_n64ResultCash}");

            // The team's cash is replaced by the server's value rather than adjusted locally.
            appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash = data.m_n64ResultCash;

            GameObject ui = appUIMgr.Instance.GetUI(eUIType.MultiPlayerTrade);

            if (ui != null)
            {
                // Clears the trade UI's packet-check flag, then adds a scene-change component to
                // the same object to open the trade result screen through a loading page.
                ui.GetComponent<MultiPlayerTradeUI>().isCheckPacket = false;
                ChangeScene_T scene = ui.AddComponent<ChangeScene_T>();
                scene.ChangeSceneWithLoadingPage(eUIType.MultiPlayerTradeResult);
            }
        }

        /// <summary>
        /// Handles the trade list reply by rebuilding m_listReward from the packet. A non-empty
        /// list means rewards are pending and the result prefab opens. An empty list marks rewards
        /// as received and may request a fresh player list.
        /// </summary>
        public override void ON_PT_MULTI_TRADE_MARKET_UB_RS_LIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RS_LIST 받음");

            var data = (CPT_MULTI_TRADE_MARKET_UB_RS_LIST)packet;

            if (data.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strMsg = string.Empty;

                strMsg = $"Fail : {data.m_eErrorCode}";

                appLog.LogError("에러코드 : " + data.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);

                return;
            }

            appLog.LogWarning("CPT_MULTI_TRADE_MARKET_UB_RS_LIST 정보 :: m_eErrorCode : " + data.m_eErrorCode + "   packetRecv.Length() : " + data.m_vecPlayerTrial.Length());

            // Clearing first means the reward list holds only this reply's entries, never entries
            // from an earlier one.
            MultiPlayerTradeMgr.Instance.m_listReward.Clear();

            for (int i = 0; i < data.m_vecPlayerTrial.Length(); i++)
            {
                T_stPlayerMultiTrade reward = (T_stPlayerMultiTrade)data.m_vecPlayerTrial[i];
                MultiPlayerTradeMgr.Instance.m_listReward.Add(reward);
            }

            if (data.m_vecPlayerTrial.Length() != 0)
            {
                // Rewards are pending, so isReciveReward is false until a reply arrives with an
                // empty list.
                MultiPlayerTradeMgr.Instance.isReciveReward = false;

                //보상 목록을 정렬한다.
                if (0 < MultiPlayerTradeMgr.Instance.m_listReward.Count)
                {
                    // Orders rewards by ascending slot number, so slots 3, 1, 2 become 1, 2, 3.
                    // List.Sort is not stable, so equal slots may come out in either order.
                    MultiPlayerTradeMgr.Instance.m_listReward.Sort((objA, objB) =>
                    {
                        if (objA.m_nSlotNum < objB.m_nSlotNum)
                            return -1;
                        else if (objA.m_nSlotNum > objB.m_nSlotNum)
                            return 1;
                        else
                            return 0;
                    });

                    appUIMgr.Instance.AttachPrefab(string.Format("Prefabs/03_Trade/pfb_MultiPlayerTradeResult"), false);
                }
            }
            else
            {
                // An empty reply is read as all rewards received.
                MultiPlayerTradeMgr.Instance.isReciveReward = true;

                // The request is sent only while m_flagSendPlayerList is false; otherwise an error
                // is logged and nothing is sent.
                if (!appUIMgr.Instance.m_flagSendPlayerList)
                {
                    MultiPlayerTradeMgr.Instance.m_isMultiPlayerTradeList = true;
                    MultiPlayerTradeMgr.Instance.m_ablePlayers.Clear();
                    MultiPlayerTradeMgr.Instance.m_listTradeList.Clear();

                    // 로그인서버 정보 얻어오기
                    appDataLogin dataLogInfo = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);

                    // Cached player dictionaries are cleared before the request, so the reply
                    // starts from empty player data.
                    appDataPlayer dataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L);
                    if (dataPlayer != null)
                    {
                        dataPlayer.DicPlayerInfo.Clear();
                        dataPlayer.DicPlayerAbilityInfo.Clear();
                        dataPlayer.m_dicPlayerInfoBacknumber.Clear();
                        dataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();
                    }

                    appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 보냄 m_serialUser : " + dataLogInfo.m_serialUser);

                    CPT_PLAYER_UB_RQ_LIST pktPlayerList = new CPT_PLAYER_UB_RQ_LIST();
                    pktPlayerList.m_keyRoute = dataLogInfo.m_serialUser;
                    // The list request uses tactic index E442 and is sent to the lobby server with
                    // the user's serial as route key.
                    pktPlayerList.m_nTacticIdx = (int)(eTACTIC_IDX.E442);

                    theAppMain.Instance.m_client.Send2Server(pktPlayerList, SERVER_TYPE.SERVER_Lobby);
                }
                else
                {
                    Debug.LogError("appUIMgr.Instance.m_flagSendPlayerList != false");
                }
            }
        }
        #endregion 
	}
}
