/*
 * Handles server replies for friendly one-versus-one matches, practice requests and standings data
 * (game lists, group specs and ranks) as partial methods of the packet dispatcher. Each handler
 * casts the generic packet to its concrete type and logs its fields. It then forwards the packet
 * to the FriendlyMatch singleton, shows a popup through appUIMgr, or stores it in appDataMgr and
 * loads it into the appDataMatch table object. Where a standings packet goes depends on which
 * screen is open when it arrives: WncRanking, Standing, or neither. Regular-league rank packets
 * are cached for ten minutes of server time, and during that window the cached copy is loaded in
 * place of a newer packet.
 */
using UnityEngine;
using netCommon;
using utilCommon;
using appMgr;
using contentsBase;

namespace appCommon {
	/// <summary>
	/// 패킷 관리 및 처리하는 곳.
	/// - 기본적으로는 Dispatcher이므로 해당 파일에서 처리하지말고 다른 곳에서 처리할 것. 그리고 CallBasck 등을 여기에서 호출할 것.
	/// 따라서 다른 곳에서 처리할 경우 1개의 Point에서 처리하므로 유지보수에 편하다.
	/// </summary>
	public partial class thePacketManager : netPacketDispatcher
	{
		/// <summary>
		/// Routes the friendly-match reply by error code. Only success reaches
		/// FriendlyMatch.OnPacketResponse; every other code ends in a popup with the same title key
		/// and changes no state here.
		/// </summary>
		public override void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE (socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE recv");
			// Direct cast, so the dispatcher must pass only this packet type here, or an
			// InvalidCastException is thrown.
			CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE packetRecv = (CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE)packet;
			appLog.Log(packetRecv.m_byIsAccept);
			appLog.Log(packetRecv.m_eErrorCode);
			appLog.Log(packetRecv.m_keyRoute);
			appLog.Log(packetRecv.m_serialTeamOffer);
			appLog.Log(packetRecv.m_serialTeamResponser);

			switch(packetRecv.m_eErrorCode) {
			case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
				utilSingleTon<FriendlyMatch>.Instance.OnPacketResponse(packetRecv);
				break;
			case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED:
				// Passes the enum name itself as the popup text, for example
				// "ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED", rather than a $KeyString key.
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", packetRecv.m_eErrorCode.ToString(), null);
				break;
			case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT: {
				// The daily offer limit comes from base config data and is cast to int. It then
				// fills the placeholder of the localized format text, so a limit of 5 puts 5 into
				// the message.
				int maxCount = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("match1vs1OfferMaxCountOnDay");
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
					string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_Pop_text_5"), maxCount), null);
					break;
				}
			case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE: {
					// Uses the match status held by FriendlyMatch to name the responding team in
					// the message. When no status is held, a generic localized key is shown
					// instead.
					T_stMatch1vs1Status pStatus = utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();
					if (pStatus != null) {
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
							string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"), pStatus.m_strTeamNameResponser), null);
						}
					else {
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
							"$KeyString:UI_friendship_pop_2", null);
						}
					}
				break;
			case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER:
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Pop_text_4", null);
				break;
			default:
				// Any code not listed above, including unknown ones, falls back to showing the
				// enum name as text.
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
					packetRecv.m_eErrorCode.ToString(), null);
				break;
			}

		}

		/// <summary>
		/// Handles the status reply. On success it logs each entry and then hands the whole packet
		/// to FriendlyMatch.OnPacketStatus.
		/// </summary>
		public override void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS (socketBase client, netPacketBase packet)
		{
			appLog.Log("CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS recv");
			CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS statusRecv = (CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS)packet;
			appLog.Log(statusRecv.m_byMatchedCountOnToday + " " + statusRecv.m_eErrorCode + " "+ statusRecv.m_keyRoute +" "+statusRecv.m_vecMatch1vs1Status.Length());

			switch(statusRecv.m_eErrorCode) {
			case ERRORCODE_PACKET.ERRORCODE_SUCCESS: {
				// This loop only logs. An empty vector skips it and still reaches OnPacketStatus.
				for (int i = 0; i < statusRecv.m_vecMatch1vs1Status.Length(); ++i) {
					T_stMatch1vs1Status stStatus = (T_stMatch1vs1Status)statusRecv.m_vecMatch1vs1Status[i];
					appLog.Log(stStatus.m_e1vs1MatchResponseType);
					appLog.Log(stStatus.m_serialTeamOffer);
					appLog.Log(stStatus.m_serialTeamResponser);
					appLog.Log(stStatus.m_strTeamNameOffer);
					appLog.Log(stStatus.m_strTeamNameResponser);
				}
				utilSingleTon<FriendlyMatch>.Instance.OnPacketStatus(statusRecv);
				break;
				}
				
			// The error branches here show the same popups for the same codes as the
			// friendly-response handler above, so keep both in step when editing.
			case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED:
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", statusRecv.m_eErrorCode.ToString(), null);
					break;
				case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT: {
					// Same config lookup as in the response handler. The limit fills the localized
					// text's placeholder.
					int maxCount = (int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("match1vs1OfferMaxCountOnDay");
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
							string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_Pop_text_5"), maxCount), null);
					break;
					}
				case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE: {
						// Falls back to the generic friendship key when FriendlyMatch holds no
						// status.
						T_stMatch1vs1Status pStatus = utilSingleTon<FriendlyMatch>.Instance.GetMatch1vs1Status();
						if (pStatus != null) {
							utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
								string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_friendship_pop_14"), pStatus.m_strTeamNameResponser), null);
						}
						else {
							utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
								"$KeyString:UI_friendship_pop_2", null);
						}
						}
					break;
				case ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER:
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Pop_text_4", null);
					break;
				default:
						utilSingleTon<appUIMgr>.Instance.AttachPopupUI ( null, "$KeyString:UI_Pop_title_3", 
							statusRecv.m_eErrorCode.ToString(), null);
					break;
			}
		}

		/// 우받 연습 요청
		public override void ON_PT_MATCH_UB_RS_PRACTICE(socketBase client, netPacketBase packet)
		{
			appLog.Log("CPT_MATCH_UB_RS_PRACTICE recv");
			CPT_MATCH_UB_RS_PRACTICE responsePacket = (CPT_MATCH_UB_RS_PRACTICE)packet;

			// The practice reply only logs. Failures are logged at error level and success at
			// warning level; nothing else changes.
			if (responsePacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.LogError(responsePacket.m_eErrorCode);
			}
			else
			{
				appLog.LogWarning(responsePacket.m_eErrorCode);

			}	
		}
		
		
		
		/// 우받 게임 리스트 정보
		public override void ON_PT_MATCH_UB_RS_GAME_LIST(socketBase client, netPacketBase packet)
		{
			// Handles the game list reply. It logs every entry, keeps a copy in appDataMgr and
			// loads the packet into appDataMatch.
			appLog.Log("CPT_MATCH_UB_RS_GAME_LIST 받음");
			CPT_MATCH_UB_RS_GAME_LIST packetRecv = (CPT_MATCH_UB_RS_GAME_LIST)packet;

			appLog.LogWarning("CPT_MATCH_UB_RS_GAME_LIST 정보 :: m_keyRoute : " + packetRecv.m_keyRoute + "   m_serialSeason : " + packetRecv.m_serialSeason + "   m_serialTeam : " + packetRecv.m_serialTeam + "   m_vecGameList.Length() : " + packetRecv.m_vecGameList.Length());

			for (int i = 0; i < packetRecv.m_vecGameList.Length(); ++i)
			{
				T_stGameInfoSmall stInfo = (T_stGameInfoSmall)packetRecv.m_vecGameList[i];
				appLog.Log("T_stGameInfoSmall :: m_byIsFinished : " + stInfo.m_byIsFinished + "   m_byMatchServerId : " + stInfo.m_byMatchServerId + "   m_indexCompetition : " + stInfo.m_indexCompetition + "   m_serialGame : " + stInfo.m_serialGame + "   m_serialSeason : " + stInfo.m_serialSeason + "   m_serialTeam : " + stInfo.m_serialTeam + "   m_usSeedNum : " + stInfo.m_usSeedNum);
			}

			// Fetches the match table object with key 0. If it is missing, the packet is dropped
			// after logging.
			appDataMatch dataMatchInfo = (appDataMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);

			if (null == dataMatchInfo)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}
			
			// A copy is kept only when the list has entries, so an empty reply leaves any earlier
			// stored list in place. InitializeData below still receives the empty packet.
			if (packetRecv.m_vecGameList != null && packetRecv.m_vecGameList.Length() > 0)
			{
				utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameList = packetRecv;			
			}
					
			dataMatchInfo.InitializeData(packetRecv);
		}				


		/// 우받 게임별 그룹정보
		public override void ON_PT_MATCH_UM_RS_GAME_SPEC_GROUP(socketBase client, netPacketBase packet)
		{
			// Handles the game spec group reply. Each entry also feeds the FA start index map, and
			// the whole packet is routed by the open screen.
			appLog.Log("CPT_MATCH_UM_RS_GAME_SPEC_GROUP 받음");
			CPT_MATCH_UM_RS_GAME_SPEC_GROUP packetRecv = (CPT_MATCH_UM_RS_GAME_SPEC_GROUP)packet;

			appLog.LogWarning("CPT_MATCH_UM_RS_GAME_SPEC_GROUP 정보 :: m_keyRoute : " + packetRecv.m_keyRoute + "   m_vecGameSpecNjoinGroup.Length() : " + packetRecv.m_vecGameSpecNjoinGroup.Length());

			for (int i = 0; i < packetRecv.m_vecGameSpecNjoinGroup.Length(); ++i)
			{
				T_stGameSpecNjoinGroup stInfo = (T_stGameSpecNjoinGroup)packetRecv.m_vecGameSpecNjoinGroup[i];
				appLog.Log("T_stGameSpecNjoinGroup :: m_byIsFinished : " + stInfo.m_byIsFinished + "   m_byIsLeague : " + stInfo.m_byIsLeague + "   m_joinSerialTeam : " + stInfo.m_joinSerialTeam + "   m_serialGame : " + stInfo.m_serialGame + "   m_usGroupCount : " + stInfo.m_usGroupCount + "   m_usJoinGroupNumber : " + stInfo.m_usJoinGroupNumber + "   m_usStageIdx : " + stInfo.m_usStageIdx);

				// The FA start index map records the join-group number for each stage index, and
				// only while a Standing panel exists. The first value for a stage wins: if stage 3
				// arrives with group 2 and later with group 5, the map keeps 2.
				Standing sPanel = UIDefineInfo.GetUIMgr_Standing();
				if( sPanel!=null && stInfo != null && !utilSingleTon<appDataMgr>.Instance.m_mpFAStartIndex.ContainsKey(stInfo.m_usStageIdx) ){
				    utilSingleTon<appDataMgr>.Instance.m_mpFAStartIndex.Add(stInfo.m_usStageIdx, stInfo.m_usJoinGroupNumber);
				}
			}
			
			// The match table object is required before any routing. Without it, only the map
			// update above has taken effect.
			appDataMatch dataMatchInfo = (appDataMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);
			
			if (null == dataMatchInfo)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}

			
			// When the WncRanking UI is open, the packet goes only to WncMgr and appDataMatch is
			// not initialized. Otherwise the packet is stored by game type and loaded into
			// appDataMatch.
			GameObject gobWncRanking = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.WncRanking);
			appLog.Log("gobWncRanking : " + gobWncRanking);
			if (gobWncRanking != null)
			{
				UnityEngine.Debug.LogError("gobWncRanking:::gobWncRanking");
				utilSingleTon<WncMgr>.Instance.SetGameSpecGroup(packetRecv);
			}
            else
            {
					GameObject standingUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Standing);
					
					if (null == standingUI)//Standing 이전화면이 LOBBY일 경우
					{						
						// With no Standing screen, the packet is treated as regular-league data
						// and stored in the RL slot.
						utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_RL = packetRecv;
						dataMatchInfo.InitializeData(packetRecv);						
					}
					else
					{
						Standing standingScript = standingUI.GetComponent<Standing>();	
						
						CPT_MATCH_UM_RS_GAME_SPEC_GROUP pStanding = null;
						// The Standing screen's game type picks the appDataMgr slot. Each chained
						// assignment stores the packet and selects it in one step.
						switch(standingScript.m_eStadingGameType)
						{
						case eGameType.eGameType_RegularLeague:					
							{
								pStanding = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_RL = packetRecv;
							}							
							break;
						case eGameType.eGameType_Champs:						
							{
								pStanding = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_Champs = packetRecv;
							}
							break;
						case eGameType.eGameType_FACup:						
							{
								pStanding = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_FA = packetRecv;
							}							
							break;
						default:
							pStanding = null;
							break;
						}
						
						
						// pStanding is either packetRecv or null here, so both branches load the
						// same packet. Null only means the game type has no slot.
						if(pStanding != null)
							dataMatchInfo.InitializeData(pStanding);
						else
						{
							dataMatchInfo.InitializeData(packetRecv);
						}
						
					}
            }
		}
		
		/// 우받 게임별 리그별 진행순위
		public override void ON_PT_MATCH_UM_RS_GAME_RANK(socketBase client, netPacketBase packet)
		{
			// The loading page is removed before the error check, so it closes on both success and
			// failure.
			UIDefineInfo.RemoveLoadingPage();

			appLog.Log("CPT_MATCH_UM_RS_GAME_RANK 받음");
			CPT_MATCH_UM_RS_GAME_RANK packetRecv = (CPT_MATCH_UM_RS_GAME_RANK)packet;
			
			// Any non-success code shows the error popup for the numeric code and returns before
			// any data is touched.
			if(packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUIError((int)packetRecv.m_eErrorCode);

				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				return;
			}
				
				// The remaining logging walks all four vectors of the rank packet. It changes no
				// state.
				appLog.LogWarning("CPT_MATCH_UM_RS_GAME_RANK 정보 :: m_keyRoute : " + packetRecv.m_keyRoute + "   m_byIsLeague : " + packetRecv.m_byIsLeague + "   m_eErrorCode : " + packetRecv.m_eErrorCode + "   m_indexCompetition : " + packetRecv.m_indexCompetition + "   m_usDivision : " + packetRecv.m_usDivision + "   m_usDivisionNode : " + packetRecv.m_usDivisionNode + "   m_usRowMax : " + packetRecv.m_usRowMax + "   m_vecLeagueStyle.Length() : " + packetRecv.m_vecLeagueStyle.Length() + "   m_vecTeam.Length() : " + packetRecv.m_vecTeam.Length() + "   m_vecTornResult.Length() : " + packetRecv.m_vecTornResult.Length() + "   m_vecTornSchedule.Length() : " + packetRecv.m_vecTornSchedule.Length());

				appLog.LogWarning("--T_stMatchInfoRank_LeagueStyle--");

				for (int i = 0; i < packetRecv.m_vecLeagueStyle.Length(); ++i)
				{
					T_stMatchInfoRank_LeagueStyle stLeague = (T_stMatchInfoRank_LeagueStyle)packetRecv.m_vecLeagueStyle[i];
					appLog.Log("T_stMatchInfoRank_LeagueStyle :: m_usConcs : " + stLeague.m_usConcs + "   m_usDraws : " + stLeague.m_usDraws + "   m_usGoals : " + stLeague.m_usGoals + "   m_usLoses : " + stLeague.m_usLoses + "   m_usTeamSeed : " + stLeague.m_usTeamSeed + "   m_usWins : " + stLeague.m_usWins);
				}

				appLog.LogWarning("--T_stMatchInfoRank_Team--");

				for (int i = 0; i < packetRecv.m_vecTeam.Length(); ++i)
				{
					T_stMatchInfoRank_Team stTeam = (T_stMatchInfoRank_Team)packetRecv.m_vecTeam[i];
					appLog.Log("T_stMatchInfoRank_Team :: m_indexEmblem : " + stTeam.m_indexEmblem + "   m_indexNation : " + stTeam.m_indexNation + "   m_serialTeam : " + stTeam.m_serialTeam + "   m_strTeamName : " + stTeam.m_strTeamName + "   m_usTeamSeed : " + stTeam.m_usTeamSeed);
				}

				appLog.LogWarning("--T_stMatchInfoRank_TornStyleResult--");

				for (int i = 0; i < packetRecv.m_vecTornResult.Length(); ++i)
				{
					T_stMatchInfoRank_TornStyleResult stTorn = (T_stMatchInfoRank_TornStyleResult)packetRecv.m_vecTornResult[i];
					appLog.Log("T_stMatchInfoRank_TornStyleResult :: m_eMatchTeamResultType : " + stTorn.m_eMatchTeamResultType + "   m_serialMatch : " + stTorn.m_serialMatch + "   m_usConcs : " + stTorn.m_usConcs + "   m_usGoals : " + stTorn.m_usGoals + "   m_usTeamSeed : " + stTorn.m_usTeamSeed);
				}

				appLog.LogWarning("--T_stMatchInfoRank_TornStyleSchedule-- packetRecv.m_vecTornSchedule.Length() : " + packetRecv.m_vecTornSchedule.Length());

				for (int i = 0; i < packetRecv.m_vecTornSchedule.Length(); ++i)
				{
					T_stMatchInfoRank_TornStyleSchedule stTornSc = (T_stMatchInfoRank_TornStyleSchedule)packetRecv.m_vecTornSchedule[i];
					appLog.Log("T_stMatchInfoRank_TornStyleSchedule :: m_byIsFinished : " + stTornSc.m_byIsFinished + "   m_serialMatch : " + stTornSc.m_serialMatch + "   m_timeStart : " + stTornSc.m_timeStart.AsString() + "   m_usAwaySeed : " + stTornSc.m_usAwaySeed + "   m_usHomeSeed : " + stTornSc.m_usHomeSeed + "   m_usRoundNumber : " + stTornSc.m_usRoundNumber + "   m_usRowNumber : " + stTornSc.m_usRowNumber + "   m_usSeqHomeAway : " + stTornSc.m_usSeqHomeAway);
				}					

			// Both the match and main table objects are required. The main one supplies the server
			// time for the cache windows below.
			appDataMatch dataMatchInfo = (appDataMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);        
			if (null == dataMatchInfo)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}
			
			appDataMain dataMainInfo = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);        
			if (null == dataMainInfo)
			{
				appLog.LogError("pDataMain is null");
				return;
			}
					
			// The presence of the Standing screen decides between the lobby path and the
			// per-game-type path below.
			GameObject gobStanding = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Standing);
			
			// Competition index 2 goes to WncMgr and skips both the caches and appDataMatch.
			if (packetRecv.m_indexCompetition == 2)
			{
				appLog.Log("랭킹 정보 뿌려주기.");
				utilSingleTon<WncMgr>.Instance.SetGameRank(packetRecv);
			}
			else
			{
				if (null == gobStanding) {
					// Regular-league cache: while the stored expiry is later than server time and
					// a packet is cached, the cached packet is loaded and the new one is
					// discarded. For example, a packet stored at 12:00 gets expiry 12:10. A packet
					// at 12:05 loads the 12:00 copy, while one at 12:11 replaces it and moves the
					// expiry to 12:21.
					if (utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL > dataMainInfo.GetServerDatetime() && utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL != null)
					{
						appLog.Log("정규리그 패킷 요청X");
						dataMatchInfo.InitializeData(utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL);
					}
					else
					{
						appLog.Log("젤 처음에 만들어짐 - 패킷 요청");
						utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL = dataMainInfo.GetServerDatetime().AddMinutes(10d);
						appLog.Log("패킷이 성공적으로 모두 받아졌을 때의 저장 시간(+10분) : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL);
						utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL = packetRecv;
						dataMatchInfo.InitializeData(packetRecv);
					}
				}
				else
				{
					Standing standingScript = gobStanding.GetComponent<Standing>();	
					
					CPT_MATCH_UM_RS_GAME_RANK pStanding = null;
					// Server time is read once here for the new expiry values, while the branch
					// conditions read it again.
					System.DateTime serverTime = dataMainInfo.GetServerDatetime();
					
					switch(standingScript.m_eStadingGameType)
					{
					case eGameType.eGameType_RegularLeague:
						{
							// Same regular-league cache rule as the lobby path, applied while a
							// Standing screen is open.
							if (utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL > dataMainInfo.GetServerDatetime() && utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL != null)
							{
								appLog.Log("패킷 요청한지 10분이 지나지 않았어요! - 정규 리그 패킷 요청X");
								pStanding = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL;
							}
							else
							{
								appLog.Log("패킷 요청한지 10분이 지났어요! - 정규리그 패킷 요청");
								utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL = serverTime.AddMinutes(10d);
								appLog.Log("정규리그 패킷 저장 시간(+10분) : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_RL);
								pStanding = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameRank_MyRL = packetRecv;
							}
						}						
						break;
					case eGameType.eGameType_Champs:						
						{
							// Champs and FA only track the ten-minute window. The flag marks the
							// first receipt and the expiry moves forward once it has passed, but
							// the received packet is always the one loaded.
							if (!utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs || dataMainInfo.GetServerDatetime() > utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs)
							{
								utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs = true;
								utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs = serverTime.AddMinutes(10d);
								appLog.Log("챔스 패킷 저장 시간(+10분) : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs);
							}
							pStanding = packetRecv;
						}
						break;
					case eGameType.eGameType_FACup:						
						{
							// The FA window follows the same rule as Champs, with its own flag and
							// expiry fields.
							if (!utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA || dataMainInfo.GetServerDatetime() > utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA)
							{
								utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA = true;
								utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA = serverTime.AddMinutes(10d);
								appLog.Log("FA 패킷 저장 시간(+10분) : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA);
							}
							pStanding = packetRecv;
						}						
						break;
					// Other game types leave pStanding null, so appDataMatch is not initialized
					// for them.
					default:
						break;
					}
					
					if(pStanding != null)
						dataMatchInfo.InitializeData(pStanding);
				}
			}			
			
		}
	}
}
