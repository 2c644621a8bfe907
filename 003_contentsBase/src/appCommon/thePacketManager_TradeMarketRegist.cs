/*
 * Handles server responses for team experience, player card lookup and transfer-market listing,
 * registration and cancellation, within the shared packet dispatcher. Each handler casts the
 * generic packet to its concrete response type, and most check the error code first, then either
 * show a popup or update cached app data and the open UI. The register and cancel handlers follow
 * the same pattern: if the player detail UI is open, they update state through it. Otherwise they
 * show a popup and update the selected player and player card held in appDataMgr. The list handler
 * stores the received page in the cached transfer-market data object and then redraws the list UI.
 */
using System.Collections.Generic;

using contentsBase;
using netCommon;
using appMgr;
using UnityEngine;
using utilCommon;
using dataCommon;

namespace appCommon {
	public partial class thePacketManager : netPacketDispatcher {

		#region Packet Dispatcher


		#region 팀 관련

		/// <summary>
		/// Only logs the cached team level and experience next to the values carried in the
		/// notification; nothing from the packet is written back to the cached team record.
		/// </summary>
		public override void ON_PT_TEAM_UB_NT_APPEND_TEAMEXP(socketBase client, netPacketBase packet) {

			appLog.Log("ON_PT_TEAM_UB_NT_APPEND_TEAMEXP()");
			CPT_TEAM_UB_NT_APPEND_TEAMEXP packetRecv = (CPT_TEAM_UB_NT_APPEND_TEAMEXP)packet;
			// The team basic record is looked up in the DataHouse by table id with key 0L.
			appDataTeamBasic pTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
			appLog.Log("m_nTeamLevelExp : " + pTeamBasic.m_stTeamBasic.m_nTeamLevelExp + ", m_byTeamLevel : " + pTeamBasic.m_stTeamBasic.m_byTeamLevel);

			appLog.Log("packetRecv.m_serialTeam : " + packetRecv.m_serialTeam + ", packetRecv.m_byTeamLevel : " + packetRecv.m_byTeamLevel + ", packetRecv.m_nTeamLevelExp : " + packetRecv.m_nTeamLevelExp + ", packetRecv.m_nDeltaTeamLevelExp : " + packetRecv.m_nDeltaTeamLevelExp + ", packetRecv.m_byRemainSkillPoint : " + packetRecv.m_byRemainSkillPoint);
		}

		#endregion

		public override void ON_PT_PLAYER_UB_RS_INFO_CARD(socketBase client, netPacketBase packet) {

			appLog.Log("CPT_PLAYER_UB_RS_INFO_CARD도착");
			CPT_PLAYER_UB_RS_INFO_CARD packetRecv = (CPT_PLAYER_UB_RS_INFO_CARD)packet;
			// The network loading indicator is hidden before the error check, so it is dismissed
			// on failure as well as on success.
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {

				appLog.LogError("packetRecv.m_eErrorCode : " + packetRecv.m_eErrorCode);
				return;
			}

			appLog.Log("packetRecv.m_stPlayerInfo : " + packetRecv.m_stPlayerInfo + ", m_strPlayerName : " + packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);

			// The panel prefab is loaded directly from local resources, attached as a child of the
			// root_UI object and placed at local z -400.
			GameObject gobPlayerInfoUI = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject gobChildPlayerInfoUI = NGUITools.AddChild(GameObject.Find("root_UI"), gobPlayerInfoUI);
			gobChildPlayerInfoUI.transform.localPosition = new Vector3(0.0f, 0.0f, -400.0f);
			CreatePlayerInfoUI createPlayerInfoUI = gobChildPlayerInfoUI.GetComponent<CreatePlayerInfoUI>();

			// A fresh T_stPlayerInfo is filled with only the fields the panel needs: position,
			// nation, price, foot, age and year.
			T_stPlayerInfo stPlayerInfo = new T_stPlayerInfo();
			stPlayerInfo.m_stPosition = packetRecv.m_stPlayerInfo.m_stPosition;
			stPlayerInfo.m_nProtoNation = packetRecv.m_stPlayerInfo.m_indexNation;
			stPlayerInfo.m_nPrice = packetRecv.m_stPlayerInfo.m_nPrice;
			stPlayerInfo.m_eFoot = packetRecv.m_stPlayerInfo.m_eFoot;
			stPlayerInfo.m_stPlayerInfoBasic.m_byAge = packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_byAge;
			stPlayerInfo.m_wYear = packetRecv.m_stPlayerInfo.m_wYear;

			// Assigns the whole basic-info block, which carries the name logged above and also the
			// age.
			stPlayerInfo.m_stPlayerInfoBasic = packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic;

			// SetData receives the assembled info with detail type BasicMyTeamPlayer, while
			// ability values go to comSimpleInfo straight from the packet's own player info. The
			// panel is activated only after both are set.
			createPlayerInfoUI.SetData(stPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

			createPlayerInfoUI.comSimpleInfo.SetAbliltyData(packetRecv.m_stPlayerInfo);
			gobChildPlayerInfoUI.SetActive(true);
		}

		// REQ :  선수 이적 시장 선수 매물 등록
		public override void ON_PT_TRADE_MARKET_UB_RS_REGIST(socketBase client, netPacketBase packet) {

			appLog.Log("ON_PT_TRADE_MARKET_UB_RS_REGIST 도착");
			// The loading page is removed before the error check, so every return path below
			// leaves it closed.
			UIDefineInfo.RemoveLoadingPage();
			CPT_TRADE_MARKET_UB_RS_REGIST packetRecv = (CPT_TRADE_MARKET_UB_RS_REGIST)packet;
			// On failure, a localized message key is chosen per error code and shown in the
			// generic error popup. The NOCASH case, when sysMgr exists, and the UNUSABLE case
			// return early with their own popups instead.
			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
				string message = string.Empty;

				switch (packetRecv.m_eErrorCode) {
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_STARTING:
						message = "$KeyString:UI_ERROR_pop_21";
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_ABNORMAL:
						message = "$KeyString:UI_ERROR_pop_35";
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_RETIREMENT:
						message = "$KeyString:UI_ERROR_pop_24";
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_ONE_YEAR_CONTRACT:
						// The contract-length message is formatted from the minContractSeason
						// config entry rather than from a fixed number.
						message = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_22"), theManagerBaseData.Instance.Method.GetConfigValue("minContractSeason") + 1);
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_PLAYER_REG_BELOW_PLAYER_PRICE:
						// The minimum price shown comes from the transfer popup of the open player
						// detail UI. Without a DetailInfo component, the key is shown with its
						// placeholder unfilled.
						DetailInfo playerDetailInfo = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
						if(playerDetailInfo != null) {
							message = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_TEXT_pop_130"), playerDetailInfo.comDetailInfoMain.comDetailInfoBase.comTransferPopup.MinPrice);
						}
						else {
							message = "$KeyString:UI_TEXT_pop_130";
						}
						break;
					case ERRORCODE_PACKET.ERRORCODE_NOCASH:
						// When sysMgr exists, a dedicated alert is shown with the NoCashPopup
						// handler on sysMgr's object, and the generic popup is skipped. Otherwise
						// the generic popup shows the no-cash text.
						if (null != appDataMgr.Instance.sysMgr) {
							utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", appDataMgr.Instance.sysMgr.gameObject, "NoCashPopup",
								null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
							return;
						}
						else {
							message = "$KeyString:UI_TEXT_pop_87";
						}
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_NORE_MORE_REGIST:
						message = "$KeyString:UI_ERROR_pop_42";
						break;
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_UNUSABLE:

						// Scans the division-to-competition table in list order and keeps the
						// first division whose m_byIsRegistTradeMarket is 1. For example, rows
						// with divisions 3, 2, 1 flagged 0, 1, 1 give 2. If no row is flagged,
						// nMaxDivision stays 0.
						dataCommon.dataLinkBase dataLinkBase = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
						// A missing table ends the handler with no popup; the loading page has
						// already been removed.
						if (dataLinkBase == null) {
							appLog.Log("TTYPE.eData_Competition_UpDown 데이터 로드 실패");
							return;
						}

						List<IBaseData> listData = dataLinkBase.GetLinked();
						ushort nMaxDivision = 0;

						foreach (hdCompetitonDivision2Competition Data in listData) {
							appLog.Log("Data.m_usDivision : " + Data.m_usDivision);

							if (Data.m_byIsRegistTradeMarket == 1) {
								nMaxDivision = Data.m_usDivision;
								break;
							}
						}

						// The two-text popup's button calls GoToShopToGold_CLicked on sysMgr's
						// object. Without sysMgr only a log line is written, and either way the
						// generic popup below is skipped.
						if (null != appDataMgr.Instance.sysMgr) {
							message = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_41"), nMaxDivision);
							appLog.LogError(message);
							appUIMgr.Instance.AttachPopup2TextUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_40", message,
								appDataMgr.Instance.sysMgr.gameObject, "GoToShopToGold_CLicked", null, string.Empty, E_EffectSoundType.AlertAlarm, "$KeyString:UI_Pop_Name_04");
						}
						else {
							appLog.Log("appDataMgr.Instance.sysMgr == Null");
						}

						return;
					default:
						// Unmapped codes show "Fail : " followed by the enum name, without
						// localization.
						message = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
						break;
				}
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", message, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				return;
			}


			appLog.LogWarning("정상적인 응답 :: m_eErrorCode : " + packetRecv.m_eErrorCode);
			// On success, the cash spent on registration is subtracted from the locally cached
			// team cash.
			appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;

			// The open player detail UI takes priority. Only when it is absent are the global
			// popup and the selected-player data in appDataMgr used.
			if (null != appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo)) {
				DetailInfo playerDetailInfo = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
				playerDetailInfo.comDetailInfoMain.comDetailInfoBase.TransferMarketRegistSuccess();
				// Sets the status to Switch and appends a Market_Regist reason; the cancel handler
				// looks for exactly this reason to reset the player.
				playerDetailInfo.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Switch;
				T_stPlayerStateReson T_PlayerStateReson = new T_stPlayerStateReson();
				T_PlayerStateReson.m_ePlayerSwitchReason = ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist;
				playerDetailInfo.m_pPlayerInfo.m_vecPlayerStateReson.Add(T_PlayerStateReson);
				playerDetailInfo.UpdateUI();
				playerDetailInfo.UpdateSelectItemUI();

			}
			else {
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_51", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

				// Without a player card, the handler returns after the popup and leaves the
				// selected player's status unchanged.
				if (null == appDataMgr.Instance.m_pPlayerData.m_pPlayerCard) {
					return;
				}

				appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Switch;
				T_stPlayerStateReson T_PlayerStateReson = new T_stPlayerStateReson();
				T_PlayerStateReson.m_ePlayerSwitchReason = ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist;
				appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_vecPlayerStateReson.Add(T_PlayerStateReson);
				appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.SetButtonUpdate(appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo);
				if (null != appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem) {
					// Refreshes the TeamMembersItem on the first child of the card's selected item
					// so the list row reflects the new status.
					appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>().UpdateUI();
				}
			}
		}

		// REQ :  선수 이적 시장 선수 매물 등록 취소
		public override void ON_PT_TRADE_MARKET_UB_RS_REGIST_CANCEL(socketBase client, netPacketBase packet) {

			appLog.Log("ON_PT_TRADE_MARKET_UB_RS_REGIST_CANCEL 도착");
			UIDefineInfo.RemoveLoadingPage();
			CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL packetRecv = (CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL)packet;
			// Only ALREADY_BEDDING has its own key. string.Format with no arguments returns the
			// key unchanged.
			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
				string message = string.Empty;

				switch (packetRecv.m_eErrorCode) {
					case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_REGIST_CANCEL_ALREADY_BEDDING:
						message = string.Format("$KeyString:UI_ERROR_pop_25");
						break;
					default:
						message = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
						break;
				}
				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", message, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				return;
			}


			appLog.LogWarning("정상적인 응답 취소 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

			if (null != appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo)) {
				DetailInfo playerDetailInfo = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
				playerDetailInfo.comDetailInfoMain.comDetailInfoBase.TransferMarketRegistCancelSuccess();
				// Resets the status set to Switch on registration.
				playerDetailInfo.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
				// If any reason is Market_Regist, the whole reason list is cleared, not just that
				// entry. For example, [other, Market_Regist] ends empty. After Clear, Length is 0,
				// so the loop stops.
				for (int nIndex = 0; nIndex < playerDetailInfo.m_pPlayerInfo.m_vecPlayerStateReson.Length(); ++nIndex) {
					T_stPlayerStateReson PlayerStateReson = (T_stPlayerStateReson)playerDetailInfo.m_pPlayerInfo.m_vecPlayerStateReson[nIndex];
					if (PlayerStateReson.m_ePlayerSwitchReason == ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist) {
						playerDetailInfo.m_pPlayerInfo.m_vecPlayerStateReson.Clear();
					}
				}
				playerDetailInfo.UpdateUI();
				playerDetailInfo.UpdateSelectItemUI();
			}
			else {
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_25", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

				// Without a player card, the handler returns after the popup, and the selected
				// player keeps its Switch status and reasons.
				if (null == appDataMgr.Instance.m_pPlayerData.m_pPlayerCard) {
					return;
				}

				appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
				// Same rule as the detail-UI branch: one Market_Regist reason clears every reason
				// of the selected player.
				for (int nIndex = 0; nIndex < appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_vecPlayerStateReson.Length(); ++nIndex) {
					T_stPlayerStateReson PlayerStateReson = (T_stPlayerStateReson)appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_vecPlayerStateReson[nIndex];
					if (PlayerStateReson.m_ePlayerSwitchReason == ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist) {
						appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo.m_vecPlayerStateReson.Clear();
					}
				}
				appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.SetButtonUpdate(appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo);
				if (null != appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem) {
					appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>().UpdateUI();
				}
			}
		}

		// REQ : 선수 이적 시장 선수 매물 목록 요청
		public override void ON_PT_TRADE_MARKET_UB_RS_LIST(socketBase client, netPacketBase packet) {

			appLog.Log("ON_PT_TRADE_MARKET_UB_RS_LIST 도착");
			UIDefineInfo.RemoveLoadingPage();
			CPT_TRADE_MARKET_UB_RS_LIST packetRecv = (CPT_TRADE_MARKET_UB_RS_LIST)packet;
			if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {

				string message = string.Empty;

				// No error code has a dedicated message here, so every failure shows the generic
				// "Fail :" text.
				switch (packetRecv.m_eErrorCode) {
					default:
						message = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
						break;
				}

				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", message, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				return;
			}

			appLog.LogWarning("정상적인 응답 리스트 :: m_vecPlayerList.Length : " + packetRecv.m_vecPlayerList.Length());

			T_stTradeMarket_PlayerList playerListInfo;
			// Each received entry is only logged here; the data itself is stored through
			// InitializeData below.
			for (int i = 0; i < packetRecv.m_vecPlayerList.Length(); i++) {
				playerListInfo = (T_stTradeMarket_PlayerList)packetRecv.m_vecPlayerList[i];
				appLog.Log("T_stFriend_Info :: m_serialMarketPlayer : " + playerListInfo.m_serialMarketPlayer + "   m_serialPlayer : " + playerListInfo.m_serialPlayer +
				 "   m_playerName : " + playerListInfo.m_playerName + "   m_wYear : " + playerListInfo.m_wYear +
				 "   m_nProtoNation : " + playerListInfo.m_nProtoNation + "   m_byAge : " + playerListInfo.m_byAge +
				 "   m_nSerialSeason : " + playerListInfo.m_nSerialSeason + "   m_n64BettingMoney : " + playerListInfo.m_n64BettingMoney +
				 "   m_n64BuyOutMoney : " + playerListInfo.m_n64BuyOutMoney + "   m_dateEnd : " + playerListInfo.m_dateEnd.AsString() +
				 "   m_fAvgAbility : " + playerListInfo.m_fAvgAbility + "   m_byDeclineAge : " + playerListInfo.m_byDeclineAge +
				 "   m_byDeclineRate : " + playerListInfo.m_byDeclineRate + "   m_serialTeam : " + playerListInfo.m_serialTeam +
				 "   m_stPosition(Best3) : " + UIDefineInfo.ConvertBest3PositionToString(UIDefineInfo.PositionType.NONE, playerListInfo.m_stPosition));
			}
			appLog.Log("packetRecv.m_nMaxPageNum" + packetRecv.m_nMaxPageNum);

			// The cached transfer-market object is fetched with key 0L. If it is absent, the
			// handler returns before the list UI is touched.
			appDataTransferMarket appDataTransferMarket = (appDataTransferMarket)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0L);
			if (appDataTransferMarket == null) {
				appLog.LogError("appDataTransferMarket 데이터가 없습니다.");
				return;
			}
			// The whole response packet, including the entry list and max page number, is handed
			// to the cached object.
			appDataTransferMarket.InitializeData(packetRecv);

			//! 전송 완료 후 목록 갱신
			utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.TransferListGrid.TransferType = TransferMarket.eTransferMarketType.None;	
			// The grid's TransferType is reset to None just before this redraw, so the list is
			// drawn in that mode.
			utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.UpdateUI();
		}

		// REQ : 선수 이적 시장 선수 매물 정보 요청
		public override void ON_PT_TRADE_MARKET_UB_RS_LIST_INFO(socketBase client, netPacketBase packet) {
		}
		#endregion

	}

}
