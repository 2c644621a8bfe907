/*
 * Server-response handlers in the packet dispatcher for the multi-trade offer result, loading and
 * saving options, single-player info and the paged player list. Each handler casts the packet to
 * its response type and checks the error code. On failure most of them log the code, show an alert
 * popup and stop. Option loading parses the returned XML and passes each attribute through
 * SetOptionSave into appConfig. Player-info responses go to the first waiting consumer: the
 * transfer market, then the match-result MOM view, then the other UI targets. Player-list pages
 * build up in appDataPlayer, and when the last page arrives (packet number equals total count),
 * completion actions run according to manager flags and the list type.
 */
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Collections.Generic;

using System.Text;
using System.Collections;
using System.Xml;
using System.Linq;

using UnityEngine;
using utilCommon;

using Stopwatch = System.Diagnostics.Stopwatch;



namespace appCommon {
    public partial class thePacketManager : netPacketDispatcher {

        #region 멀티 트레이드 머니

        public override void ON_PT_MULTI_TRADE_MARKET_UB_RS_OFFER(socketBase client, netPacketBase packet) {
            appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RS_OFFER 받음, time : " + Time.time);


            // Hidden before the error check, so the loading indicator is cleared on both the error
            // and the success path.
            appNetMgr.Instance.OnHideNetworkLoading();
            CPT_MULTI_TRADE_MARKET_UB_RS_OFFER packetRecv = (CPT_MULTI_TRADE_MARKET_UB_RS_OFFER)packet;

            //에러 발생
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode) {
                    // The switch has only a default arm, so every error code becomes "Fail : "
                    // followed by the enum name.
                    default: strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString()); break;
                }
                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                // Returns before any trade state or PlayerPrefs is touched, so a failed offer
                // leaves the cached club data as it was.
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }

            appLog.LogWarning("CPT_MULTI_TRADE_MARKET_UB_RS_REGIST 정보 :: " + "m_eErrorCode : " + packetRecv.m_eErrorCode + "   " + "m_stPlayerInfo : " + packetRecv.m_stPlayerInfo);

           
            // Reward handling runs only while the trade-result UI is attached; otherwise the
            // response is just logged.
            GameObject nowUI_Trade = appUIMgr.Instance.GetUI(eUIType.MultiPlayerTradeResult);
            if (null != nowUI_Trade) {
                // Sets the reward-received flag and empties the club name and emblem lists held by
                // MultiPlayerTradeMgr.
                MultiPlayerTradeMgr.Instance.isReciveReward = true;
                MultiPlayerTradeMgr.Instance.m_listClubName.Clear();
                MultiPlayerTradeMgr.Instance.m_listEmblem.Clear();

                // Login data from DataHouse slot 0 supplies the team serial and is used without a
                // null check, so the login table must already be loaded when this response
                // arrives.
                appDataLogin pDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

                // The keys are a prefix plus the team serial, e.g. team 1234 gives "CN_1234" and
                // "EM_1234". The HasKey guards only skip deleting keys that are absent.
                string strClubName = "CN_" + pDataLogin.m_serialTeam.ToString();
                if (PlayerPrefs.HasKey(strClubName)) {
                    PlayerPrefs.DeleteKey(strClubName);
                }
                string strEmblemKey = "EM_" + pDataLogin.m_serialTeam.ToString();
                if (PlayerPrefs.HasKey(strEmblemKey)) {
                    PlayerPrefs.DeleteKey(strEmblemKey);
                }

                // The same object and method name fill both target/method pairs of the popup, so
                // either button calls RcvRewardOK on the trade-result UI.
                string strOkCallBackMethod = "RcvRewardOK";
                appMgr.appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_news_pop_3", nowUI_Trade, strOkCallBackMethod, nowUI_Trade, strOkCallBackMethod, E_EffectSoundType.AlertAlarm);
            }
         


        }
        #endregion


        #region 환경 설정
        /// <summary>
        /// Applies options the server stored for this user to appConfig.
        /// </summary>
        public override void ON_PT_OPTION_UB_RS_LOAD(socketBase client, netPacketBase packet) {
            appLog.Log("CPT_OPTION_UB_RS_LOAD  받음");
            CPT_OPTION_UB_RS_LOAD packetRecv = (CPT_OPTION_UB_RS_LOAD)packet;

            // The option prefab is attached before the error check, so the option screen exists
            // even when the load fails or returns nothing.
            var nowUI = appUIMgr.Instance.GetUI(eUIType.Option);
            if (null == nowUI) {
                appUIMgr.Instance.AttachPrefab("prefabs/pfb_Option", false);
            }

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
                string strMsg = "CPT_OPTION_UB_RQ_LOAD : " + packetRecv.m_eErrorCode.ToString();
                appLog.LogError(strMsg);
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }

            appLog.LogWarning("packetRecv.m_xmlOption : " + packetRecv.m_xmlOption);

            // An empty option string clears m_flagOnLoadPaket and leaves appConfig untouched. Any
            // non-empty string sets the flag before parsing, so the flag stays true even if the
            // XML then fails to parse.
            if (string.Empty == packetRecv.m_xmlOption) {
                appLog.LogWarning("\"\" == packetRecv.m_xmlOption");
                appDataMgr.Instance.m_flagOnLoadPaket = false;
                return;
            }

            //xml 정보를 가져옴
            appDataMgr.Instance.m_flagOnLoadPaket = true;
            XmlDocument xmlDocPText = new XmlDocument();

            if (null == xmlDocPText) {
                appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
                return;
            }


            // The XmlTextReader wraps a StringReader over the received string, so nothing is read
            // from disk or network.
            XmlTextReader textReader = new XmlTextReader(new System.IO.StringReader(packetRecv.m_xmlOption));

            if (null == textReader) {
                return;
            }

            // A null XmlResolver stops the reader from resolving external entities or DTD
            // references inside the server-supplied XML.
            textReader.XmlResolver = null;

            // Malformed XML is caught and logged, and no option is applied.
            try {
                xmlDocPText.Load(textReader);
            }
            catch (System.Exception e) {
                appLog.LogError("packetRecv.m_xmlOption : " + e);
                return;
            }

            if (null == xmlDocPText) {
                return;
            }

            // The expected shape is a root element with ALRAM and NORMAL children whose attributes
            // carry the values, e.g. <root><ALRAM MATCHSTART="..." SCOUT="..."/><NORMAL
            // BGSOUND="..."/></root>.
            XmlNode xmlNodeRET = xmlDocPText.SelectSingleNode("/root/ALRAM");
            // A missing ALRAM node returns at once, so the NORMAL section is then skipped as well.
            if (null == xmlNodeRET) {
                return;
            }

            // Every attribute is tried. An unknown name is logged and the loop goes on, so one bad
            // attribute does not block the rest.
            IEnumerator iEnum = xmlNodeRET.Attributes.GetEnumerator();
            while (iEnum.MoveNext()) {
                XmlAttribute xmlAttr = (XmlAttribute)iEnum.Current;


                bool bSuccess = SetOptionSave(xmlAttr);
                if (false == bSuccess) {
                    appLog.LogError(string.Format("false == bSuccess : Name {0} Value {1}", xmlAttr.Name, xmlAttr.Value));
                }

            }

            // Both sections go through the same SetOptionSave mapping, so a recognised name is
            // stored whichever section it appears in.
            xmlNodeRET = xmlDocPText.SelectSingleNode("/root/NORMAL");
            if (null == xmlNodeRET) {
                return;
            }

            iEnum = xmlNodeRET.Attributes.GetEnumerator();
            while (iEnum.MoveNext()) {
                XmlAttribute xmlAttr = (XmlAttribute)iEnum.Current;

                bool bSuccess = SetOptionSave(xmlAttr);
                if (false == bSuccess) {
                    appLog.LogError(string.Format("false == bSuccess : Name {0} Value {1}", xmlAttr.Name, xmlAttr.Value));
                }

            }
        }

        /// <summary>
        /// Maps an attribute name to an appConfig key and stores the value string unchanged. The
        /// string switch is case-sensitive: "matchstart" is not matched and returns false without
        /// storing.
        /// </summary>
        private bool SetOptionSave(XmlAttribute xmlAttribute) {

            appConfig.E_ConfigType eType = appConfig.E_ConfigType.None;

            switch (xmlAttribute.Name) {
                case "MATCHSTART": eType = appConfig.E_ConfigType.Option_Push_Team_MatchStart; break;
                case "CLUBNEWS": eType = appConfig.E_ConfigType.Option_Push_Team_ClubNews; break;
                case "FRIENDLYMATCHFRIEND": eType = appConfig.E_ConfigType.Option_Push_FriendlyMatch_All; break;
                case "SCOUT": eType = appConfig.E_ConfigType.Option_Push_Trade_Scout; break;
                case "TRANSFERMARKET": eType = appConfig.E_ConfigType.Option_Push_Trade_TransferMarket; break;
                case "FA": eType = appConfig.E_ConfigType.Option_Push_Trade_FAMarket; break;
                case "TOOLTIP": eType = appConfig.E_ConfigType.Option_ToolTip; break;
                case "NATION": eType = appConfig.E_ConfigType.Option_Language; break;
                case "BGSOUND": eType = appConfig.E_ConfigType.Option_Sound_BGM_Gauge; break;
                case "EFFECTSOUND": eType = appConfig.E_ConfigType.Option_Sound_Effect_Gauge; break;
                case "GAMESOUND": eType = appConfig.E_ConfigType.Option_Sound_Match_Gauge; break;
                // Unknown names leave eType as None and return before SetConfig, so nothing is
                // written for them.
                default: return false;
            }

            appLog.Log(string.Format("SetConfig : {0} Value {1}", xmlAttribute.Name, xmlAttribute.Value));
            // The raw attribute text is passed on; any conversion to a bool or gauge number is
            // left to SetConfig.
            appConfig.SetConfig(eType, xmlAttribute.Value);
            return true;
        }

        /// <summary>
        /// Result of saving options to the server; success changes no local state.
        /// </summary>
        public override void ON_PT_OPTION_UB_RS_SAVE(socketBase client, netPacketBase packet) {
            appLog.Log("CPT_OPTION_UB_RS_SAVE 받음");
            CPT_OPTION_UB_RS_SAVE packetRecv = (CPT_OPTION_UB_RS_SAVE)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {

                //변한 옵션이 없음..
                if (packetRecv.m_eErrorCode == ERRORCODE_PACKET.PT_ERR_COMMON_NO_CHANGE_OPTION) {
                    appLog.LogError("CPT_OPTION_UB_RS_SAVE No Change Option ");
                    return;
                }

                string strMsg = "CPT_OPTION_UB_RS_SAVE : " + packetRecv.m_eErrorCode.ToString();
                appLog.LogError(strMsg);
                // Any other failure shows an alert popup; options already applied locally are not
                // rolled back here.
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }
            appLog.Log("CPT_OPTION_UB_RS_SAVE 에러 코드가 없군");
        }
        #endregion

        #region 선수관련
        //선수 정보 가져오기 응답
        public override void ON_PT_PLAYER_UB_RS_INFO(socketBase client, netPacketBase packet) {
            CPT_PLAYER_UB_RS_INFO packetRecv = (CPT_PLAYER_UB_RS_INFO)packet;
            appLog.Log(string.Format("ON_PT_PLAYER_UB_RS_INFO 받음. ErrorCode : {0}, serialPlayer : {1}, 이름 : {2}",
                packetRecv.m_eErrorCode, packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName));

            // Every failure code shows the same generic "Fail : <code>" popup and stops routing.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode) {
                    default: strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString()); break;
                }
                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }


            // The full player dump runs only when debug logging is enabled.
            if (appLog.IsDebugLog()) {
                ToDebugLog_T_stPlayerInfo(packetRecv.m_stPlayerInfo);
            }

            // 선수 이적 시장의 selubpop에서 호출된 건지 확인
            appDataTransferMarket pDataTransferMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);

            //TransferMarket UI OPEN 여부
            if (null != pDataTransferMarket && true == pDataTransferMarket.m_IsInTransferMarket) {
                //선수창 지우고
                UIDefineInfo.RemoveLoadingPage();

                // This branch is taken when the transfer-market data says the market is open. A
                // zero serial is rejected and m_IsPlayerInfoUpdate is cleared, so nothing is added
                // to the market dictionaries.
                if (0 == packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer) {
                    appLog.LogError("m_serialPlayer is 0 !!");
                    pDataTransferMarket.m_IsPlayerInfoUpdate = false;

                    return;
                }

                // For a serial already present, the first stored info is kept, the later response
                // is dropped, and the market list is not refreshed.
                if (pDataTransferMarket.m_dicPlayerInfo.ContainsKey(packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)) {
                    appLog.LogError("Already add pDataTransferMarket.m_dicPlayerInfo [key] : " +
                        packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
                    return;
                }

                //데이터를 추가한다.
                pDataTransferMarket.m_dicPlayerInfo.Add(packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, packetRecv.m_stPlayerInfo);

                // The ability dictionary holds only the latest player: it is cleared and given one
                // entry, while m_dicPlayerInfo keeps growing with each new serial.
                pDataTransferMarket.m_dicPlayerAbilityInfo.Clear();
                pDataTransferMarket.m_dicPlayerAbilityInfo.Add(packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, packetRecv.m_stPlayerAbilityExpand);

                Debug.LogError("pDataTransferMarket.m_dicPlayerAbilityInfo.m_serialPlayer : " + packetRecv.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

                //개인 선수 서치..
                GameObject goUI = appUIMgr.Instance.GetUI(eUIType.TransferMarket);
                // GetUI is used without a null check, so the TransferMarket UI must be attached
                // whenever m_IsInTransferMarket is true.
                goUI.GetComponent<TransferMarket>().comTransferMarketList.AddPlayerInfo();
                return;
            }

            // Second consumer: the match result waiting for MOM details. The wait flag is cleared
            // before the UI lookup, so the response is used up even if the MatchResult UI is gone.
            appDataMatchResult pDataMatchResult = (appDataMatchResult)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
            if (null != pDataMatchResult && pDataMatchResult.m_bWaitingForMOMDetailInfo_FromServer) {
                pDataMatchResult.m_bWaitingForMOMDetailInfo_FromServer = false;
                pDataMatchResult.m_stMOMPlayerInfo = packetRecv.m_stPlayerInfo;

                GameObject goUI = appUIMgr.Instance.GetUI(eUIType.MatchResult);
                if (null == goUI) return;


                // MOM_DetailReceived gets the same info that was just stored in m_stMOMPlayerInfo.
                goUI.GetComponent<MatchResult>().MOM_DetailReceived(packetRecv.m_stPlayerInfo);
                return;
            }

            // Only reached when neither the transfer market nor the MOM request took the response.
            appNetMgr.Instance.OnHideNetworkLoading();

            contentsBase.T_stPlayerInfo stPlayerInfo = packetRecv.m_stPlayerInfo;
            appLog.Log(string.Format("{0}, {1}\n", stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName,
            stPlayerInfo.m_stPlayerInfoBasic.m_byAge));

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
                return;
            }


            //-상대방 팀에서 선수 클릭시 선수 정보 요청시 (현재 UI enable 상태일 때만)
            appLog.Log(appDataMgr.Instance.m_pTeamBasicData.m_pTeamInfoOtherUI);
            // The other-team UI is served whenever its reference is set, separately from the
            // megaphone and world-cup branches below, so one response can reach both.
            if (null != appDataMgr.Instance.m_pTeamBasicData.m_pTeamInfoOtherUI) {
                appDataMgr.Instance.m_pTeamBasicData.m_pTeamInfoOtherUI.ShowPlayerInfo(stPlayerInfo);
            }

            //-메가폰 팀원보기 클릭시
            if (MegaPhoneData.Instance.m_bShowPlayerCard) {
                // The megaphone flag is one-shot: it is cleared before the card is built, so a
                // later info response does not open another card.
                MegaPhoneData.Instance.m_bShowPlayerCard = false;

                contentsBase.T_stPlayerInfo stPlayer = packetRecv.m_stPlayerInfo;
                // The card prefab is loaded directly from local resources and added as a child of
                // the object named "root_UI".
                GameObject gobPrefab = (GameObject)appMgr.appResMgr.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
                GameObject gobPlayerInfo = NGUITools.AddChild(GameObject.Find("root_UI"), gobPrefab);
                gobPlayerInfo.transform.localPosition = new Vector3(0, 0, -521.0f);
                // SetData fills the card before SetActive(true) shows it.
                gobPlayerInfo.GetComponent<CreatePlayerInfoUI>().SetData(stPlayer, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
                gobPlayerInfo.SetActive(true);
            }

            //-세계 대륙컵 선수 선택
            else if (appUIMgr.Instance.m_flagWorldNationsCup) {
                // Because of the else-if, the world-cup search list gets the info only when no
                // megaphone card was requested.
                WncMgr.Instance.m_pWncSelectPlayer.m_pSearchedList.ShowPlayerInfo(packetRecv.m_stPlayerInfo);
            }
        }

        //선수 리스트 정보 가져오기 

        public override void ON_PT_PLAYER_UB_RS_LIST(socketBase client, netPacketBase packet) {
            appLog.Log("ON_PT_PLAYER_UB_RS_LIST 받음");
            CPT_PLAYER_UB_RS_LIST packetRecv = (CPT_PLAYER_UB_RS_LIST)packet;
            // An error on any page stops it before storage, so the pages already received stay in
            // appDataPlayer.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) {
                string strMessage = string.Empty;
                switch (packetRecv.m_eErrorCode) {
                    default: strMessage = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString()); break;
                }
                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                return;
            }

            appDataPlayer pDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pDataPlayer == null) {
                appLog.LogError("서버 연결 상태했지만 데이터 없음");
                return;
            }

            //첫 번째 패킷(처음 받는 패킷이면) 데이터 초기화( 
            //--ccontentsBase.eUIViewPlayerListType == Lineup 일때.
            //--ccontentsBase.eUIViewPlayerListType == Tactics 일때.
            //--ccontentsBase.eUIViewPlayerListType == ChangeBackNumber 일때. 
            //--ccontentsBase.eUIViewPlayerListType == ScoutPlayerCompare 일때. 

            if (1 == packetRecv.m_byPacketNum) {
                // Page 1 starts a new sequence and ClearAll(false) wipes what was stored; later
                // pages append. With a total of 3, page 1 clears and adds, page 2 adds, and page 3
                // adds and triggers the completion actions below.
                pDataPlayer.ClearAll(false);
            }

            appLog.Log("ON_PT_PLAYER_UB_RS_LIST 정보 : " + packetRecv.vecPlayerInfo.Length());

            // Basic player records and expanded ability records come in separate vectors and each
            // goes to its own InitializeData overload on the same store.
            for (int i = 0; i < packetRecv.vecPlayerInfo.Length(); i++) {
                contentsBase.T_stPlayerInfo pStPlayerInfo = (contentsBase.T_stPlayerInfo)packetRecv.vecPlayerInfo[i];
                pDataPlayer.InitializeData(pStPlayerInfo);
            }

            appLog.Log("packetRecv.m_vecPlayerAbilityExpand.Length() : " + packetRecv.m_vecPlayerAbilityExpand.Length());

            for (int i = 0; i < packetRecv.m_vecPlayerAbilityExpand.Length(); i++) {
                contentsBase.T_stPlayerAbilityExpand pStPlayerAbilityExpand = (contentsBase.T_stPlayerAbilityExpand)packetRecv.m_vecPlayerAbilityExpand[i];
                pDataPlayer.InitializeData(pStPlayerAbilityExpand);
            }

            // The training and multi-trade flags take priority over all list-type routing and are
            // checked on every page, so each page goes to the same handler until that handler
            // clears its flag on the last page.
            if (TrainingMgr.Instance.m_bPacketPlayerList) {
                OnProcessForTraining(packetRecv);
                return;
            }
            if (MultiPlayerTradeMgr.Instance.m_isMultiPlayerTradeList) {
                OnProcessForMultiPlayer(packetRecv);
                return;
            }

            appDataLogin pDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            // Without login data no completion action can build its request, so the stored pages
            // are left as they are.
            if (null == pDataLogin) {
                theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 연결 상태했지만 데이터 없음\n");
                return;
            }

            appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            // A team still incomplete never reaches the list-type switch, because this block
            // returns on every page. The formation work runs only on the last page.
            if (null != pDataTeamBasic && pDataTeamBasic.m_stTeamBasic.m_eStatusTeam == contentsBase.eStatusTeam.eStatusTeam_Incomplete) {
                if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                    // The formation preference is keyed per user, e.g. user 42 reads
                    // "CreateFormation42_Idx", and "4-4-2" is used when it is missing.
                    string str_Formation = PlayerPrefs.GetString(string.Format("CreateFormation{0}_Idx", pDataLogin.m_serialUser), "4-4-2");
                    appLog.LogError(str_Formation);
                    // Positions are prepared, the players are sorted for the formation, and then
                    // the formation packet is sent. Each call gets its own list built by ToList
                    // from the dictionary values.
                    UIDefineInfo.MakePosition();
                    SetListSort(pDataPlayer.DicPlayerInfo.Values.ToList(), str_Formation);
                    appLog.LogError("가나");
                    SendFormationPacket(pDataPlayer.DicPlayerInfo.Values.ToList(), str_Formation);
                    appLog.LogError("다");

                    // Marks the player list as received for the season-info screen. Once every
                    // tracked packet has arrived, the loading indicator is hidden, the season UI
                    // attached and the previous sponsor result requested; otherwise the loading
                    // indicator is shown again until the rest arrive.
                    if (false == SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck) {
                        SeasonInfoDataMgr.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.Receive);

                        if (SeasonInfoDataMgr.Instance.IsAllReceivePacket()) {
                            appNetMgr.Instance.OnHideNetworkLoading();
                            appUIMgr.Instance.AttachSeasonInfoUI();
                            SponsorMgr.Instance.RequestBeforeSponsorResult();
                        }
                        else {
                            appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f, null, System.String.Empty);
                        }
                    }

                }

                return;
            }



            //--ccontentsBase.eUIViewPlayerListType == Lineup 일때.
            //--ccontentsBase.eUIViewPlayerListType == Tactics 일때.
            //--ccontentsBase.eUIViewPlayerListType == ChangeBackNumber 일때.
            //--ccontentsBase.eUIViewPlayerListType == ScoutPlayerCompare 일때.
            //--ccontentsBase.eUIViewPlayerListType == Interview 선수 인터뷰 일때

            switch (pDataPlayer.m_ePlayerListType) {
                // Lineup and tactics share one case: after the last page, tactics index 1 for the
                // user's team is requested from the lobby server.
                case UIDefineInfo.ePlayerListType.TeamLineup:
                case UIDefineInfo.ePlayerListType.Tactics: {
                        if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                            contentsBase.CPT_TEAM_UB_RQ_TACTICS_LOAD SendPacket = new contentsBase.CPT_TEAM_UB_RQ_TACTICS_LOAD();
                            SendPacket.m_keyRoute = pDataLogin.m_serialUser;
                            SendPacket.m_nTacticsIdx = 1;
                            SendPacket.m_serialTeam = pDataLogin.m_serialTeam;
                            appLog.Log("CPT_TEAM_UB_RQ_TACTICS_LOAD 보내기 serialUser : " + SendPacket.m_keyRoute + " tacticsIdx : " + SendPacket.m_nTacticsIdx + " serialTeam : " + SendPacket.m_serialTeam);
                            theAppMain.Instance.m_client.Send2Server(SendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
                        }
                    }

                    break;
                // Back-number changes only log here; no completion action is taken.
                case UIDefineInfo.ePlayerListType.ChangeBacknumber: {
                        appLog.LogError("UIDefineInfo.ePlayerListType.ChangeBacknumber 뻑대");
                    }
                    break;

                // The loading page is removed on every page, but the compare click runs only on
                // the last page and needs the PlayerDetailInfo UI to be attached.
                case UIDefineInfo.ePlayerListType.ScoutPlayerCompare:
                    UIDefineInfo.RemoveLoadingPage();
                    if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                        appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().comBottomMenu.PlayerCompareButtonClicked();
                    }
                    break;
                // The interview screen is attached once the whole list is stored.
                case UIDefineInfo.ePlayerListType.Interview: {
                        if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                            appUIMgr.Instance.AttachPrefab("Prefabs/41_Interview/pfb_Interview");
                        }
                    }
                    break;
                // Same season-info gate as the incomplete-team path, without the formation step.
                case UIDefineInfo.ePlayerListType.SeasonInfo: {
                        if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                            if (false == SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck) {
                                SeasonInfoDataMgr.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.Receive);
                                if (SeasonInfoDataMgr.Instance.IsAllReceivePacket()) {
                                    appNetMgr.Instance.OnHideNetworkLoading();
                                    appUIMgr.Instance.AttachSeasonInfoUI();
                                    SponsorMgr.Instance.RequestBeforeSponsorResult();
                                }
                                else {
                                    appNetMgr.Instance.OnShowNetworkLoading(true, false, 5.0f, null, System.String.Empty);
                                }
                            }
                        }
                    }
                    break;

                // With no tutoring UI open, the received flag is set and the prefab attached. With
                // the UI open and the flag already set, the list is ignored; otherwise the flag is
                // set and the post-tutoring lists are built.
                case UIDefineInfo.ePlayerListType.Tutoring: {
                        if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                            GameObject nowUI = appUIMgr.Instance.GetUI(appMgr.eUIType.Tutoring);
                            if (null == nowUI) {
                                TutoringMgr.Instance.isTutoringPacketRcv = true;
                                TutoringMgr.Instance.isTutoringAfter = false;
                                TutoringMgr.Instance.isTutoringAfterDetail = false;
                                appUIMgr.Instance.AttachPrefab("Prefabs/09_Tutoring/pfb_Tutoring", false);
                            }
                            else {
                                if (TutoringMgr.Instance.isTutoringPacketRcv) {
                                    return;
                                }
                                else {
                                    if (!TutoringMgr.Instance.isTutoringPacketRcv) {
                                        TutoringMgr.Instance.isTutoringPacketRcv = true;
                                    }
                                    appNetMgr.Instance.OnHideNetworkLoading();

                                    // 리스트 정렬 후, 매칭 포지션 택에 리스트(가장 잘맞는 순)와 매칭 포지션 별 소모 선수 리스트(낮은 능력 순) 생성
                                    TutoringMgr.Instance.MakeBestPlayersList();
                                    // Runs after MakeBestPlayersList, in the order the comment
                                    // above gives, and before AfterTutoring reads the result.
                                    TutoringMgr.Instance.MakeMaterialPlayersList();

                                    // Both after-tutoring flags are set before AfterTutoring is
                                    // called on the open UI.
                                    TutoringMgr.Instance.isTutoringAfter = true;
                                    TutoringMgr.Instance.isTutoringAfterDetail = true;
                                    nowUI.GetComponent<TutoringUI>().AfterTutoring();
                                }
                            }
                        }
                    }
                    break;
                // On the last page the world-tour flag is set and an offer request with argument 0
                // is sent through the stored world-tour UI.
                case UIDefineInfo.ePlayerListType.WorldTour:
                    if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                        appNetMgr.Instance.OnHideNetworkLoading();
                        WorldTourDataMgr.Instance.m_bWorldTourPlayerList = true;
                        WorldTourDataMgr.Instance.m_pWorldTourUI.OnSendPacketWorldTourOffer(0);
                    }
                    break;
                // A list type with no case here only logs, so pages are stored but no completion
                // action follows.
                default: {
                        appLog.LogError("pPlayerData.m_ePlayerListType 추가 \uFFFD!!");
                    }
                    break;
            }


        }
        #endregion

        #region 육성모드
        /// <summary>
        /// Only the last page acts: the training flag is cleared so later player lists route
        /// normally, then the training list is requested using the login data held by appDataMgr.
        /// </summary>
        private static void OnProcessForTraining(CPT_PLAYER_UB_RS_LIST packetRecv) {
            if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                TrainingMgr.Instance.m_bPacketPlayerList = false;

                appDataLogin pDataLogin = appDataMgr.Instance.m_pLoginData;
                contentsBase.CPT_TRAINING_UB_RQ_LIST pSendPacket = new contentsBase.CPT_TRAINING_UB_RQ_LIST();
                pSendPacket.m_keyRoute = pDataLogin.m_serialUser;
                theAppMain.Instance.m_client.Send2Server(pSendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
            }
        }
        #endregion

        #region 멀티 트레이드
        /// <summary>
        /// Collects the players eligible for multi-trade page by page and, on the last page, opens
        /// the trade screen with them sorted by grade.
        /// </summary>
        private static void OnProcessForMultiPlayer(CPT_PLAYER_UB_RS_LIST packetRecv) {
            // Main data supplies the current season serial and is used without a null check.
            appDataMain pSeasonInfo = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            for (int i = 0; i < packetRecv.vecPlayerInfo.Length(); i++) {
                contentsBase.T_stPlayerInfo pStPlayerInfo = (contentsBase.T_stPlayerInfo)packetRecv.vecPlayerInfo[i];
                // A player qualifies only with location LOC_NONE, a status other than Switch, and
                // a contract ending no earlier than the current season. With current season 12, a
                // contract ending in 12 passes and one ending in 11 is skipped.
                if (pStPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE
                    && pStPlayerInfo.m_eStatusPlayer != eStatusPlayer.eStatusPlayer_Switch
                    && pStPlayerInfo.m_nContractEndSeason >= pSeasonInfo.GetSerialSeason()) {
                    // This method never clears m_ablePlayers, so candidates from every page of the
                    // sequence add up in it.
                    MultiPlayerTradeMgr.Instance.m_ablePlayers.Add(pStPlayerInfo);
                }
            }

            if (packetRecv.m_byTotalPacketCount == packetRecv.m_byPacketNum) {
                // The trade prefab is attached before the list is sorted, on the same last-page
                // call.
                appUIMgr.Instance.AttachPrefab("Prefabs/03_Trade/pfb_MultiPlayerTrade");
                if (0 < MultiPlayerTradeMgr.Instance.m_ablePlayers.Count) {
                    //List Sort
                    MultiPlayerTradeMgr.Instance.m_ablePlayers.Sort(delegate (T_stPlayerInfo objA, T_stPlayerInfo objB) {
                        if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) > PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
                            return -1;
                        else if (PlayerFunction.GetPlayerGrade(objA.m_stPlayerInfoBasic.m_fAvgAbility) < PlayerFunction.GetPlayerGrade(objB.m_stPlayerInfoBasic.m_fAvgAbility))
                            return 1;
                        else
                            return 0;
                    });
                }

                // Clearing the flag on the last page sends the next player-list response back to
                // the normal routing.
                MultiPlayerTradeMgr.Instance.m_isMultiPlayerTradeList = false;
                appLog.Log("패킷 다 받은 후 m_listPlayers.Count : " + MultiPlayerTradeMgr.Instance.m_ablePlayers.Count);

            }
        }
        #endregion

    }
}
