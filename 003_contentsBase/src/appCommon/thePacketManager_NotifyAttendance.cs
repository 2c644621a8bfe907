/*
 * Processes several server responses for the partial packet manager: player name change, lobby
 * notifications, team level-up confirmation, SNS info, attendance and friend regular-league
 * standings. Each handler casts the generic packet to its concrete type and checks the error code
 * first. Most handlers return early on failure, some after showing a popup. On success they write
 * results into singleton managers and the shared team or match records held in the data house,
 * then refresh lobby, detail or standing UI. The level-up and attendance handlers can both end by
 * setting a season-info flag, attaching the season info UI and requesting the earlier sponsor
 * result.
 */
namespace appCommon {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Timers;
	using UnityEngine;
	using appMgr;
	using netCommon;
	using contentsBase;
	using utilCommon;

	public partial class thePacketManager : netPacketDispatcher {
		/// <summary>
		/// On success this updates the player name in the detail view, deducts the used cash from
		/// the local team record and refreshes both displays; failures end in a popup and change no
		/// data.
		/// </summary>
		public override void ON_PT_PLAYER_UB_RS_NAME_CHANGE(socketBase client, netPacketBase packet) {
			
			appLog.Log("ON_PT_PLAYER_UB_RS_NAME_CHANGE             받음 ");
			CPT_PLAYER_UB_RS_NAME_CHANGE packetRecv = (CPT_PLAYER_UB_RS_NAME_CHANGE)packet;

			#region 에러 처리
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode) {

				string strMessage = string.Empty;
				switch (packetRecv.m_eErrorCode) {
					// A cash shortage gets its own alert popup anchored to the system manager
					// object. It falls back to the generic error popup only when that manager is
					// missing.
					case ERRORCODE_PACKET.ERRORCODE_NOCASH:
						if(null !=  appDataMgr.Instance.sysMgr)
						{
							appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87",
								appDataMgr.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
							// Returning here keeps the generic error popup below from stacking on
							// top of the cash alert.
							return;
						}
						else
						{
							strMessage = "$KeyString:UI_TEXT_pop_87";
							break;
						}
					// Any other failure shows the enum name of the error code as the popup text.
					default: strMessage = packetRecv.m_eErrorCode.ToString(); break;
				}
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

				return;

			}
			#endregion

			// The name is written before the team record check, so the detail view shows the new
			// name even if the cash update below is skipped.
			DetailInfo pDetailInfo = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
			pDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName = packetRecv.m_strPlayerName;

			appDataTeamBasic pTeamBasicData = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			if (null == pTeamBasicData) {
				appLog.LogError("appDataTeamBasic 정보가 없습니다");
				return;
			}


			// The cash is adjusted locally rather than re-read from the server; e.g. a balance of
			// 500 with m_nUseCash 100 becomes 400 before the money panel redraws.
			pTeamBasicData.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;
			pDetailInfo.comBottomMenu.comAbility.comAbility_Money.UpdateUI();

			// The name label is redrawn from the value just stored, together with the player's
			// year.
			pDetailInfo.comDetailInfoTop.comSimpleInfo.UpdateUI_PlayerName(pDetailInfo.m_pPlayerInfo.m_wYear, pDetailInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);

			appLog.Log("ON_PT_PLAYER_UB_RS_NAME_CHANGE()             에러 코드 없음");
		}

		#region CPT_MAIN_UB_RS_NOTIFY
		/// <summary>
		/// Rebuilds the set of UI types the server currently denies. The set is cleared first, so a
		/// null vector leaves nothing denied.
		/// </summary>
		void OnDenyUICheck(packetVector vecDenyOfService)
		{
			appUIMgr.Instance.m_DicDenyUI.Clear();
			if (vecDenyOfService == null)
			{
				appLog.LogWarning("null == vecDenyOfService");
				return;
			}
			if (appUIMgr.Instance.m_DicDenyUI == null)
			{
				appUIMgr.Instance.m_DicDenyUI = new Dictionary<eUIDenyType, bool>();
			}

			// Each entry is cast to int and then to eUIDenyType. A type already present is
			// skipped, so duplicate entries yield one key, and every stored value is true.
			for (int i = 0; i < vecDenyOfService.Length(); i++)
			{
				int uiTypeNumber = (int)vecDenyOfService[i];
				bool flagAddCheck;
				if (!appUIMgr.Instance.m_DicDenyUI.TryGetValue((eUIDenyType)uiTypeNumber, out flagAddCheck))
				{
					flagAddCheck = true;
					appLog.LogWarning("Deny UI Add : " + (eUIDenyType)uiTypeNumber);
					appUIMgr.Instance.m_DicDenyUI.Add((eUIDenyType)uiTypeNumber, flagAddCheck);
				}
				else
				{
					flagAddCheck = true;
				}
			}
		}
		/// <summary>
		/// Applies the lobby notification packet: deny list, friendly match count, post, event,
		/// friend offer and auction markers, plus one queued login alarm. Manager flags are updated
		/// even when the lobby UI is not loaded; only the visual steps check goMainRobby for null.
		/// </summary>
		public override void ON_PT_MAIN_UB_RS_NOTIFY(socketBase client, netPacketBase packet) {
			
			appLog.Log("ON_PT_MAIN_UB_RS_NOTIFY             받음 ");
			CPT_MAIN_UB_RS_NOTIFY packetRecv = (CPT_MAIN_UB_RS_NOTIFY)packet;
			#region 에러 처리
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode) {
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				return;

			}
			#endregion

			// The deny list is refreshed before any lobby marker is touched.
			OnDenyUICheck(packetRecv.m_vecDenyOfService);

			//로비에 상태 정보들 mainRobby한테 던지기

			FriendlyMatch.Instance.m_iFriendlyMatchCount = packetRecv.m_stNotifyMain.m_byMatchedCountOnToday;

			GameObject goMainRobby = appUIMgr.Instance.GetUI(eUIType.MainRobby);
			
			// Any pending post turns on the new-post notice once, then registers a login alarm for
			// each post's reward type and reason.
			if (packetRecv.m_stNotifyMain.m_vecNotifyPost.Length() > 0)
			{
				if (null != goMainRobby)
				{
					goMainRobby.GetComponent<RenewalMainRobby>().SetNewPostNoticeOn();
				}

				for(int i=0; i<packetRecv.m_stNotifyMain.m_vecNotifyPost.Length(); i++)
				{
					if (null != goMainRobby)
					{
						goMainRobby.GetComponent<RenewalMainRobby>().
							LoginAlramPopupInfo(((T_stNotifyPost)packetRecv.m_stNotifyMain.m_vecNotifyPost[i]).m_eRewardType,
								((T_stNotifyPost)packetRecv.m_stNotifyMain.m_vecNotifyPost[i]).m_eRewardReason);
					}
				}
			}

			appLog.LogWarning("리얼 이벤트 : " + packetRecv.m_stNotifyMain.m_vecNotifyBoolean.Length());

			// Boolean notices drive two markers. RealEvent switches between club-news objects 0
			// and 1, with object 1 shown when m_isTrue is 1. FriendsOffer can only set the friend
			// flag to true.
			for (int i = 0; i < packetRecv.m_stNotifyMain.m_vecNotifyBoolean.Length(); i++)
			{
				if (((T_stNotifyBoolean)packetRecv.m_stNotifyMain.m_vecNotifyBoolean[i]).m_eNotifiyType == eNotifiyType.eNotifiyType_RealEvent)
				{
					if (((T_stNotifyBoolean)packetRecv.m_stNotifyMain.m_vecNotifyBoolean[i]).m_isTrue == 1)
					{
						if (null != goMainRobby)
						{
							goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubNews[0].SetActive(false);
							goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubNews[1].SetActive(true);
						}
					}
					else if (null != goMainRobby)
					{
						goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubNews[0].SetActive(true);
						goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubNews[1].SetActive(false);
  					}
				}
				else if (((T_stNotifyBoolean)packetRecv.m_stNotifyMain.m_vecNotifyBoolean[i]).m_eNotifiyType == eNotifiyType.eNotifiyType_FriendsOffer)
				{
					if (((T_stNotifyBoolean)packetRecv.m_stNotifyMain.m_vecNotifyBoolean[i]).m_isTrue == 1)
					{
						if (null != goMainRobby)
						{
							if (null != goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubManageMent[0])
							{
								goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubManageMent[0].SetActive(true);
							}
						}
						TradeMgr.Instance.m_bFriendCheck = true;
					}
					// m_nFriendCount mirrors m_bFriendCheck as 1 or 0. Because a notice with
					// m_isTrue 0 does not clear the flag here, an earlier true value still gives
					// 1.
					TradeMgr.Instance.m_nFriendCount = TradeMgr.Instance.m_bFriendCheck ? 1 : 0;
				}
			}

			// The coach count is not read from this packet; a positive value left in TradeMgr also
			// lights club-management marker 0.
			if (TradeMgr.Instance.m_byCoachCount > 0)
			{
				if (null != goMainRobby)
				{
					if (null != goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubManageMent[0])
					{
						goMainRobby.GetComponent<RenewalMainRobby>().gobNewClubManageMent[0].SetActive(true);
					}
				}
			}

			appLog.LogWarning("트레이드 : " + packetRecv.m_stNotifyMain.m_vecNotifyAuction.Length());

			// A single auction entry of any type is enough to activate every new-trade marker.
			if (packetRecv.m_stNotifyMain.m_vecNotifyAuction.Length() > 0)
			{
				if (null != goMainRobby)
				{
					foreach (GameObject gobTrade in goMainRobby.GetComponent<RenewalMainRobby>().gobnewTrade)
					{
						gobTrade.SetActive(true);
					}
				}
			}

			// FA entries only set the FA flag. Scout entries set the scout flag and queue an alarm
			// with a fixed scout-player reward type and FA return-price reason.
			for (int i = 0; i < packetRecv.m_stNotifyMain.m_vecNotifyAuction.Length(); i++)
			{
				if (((T_stNotifyAuction)packetRecv.m_stNotifyMain.m_vecNotifyAuction[i]).m_eAuctionType == eAuctionType.eAuctionType_FA)
				{
					TradeMgr.Instance.m_bFAOpenCheck = true;
				}
				else if (((T_stNotifyAuction)packetRecv.m_stNotifyMain.m_vecNotifyAuction[i]).m_eAuctionType == eAuctionType.eAuctionType_Scout)
				{
					TradeMgr.Instance.m_bScoutOpenCheck = true;
					if (null != goMainRobby)
					{
						goMainRobby.GetComponent<RenewalMainRobby>().LoginAlramPopupInfo(eRewardType.eRewardType_ScoutPlayer, eRewardReason.eRewardReason_FA_ReturnPrice);
					}
				}
			}

			// Only one stored login alarm is shown per notify: the first entry is drawn and
			// removed. The break is required because continuing a foreach after Remove would throw
			// on the modified dictionary.
			if (RankHistoryMgr.Instance.m_dicLoginAlramInfo != null)
			{
				if (RankHistoryMgr.Instance.m_dicLoginAlramInfo.Count > 0)
				{
					foreach (KeyValuePair<int, LoginAaramPopupInfo> kvp in RankHistoryMgr.Instance.m_dicLoginAlramInfo)
					{
						if (null != goMainRobby)
						{
							goMainRobby.GetComponent<RenewalMainRobby>().EventAlramPopupDraw(kvp.Value.eType, kvp.Value.eReason);
						}

						RankHistoryMgr.Instance.m_dicLoginAlramInfo.Remove(kvp.Key);
						break;
					}
				}
				else if (RankHistoryMgr.Instance.m_dicLoginAlramInfo.Count == 0)
				{
					appLog.LogWarning("RankHistoryMgr.Instance.m_dicLoginAlramInfo.Count : " + RankHistoryMgr.Instance.m_dicLoginAlramInfo.Count);
					if (null != goMainRobby)
					{
						if (null != goMainRobby.GetComponent<RenewalMainRobby>())
						{
							
						}
						else
						{
							appLog.LogError("goMainRobby.GetComponent<MainRobby>() : Null");
						}
					}
					else
					{
						appLog.LogError("goMainRobby : Null");
					}
				}

			}


			// The alarm-check flag is set on every successful notify, whether or not an alarm was
			// shown.
			RankHistoryMgr.Instance.m_bAlramCheck = true;
		}
		#endregion
		#region ON_PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM
		/// <summary>
		/// Decides whether more team level-up popups remain or the login flow moves on to season
		/// info and sponsor results.
		/// </summary>
		public override void ON_PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM    받음....");
			// The loading indicator is hidden before the error check, so it also closes when the
			// server reports a failure.
			appNetMgr.Instance.OnHideNetworkLoading();
			CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM packetRecv = (CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM)packet;

			#region 에러 처리
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				appLog.LogError("CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM : 에러코드 : " + packetRecv.m_eErrorCode);
				return;
			}
			#endregion

			appLog.Log("m_serialTeam : " + packetRecv.m_serialTeam);
			appLog.Log("m_byTeamLevel : " + packetRecv.m_byTeamLevel);
			appLog.Log("m_xmlReward : " + packetRecv.m_xmlReward);

			// Without the lobby and its RenewalMainRobby component the handler stops, and neither
			// the popup nor the season info step runs.
			if (null == appUIMgr.Instance.GetUI(eUIType.MainRobby))
			{
				appLog.Log("appUIMgr.Instance.GetUI(eUIType.MainRobby) : " + appUIMgr.Instance.GetUI(eUIType.MainRobby));
				return;
			}
			if (null == appUIMgr.Instance.GetUI(eUIType.MainRobby).GetComponent<RenewalMainRobby>())
			{
				appLog.Log("appUIMgr.Instance.GetUI(eUIType.MainRobby).GetComponent<RenewalMainRobby>() : " + appUIMgr.Instance.GetUI(eUIType.MainRobby).GetComponent<RenewalMainRobby>());
				return;
			}
			RenewalMainRobby pScript = appUIMgr.Instance.GetUI(eUIType.MainRobby).GetComponent<RenewalMainRobby>();
			if (null == pScript)
			{
				appLog.Log("pScript : Null");
				return;
			}

			appLog.Log("packetRecv.m_byTeamLevel : " + packetRecv.m_byTeamLevel);
			appDataTeamBasic pTeamBasicData = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
			if (pTeamBasicData == null)
			{
				appLog.LogError("pTeamBasicData : NULL");
				return;
			}


			// If the confirmed level equals the team's current level, no popups are left. The
			// level-up flag is set, season info is attached and the earlier sponsor result is
			// requested.
			if (packetRecv.m_byTeamLevel == pTeamBasicData.m_stTeamBasic.m_byTeamLevel)
			{
				appLog.Log(string.Format("더이상 레벨업 정보가 없다. 확인 받은 레벨 : {0}, 지금 현제 팀 레벨 : {1}", packetRecv.m_byTeamLevel, pTeamBasicData.m_stTeamBasic.m_byTeamLevel));

				SeasonInfoDataMgr.Instance.m_bIsLevelUp = true;
				appUIMgr.Instance.AttachSeasonInfoUI();
				SponsorMgr.Instance.RequestBeforeSponsorResult();
			}
			else
			{
				// Otherwise the next level is shown, and the packet field itself is incremented;
				// e.g. confirmed 3 with current 5 opens the popup for level 4.
				packetRecv.m_byTeamLevel++;
				pScript.LoginLevelupPopup(packetRecv.m_byTeamLevel);
			}



		}
		#endregion

		#region ON_PT_MAIN_UB_RS_SNSINFO
		/// <summary>
		/// Only a success code sets m_bSendUniqueKey; any other code is just logged and leaves the
		/// flag as it was.
		/// </summary>
		public override void ON_PT_MAIN_UB_RS_SNSINFO(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_MAIN_UB_RS_SNSINFO Recv");

			CPT_MAIN_UB_RS_SNSINFO packetRecv = (CPT_MAIN_UB_RS_SNSINFO)packet;

			appLog.Log("packetRecv.m_eErrorCode : " + packetRecv.m_eErrorCode);

			if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appDataMgr.Instance.m_bSendUniqueKey = true;
			}

		}
		#endregion

		#region ON_PT_MAIN_UB_RS_ATTENDANCE
		/// <summary>
		/// Handles the daily attendance reply. Either a check-in window is opened for the user, or
		/// the same season info and sponsor sequence used after level-up runs.
		/// </summary>
		public override void ON_PT_MAIN_UB_RS_ATTENDANCE(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_MAIN_UB_RS_ATTENDANCE 받음");

			CPT_MAIN_UB_RS_ATTENDANCE packetRecv = (CPT_MAIN_UB_RS_ATTENDANCE)packet;

			appLog.Log("packetRecv.m_eErrorCode : " + packetRecv.m_eErrorCode + " packetRecv.m_isUserCheck : " + packetRecv.m_isUserCheck + " packetRecv.m_nAccAttendance : " + packetRecv.m_nAccAttendance);

			if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				// This flag is set only on success, so a failed reply does not mark attendance as
				// sent.
				appUIMgr.Instance.m_flagSendAttendanceOnce = true;
				//유저가 체크 한 것인가?
				if (0 == packetRecv.m_isUserCheck)
				{
					// When m_isUserCheck is 0 the check-in prefab is created under the root_UI
					// object and set up with the accumulated attendance count.
					GameObject preFab = (GameObject)Resources.Load("prefabs/08_LoginCheck/pfb_LoginCheck");
					GameObject goLoginCheck = NGUITools.AddChild(GameObject.Find("root_UI"), preFab);

					LoginCheck _loginCheck = goLoginCheck.GetComponent<LoginCheck>();
					if (_loginCheck != null)
					{
						_loginCheck.InitUI(packetRecv.m_nAccAttendance);
					}
				}
				else
				{
					// A non-zero m_isUserCheck skips the check-in window and marks attendance for
					// the season info screen instead.
					SeasonInfoDataMgr.Instance.m_bIsAttendance = true;
					appUIMgr.Instance.AttachSeasonInfoUI();
					SponsorMgr.Instance.RequestBeforeSponsorResult();
				}
			}
		}
		#endregion

		#region ON_PT_FRIEND_UB_RS_REGULARLEAGUE_INFO
		/// <summary>
		/// Loads friend league standings into the match record, stamps the next refresh time,
		/// caches a non-empty reply and switches the standing UI to view 0.
		/// </summary>
		public override void ON_PT_FRIEND_UB_RS_REGULARLEAGUE_INFO(socketBase client, netPacketBase packet)
		{
			appLog.Log("CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO 응답");

			CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO packetRecv = (CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO)packet;

			#region 에러 처리

			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
			{
				string strMessage = string.Empty;
				// The switch holds only a default case, so every failure produces a popup reading
				// Fail followed by the error code name.
				switch (packetRecv.m_eErrorCode)
				{

					default: strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString()); break;
				}
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appUIMgr.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

				return;
			}
			#endregion
			#region 디버깅 로그
			// The per-team dump runs only when debug logging is enabled.
			if (appLog.IsDebugLog() == true)
			{
				appLog.LogWarning("CPT_MATCH_UB_RS_GAME_LIST 정보 :: m_eErrorCode : " + packetRecv.m_eErrorCode + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_vecRegularLeagueInfo.Length() : " + packetRecv.m_vecRegularLeagueInfo.Length());
				for (int i = 0; i < packetRecv.m_vecRegularLeagueInfo.Length(); i++)
				{
					var reg = ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]);
					appLog.Log("T_stFriend_RegularLeague_Info :: m_byRegularLeagueLevel : " + reg.m_byRegularLeagueLevel +
						"   m_indexEmblem : " + reg.m_indexEmblem +
						"   m_indexNation : " + reg.m_indexNation +
						"   m_serialTeam : " + reg.m_serialTeam +
						"   m_strTeamName : " + reg.m_strTeamName +
						"   m_usConcs : " + reg.m_usConcs +
						"   m_usDraws : " + reg.m_usDraws +
						"   m_usGoals : " + reg.m_usGoals +
						"   m_usLoses : " + reg.m_usLoses +
						"   m_usWins : " + reg.m_usWins
						);
				}
			}
			#endregion

			appDataMatch pDataMatch = (appDataMatch)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);
			if (pDataMatch == null)
			{
				appLog.LogError("pDataMatch is null");
				return;
			}

			// The match record is filled from the packet before the refresh time is set; a missing
			// record stops the handler before any UI change.
			pDataMatch.InitializeData(packetRecv);

			appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (pDataMain == null)
			{
				appLog.LogError("pDataMain is null");
				return;
			}
			// The next standings refresh time is server time plus 10 minutes, e.g. 12:00 gives
			// 12:10. It is set even when the list is empty.
			appDataMgr.Instance.m_StandingReciveTime_Friend = pDataMain.GetServerDatetime().AddMinutes(10);

			// Only a non-empty list marks friend data as received and is cached for reuse.
			if (packetRecv.m_vecRegularLeagueInfo.Length() > 0)
			{
				if (appDataMgr.Instance.m_flagReciveFriend == false)
				{
					appDataMgr.Instance.m_flagReciveFriend = true;
				}
				appLog.Log("리그 - 친구리그 패킷이 성공적으로 모두 받아졌을 때의 저장 시간(+10분) : " + appDataMgr.Instance.m_StandingReciveTime_Friend);

				appDataMgr.Instance.m_PacketStandingGame_Friend = packetRecv;
			}

			// The standing view is switched to view 0 on every successful reply, including an
			// empty one.
			appUIMgr.Instance.GetUI(eUIType.Standing).GetComponent<Standing>().ViewChange(0);
		}
		/// <summary>
		/// Logs each friend league entry on success and hands the whole list to the league ranking
		/// screen's friend scroll; on failure it shows an error popup titled with a key string.
		/// </summary>
		private void old(CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO packetRecv)
		{


			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
			{
				appLog.LogError(string.Format("[CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO] error{0}\n", packetRecv.m_eErrorCode));

				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", string.Format("{0}", packetRecv.m_eErrorCode));
				return;
			}

			for (int i = 0; i < packetRecv.m_vecRegularLeagueInfo.Length(); i++)
			{
				appLog.Log("((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_serialTeam : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_serialTeam +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_indexEmblem : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_indexEmblem +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_strTeamName : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_strTeamName +

				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_byRegularLeagueLevel : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_byRegularLeagueLevel +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usGoals : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usGoals +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usConcs : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usConcs +

				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usWins : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usWins +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usDraws : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usDraws +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usLoses : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_usLoses +
				"((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_indexNation : " + ((T_stFriend_RegularLeague_Info)packetRecv.m_vecRegularLeagueInfo[i]).m_indexNation);
			}

            // The league ranking UI object is expected to exist here; only the component lookup
            // result is checked.
            GameObject gobLeagueRanking = appUIMgr.Instance.GetUI(eUIType.LeagueRanking);
            RenewalLeague pScript = gobLeagueRanking.GetComponent(typeof(RenewalLeague)) as RenewalLeague;
			if (pScript != null)
			{
                pScript.m_pFriend.SetScroll(packetRecv.m_vecRegularLeagueInfo);
			}
		}
		#endregion

	}



}
