/*
 * Handles server responses for trial-player offers, paid (VIP) trial purchases and their listing,
 * and player ability-expansion training, as overrides on the packet dispatcher. Each handler casts
 * the incoming packet to its concrete response type, usually hides the network-loading indicator,
 * and turns the packet's error code into a localization key or formatted message shown in a popup.
 * On success the handlers update shared singleton state: the team's fund or cash on appDataMgr,
 * shown with a money animation on the trial UI, the trade data flags and stored trial list, and
 * the tutoring manager's bonus experience and ability baseline. Several paths fetch the
 * trade-trial UI and use it without a null check, so they expect that window to be open when the
 * response arrives.
 */
using UnityEngine;

using appMgr;
using contentsBase;
using utilCommon;
using netCommon;
namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        #region 제시영입
        /// <summary>
        /// Shows the result of an offer on a trial player. Most error cases only choose a message
        /// key and fall through to the shared popup at the end. The no-money and no-cash cases
        /// instead show their own popup and return when sysMgr exists. Success with sysMgr present
        /// shows a two-button alert, deducts the offer from the fund and returns. Without sysMgr,
        /// success falls through and the same deduction happens once at the bottom.
        /// </summary>
        public override void ON_PT_TRIAL_UB_RS_OFFER(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRIAL_UB_RS_OFFER 받음");

            // Hidden before the switch so the loading indicator clears on every outcome, including
            // the early returns.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            CPT_TRIAL_UB_RS_OFFER packetRecv = (CPT_TRIAL_UB_RS_OFFER)packet;

            string strMsg = string.Empty;



            switch (packetRecv.m_eErrorCode)
            {
                #region 입찰 성공
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    {
                        // Reset only on a successful offer, before sysMgr is checked.
                        utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList = false;
                        strMsg = "$KeyString:UI_Test_pop_1";
                        #region 부팅후 Resource load 완료후 SceneChange후 받았다는 가정하에 DataMgr 있다 라고 가정
                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            // The GetUI result is dereferenced without a null check, so the
                            // trade-trial window must be open here.
                            GameObject trialUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);
                            TrialUI csTrialUI = trialUI.GetComponentInChildren<TrialUI>();
                            // All three callbacks target the trial UI object: RefreshPage,
                            // ShareTrialPlayer, then RefreshPage again. The two button labels are
                            // passed last.
                            utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null,
                                string.Empty, strMsg, trialUI,
                                "RefreshPage", trialUI,
                                "ShareTrialPlayer", trialUI,
                                "RefreshPage",
                                "$KeyString:UI_Test_pop_4",
                                "$KeyString:UI_scout_menu_22");

                            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode)
                            {

                                // Animates the fund label from the current fund to fund minus the
                                // offer, before the stored value changes. For example, fund 10000
                                // and lOfferMoney 3000 animate 10000 to 7000, and the next
                                // statement then stores 7000.
                                csTrialUI.GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(
                                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund,
                                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -
                                    (csTrialUI.lOfferMoney),
                                    true
                                );

                                // The fund is lowered by lOfferMoney held on the trial UI, not by
                                // any amount carried in the response packet.
                                utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -= csTrialUI.lOfferMoney;
                            }
                            // Returning here skips the shared popup and the deduction block below,
                            // so the fund is reduced only once.
                            return;
                        }
                        #endregion
                        break;
                    }
                #endregion

                #region 제시오퍼 (최대수 넘김)
                case ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_ALREADY_OFFER:
                    {
                        strMsg = "$KeyString:UI_Test_pop_12";
                        break;
                    }
                #endregion

                #region 냉각기간입니다
                // Shares its message key with the MAX_COUNT_OVER_PLAYER case.
                case ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_HOLD_TIME_OVER:
                    {
                        strMsg = "$KeyString:UI_Test_pop_11";
                        break;
                    }
                #endregion

                #region 시간종료(해당캐릭터 검색 불가)।
                case ERRORCODE_PACKET.ERRORCODE_TRIAL_OFFER_TRIAL_TIME_OVER:
                    {
                        strMsg = "$KeyString:UI_AddList_5";
                        break;
                    }
                #endregion

                #region 자금넘김
                case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                    {
                        #region 부팅후 Resource load 완료후 SceneChange후 받았다는 가정하에 DataMgr 있다 라고 가정
                        // With sysMgr present, the no-money popup is shown directly with no
                        // callbacks and the handler ends. Otherwise the key falls through to the
                        // shared popup.
                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                                string.Empty, "$KeyString:UI_TEXT_pop_88", null,
                                string.Empty, null,
                                string.Empty, E_EffectSoundType.AlertAlarm);
                            return;
                        }
                        else
                        {
                            strMsg = "$KeyString:UI_TEXT_pop_88";
                        }
                        #endregion
                        break;
                    }

                #endregion

                #region 캐쉬부족
                case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                    {

                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            // The no-cash alert passes NoCashPopup on the sysMgr game object as
                            // its callback, then returns before the shared popup.
                            utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null,
                                string.Empty, "$KeyString:UI_TEXT_pop_87",
                                utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject,
                                "NoCashPopup", null,
                                string.Empty, null,
                                string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
                            return;
                        }
                        else
                        {
                            strMsg = "$KeyString:UI_TEXT_pop_87";
                        }
                        break;
                    }
                #endregion

                #region 입찰오퍼 횟수부족
                case ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER:
                    {
                        strMsg = "$KeyString:UI_Test_pop_11";
                        break;
                    }
                #endregion

                #region 그외 미정의 패킷 처리
                default:
                    {
                        // Unknown codes get the localized prefix with the error code appended
                        // after it, formatted by the enum.
                        strMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_7") + "{0}", packetRecv.m_eErrorCode);
                        break;
                    }
                    #endregion
            }

            // Reached by every error case without its own return, and by success when sysMgr is
            // null.
            theManagerLogger.Instance.Write(eLogType.INFO, strMsg);
            // Also dereferenced unchecked, so the trade-trial window must be open for the shared
            // popup.
            GameObject gobTrialUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);
            TrialUI comTrialUI = gobTrialUI.GetComponentInChildren<TrialUI>();
            #region 돈가감 체크
            // True here only when success arrived without sysMgr, because the sysMgr success path
            // already returned. It applies the same animation and deduction exactly once.
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode)
            {
                comTrialUI.GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund,
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -
                    (comTrialUI.lOfferMoney),
                    true
                );

                utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -= comTrialUI.lOfferMoney;
            }
            #endregion

            // Both callbacks call RefreshPage on the trial UI object, so either button reloads the
            // page.
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                gobTrialUI,
                string.Empty, strMsg,
                comTrialUI.gameObject,
                "RefreshPage", comTrialUI.gameObject,
                "RefreshPage",
                E_EffectSoundType.AlertAlarm);

        }
        #endregion

        #region 유료구매목록
        /// <summary>
        /// Handles the response to buying a paid trial item. The usable skill count is written
        /// before the error code is checked, so it changes on failures as well. On success it marks
        /// the trade data as created, charges either fund or cash for the selected advertisement,
        /// refreshes the tryout page and closes the coach window if it is open. On failure it shows
        /// a titled popup.
        /// </summary>
        public override void ON_PT_TRIAL_UB_RS_CREATE_VIP(socketBase client,netPacketBase packet)
        {
            appLog.Log("ON_PT_TRIAL_UB_RS_CREATE_VIP 받음");
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
            CPT_TRIAL_UB_RS_CREATE_VIP packetRecv = (CPT_TRIAL_UB_RS_CREATE_VIP)packet;
            appLog.Log(packetRecv.m_nDeltaSkillCount);
            appLog.Log(packetRecv.m_xmlSkill);
            // In an unchecked context the byte cast keeps only the low eight bits. For example, a
            // delta of 300 stores 44, and negative values wrap as well.
            utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_byUsableSkillCount = (byte)packetRecv.m_nDeltaSkillCount;
            string strMsg;
            switch (packetRecv.m_eErrorCode)
            {
                #region 성공
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    {
                        // A literal message, not a localization key. It is only logged, since the
                        // success path shows no popup.
                        strMsg = string.Format("구매 성공!!!");
                        if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
                        {
                            // Reported only on Android devices, through the Google Play Games
                            // singleton.
                            utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1505,1);
                        }
                        break;
                    }
                #endregion

                #region 오퍼 쿨타임
                case ERRORCODE_PACKET.ERRORCODE_TRIAL_CREATE_COOLTIME:
                    {
                        strMsg = "$KeyString:UI_Test_pop_14";
                        break;
                    }
                #endregion

                #region 자금넘김
                case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                    {
                        #region 부팅후 Resource load 완료후 SceneChange후 받았다는 가정하에 DataMgr 있다 라고 가정
                        // Same pattern as the offer handler: a direct popup and return when sysMgr
                        // exists, otherwise the key goes to the titled popup below.
                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                                string.Empty, "$KeyString:UI_TEXT_pop_88", null,
                                string.Empty, null,
                                string.Empty, E_EffectSoundType.AlertAlarm);
                            return;
                        }
                        else
                        {
                            strMsg = "$KeyString:UI_TEXT_pop_88";
                        }
                        #endregion
                        break;
                    }

                #endregion

                #region 캐쉬부족
                case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                    {

                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null,
                                string.Empty, "$KeyString:UI_TEXT_pop_87",
                                utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject,
                                "NoCashPopup", null,
                                string.Empty, null,
                                string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
                            return;
                        }
                        else
                        {
                            strMsg = "$KeyString:UI_TEXT_pop_87";
                        }
                        break;
                    }
                #endregion

                #region 파워업 스킬 최대 오퍼수 오버
                case ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT:
                    {
                        strMsg = "$KeyString:UI_TEXT_pop_89";
                        break;
                    }
                #endregion

                #region 빈스토브일때
                case ERRORCODE_PACKET.ERRORCOED_NO_MORE_SKILL_IN_SALELIST:
                    {
                        strMsg = "$KeyString:UI_TEXT_pop_154";
                        break;
                    }
                #endregion

                #region 그외 미정의 패킷 처리
                default:
                    {
                        // Here the localized text itself is the format string. The error code
                        // therefore appears only if that text contains a {0} placeholder, unlike
                        // the offer handler, which appends the code.
                        strMsg = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_7"), packetRecv.m_eErrorCode);
                        break;
                    }
                    #endregion
            }
            appLog.Log(packetRecv.m_eErrorCode);
            theManagerLogger.Instance.Write(eLogType.INFO, strMsg);
            // Fetched before the outcome is known but used only on success, where it is
            // dereferenced without a check.
            GameObject trialUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);

            // NOMONEY and NOCASH with sysMgr present have already returned, so this popup covers
            // every other failure.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty,
                    E_EffectSoundType.AlertAlarm);
                return;
            }
            else
            {
                TrialUI csTrialUI = trialUI.GetComponentInChildren<TrialUI>();
                // Set only on success; nothing in this handler resets it.
                utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bCreate = true;

                // The fund charge is read from the advertisement data behind the item currently
                // selected in the trial UI, not from the packet.
                var mission = csTrialUI.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
                long lMoney = mission.m_nMoney;
                long lAddUseCash = packetRecv.m_nUseCash;

                if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore)
                {
                    lAddUseCash = packetRecv.m_nUseCash;
                    lMoney = mission.m_nMoney;
                }

                // Fund takes priority: when the mission's money is positive, only the fund is
                // charged and the packet's cash is ignored. For example, money 0, m_nUseCash 50
                // and cash 200 animate the cash label from 200 to 150 and store 150.
                if (lMoney > 0)
                {
                    csTrialUI.GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(
                        utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund,
                        utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund - (lMoney),
                        true
                        );
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund -= lMoney;
                }
                else if (lAddUseCash > 0)
                {
                    csTrialUI.RealMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(
                        utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash,
                        utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash - packetRecv.m_nUseCash,
                        true
                        );
                    utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;
                }

                // Played on every success, even when neither amount is positive and nothing was
                // deducted.
                utilSingleTon<appSoundMgr>.Instance.OnEffect(E_EffectSoundType.Money, -1f);
                // Switches to the TryoutPlayers page regardless of which page was showing.
                csTrialUI.RefreshPage(TrialUI.eTrialPage.TryoutPlayers);
                //파워업이 오픈시
                if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach))
                {
                    // Runs only when a second GetUI call finds the coach window open.
                    utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().CloseButtonClicked();
                }
            }
        }
        #endregion

        #region 유료구매목록 리스트
        /// <summary>
        /// Stores the server's list of paid trial entries and shows it. Failures show a titled
        /// popup and return without replacing the stored list. TradeData.m_bRefresh decides whether
        /// the existing trial window is refreshed or the tryout prefab is attached. This handler
        /// does not hide the network-loading indicator.
        /// </summary>
        public override void ON_PT_TRIAL_UB_RS_LIST_VIP(socketBase client,netPacketBase packet)
        {
            appLog.Log("ON_PT_TRIAL_UB_RS_LIST_VIP 받음");

            CPT_TRIAL_UB_RS_LIST_VIP packetRecv = (CPT_TRIAL_UB_RS_LIST_VIP)packet;

            #region 통신오류
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log(packetRecv.m_eErrorCode);
                // The error code shows in the message only if the localized text has a {0}
                // placeholder.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                    "$KeyString:UI_Pop_title_2",
                    string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_AddList_7"), packetRecv.m_eErrorCode),
                    null, string.Empty, null, string.Empty,
                    E_EffectSoundType.AlertAlarm);
                return;
            }
            #endregion

            // Team trial entries are only logged here.
            for (int i = 0; i < packetRecv.m_vecTeamTrial.Length(); ++i)
            {
                T_stTeamTrial teamTrial = (T_stTeamTrial)packetRecv.m_vecTeamTrial[i];
                appLog.Log(string.Format("m_indexAdvertisement:{0}, m_indexAdvertisement:{1}, m_dateTrialEndDate:{2}\n", teamTrial.m_serialTeam, teamTrial.m_indexAdvertisement, teamTrial.m_dateTrialEndDate));
            }

            for (int i = 0; i < packetRecv.m_vecPlayerTrial.Length(); ++i)
            {
                T_stPlayerTrial playerTrial = (T_stPlayerTrial)packetRecv.m_vecPlayerTrial[i];
                // Clears the best position on each player entry read out of the vector, before the
                // packet is stored.
                playerTrial.m_stPlayerInfoBasic.m_eBestPosition = ePositionPlayer.POS_NONE;
                appLog.Log(string.Format("m_indexAdvertisement:{0}, m_nSlotNum:{1}, m_strPlayerName:{2}\n", playerTrial.m_indexAdvertisement, playerTrial.m_nSlotNum, playerTrial.m_stPlayerInfoBasic.m_strPlayerName));
            }

            #region 유료구메목록 받아옴
            // 유료구매 목록 받아옴
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList = packetRecv;
            // The whole packet was stored as the trade data's trial list just above, before either
            // branch below runs.
            appLog.Log("appDataMgr.Instance.m_pTradeData.m_bRefresh : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bRefresh);
            theManagerLogger.Instance.Write(eLogType.INFO, "서버로부터 어드리스트정보 받음 \n");

            // When true, the trial window is dereferenced without a check, re-enters its current
            // page and updates its ad timer display. When false, the tryout prefab is attached at
            // the origin instead.
            if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bRefresh)
            {
                GameObject trialUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);
                TrialUI csTrialUI = trialUI.GetComponentInChildren<TrialUI>();
                appLog.Log(csTrialUI.m_ePage);
                csTrialUI.OnPageChange(csTrialUI.m_ePage);
                csTrialUI.UpdateUIADTimer();
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/TryoutRenewal/pfb_Tryout_Renewal", false, null, new Vector3());
            }
            #endregion
        }
        #endregion

        #region 개인설정(스탯경험치)
        /// <summary>
        /// Only logs an error; the packet is not read and the loading indicator is not hidden.
        /// </summary>
        public override void ON_PT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND(socketBase client, netPacketBase packet)
        {
            appLog.LogError("CPT_ABIL_EXPAND_UB_RS_PLAYER_LIST_EXPAND 받음  : 요청하면 안됨");
        }

        /// <summary>
        /// Handles the result of a tutoring (stat experience) request. Failures clear the tutoring
        /// UI's packet-check flag and the manager's received flag, then show a "Fail" popup.
        /// Success starts the tutoring animation and charges m_nUseMoney to the team fund held in
        /// the data house. It then replaces the tutoring manager's bonus experience record with the
        /// five values from the packet.
        /// </summary>
        public override void ON_PT_ABIL_EXPAND_UB_RS_EXP(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_ABIL_EXPAND_UB_RS_EXP 받음");

            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            CPT_ABIL_EXPAND_UB_RS_EXP packetRecv = (CPT_ABIL_EXPAND_UB_RS_EXP)packet;
            
            // May be null; both the failure and success paths check it before use.
            GameObject tutoringUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tutoring);

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strmsg = string.Empty;

                // Only the default case exists, so every error shows "Fail : " followed by the
                // enum name.
                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strmsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("CPT_ABIL_EXPAND_UB_RS_EXP 정보 :: 에러코드 : " + packetRecv.m_eErrorCode);

                // The flags are reset only when the tutoring window exists; with it closed,
                // isTutoringPacketRcv keeps its value.
                if (null != tutoringUI)
                {
                    TutoringUI csTutoringUI = tutoringUI.GetComponent<TutoringUI>();

                    if (null != csTutoringUI)
                    {
                        csTutoringUI.isCheckPacket = false;
                    }


                    if(utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv)
                    {
                        utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv = false;
                    }
                }

                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                                  string.Empty, strmsg,
                                  null, string.Empty,
                                  null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }


            #region 패러매터 정보 업데이트
            if (null != tutoringUI)
            {
                TutoringUI csTutoringUI = tutoringUI.GetComponent<TutoringUI>();

                if (null != csTutoringUI)
                {
                    // The animation starts before the data lookups. If either lookup fails and
                    // returns early, the animation still runs but the bonus record is left
                    // untouched.
                    csTutoringUI.TutoringAniStart();

                    // The login record is only checked for existence and is not used further.
                    appDataLogin teamLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                    if (null == teamLogin)
                    {
                        appLog.LogError("appDataLogin 로그인서버 정보 얻어오기 실패");
                        return;
                    }

                    appDataTeamBasic teamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
                    if (null == teamBasic)
                    {
                        appLog.LogError("appDataTeamBasic 얻어오기 실패");
                        return;
                    }
                    // Only positive amounts are subtracted, so zero or negative m_nUseMoney leaves
                    // the fund unchanged. This fund is the one in the data-house team record.
                    if (packetRecv.m_nUseMoney > 0)
                    {
                        teamBasic.m_stTeamBasic.m_n64Fund -= packetRecv.m_nUseMoney;
                    }

                    appLog.LogWarning("packetRecv.m_nAttExp : " + (packetRecv.m_nAttExp));
                    appLog.LogWarning("packetRecv.m_nDefExp : " + (packetRecv.m_nDefExp));
                    appLog.LogWarning("packetRecv.m_nGkExp : " + (packetRecv.m_nGkExp));
                    appLog.LogWarning("packetRecv.m_nPhyExp : " + (packetRecv.m_nPhyExp));
                    appLog.LogWarning("packetRecv.m_nMenExp : " + (packetRecv.m_nMenExp));

                    // A fresh record replaces any previous one, so values from an earlier response
                    // do not carry over.
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp = new TutoringMgr.spPlayerBonusExp();
                    // Bonus is enabled when the five experience values sum to more than zero. For
                    // example, 0, 0, 0, 20, 0 gives true, and all zeros give false.
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.isableBonus = (0 < (packetRecv.m_nAttExp + packetRecv.m_nDefExp + packetRecv.m_nGkExp + packetRecv.m_nPhyExp + packetRecv.m_nMenExp)) ? true : false;
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BAtk_Exp = packetRecv.m_nAttExp;
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BDef_Exp = packetRecv.m_nDefExp;
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BGk_Exp = packetRecv.m_nGkExp;
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BPhy_Exp = packetRecv.m_nPhyExp;
                    utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BMen_Exp = packetRecv.m_nMenExp;
                }
                else
                {
                    appLog.LogError("csTutoringUI == null");
                }
            }
            else
            {
                appLog.LogError("eUIType.Tutoring == null");
            }


            #endregion
        }

        /// <summary>
        /// 어빌리티 정보 업데이트
        /// </summary>
        public override void ON_PT_ABIL_EXPAND_UB_RS_UPDATE(socketBase client, netPacketBase packet)
        {
            // Applies the server's result for saving a player's ability changes. The detail
            // window's save button is re-enabled before the error check, so it comes back on both
            // success and failure. On success the changed stats become the tutoring manager's new
            // baseline, and each ability entry in the packet is loaded into the player data.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            appLog.Log("CPT_ABIL_EXPAND_UB_RS_UPDATE 받음");

            CPT_ABIL_EXPAND_UB_RS_UPDATE packetRecv = (CPT_ABIL_EXPAND_UB_RS_UPDATE)packet;

            GameObject DetailInfoWindow = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
            if (null != DetailInfoWindow)
            {
                var comDetailInfo = DetailInfoWindow.GetComponent<DetailInfo>();

                // Index 4 of DetailInfoAbilityObject must hold a DetailInfoAbilityStatsDetail, or
                // comStatsDetail is null and the call below throws.
                var comStatsDetail = comDetailInfo.comDetailInfoMain.comDetailInfoAbility.DetailInfoAbilityObject[4].GetComponent<DetailInfoAbilityStatsDetail>();

                // The save button is reset only when the bottom menu has an ability detail
                // component.
                if (null != comDetailInfo.comBottomMenu.comAbilityDetail)
                {
                    comStatsDetail.gobBasicItem.GetComponent<DetailInfoAbilityStatsDetailTitle>().SetSaveButton(true);
                }
            }

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strmsg = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strmsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("CPT_ABIL_EXPAND_UB_RS_UPDATE 정보 에러코드 : " + packetRecv.m_eErrorCode);

                // The failure key and the "Fail" text are joined into one string with a line break
                // between them.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                        string.Empty, string.Format("$KeyString:UI_training_pop_5 \n{0}", strmsg),
                        null, string.Empty,
                        null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }

            #region 새로운 팝업 형식
            // string.Format with no arguments returns the key unchanged.
            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                    string.Empty, string.Format("$KeyString:UI_training_pop_4"),
                    null, string.Empty,
                    null, string.Empty, E_EffectSoundType.AlertAlarm);
            #endregion

            // 적용된값 입력 (스킬정보중 적용된값,,,스탯은 개인설정정보에서 수신됨)

            utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats = utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats;

            #region 서버에서 받은정보 추가한다

            // The changed stats were copied into the original-stats slot before this lookup. The
            // baseline therefore moves even if the lookup fails and the handler returns.
            appDataPlayer playerData = (appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (null == playerData)
            {
                appLog.LogError("선수 정보 얻어오기 실패");
                return;
            }

            if (null != playerData)
            {
                // Each entry goes through InitializeData in packet order; an empty vector leaves
                // the player data as it was.
                for (int i = 0; i < packetRecv.m_vecPlayerAbilityExpand.Length(); ++i)
                {
                    T_stPlayerAbilityExpand playerAbilityExpand = (T_stPlayerAbilityExpand)packetRecv.m_vecPlayerAbilityExpand[i];
                    playerData.InitializeData(playerAbilityExpand);
                }
            }
            #endregion
        }
        #endregion
    }
}
