/*
 * Handles three lobby responses for the main screen. The main-info handler writes the received
 * main info, scroll notice and team basics into the shared DataHouse tables. If the refresh flag
 * is set it only updates the lobby notice. Otherwise, on success, it sends follow-up requests such
 * as the SNS identity, item list, trade market status, next match, a saved receipt and, on
 * Android, team info, and then routes by team state: the foundation prefab, a pending banner page,
 * an incomplete team, or the main lobby. The only-one handler caches its response in appDataMgr
 * and can notify a registered GameObject by SendMessage, and the post handler only logs error
 * codes.
 */
using UnityEngine;
using System.Linq;
using System;
using System.Collections.Generic;

using netCommon;

using contentsBase;

using utilCommon;

using appMgr;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Runs when the lobby answers the main-info request. Every return after the received main
        /// info is assigned keeps that stored data, including the refresh, error and
        /// incomplete-team paths.
        /// </summary>
        public override void ON_PT_MAIN_UB_RS_MAIN(socketBase client, netPacketBase packet)
        {
            // sysMgr may be absent; only when it exists is an AssetBundlePatcher component added
            // to its GameObject and asked to check the HMD version.
            if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
            {
                AssetBundlePatcher PatchScript = utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject.AddComponent<AssetBundlePatcher>();
                PatchScript.CheckHMDVersion();
            }

            appLog.Log("메인패킷 도착했다 ON_PT_MAIN_UB_RS_MAIN 받음");

            // Read before the TeamBasic table is overwritten, so the old team level can still be
            // logged below; it is fetched again before it is used.
            appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);

            CPT_MAIN_UB_RS_MAIN packetRecv = (CPT_MAIN_UB_RS_MAIN)packet;

            // Both the main and the login tables must exist; if either lookup returns null the
            // handler logs and stops before any state is changed.
            appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (pMainData == null)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[{0}] DWH에서 eTable_DataHouse.eTable_Main 데이타 생성 실패\n", "ON_PT_MAIN_UB_RS_MAIN"));
                return;
            }

            appDataLogin pLoginData = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (pLoginData == null)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[{0}] DWH에서 eTable_DataHouse.eTable_Login 데이타 얻어오기 실패\n", "ON_PT_MAIN_UB_RS_MAIN"));
                return;
            }

            //시즌 3부터는 시즌이 끝났을때만 컨템 체크에 넣어줌            
            if (packetRecv.m_stMainInfo != null &&
                packetRecv.m_stMainInfo.m_vecSeason.Length() > 0 &&
                pMainData.GetSerialSeason() != -1 &&
                pMainData.GetSerialSeason() != ((T_stSeasonInfo)packetRecv.m_stMainInfo.m_vecSeason[packetRecv.m_stMainInfo.m_vecSeason.Length() - 1]).m_serialSeason)
            {
                // Reached only when a season list arrived, the stored season serial is not -1 and
                // it differs from the last entry of the received list, e.g. stored 7 against a
                // received last entry of 8. The test runs before the received info is assigned
                // below, so it compares the old value with the new one.
                appLog.Log("test season_2");
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
            // From here on the received info replaces the stored one, whichever branch follows.
            pMainData.m_stMainInfo = packetRecv.m_stMainInfo;
            pMainData.m_eNewSeasonViewCheck = packetRecv.m_eNewSeasonViewCheck;

            appLog.LogWarning("packetRecv.m_stMainInfo.m_vecSeason.Length() : " + packetRecv.m_stMainInfo.m_vecSeason.Length());

            // Keeps the login record's team serial in step with the team just received.
            pLoginData.m_serialTeam = packetRecv.m_stMainInfo.m_stMyTeam.m_serialTeam;
            appLog.Log("m_n64Cash : " + pMainData.m_stMainInfo.m_stMyTeam.m_n64Cash.ToString());
            appLog.Log("m_n64Fund : " + pMainData.m_stMainInfo.m_stMyTeam.m_n64Fund.ToString());
            appLog.Log("m_nFriendPoint : " + pMainData.m_stMainInfo.m_stMyTeam.m_nFriendPoint.ToString());

            appLog.LogWarning("=============== notice ===============");
            appLog.LogWarning(packetRecv.m_strScrollNotice);
            pMainData.m_strScrollNotice = packetRecv.m_strScrollNotice;
            appLog.LogWarning("=============== notice ===============");

            // Refresh mode: the flag is reset right away, so only one response is handled this way
            // per set. Only the top notice is updated, and the handler returns before any
            // follow-up request or scene change.
            if (utilSingleTon<appDataMgr>.Instance.m_bMainRobbyPacketRefresh) //* 메인로비 패킷 새로고침시
            {
                utilSingleTon<appDataMgr>.Instance.m_bMainRobbyPacketRefresh = false;

                // GetUI may return null when the lobby isn't open; then nothing is redrawn, but
                // the flag is still reset and the data stays stored.
                GameObject objMainRobby = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby);
                if (null != objMainRobby)
                {
                    RenewalMainRobby robby = objMainRobby.GetComponent<RenewalMainRobby>();
                    if (null != robby)
                    {
                        TopNotice TopNotice = robby.comTopNotice;
                        // The notice goes only into the first item, and only when the list is not
                        // empty.
                        if (TopNotice.listComItem.Count > 0)
                        {
                            TopNotice.listComItem[0].SetData(TopNotice.eTopNoticeType.Notice, pMainData.m_strScrollNotice);
                        }
                    }
                }
                appLog.LogWarning("CPT_MAIN_UB_RQ_MAIN 패킷 보냄 - 데어터 갱신만함 바이 짜이찌엔");
                return;
            }
            else
            {
                if ((ERRORCODE_PACKET.ERRORCODE_SUCCESS == packetRecv.m_eErrorCode))
                {
                    // Requests the only-one data, passing null and an empty string as the target
                    // and event.
                    utilSingleTon<appDataMgr>.Instance.SendPacketOnlyOne(null, string.Empty);

                    // The index is cast straight to E_LoginTypeByFenvirio, so it must follow that
                    // enum's numbering; the SNS branches below compare against this value.
                    int nIndexUserType = utilSingleTon<appDataMgr>.Instance.GetIndexUserTypeByFenvirio();
                    utilSingleTon<appUIMgr>.Instance.m_eLoginTypeByFenvirio = (E_LoginTypeByFenvirio)nIndexUserType;

                    // Cleared on success; the error branch below reads this flag to choose which
                    // popup to show.
                    utilSingleTon<appDataMgr>.Instance.m_bIsSendPacket = false;

                    appLog.Log("여기서 정보를 서버에 FacebookToken : " + utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken() +
                               ", GoogleToken : " + utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken() +
                               " m_bSendUniqueKey : " + utilSingleTon<appDataMgr>.Instance.m_bSendUniqueKey +
                               " nIndexUserType : " + nIndexUserType);

                    // The SNS identity is sent only while m_bSendUniqueKey is false. For each
                    // provider the token must exist and the login type must match. With a known ID
                    // a CPT_MAIN_UB_RQ_SNSINFO goes to the lobby; otherwise the ID is fetched
                    // first.
                    if (!utilSingleTon<appDataMgr>.Instance.m_bSendUniqueKey)
                    {
                        //* Facebook
                        if (utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken() && utilSingleTon<appUIMgr>.Instance.m_eLoginTypeByFenvirio == E_LoginTypeByFenvirio.Facebook)
                        {
                            // The routing key and team come from m_pLoginData, and the unique
                            // string is the cached Facebook ID.
                            if (null != utilSingleTon<appDataMgr>.Instance.MyFacebookID && utilSingleTon<appDataMgr>.Instance.MyFacebookID.Length > 0)
                            {
                                CPT_MAIN_UB_RQ_SNSINFO sendPacket = new CPT_MAIN_UB_RQ_SNSINFO();

                                sendPacket.m_eSnsVender = eSnsVender.eSns_Facebook;
                                sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
                                sendPacket.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
                                sendPacket.m_strUnique = utilSingleTon<appDataMgr>.Instance.MyFacebookID;

                                appLog.Log("Facebook CPT_MAIN_UB_RQ_SNSINFO send : " + utilSingleTon<appDataMgr>.Instance.MyFacebookID);

                                utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
                            }
                            else
                            {
                                // The coroutine runs on sysMgr, so this path needs sysMgr to be
                                // present.
                                utilSingleTon<appDataMgr>.Instance.sysMgr.StartCoroutine(utilSingleTon<appDataMgr>.Instance.coGetMyFacebookInfo(utilSingleTon<appDataMgr>.Instance.FacebookToken));
                            }
                        }
                        //* GooglePlus
                        if (utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken() && utilSingleTon<appUIMgr>.Instance.m_eLoginTypeByFenvirio == E_LoginTypeByFenvirio.Google)
                        {
                            if (null != utilSingleTon<appDataMgr>.Instance.MyGoogleID && utilSingleTon<appDataMgr>.Instance.MyGoogleID.Length > 0)
                            {
                                CPT_MAIN_UB_RQ_SNSINFO sendPacket = new CPT_MAIN_UB_RQ_SNSINFO();

                                sendPacket.m_eSnsVender = eSnsVender.eSns_GooglePlus;
                                sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
                                sendPacket.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
                                // Here the unique string comes from AndroidAuthManager instead of
                                // the MyGoogleID value checked above.
                                sendPacket.m_strUnique = AndroidAuthManager.getInstance().GetMyGooglePlusID();

                                appLog.Log("Google CPT_MAIN_UB_RQ_SNSINFO send : " + utilSingleTon<appDataMgr>.Instance.MyGoogleID);

                                utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
                            }
                            else
                            {
                                // With no Google ID yet, GetMyGoogleInfo is called instead and no
                                // SNS packet is sent.
                                utilSingleTon<appDataMgr>.Instance.GetMyGoogleInfo();
                            }
                        }
                    }

                    // The item list is requested only while m_flagSendItemlistOnce is false, both
                    // login and inventory tables exist and dicItemData is still null; a non-null
                    // dicItemData skips the request.
                    if (!utilSingleTon<appUIMgr>.Instance.m_flagSendItemlistOnce)
                    {
                        appLog.Log("InitializeItemList()");

                        appDataLogin pLoginDataTemp = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                        if (pLoginDataTemp != null)
                        {
                            appDataInven pInvenData = (appDataInven)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
                            if (pInvenData != null && null == pInvenData.dicItemData)
                            {
                                CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new CPT_ITEM_UB_RQ_ITEM_LIST();
								sendPacket.m_keyRoute = pLoginDataTemp.m_serialUser;
                                appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냄..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute);
                                utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
                            }
                        }                        
                    }

                    //* 월드투어 우승팀 유니폼 관련된 처리 시작
                    if (packetRecv.m_serialTeamWorldcupComputer != 0)
                    {
                        // A nonzero m_serialTeamWorldcupComputer sets the coach flag and stores
                        // that serial in WncMgr; zero leaves both values as they were.
                        utilSingleTon<WncMgr>.Instance.m_flagIamCoach = true;
                        utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup = packetRecv.m_serialTeamWorldcupComputer;
                    }
                    //* 월드투어 우승팀 유니폼 관련된 처리 끝
                }
                else
                {
                    // Failure path: when this is not a develop build, a main request was sent and
                    // IntroScript exists, both popup buttons call OnConnectPopupAlert on the intro
                    // object. Otherwise the same popup has no callbacks. In both cases the handler
                    // stops here.
                    if (!utilSingleTon<appDataMgr>.Instance.m_bDevelopVersion && utilSingleTon<appDataMgr>.Instance.m_bIsSendPacket && null != utilSingleTon<appDataMgr>.Instance.IntroScript)
                    {
                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_ERROR_pop_5", utilSingleTon<appDataMgr>.Instance.IntroScript.gameObject, "OnConnectPopupAlert", utilSingleTon<appDataMgr>.Instance.IntroScript.gameObject, "OnConnectPopupAlert", E_EffectSoundType.AlertAlarm);
                    }
                    else
                    {
                        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_ERROR_pop_5", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm);
                    }
                    return;
                }
            }

            // Everything below runs only on success and outside refresh mode.
            T_stTeamInfoBasic myTeamInfo = packetRecv.m_stMainInfo.m_stMyTeam;

            if (null != pTeamBasicData && null != pTeamBasicData.m_stTeamBasic)
            {
                appLog.Log("OldpTeamBasicData.m_stTeamBasic.m_byTeamLevel : " + pTeamBasicData.m_stTeamBasic.m_byTeamLevel);
            }

            // Fetched again and overwritten with the received team; this line needs the TeamBasic
            // table to exist.
            pTeamBasicData = (appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            pTeamBasicData.m_stTeamBasic = myTeamInfo;
            // Only the incomplete and just-returned states set SeasonInfoUI.AccessType; any other
            // status leaves the static value as it was.
            switch (pTeamBasicData.m_stTeamBasic.m_eStatusTeam)
            {
                case eStatusTeam.eStatusTeam_Incomplete: //* 감독미생성
                    {
                        SeasonInfoUI.AccessType = SeasonInfoUI.E_AccessType.TeamCreate;
                    }
                    break;
                case eStatusTeam.eStatusTeam_JustReturn: //* 휴면계정
                    {
                        SeasonInfoUI.AccessType = SeasonInfoUI.E_AccessType.Sleep;
                    }
                    break;
            }
            appLog.LogWarning("pTeamBasicData.m_stTeamBasic.m_eStatusTeam : " + pTeamBasicData.m_stTeamBasic.m_eStatusTeam);

            appLog.Log("myTeamInfo.m_indexEmblem : " + myTeamInfo.m_indexEmblem);
            appLog.Log("myTeamInfo.m_nTeamLevelExp : " + myTeamInfo.m_nTeamLevelExp);
            appLog.Log("myTeamInfom._nTeamLevelExp : " + myTeamInfo.m_byTeamLevel);

            appLog.Log("pTeamBasicData.m_stTeamBasic.m_bySkillPoint : " + pTeamBasicData.m_stTeamBasic.m_bySkillPoint);
            // TradeMgr's m_byCoachCount takes the team's skill point value.
            utilSingleTon<TradeMgr>.Instance.m_byCoachCount = pTeamBasicData.m_stTeamBasic.m_bySkillPoint;

            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("serialTeam:{0}, teamName:{1},ProtoEmblem:{2},Fund:{3},Cash:{4}\n", myTeamInfo.m_serialTeam, myTeamInfo.m_strTeamName, myTeamInfo.m_indexEmblem, myTeamInfo.m_n64Fund, myTeamInfo.m_n64Cash));
            theManagerLogger.Instance.Write(eLogType.INFO, "서버로부터 메인정보 도착 도착 \n");

            // A team serial of 0 clears any pending banner page and attaches the foundation
            // prefab, skipping every request below.
            if (myTeamInfo.m_serialTeam == 0)
            {
                appLog.LogWarning("Teamcreate GoGoSsing~~~!!");
                utilSingleTon<appDataMgr>.Instance.m_eBannerInGame = E_InGamePageByFenvirio.None;
                utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/02_Foundation/pfb_Foundation");
            }
            else
            {
                // A pending banner page takes priority over the normal lobby: OnBannerInGame gets
                // it and no further requests are sent from this handler.
                if (E_InGamePageByFenvirio.None != utilSingleTon<appDataMgr>.Instance.m_eBannerInGame)
                {
                    appLog.Log("E_InGamePageByFenvirio.None != appDataMgr.Instance.m_eBannerInGame");
                    utilSingleTon<appSceneMgr>.Instance.OnBannerInGame(utilSingleTon<appDataMgr>.Instance.m_eBannerInGame);
                }
                else
                {
                    appDataLogin pLoginDataTemp = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

                    // For an incomplete team the cached player dictionaries are emptied and the
                    // list for tactic index 1 is requested. The season-check and megaphone flags
                    // are set, and the handler returns, so no trade market, next-match, receipt or
                    // team info request goes out. If the player table is missing, it returns
                    // without doing any of this.
                    if (eStatusTeam.eStatusTeam_Incomplete == myTeamInfo.m_eStatusTeam)//소속팀이 완성되지 않았을 경우
                    {
                        appDataPlayer pPlayerData = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
                        if (pPlayerData != null)
                        {
                            pPlayerData.DicPlayerInfo.Clear();
                            pPlayerData.DicPlayerAbilityInfo.Clear();
                            pPlayerData.m_dicPlayerInfoBacknumber.Clear();
                            pPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();

                            CPT_PLAYER_UB_RQ_LIST sendPacket = new CPT_PLAYER_UB_RQ_LIST();
                            sendPacket.m_keyRoute = pLoginData.m_serialUser;
                            sendPacket.m_nTacticIdx = 1;
							utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);

                            appLog.Log("CPT_PLAYER_UB_RQ_LIST 보냄");

                            utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = packetRecv.m_eNewSeasonViewCheck == 0 ? false : true;
                            utilSingleTon<MegaPhoneData>.Instance.m_bDoMegaPhone = true;
                        }
                        return;
                    }

                    // Checked only after the incomplete-team branch, which uses pLoginData
                    // instead.
                    if (pLoginDataTemp == null)
                    {
                        theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 정보 얻어오기 실패\n");
                        return;
                    }

                    //* 레벨업 정보            
                    if (packetRecv.m_stMainInfo.m_vecLevelUp.Length() > 0)
                    {
                        // The level-up list is rebuilt from scratch: the old list is cleared and
                        // replaced, and each value is cast to byte and sorted ascending. For
                        // example, a received 5, 3, 4 becomes 3, 4, 5.
                        if (null != pMainData)
                        {
                            if (null != pMainData.m_lbyLevelUpInfo)
                            {
                                pMainData.m_lbyLevelUpInfo.Clear();
                                pMainData.m_lbyLevelUpInfo = null;
                            }
                            pMainData.m_lbyLevelUpInfo = new List<byte>();
                        }
                        else
                        {
                            appLog.LogError("pMainData : null");
                        }

                        for (int i = 0; i < packetRecv.m_stMainInfo.m_vecLevelUp.Length(); i++)
                        {
                            pMainData.m_lbyLevelUpInfo.Add((byte)packetRecv.m_stMainInfo.m_vecLevelUp[i]);
                        }
                        pMainData.m_lbyLevelUpInfo.Sort();
                        Debug.LogWarning("pMainData.m_lbyLevelUpInfo.Count : " + pMainData.m_lbyLevelUpInfo.Count);
                    }

                    //바이어스 여부 물어보기
                    CPT_MAIN_UB_RQ_IS_USETRADEMARKET TradeMarketInfoPacket = new CPT_MAIN_UB_RQ_IS_USETRADEMARKET();
					// The trade market status is asked on every normal entry, whatever the
					// next-match cache holds.
					TradeMarketInfoPacket.m_keyRoute = pLoginDataTemp.m_serialUser;

                    appLog.Log("CPT_MAIN_UB_RQ_IS_USETRADEMARKET 보냄");

                    utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(TradeMarketInfoPacket, SERVER_TYPE.SERVER_Lobby, 0);

                    //* 패킷 호출한지 1분안지났으면 이미 받았던 정보 SetNextMatch()함수 호출
                    DateTime pSaveReciveTime = utilSingleTon<appDataMgr>.Instance.m_MainRobby_NextMatch.AddMinutes(1);
                    // Next-match cache rule: one minute is added to the saved
                    // m_MainRobby_NextMatch time and compared with the server time. Saved at
                    // 12:00:00 with a server time of 12:00:40 gives 12:01:00, which is later, so a
                    // cached packet is reused. At 12:01:00 or later the strict > test fails and a
                    // new request is sent.
                    if (pSaveReciveTime > pMainData.GetServerDatetime() && null != utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch)
                    {
                        //* 패킷 요청한지 1분이 지나지 않았어요! - 패킷 요청X
                        appLog.Log("넥스트 매치 - 패킷 요청한지 1분이 지나지 않았어요! - 패킷 요청X");

                        // The lobby prefab is attached first; SetNextMatch below needs the
                        // MainRobby UI and logs an error if GetUI still returns null.
                        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/06_MainRobby/pfb_MainRobby2", true);

                        appDataNextMatch pNextMatch = (appDataNextMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0);
                        if (pNextMatch == null)
                        {
                            appLog.LogError("appDataNextMatch 정보가 없습니다.");
                            return;
                        }
                        // The cached next-match packet is copied into the DataHouse table. The
                        // cached home team info is used only if its seed equals the match's home
                        // seed; otherwise the table keeps its previous home team info.
                        pNextMatch.m_stNextMatchInfo = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch;

                        if (null != utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo &&
                            utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo.m_usTeamSeed == pNextMatch.m_stNextMatchInfo.m_usSeedHome)
                        {
                            pNextMatch.m_stNextMatchHomeTeamInfo = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo;
                        }

                        if (null != utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo &&
                            utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo.m_usTeamSeed == pNextMatch.m_stNextMatchInfo.m_usSeedHome)
                        {
                            pNextMatch.m_stNextMatchHomeTeamInfo = utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatchHomeTeamInfo;
                        }

                        if (null != utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby))
                        {
                            utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.MainRobby).GetComponent<RenewalMainRobby>().SetNextMatch();
                        }
                        else
                        {
                            appLog.LogError("MainRobby가 없습니다.");
                        }
                    }
                    else
                    {
                        //* 패킷 요청한지 1분이 지났어요! - 패킷 요청
                        appLog.Log("넥스트 매치 - 패킷 요청한지 1분이 지났어요! - 패킷 요청 : " +
                                   utilSingleTon<appDataMgr>.Instance.m_MainRobby_NextMatch.ToString() +
                                   "  , pSaveReciveTime : " + pSaveReciveTime);
                        // Clears the cached packet and its three dictionaries, so the reuse test
                        // above fails until a new packet is stored.
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_NextMatch = null;
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatch.Clear();
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeam.Clear();
                        utilSingleTon<appDataMgr>.Instance.m_PacketMainRobby_dicNextMatchTeamTemp.Clear();

                        // Two next-match requests go out. The first is for this team without
                        // setting m_competition. The second is tagged eGameType_SingleTour, uses
                        // m_pLoginData's user and team, and passes true instead of 0 as
                        // Send2Server's last argument.
                        CPT_MATCH_UB_RQ_NEXTMATCH pNextMatchPacket = new CPT_MATCH_UB_RQ_NEXTMATCH();
                        pNextMatchPacket.m_keyRoute = pLoginDataTemp.m_serialUser;
                        pNextMatchPacket.m_serialTeam = pTeamBasicData.m_stTeamBasic.m_serialTeam;
                        appLog.Log("CPT_MATCH_UB_RQ_NEXTMATCH 보냄");
						utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pNextMatchPacket, SERVER_TYPE.SERVER_Lobby, 0);

                        //* 2015 월드투어 팀정보 한번에 받는 패킷
                        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/06_MainRobby/pfb_MainRobby2", true);
                        CPT_MATCH_UB_RQ_NEXTMATCH pNextMatchPacket_WorldTour = new CPT_MATCH_UB_RQ_NEXTMATCH();
                        pNextMatchPacket_WorldTour.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
                        pNextMatchPacket_WorldTour.m_competition = (byte)eGameType.eGameType_SingleTour;
                        pNextMatchPacket_WorldTour.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
                        appLog.LogWarning("send SendPacketWorldTourTeamInfo - CPT_MATCH_UB_RQ_NEXTMATCH");
                        utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pNextMatchPacket_WorldTour, SERVER_TYPE.SERVER_Lobby, true);
                    }

                    // When the Receipt config entry is not empty, the purchase packet built by
                    // UIDefineInfo.LoadItemReceipt is sent to the lobby as loaded.
                    if (string.Empty != appConfig.GetConfig(appConfig.E_ConfigType.Receipt))
                    {
                        CPT_BILLING_UB_RQ_ITEM_BUY pPacket = UIDefineInfo.LoadItemReceipt();

                        appLog.LogWarning("pLoadData.m_indexShopGoods : " + pPacket.m_indexShopGoods);
                        appLog.LogWarning("pLoadData.m_keyRoute : " + pPacket.m_keyRoute);
                        appLog.LogWarning("pLoadData.m_receiverSerialTeam : " + pPacket.m_receiverSerialTeam);
                        appLog.LogWarning("pLoadData.m_stBillingParam : " + pPacket.m_stBillingParam);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_eMarket : " + pPacket.m_stBillingParam.m_eMarket);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_strAppId : " + pPacket.m_stBillingParam.m_strAppId);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_stBillingParam.m_strOrderId : " + pPacket.m_stBillingParam.m_strOrderId);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_strProductId : " + pPacket.m_stBillingParam.m_strProductId);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_strReceipt : " + pPacket.m_stBillingParam.m_strReceipt);
                        appLog.LogWarning("pLoadData.m_stBillingParam.m_strSignature : " + pPacket.m_stBillingParam.m_strSignature);

						utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, 0);
                    }

                    // An m_eNewSeasonViewCheck of 0 means false, and then the season info UI is
                    // attached. Any nonzero value requests the previous sponsor result instead.
                    utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = packetRecv.m_eNewSeasonViewCheck == 0 ? false : true;
                    if (!utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck)
                    {
                        utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
                    }
                    else
                    {
                        utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
                    }
                    utilSingleTon<MegaPhoneData>.Instance.m_bDoMegaPhone = true;

                    // On Android only, the own team info is requested. m_bTeamInfoMeScene is
                    // cleared and m_flagGPGAchiMyTeamInfo set before sending, so both are in place
                    // when the answer is handled.
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        CPT_TEAM_UB_RQ_TEAMINFO_MY pTeamInfoMy = new CPT_TEAM_UB_RQ_TEAMINFO_MY();
                        pTeamInfoMy.m_keyRoute = pLoginData.m_serialUser;

                        utilSingleTon<appDataMgr>.Instance.m_bTeamInfoMeScene = false;
                        utilSingleTon<appUIMgr>.Instance.m_flagGPGAchiMyTeamInfo = true;

                        appLog.LogWarning("CPT_TEAM_UB_RQ_TEAMINFO_MY 구글 업적 처리 위한 팀 정보 요청");
                        utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pTeamInfoMy, SERVER_TYPE.SERVER_Lobby, 0);
                    }
                }
            }
        }


        /// <summary>
        /// The loading indicator is hidden first, even on error. On failure only an error is
        /// logged, and the previous m_recvPacketOnlyOne stays in place.
        /// </summary>
        public override void ON_PT_MAIN_UB_RS_ONLYONE(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            appLog.Log("ON_PT_MAIN_UB_RQ_ONLYONE recv");
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            CPT_MAIN_UB_RS_ONLYONE packetRecv = (CPT_MAIN_UB_RS_ONLYONE)packet;
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
            {
                appLog.LogError("ON_PT_MAIN_UB_RQ_ONLYONE error : " + packetRecv.m_eErrorCode);
                return;
            }
            
            utilSingleTon<appDataMgr>.Instance.m_recvPacketOnlyOne = packetRecv;

            // Notification needs both a target GameObject and a non-empty method name.
            // DontRequireReceiver makes Unity ignore a missing method instead of logging an error.
            if (null != utilSingleTon<appDataMgr>.Instance.m_goEventOnlyOne &&
                utilSingleTon<appDataMgr>.Instance.m_strEventOnlyOne.Length > 0)
            {
                utilSingleTon<appDataMgr>.Instance.m_goEventOnlyOne.SendMessage(utilSingleTon<appDataMgr>.Instance.m_strEventOnlyOne, SendMessageOptions.DontRequireReceiver);
            }
        }

        /// <summary>
        /// Only a non-success error code is acted on, by logging it; a successful response changes
        /// nothing here.
        /// </summary>
        public override void ON_PT_MAIN_UB_RS_IS_POST(netCommon.socketBase client, netCommon.netPacketBase packet)
        {
            CPT_MAIN_UB_RS_IS_POST packetRecv = (CPT_MAIN_UB_RS_IS_POST)packet;
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
            {
                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                return;
            }
        }
    };
};
