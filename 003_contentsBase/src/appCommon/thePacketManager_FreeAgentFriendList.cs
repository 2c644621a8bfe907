/*
 * Handles server replies for cash spending, megaphone broadcasts, the free-agent market (list,
 * player detail, offer) and the friend list and request cancel. Each handler checks the packet's
 * error code first and shows a popup on failure; on success it writes into the shared singleton
 * stores (appDataMgr's m_pTeamBasicData and m_pTradeData, and the coach table in DataHouse) and
 * then refreshes whichever UI object exists. The network loading indicator is hidden through
 * appNetMgr in some handlers, while the friend handlers remove it through UIDefineInfo. A
 * successful offer re-requests the market list, and that reply comes back through
 * ON_PT_FA_UB_RS_LIST, which refreshes the already open market.
 */
using LitJson;
using UnityEngine;
using System;
using utilCommon;
using appMgr;
using System.Linq;
using netCommon;
using contentsBase;



namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Only the error path hides the network loading indicator here. On success the branch
        /// follows the packet's own m_eCashUseType: player max count, talent view and world tour
        /// hand the packet to a UI or manager and return at once. Training max count and stamina
        /// recovery subtract m_nUseCash and then go on to the shared tail, which also subtracts
        /// m_pTradeData.m_iUseCash. Any other type goes straight to that tail.
        /// </summary>
        void RecvCashUse(CPT_CASH_UB_RS_USE_COMM packetRecv)
        {
            appLog.Log("CPT_CASH_UB_RS_USE_COMM 받음 : " + packetRecv.m_eErrorCode);
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
            {
                utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        {
                            // With sysMgr present, the alert variant gets sysMgr's GameObject, the
                            // name "NoCashPopup" and extra button text keys. Without it, a plain
                            // alert popup shows the same text key.
                            if (utilSingleTon<appDataMgr>.Instance.sysMgr != null)
                            {
                                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(
                                    null, string.Empty, "$KeyString:UI_TEXT_pop_87", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject,
                                    "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04",
                                    "$KeyString:UI_Test_pop_4"
                                );
                            }
                            else
                            {
                                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                                    null, string.Empty, "$KeyString:UI_TEXT_pop_87", null, string.Empty,
                                    null, string.Empty, E_EffectSoundType.AlertAlarm
                                );
                            }
                        }
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SINGLETORU_TICKET_FULL_CHARGE_STATE:
                        {
                            string ticketName = string.Empty;
                            // The ticket index comes from WorldTourDataMgr. If the base-data
                            // lookup returns null, ticketName stays empty and that empty string is
                            // localized and formatted into the message.
                            hdItem ticketItem = (hdItem)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Item, utilSingleTon<WorldTourDataMgr>.Instance.m_con_usTicketItemPartChargeIndex);
                            if (ticketItem != null)
                                ticketName = ticketItem.m_strItemName;

                            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                                null, string.Empty
                                , string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_54"), UIDefineInfo.GetStringLocalizing(ticketName))
                                , null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                            );
                        }
                        break;
                    default:
                        // Unmapped error codes are shown as the enum's name, formatted through
                        // "{0}".
                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                            null, string.Empty, string.Format("{0}", packetRecv.m_eErrorCode),
                            null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                        );
                        break;
                }
            }
            else
            {
                if (packetRecv.m_eCashUseType == eCashUseType.eCashUseType_PlayerMaxCount_Increase)
                {
                    // GetUI(TeamLineUp) is dereferenced with no null check, so this branch needs
                    // the lineup UI to exist.
                    utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>().RecvPacket_PlayerMaxCount_Increase(packetRecv);
                    return;
                }
                else if (packetRecv.m_eCashUseType == eCashUseType.eCashUseType_Talent_View)
                {
                    DetailInfo detailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
                    // Slot 1 of DetailInfoAbilityObject is taken as the talent panel that receives
                    // the packet.
                    GameObject playerStatus = detailInfo.comDetailInfoMain.comDetailInfoAbility.DetailInfoAbilityObject[1];
                    DetailInfoAbilityTalent talent = playerStatus.GetComponent<DetailInfoAbilityTalent>();
                    talent.RecvPacket_OpenHidden(packetRecv);
                    return;
                }
                else if (packetRecv.m_eCashUseType == eCashUseType.eCashUseType_TrainingMaxCount_Increase)
                {
					appLog.Log("packetRecv.m_nUseCash : " + packetRecv.m_nUseCash);
                    // The cash is lowered by the packet's own m_nUseCash. With no return here,
                    // control reaches the shared tail after the training slots refresh.
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;

                    // A missing Training UI or component skips the refresh silently, but the cash
                    // is already updated.
                    GameObject UI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training);

                    if (UI != null)
                    {
                        RenewalTrainingUI script = UI.GetComponent<RenewalTrainingUI>();

                        if (script != null)
                        {
                            script.m_pTraining.RefreshSlot();
                        }
                    }
                }
                else if (packetRecv.m_eCashUseType == eCashUseType.eCashUseType_Stamina_RecoveryAll)
                {
                    appLog.Log("packetRecv.m_nUseCash : " + packetRecv.m_nUseCash);
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;

                    // If the lineup UI is open, the player table is updated. Otherwise the
                    // Training UI's player list is updated. Only one of the two stores is changed
                    // per reply.
                    GameObject SquadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
                    if (SquadUI != null)
                    {
                        appDataPlayer dataPlayer = (appDataPlayer)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0));
                        // Without the player table the method returns before the shared tail,
                        // after the cash has already been lowered.
                        if (dataPlayer == null)
                        {
                            appLog.LogError("appDataPlayer 정보 얻어오기 실패");
                            return;
                        }
                        // Values.ToList() builds a new list on every access. Each player is set to
                        // full stamina of 100, and the stamina timestamp becomes the server time
                        // from the main table.
                        for (int j = 0; j < dataPlayer.DicPlayerInfo.Values.ToList().Count; ++j)
                        {
                            dataPlayer.DicPlayerInfo.Values.ToList()[j].m_stPlayerInfoBasic.m_byStamina = 100;
                            // The main table is looked up again on each pass. When it is null,
                            // stamina is still set to 100 but the last-update time keeps its old
                            // value.
                            appDataMain timeData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                            if (timeData != null)
                            {
                                dataPlayer.DicPlayerInfo.Values.ToList()[j].m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = timeData.GetServerMinidate();
                            }
                        }

                        SquadUI.GetComponent<SquadUI>().UpdateUI();
                    }
                    else
                    {
                        // GetUI(Training) is dereferenced directly. Only the component is
                        // null-checked, so this else branch assumes the Training UI object exists.
                        RenewalTrainingUI trainingUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training).GetComponent<RenewalTrainingUI>();

                        if (trainingUI != null)
                        {
                            // The same reset as above: stamina to 100 and the timestamp to server
                            // time, but applied to TrainingMgr's m_listPlayers.
                            for (int j = 0; j < utilSingleTon<TrainingMgr>.Instance.m_listPlayers.Count; ++j)
                            {
                                utilSingleTon<TrainingMgr>.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_byStamina = 100;
                                appDataMain timeData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                                if (timeData != null)
                                {
                                    utilSingleTon<TrainingMgr>.Instance.m_listPlayers[j].m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = timeData.GetServerMinidate();
                                }
                            }
                            // RefreshRecoveryAll runs once after every player in the list has been
                            // reset.
                            trainingUI.m_pTraining.RefreshRecoveryAll();
                        }
                    }
                }
                else if (packetRecv.m_eCashUseType == eCashUseType.eCashUseType_WorldtourMaxCount_Increase)
                {
                    appLog.Log("packetRecv.m_nUseCash : " + packetRecv.m_nUseCash);
                    utilSingleTon<WorldTourDataMgr>.Instance.RecivePacket(packetRecv);
                    return; // 아래 코드는 월드투어와 상관없으니 실행안되도록 리턴
                }

                // The shared tail runs for training, stamina and any type without its own branch.
                // The amount comes from m_pTradeData.m_iUseCash, which is stored outside this
                // method, not from the packet.
                appLog.Log("appDataMgr.Instance.m_pTradeData.m_iUseCash : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseCash);
                string strMessage = string.Empty;
                string strTitle = "$KeyString:UI_news_state_1";
                utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseCash;

                // This switch reads the type stored on appNetMgr, not the packet's type. Only the
                // two cooldown types trigger a page refresh; other types get just the popup.
                switch ( utilSingleTon<appNetMgr>.Instance.m_eCashUseType ) 
                {
                    case eCashUseType.eCashUseType_PlayerTrial_CoolTime:
                        OnTryoutCoolTime();
                        break;
                    case eCashUseType.eCashUseType_Scout_CoolTime:
                        OnScoutCoolTime();
                        break;
                }

                // strMessage stays empty, so the info popup carries only the title key.
                utilSingleTon<appUIMgr>.Instance.AttachPopupInfoUI(
                    null, strMessage, string.Empty, strTitle
                );
            }
        }

        void OnTryoutCoolTime() 
        {
            // It refreshes the trial UI to its ADSetting page. If the TradeTrial UI or its TrialUI
            // child component is absent, it returns silently.
            GameObject trial = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

            if ( null == trial )
                return;

            TrialUI script = trial.GetComponentInChildren<TrialUI>();

            if ( null == script )
                return;

            script.RefreshPage( TrialUI.eTrialPage.ADSetting );
        }

        void OnScoutCoolTime() 
        {
            // A scout UI that was never registered in m_pScoutData means no refresh.
            if ( null == utilSingleTon<appDataMgr>.Instance.m_pScoutData.scoutUI )
                return;

            utilSingleTon<appDataMgr>.Instance.m_pScoutData.scoutUI.RefreshPage();
        }

        #region Packet Process

        public override void ON_PT_MEGAPHONE_BU_NT_MESSAGE(socketBase client, netPacketBase packet)
        {
            // The packet fields and vector lengths are written out through Debug.LogError before
            // any gate is checked. The length calls are guarded because the vectors may be null.
            CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket = (CPT_MEGAPHONE_BU_NT_MESSAGE)packet;
            Debug.LogError(recvPacket.m_byType);
            Debug.LogError(recvPacket.m_vecMessage);
            Debug.LogError(recvPacket.m_vecPlayer);
            if(recvPacket.m_vecPlayer!=null)
                Debug.LogError(recvPacket.m_vecPlayer.Length());
            Debug.LogError(recvPacket.m_vecTeam);
            if (recvPacket.m_vecTeam != null)
                Debug.LogError(recvPacket.m_vecTeam.Length());

            // The server-side config must equal exactly 1. Any other value, including 0 or a
            // missing key's result, drops the message.
            bool bShow = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("UseMegaphone") == 1 ? true : false;

            if (!bShow)
                return;

            // The second gate is the user's own megaphone option. Both gates must pass before the
            // message is shown, and it is passed to ShowMegaPhone with false as the second
            // argument.
            bool bOption = appConfig.GetConfigBoolean(appConfig.E_ConfigType.Option_MegaPhone);

            if (!bOption)
                return;

            utilSingleTon<appUIMgr>.Instance.ShowMegaPhone(recvPacket, false);
        }

        // CPT_FA_UB_RS_LIST
        public override void ON_PT_FA_UB_RS_LIST(socketBase client, netPacketBase packet)
        {
			// On failure it hides the loading indicator and shows the raw code, with nothing
			// stored. On success the FA info and player vector replace the ones in m_pTradeData.
			CPT_FA_UB_RS_LIST pt = (CPT_FA_UB_RS_LIST)packet;
            appLog.LogError(pt.m_eErrorCode);

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != pt.m_eErrorCode)
            {
                utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
                // 에러
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                    null, string.Empty, string.Format("{0}", pt.m_eErrorCode), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                );
                return;
            }
            appLog.Log("packetRecv.m_stFAInfo.m_nMaxOfferCount : " + pt.m_stFAInfo.m_nMaxOfferCount);
            appLog.Log("packetRecv.m_stFAInfo.m_serialFA : " + pt.m_stFAInfo.m_serialFA);
            // dateTime serves only for logging. The same out variable is reused for the begin
            // date, then the end date.
            DateTime dateTime = new DateTime();
            T_MINIDATETIME.Minidate2Datetime(ref pt.m_stFAInfo.m_dateBegin, out dateTime);
            appLog.Log(dateTime);
            T_MINIDATETIME.Minidate2Datetime(ref pt.m_stFAInfo.m_dateEnd, out dateTime);
            appLog.Log(dateTime);
            appLog.Log(DateTime.Now);
            appLog.Log(pt.m_vecFAPlayerInfo.Length());
            for (int i = 0; i < pt.m_vecFAPlayerInfo.Length(); ++i)
            {
                // Each element is cast to T_stFA_PlayerInfo just to log the license and winning
                // team name. The loop changes no state.
                T_stFA_PlayerInfo pFAPlayer = (T_stFA_PlayerInfo)pt.m_vecFAPlayerInfo[i];
                appLog.Log("pFAPlayer " + i + " " + pFAPlayer.m_nProtoLicensePlayer + " " + pFAPlayer.m_strSuccessfulTeamName);
            }
            // Both values replace any earlier list in the trade data before the UI step below.
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_stFAInfo = pt.m_stFAInfo;
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_vecFAPlayerInfo = pt.m_vecFAPlayerInfo;
            appLog.Log(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI);
            // The first time through, no market UI exists yet, so the prefab is attached and the
            // loading indicator is left as it is. On later replies the open market hides loading,
            // resets the position filter to NONE and rebuilds its list.
            if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI==null)
                utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_FAMarket", false);
            else
            {
                utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.SetPositionCate(UIDefineInfo.PositionCate.NONE);
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.SetData();
            }
        }

        // CPT_FA_UB_RS_PLAYER_INFO
        public override void ON_PT_FA_UB_RS_PLAYER_INFO(socketBase client, netPacketBase packet)
        {
            // Loading is hidden first, so both failure and success end with the indicator gone.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			CPT_FA_UB_RS_PLAYER_INFO pt = (CPT_FA_UB_RS_PLAYER_INFO)packet;
            appLog.LogError(pt.m_eErrorCode);

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != pt.m_eErrorCode)
            {
                // 에러
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                    null, string.Empty, string.Format("{0}", pt.m_eErrorCode), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                );
                return;
            }

            // The betting teams are stored even when no market UI exists, but they are only shown
            // through OnShowFAPlayerInfo when m_pFAMarketUI is set.
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_vecBettingTeam = pt.m_vecBettingTeam;

            appLog.LogError("packetRecv.m_vecBettingTeam.Length() : " + pt.m_vecBettingTeam.Length());
            for (int i = 0; i < pt.m_vecBettingTeam.Length(); ++i )
            {
                // Each entry is cast to T_stTrade_BettingTeam and its fields are logged. Nothing
                // else happens in the loop.
                T_stTrade_BettingTeam playerInfo = (T_stTrade_BettingTeam)pt.m_vecBettingTeam[i];
                appLog.LogError(playerInfo.m_byTeamLevel);
                appLog.LogError(playerInfo.m_indexEmblem);
                appLog.LogError(playerInfo.m_indexNation);
                appLog.LogError(playerInfo.m_n64BettingMoney);
                appLog.LogError(playerInfo.m_serialBettingTeam);
                appLog.LogError(playerInfo.m_strBettingTeamName);
            }

            if (null != utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI)
            {
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.OnShowFAPlayerInfo();
            }

        }

        // CPT_FA_UB_RS_OFFER
        public override void ON_PT_FA_UB_RS_OFFER(socketBase client, netPacketBase packet)
        {
            // Loading is hidden before the error check. Most error codes set strMessage and fall
            // through to one shared popup titled UI_Pop_title_3.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

			CPT_FA_UB_RS_OFFER pt = (CPT_FA_UB_RS_OFFER)packet;
            appLog.LogError(pt.m_eErrorCode);

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != pt.m_eErrorCode)
            {
                string strMessage = string.Empty;
                switch (pt.m_eErrorCode)
                {
                    // PLAYER_INVALID and the default case both show the enum name itself, while
                    // the two below-price codes share one text key.
                    case ERRORCODE_PACKET.ERRORCODE_FA_PLAYER_INVALID:
                        strMessage = pt.m_eErrorCode.ToString();
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FA_CLOSED:
                        strMessage = "$KeyString:UI_TEXT_menu_35";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FA_BELOW_PLAYER_PRICE:
                        strMessage = "$KeyString:UI_TEXT_pop_28";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FA_BELOW_BEFORE_BID_PRICE:
                        strMessage = "$KeyString:UI_TEXT_pop_28";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_FA_BID_COUNT_LIMIT:
                        strMessage = "$KeyString:UI_FAMARKET_pop_11";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        {
                            // With sysMgr present, the not-enough-money case shows its own popup,
                            // closes the input popup and returns early, skipping the shared error
                            // popup. Without sysMgr it uses the scout text key in the shared
                            // popup, and the input popup stays open.
                            if (utilSingleTon<appDataMgr>.Instance.sysMgr != null)
                            {
                                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                                    null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                                );
                                utilSingleTon<appUIMgr>.Instance.DetachPopupInputUI();
                                return;
                            }
                            else
                            {
                                strMessage = "$KeyString:UI_scout_pop_2";
                            }
                        }
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        {
                            // Same shape as the money case, but it uses the alert variant aimed at
                            // sysMgr's GameObject with the "NoCashPopup" name.
                            if (utilSingleTon<appDataMgr>.Instance.sysMgr != null)
                            {
                                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(
                                    null, string.Empty, "$KeyString:UI_TEXT_pop_87", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject,
                                    "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04",
                                    "$KeyString:UI_Test_pop_4"
                                );
                                utilSingleTon<appUIMgr>.Instance.DetachPopupInputUI();
                                return;
                            }
                            else
                            {
                                strMessage = "$KeyString:UI_TEXT_pop_87";
                            }
                        }
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER:
                        { strMessage = "$KeyString:UI_Test_pop_11"; }
                        break;
                    default:
                        strMessage = pt.m_eErrorCode.ToString();
                        break;
                }
                // 에러
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                    null, "$KeyString:UI_Pop_title_3", string.Format("{0}", strMessage), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                );
                return;
            }
            appLog.Log("packetRecv.m_nUseFund" + pt.m_nUseFund);
            appLog.Log("packetRecv.m_nUseCash" + pt.m_nUseCash);
            // On success the offer input popup is closed before the balances change.
            utilSingleTon<appUIMgr>.Instance.DetachPopupInputUI();

			// pTeam is the shared team record, so the subtraction below updates the values the
			// rest of the app reads.
			appDataTeamBasic pTeam = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;

            // The effects animate from the current balance to the balance after the spend, so they
            // must start before the subtractions below. For example, cash 500 with m_nUseCash 120
            // animates from 500 to 380, and then 380 is stored.
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.CashMoneyEffect.SetMoneyEffect(
                pTeam.m_stTeamBasic.m_n64Cash,
                ( pTeam.m_stTeamBasic.m_n64Cash - pt.m_nUseCash ),
                true, null, null, false );


            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.GameMoneyEffect.SetMoneyEffect(
                pTeam.m_stTeamBasic.m_n64Fund,
                ( pTeam.m_stTeamBasic.m_n64Fund - pt.m_nUseFund ),
                true, null, null, false );

            // Both the cash and the fund are lowered by the server-reported amounts. Either amount
            // may be zero, which leaves that balance unchanged.
            pTeam.m_stTeamBasic.m_n64Cash = pTeam.m_stTeamBasic.m_n64Cash - pt.m_nUseCash;
            pTeam.m_stTeamBasic.m_n64Fund = pTeam.m_stTeamBasic.m_n64Fund - pt.m_nUseFund;

            if (null != utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI)
            {
                // A fresh list request is sent, and its reply updates the open market through
                // ON_PT_FA_UB_RS_LIST.
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.SendFAListPacket();
            }

            if( null != utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_pPlayerCard )
            {
                // When a player card is set, the selected player's own betting amount is taken
                // from m_pPlayerData.m_lMoney.
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_pFAMarketUI.FAMarketListUIScirpt.m_pSelectPlayerInfo.m_n64MyBettingMoney = utilSingleTon<appDataMgr>.Instance.m_pPlayerData.m_lMoney;
            }

            appLog.LogError(pt.m_vecBettingTeam.Length());
        }

        public override void ON_PT_FRIEND_UB_RS_LIST(socketBase client, netPacketBase packet)
        {
            // The friend handlers clear the loading page through UIDefineInfo instead of
            // appNetMgr. The error switch has only a default case, so every failure shows "Fail :
            // " followed by the code name.
            appLog.Log("CPT_FRIEND_UB_RS_LIST 받음");
            UIDefineInfo.RemoveLoadingPage();
            CPT_FRIEND_UB_RS_LIST pt = (CPT_FRIEND_UB_RS_LIST)packet;

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != pt.m_eErrorCode)
            {
                // 에러
                string strMessage = string.Empty;
                switch (pt.m_eErrorCode)
                {
                    default:
                        strMessage = string.Format("Fail : {0}", pt.m_eErrorCode.ToString());
                        break;
                }
                appLog.LogError("에러코드 : " + pt.m_eErrorCode);

                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                    null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                );
                return;
            }

            // The dump only runs when debug logging is on. It casts each friend entry to
            // T_stFriend_Skill and each skill to T_stSkill_Info, and it changes no state.
            if (appLog.IsDebugLog())
            {
                appLog.LogWarning("친구 정보 :: m_byIsNormal : " + pt.m_byIsNormal + "   m_byIsOffer : " + pt.m_byIsOffer + "   m_byIsAccept : " + pt.m_byIsAccept + "   m_vecFriend.Length : " + pt.m_vecFriend.Length());
                for (int i = 0; i < pt.m_vecFriend.Length(); i++)
                {
                    var tempFriend = (T_stFriend_Skill)pt.m_vecFriend[i];
                    appLog.Log("T_stFriend_Info :: m_serialTeam : " + tempFriend.m_infoFriend.m_serialTeam + "   m_strTeamName : " + tempFriend.m_infoFriend.m_strTeamName
                        + "   m_byTeamLevel : " + tempFriend.m_infoFriend.m_byTeamLevel + "   m_indexEmblem : " + tempFriend.m_infoFriend.m_indexEmblem + "   m_indexNation : " + tempFriend.m_infoFriend.m_indexNation + "   m_strManagerName : " + tempFriend.m_infoFriend.m_strManagerName
                        + "   m_indexManagerImg : " + tempFriend.m_infoFriend.m_indexManagerImg + "   m_eFriendJoinType : " + tempFriend.m_infoFriend.m_eFriendJoinType + "   m_dateCreated : " + tempFriend.m_infoFriend.m_dateCreated.AsString()
                        + "   m_dateLastJoined : " + tempFriend.m_infoFriend.m_dateLastJoined.AsString() + "   m_eSnsVender : " + tempFriend.m_infoFriend.m_eSnsVender + "   m_strSNS_Unique : " + tempFriend.m_infoFriend.m_strSNS_Unique + "   m_vecSkill.Length : " + tempFriend.m_vecSkill.Length());
                    for (int j = 0; j < tempFriend.m_vecSkill.Length(); j++)
                    {
                        var tempSkill = (T_stSkill_Info)tempFriend.m_vecSkill[j];
                        appLog.Log("스킬정보 :: m_byIsUsable : " + tempSkill.m_byIsUsable + "   m_bySkillLevel : " + tempSkill.m_bySkillLevel + "   m_indexSkill : " + tempSkill.m_indexSkill + "   m_serialSkill : " 
                            + tempSkill.m_serialSkill + "   m_serialTeam : " + tempSkill.m_serialTeam);
                    }
                }
            }

            // The reply is applied to the coach table's friend data. If that table is missing, the
            // method logs and stops, and nothing is cleared or filled.
            appDataCoach pData = (appDataCoach)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0));
            if (pData == null)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }

            // The normal-list flag wins. When m_byIsNormal is 1, the offer and accept flags are
            // not checked. The list is cleared before InitializeData so entries from the old list
            // do not remain.
            if(pt.m_byIsNormal==1)
            {
                pData.ClearCoachFriend();
                pData.InitializeData(pt);
                UIDefineInfo.AddFriendPrefab();
            }
            else if(pt.m_byIsAccept==1 && pt.m_byIsOffer ==1)
            {
                // This path runs only when both the accept and the offer flags are 1. Only the
                // request list is cleared and refilled, and the open Friend UI's request panel is
                // refreshed. GetUI(Friend) is dereferenced directly. Any other flag combination
                // leaves the data and the UI untouched.
                pData.ClearCaochFriendRequest();
                pData.InitializeData(pt);
                utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendRequest.SetData();
            }
        }

        public override void ON_PT_FRIEND_UB_RS_CANCEL(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_FRIEND_UB_RS_CANCEL 받음");
            UIDefineInfo.RemoveLoadingPage();
            // Two cancel errors map to text keys. Every other code shows "Fail : " followed by the
            // code name, and nothing in the list changes.
            CPT_FRIEND_UB_RS_CANCEL pt = (CPT_FRIEND_UB_RS_CANCEL)packet;

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != pt.m_eErrorCode)
            {
                // 에러
                string strMessage = string.Empty;
                switch (pt.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_CANCEL_NOT_FRIEND:
                        strMessage = "$KeyString:UI_TEXT_pop_1";
                        break;

					case ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_CANCEL_NOT_ON_DAY:
						strMessage = "$KeyString:UI_Coach_pop_32";
						break;

                    default:
                        strMessage = string.Format("Fail : {0}", pt.m_eErrorCode.ToString());
                        break;
                }
                appLog.LogError("에러코드 : " + pt.m_eErrorCode);

                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                    null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
                );
                return;
            }

            appLog.LogWarning("친구 요청 취소 :: m_serialTeam : " + pt.m_serialTeam + "   m_serialTeamTarget : " + pt.m_serialTeamTarget);      

            // The confirmation popup comes first. The list update then receives m_serialTeamTarget
            // and assumes the Friend UI is open, since GetUI is not null-checked.
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                null, string.Empty, "$KeyString:UI_TEXT_pop_63", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm
            );
            // 요청 취소 완료되면 리스트에서 삭제
            utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Friend).GetComponent<Friend>().comFriendList.UpdateList(pt.m_serialTeamTarget);
        }
        #endregion
        
    }
}
