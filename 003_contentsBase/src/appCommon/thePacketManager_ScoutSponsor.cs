/*
 * Handles the scout and sponsor replies that the network dispatcher routes to this part of
 * thePacketManager. Every handler first hides the network loading indicator, then casts the
 * generic packet to its concrete reply type and logs that it arrived. Each scout reply is passed
 * on to the appDataScout object held in DataHouse. Each sponsor reply first checks its error code
 * and shows an alert popup on failure. On success it updates the SponsorMgr singleton (sponsor
 * list, my sponsor, season, mission dictionary) and then opens or refreshes the matching NGUI
 * window. The mission-list handler reads SponsorMgr.MissionListRequestType, which decides the
 * follow-up, so the requester must set that value before its request's reply arrives.
 */
using UnityEngine;
using netCommon;
using contentsBase;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public override void ON_PT_SCOUT_UB_RS_PLAYER_FIND(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            // The explicit cast throws if the dispatcher delivers a different packet class. The
            // loading indicator is hidden first, so it is cleared even in that case.
            CPT_SCOUT_UB_RS_PLAYER_FIND packetRecv = (CPT_SCOUT_UB_RS_PLAYER_FIND)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_PLAYER_FIND 도착 \n");

            // The scout data object is looked up on every reply by the Scout table id and key 0,
            // not cached. The reply goes to whichever object is registered at that moment.
            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            // With no scout object registered, the reply is logged and dropped. The loading
            // indicator has already been hidden, so the UI is not left blocked.
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_PLAYER_FIND] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }
            // All handling of the search result happens inside appDataScout. This handler only
            // routes the packet.
            pDataScout.PlayerFind(packetRecv);
        }

        /// <summary>
        /// Follows the same steps as the find handler (hide loading, cast, log, look up the scout
        /// data), then passes the reply to PlayerFound.
        /// </summary>
        public override void ON_PT_SCOUT_UB_RS_PLAYER_FOUND(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SCOUT_UB_RS_PLAYER_FOUND packetRecv = (CPT_SCOUT_UB_RS_PLAYER_FOUND)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_PLAYER_FOUND 도착 \n");

            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_PLAYER_FOUND] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }

            pDataScout.PlayerFound(packetRecv);
        }

        /// <summary>
        /// Same routing pattern. The detailed player info reply is handled by
        /// appDataScout.PlayerInfo.
        /// </summary>
        public override void ON_PT_SCOUT_UB_RS_PLAYER_INFO(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SCOUT_UB_RS_PLAYER_INFO packetRecv = (CPT_SCOUT_UB_RS_PLAYER_INFO)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_PLAYER_INFO 도착 \n");

            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_PLAYER_INFO] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }

            pDataScout.PlayerInfo(packetRecv);
        }

        /// <summary>
        /// Same routing pattern. The auction registration result is handled by
        /// appDataScout.AuctionRegist.
        /// </summary>
        public override void ON_PT_SCOUT_UB_RS_AUCTION_REGIST(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SCOUT_UB_RS_AUCTION_REGIST packetRecv = (CPT_SCOUT_UB_RS_AUCTION_REGIST)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_AUCTION_REGIST 도착 \n");

            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_AUCTION_REGIST] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }

            pDataScout.AuctionRegist(packetRecv);
        }

        /// <summary>
        /// Same routing pattern. The refreshed auction player list goes to
        /// appDataScout.RefreshPlayerList.
        /// </summary>
        public override void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST packetRecv = (CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST 도착 \n");

            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }

            pDataScout.RefreshPlayerList(packetRecv);
        }

        /// <summary>
        /// Same routing pattern. A single refreshed auction player goes to
        /// appDataScout.RefreshPlayer.
        /// </summary>
        public override void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER(socketBase client, netPacketBase packet)
        {
            //! @ UI를 풀고
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER packetRecv = (CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER 도착 \n");

            appDataScout pDataScout = (appDataScout)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == pDataScout)
            {
                utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER] DWH에서 eTable_DataHouse.pDataScout 데이타 조회 실패\n"));
                return;
            }

            pDataScout.RefreshPlayer(packetRecv);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// 스폰서 계약 리스트 가져오기

        // 스폰서 계약 리스트 받음.
        public override void ON_PT_SPONSOR_UB_RS_SPONSOR_LIST(socketBase client, netPacketBase packet)
        {
            // Sponsor handlers log through appLog as well as theManagerLogger, so arrivals show up
            // in both outputs.
            appLog.Log("ON_PT_SPONSOR_UB_RS_SPONSOR_LIST 받음");
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SPONSOR_UB_RS_SPONSOR_LIST packetRecv = (CPT_SPONSOR_UB_RS_SPONSOR_LIST)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SPONSOR_UB_RS_SPONSOR_LIST 도착 \n");

            // Every non-success code leaves the handler inside this block.
            // SponsorMgr.m_SponsorList and the selection window are not touched, so the previous
            // list stays as it was.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);

                string strText = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    // This code is not shown as a failure. The player already has a sponsor, so
                    // the season is recorded, the lobby box is hidden and the mission list is
                    // requested, instead of opening the selection window. It returns early, so no
                    // alert popup appears.
                    case ERRORCODE_PACKET.ERRORCODE_SPONSOR_SELECTED:
                    {
                        // Marking the sponsor check and the current season here gives the
                        // mission-update handler what it needs to pass its "new sponsor needed"
                        // test later.
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck = true;
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.SetCurrentSponsorSeason();

                        // If the main lobby UI is missing, the handler returns before the mission
                        // list request below, so that request is skipped too.
                        GameObject gobMainRobby = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby);
                        if (null == gobMainRobby)
                        {
                            appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
                            return;
                        }
                        RenewalMainRobby compMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
                        if (null == compMainRobby)
                        {
                            appLog.LogError("gobSponsorSelect.GetComponent<RenewalMainRobby>() 가 없음.");
                            return;
                        }
                        compMainRobby.gobMainRobbyBox.SetActive(false);
                        appLog.LogError("MainRobby.gobMainRobbyBox.SetActive(false);");

                        // The reply to this request arrives in ON_PT_SPONSOR_UB_RS_MISSION_LIST
                        // further down.
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
                        return;
                    }
                    default:
                        {
                            // Any other code shows the enum name after "Fail : " as the popup
                            // body.
                            strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                            break;
                        }
                }

                // A single popup call serves all failure codes that fall through the switch. It
                // uses a localized title key and the alert sound.
                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strText, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
                return;
            }

            // A contract popup left over from an earlier selection is destroyed before the list is
            // shown again. GameObject.Find matches the "(Clone)" suffix Unity adds to instantiated
            // prefabs, and only finds active objects.
            GameObject gobSponsorContractPopup = GameObject.Find("obj_SponsorContractPopup(Clone)");
            if (null != gobSponsorContractPopup)
            {
                GameObject.Destroy(gobSponsorContractPopup);
            }

            // The list is cleared before it is refilled, so entries from earlier replies never
            // pile up. An empty vector leaves the list empty.
            utilCommon.utilSingleTon<SponsorMgr>.Instance.m_SponsorList.Clear();

            appLog.Log("packetRecv.m_vecSerialSponsor.Length() : " + packetRecv.m_vecSerialSponsor.Length());
            for (int i = 0; i < packetRecv.m_vecSerialSponsor.Length(); i++)
            {
                // Each serial becomes a ushort sponsor index. Indexes are added in the order the
                // server sent them.
                ushort usSponsorListIndex = (ushort)packetRecv.m_vecSerialSponsor[i];
                utilCommon.utilSingleTon<SponsorMgr>.Instance.m_SponsorList.Add(usSponsorListIndex);
                appLog.Log("SponsorListIndex : " + usSponsorListIndex);
            }
            // The CL and FA bytes are stored on SponsorMgr next to the list, before the window is
            // given its data below.
            utilCommon.utilSingleTon<SponsorMgr>.Instance.m_nIsCL = packetRecv.m_byIsCL;
            utilCommon.utilSingleTon<SponsorMgr>.Instance.m_nIsFA = packetRecv.m_byIsFA;

            // When the selection window is not registered, its prefab is loaded and added under
            // root_UI. The lookup after this relies on the new object registering itself with
            // appUIMgr.
            GameObject gobSponsorSelect = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Select);
            if (null == gobSponsorSelect)
            {
                GameObject gobPrefab;
                gobPrefab = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_SponsorSelect");
                if (null == gobPrefab)
                {
                    appLog.LogError("Prefabs/100_SponsorMission/pfb_SponsorSelect Load Fail");
                    return;
                }
                GameObject gobNGUIRoot = GameObject.Find("root_UI");
                NGUITools.AddChild(gobNGUIRoot, gobPrefab);
            }

            // 스폰서 선택창 활성
            gobSponsorSelect = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Select);
            // If the new window did not register, this second lookup fails, and the handler logs
            // and returns without showing anything.
            if (null == gobSponsorSelect)
            {
                appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
                return;
            }
            // Only z is changed, to -300, and x and y are kept. The contract and mission popups in
            // this file use -600.
            Vector3 vLocalPos = gobSponsorSelect.transform.localPosition;
            vLocalPos.z = -300.0f;
            gobSponsorSelect.transform.localPosition = vLocalPos;

            SponsorSelect compSponsorSelect = gobSponsorSelect.GetComponent<SponsorSelect>();
            if (null == compSponsorSelect)
            {
                appLog.LogError("gobSponsorSelect.GetComponent<SponsorSelect>() 가 없음.");
                return;
            }
            // SetData runs last, so SponsorMgr already holds the new list and flags when the
            // window reads its mode.
            compSponsorSelect.SetData(SponsorSelect.eSponsorSelectUIType.Select);
        }

        // 스폰서 선택 패킷 도착
        public override void ON_PT_SPONSOR_UB_RS_SPONSOR_SELECT(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_SPONSOR_UB_RS_SPONSOR_SELECT 받음");
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SPONSOR_UB_RS_SPONSOR_SELECT packetRecv = (CPT_SPONSOR_UB_RS_SPONSOR_SELECT)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SPONSOR_UB_RS_SPONSOR_SELECT 도착 \n");

            // ERRORCODE_SPONSOR_NO_SELECT follows the success path, so it also records the season
            // and opens the contract popup.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS && packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SPONSOR_NO_SELECT)
            {
                // On a real failure my sponsor is reset to 0. The mission-list handler treats 0 as
                // having no sponsor.
                utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor = 0;
                appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);

                string strText = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    // For ERRORCODE_NOMONEY strText stays empty. The alert popup still opens, with
                    // the title and an empty body.
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        break;
                    default:
                        {
                            strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                            break;
                        }
                }

                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strText, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
                return;
            }

            // These two values are checked by the mission-update handler, which only shows success
            // popups after a sponsor check in the current season.
            utilCommon.utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck = true;
            utilCommon.utilSingleTon<SponsorMgr>.Instance.SetCurrentSponsorSeason();

            // Only one contract popup is created. If one already exists, it keeps its old data and
            // is not updated with the new selection.
            GameObject gobSponsorContractPopup = GameObject.Find("obj_SponsorContractPopup(Clone)");
            if (null == gobSponsorContractPopup)
            {
                GameObject gobRootUI = GameObject.Find("root_UI");
                // The popup is filled from m_usRequestSponsorSelect on SponsorMgr, not from this
                // reply.
                GameObject _Prefab = (GameObject)Resources.Load("Prefabs/100_SponsorMission/obj_SponsorContractPopup");
                GameObject gameObject = NGUITools.AddChild(gobRootUI, _Prefab);
                Vector3 vLocalPos = gameObject.transform.localPosition;
                // z is set to -600, the same value the mission popup uses.
                vLocalPos.z = -600.0f;
                gameObject.transform.localPosition = vLocalPos;

                gameObject.GetComponent<SponsorContractPopup>().SetData(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usRequestSponsorSelect);
            }

            // The lobby box is hidden after the popup is created. If the lobby is missing, the
            // popup stays and the handler returns.
            GameObject gobMainRobby = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.MainRobby);
            if (null == gobMainRobby)
            {
                appLog.LogError("appUIMgr.Instance.GetUI(eUIType.MainRobby) == null");
                return;
            }
            RenewalMainRobby compMainRobby = gobMainRobby.GetComponent<RenewalMainRobby>();
            if (null == compMainRobby)
            {
                appLog.LogError("gobSponsorSelect.GetComponent<RenewalMainRobby>() 가 없음.");
                return;
            }
            compMainRobby.gobMainRobbyBox.SetActive(false);
        }

        // 스폰서 미션 리스트 받음.
        public override void ON_PT_SPONSOR_UB_RS_MISSION_LIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_LIST 받음");
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SPONSOR_UB_RS_MISSION_LIST packetRecv = (CPT_SPONSOR_UB_RS_MISSION_LIST)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SPONSOR_UB_RS_MISSION_LIST 도착 \n");

            // Failure handling matches the select handler: an empty body for ERRORCODE_NOMONEY,
            // the enum name otherwise, and one alert popup.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);

                string strText = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        break;
                    default:
                        {
                            strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                            break;
                        }
                }

                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strText, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
                return;
            }

            // The main data supplies the current season. Without it, the handler returns before
            // the mission dictionary is cleared, so the old missions remain.
            appDataMain pMainInfo = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (null == pMainInfo)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                return;
            }

            // 스폰서 미션 리스트 초기화
            utilCommon.utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList.Clear();

            appLog.Log("packetRecv.m_vecSponsorMission.Length() : " + packetRecv.m_vecSponsorMission.Length());
            // An empty vector still leaves the dictionary cleared. The handler then requests the
            // before-sponsor result instead of running any request-type branch.
            if (packetRecv.m_vecSponsorMission.Length() > 0)
            {
                for (int i = 0; i < packetRecv.m_vecSponsorMission.Length(); i++)
                {
                    // Null entries are logged and skipped. The remaining entries are still
                    // processed.
                    T_stSponsorMission SponsorMission = (T_stSponsorMission)packetRecv.m_vecSponsorMission[i];
                    if (SponsorMission == null)
                    {
                        appLog.LogError("null == MissionInfo[" + i + "]");
                        continue;
                    }

                    //! @ 소속사의 튜토리얼 미션은 패스
                    if (SponsorMission.m_nType == (byte)E_TutorialMission.MainMenu)
                    {
                        // Entries with the main-menu tutorial type never reach the dictionary or
                        // the my-sponsor check.
                        continue;
                    }

                    // 내 스폰서가 있는 경우
                    if (0 != SponsorMission.m_indexSponsor && SponsorMission.m_serialSeason == pMainInfo.GetSerialSeason())
                    {
                        // Only entries with a nonzero sponsor and the current season set my
                        // sponsor, and a later match overwrites an earlier one. For example, if
                        // the current season is 5, an entry with sponsor 3 and season 4 is
                        // ignored, and one with sponsor 3 and season 5 sets it to 3. If nothing
                        // matches, the earlier value is kept.
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor = SponsorMission.m_indexSponsor;
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.m_nMySponsorSeason = SponsorMission.m_serialSeason;
                    }

                    // The first entry for a mission index wins. Later duplicates in the same reply
                    // are dropped.
                    if (!utilCommon.utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList.ContainsKey(SponsorMission.m_indexMission))
                    {
                        utilCommon.utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList.Add(SponsorMission.m_indexMission, SponsorMission);
                    }
                }

                // The tutorial load flag is reset before every branch, including a request type
                // that matches no case.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bLoadTutorial = false;
                // The follow-up depends on why the list was requested. A request type without a
                // case here only rebuilds the dictionary.
                switch (utilCommon.utilSingleTon<SponsorMgr>.Instance.MissionListRequestType)
                {
                    case SponsorMgr.SponsorMissionListRequestType.SponsorMission:
                        {
                            // 스폰서 미션의 경우 튜토리얼 끝난 상황이면 초기화 시킨다.
                            if (utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep != UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_GotoSponsor)
                            {
                                // The tutorial mission is set on every normal mission request,
                                // except right after the friend step that leads to the sponsor
                                // screen.
                                utilCommon.utilSingleTon<SponsorMgr>.Instance.SetTutorialMission();
                            }

                            // Zero here means no entry matched the current season. The
                            // before-sponsor result is requested instead of opening the mission
                            // window.
                            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor == 0)
                            {
                                utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
                            }
                            else
                            {
                                // An existing mission window is refreshed in place with
                                // MissionListUpdate. Otherwise the prefab is attached, looked up
                                // again, and given its data with SetData.
                                GameObject gobSponsorMission = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);
                                if (null == gobSponsorMission)
                                {
                                    appMgr.appUIMgr.Instance.AttachPrefab("Prefabs/100_SponsorMission/pfb_Sponsor");
                                    GameObject objnew = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.SponsorMission_Mission);

                                    if (null == objnew)
                                    {
                                        appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
                                        return;
                                    }
                                    Sponsor compSponsorMission = objnew.GetComponent<Sponsor>();
                                    if (null == compSponsorMission)
                                    {
                                        appLog.LogError("gobSponsorSelect.GetComponent<SponsorSelect>() 가 없음.");
                                        return;
                                    }
                                    compSponsorMission.SetData();
                                }
                                else
                                {
                                    Sponsor compSponsorMission = gobSponsorMission.GetComponent<Sponsor>();
                                    if (null != compSponsorMission)
                                    {
                                        compSponsorMission.MissionListUpdate();
                                    }
                                    else
                                    {
                                        appLog.LogError("SponsorMission_Mission이 있는줄 알았는데 없어?");
                                    }
                                }
                            }
                        }
                        break;
                    // After a tutorial race, a sponsor for the current season is expected. If it
                    // is missing, the handler logs it and falls back to requesting the
                    // before-sponsor result.
                    case SponsorMgr.SponsorMissionListRequestType.TutorialRaceFinish:
                        {
                            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor == 0)
                            {
                                appLog.LogError("스폰서가 있어서 확인할려고 했는데 없어 겁나 이상한 상황.");
                                utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
                                return;
                            }

                            // For a sponsor that is not a tutorial sponsor, the advertisement
                            // popup is shown instead of any tutorial step.
                            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == false)
                            {
                                appMgr.appUIMgr.Instance.AttachPopupAdvertisementUI();
                                return;
                            }

                            // Searches for the first mission, in dictionary enumeration order,
                            // whose m_isReward is not 1 and whose base data type is RaceFinish.
                            foreach (var item in utilCommon.utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList)
                            {
                                if (item.Value.m_isReward == 1)
                                {
                                    continue;
                                }
                                // The mission definition comes from the base data table by mission
                                // index. An index with no definition is skipped.
                                var SponsorMission = (hdSponsorMission)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, item.Key);

                                if (SponsorMission == null)
                                {
                                    continue;
                                }

                                if (SponsorMission.m_byType != (byte)E_TutorialMission.MissionType_RaceFinish)
                                {
                                    continue;
                                }

                                // If the friend-sponsor tutorial is waiting at the "go to sponsor"
                                // step, that tutorial is advanced. Otherwise the found mission is
                                // set up as a standby step.
                                if (utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Friend
                                    && utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Friend_ClickInduce_GotoSponsor)
                                {
                                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
                                }
                                else
                                {
                                    utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetStandByStep(SponsorMission, item.Value);
                                }

                                // Only the first matching mission is handled, even if several
                                // match.
                                break;
                            }
                        }
                        break;

                    // Has the same no-sponsor fallback as the race branch. Only a tutorial sponsor
                    // sets up the tutorial missions and advances the tutorial one step.
                    case SponsorMgr.SponsorMissionListRequestType.TutorialGame2ndSpeedChange:
                        {
                            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor == 0)
                            {
                                appLog.LogError("스폰서가 있어서 확인할려고 했는데 없어 겁나 이상한 상황.");
                                utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
                                return;
                            }
                            if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
                            {
                                appLog.LogError("튜토리얼 세팅");
                                // 튜토리얼 세팅
                                utilCommon.utilSingleTon<SponsorMgr>.Instance.SetTutorialMission();
                                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
                            }
                        }
                        break;
                }
            }
            else
            {
                // Reached only when the reply carries no missions. It triggers the same
                // before-sponsor request used when there is no current sponsor.
                appLog.LogError("packetRecv.m_vecSponsorMission.Length() <= 0 : 미션정보가 없다.");
                utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
            }
        }

        // 스폰서 미션 갱신 패킷 도착
        public override void ON_PT_SPONSOR_UB_RS_MISSION_UPDATE(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_UPDATE 받음");
            appMgr.appNetMgr.Instance.OnHideNetworkLoading();

            CPT_SPONSOR_UB_RS_MISSION_UPDATE packetRecv = (CPT_SPONSOR_UB_RS_MISSION_UPDATE)packet;
            utilCommon.theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CPT_SPONSOR_UB_RS_MISSION_UPDATE 도착 \n");

            // Failure handling is the same as in the other sponsor handlers: an empty body for
            // ERRORCODE_NOMONEY and one alert popup.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log("ErrorCode : " + packetRecv.m_eErrorCode);

                string strText = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY: // 머니가 없는 경우.
                        break;
                    default:
                        {
                            strText = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                            break;
                        }
                }

                appMgr.appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strText, null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
                return;
            }

            // Each updated entry is checked against its base definition. Entries without a
            // definition are logged and skipped.
            if (packetRecv.m_vecSponsorMission.Length() > 0)
            {
                for (int i = 0; i < packetRecv.m_vecSponsorMission.Length(); i++)
                {
                    T_stSponsorMission SponsorMission = (T_stSponsorMission)packetRecv.m_vecSponsorMission[i];

                    var pMissionData = (hdSponsorMission)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, SponsorMission.m_indexMission);
                    if (pMissionData == null)
                    {
                        appLog.LogError("null == pMissionData");
                        continue;
                    }
                    appLog.Log("ON_PT_SPONSOR_UB_RS_MISSION_UPDATE m_nType : " + SponsorMission.m_nType + " m_indexMission : " + SponsorMission.m_indexMission + " m_indexSponsor : " + SponsorMission.m_indexSponsor + " m_isReward " + SponsorMission.m_isReward);

                    // 이제 미션 성공 여부만 그냥 리스트 통신하라고 했는데 해당 타입에서 성공값을 보고 온다.
                    if (pMissionData.m_nClearParam1 == SponsorMission.m_nValues1)
                    {
                        // A mission counts as cleared when its first clear parameter equals the
                        // reported first value. For example, with parameter 3, a value of 3 opens
                        // the popup and a value of 2 does nothing. If a mission popup is already
                        // open, this returns rather than continues, so the remaining entries are
                        // not checked.
                        if (null != GameObject.Find("pfb_Popup_SponsorMission(Clone)"))
                        {
                            appLog.LogError("창이 하나 떠있어서 무시");
                            return;
                        }

                        // 스폰서 계약 전/후 체크
                        if (!utilCommon.utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck || (utilCommon.utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck && utilCommon.utilSingleTon<SponsorMgr>.Instance.IsCurrentSponsorSeason() == false))
                        {
                            // Reached when no sponsor check has been recorded, or when the
                            // recorded season is no longer current. The handler returns, which
                            // drops the remaining entries as well.
                            appLog.LogError("새로운 스폰서를 계약해야 한다. ");
                            return;
                        }

                        var _Prefab = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
                        if (null == _Prefab)
                        {
                            appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
                            return;
                        }

                        GameObject gobRootUI = GameObject.Find("root_UI");
                        // The popup is added under root_UI and its SponsorMissionPopup component
                        // is read at once.
                        SponsorMissionPopup pPopUp = NGUITools.AddChild(gobRootUI, _Prefab).GetComponent<SponsorMissionPopup>();
                        Vector3 vLocalPos = pPopUp.transform.localPosition;
                        vLocalPos.z = -600.0f;
                        // z is set to -600, matching the contract popup.
                        pPopUp.transform.localPosition = vLocalPos;

                        // The popup opens in the Success state for the cleared mission's index.
                        pPopUp.SetData(SponsorMissionItem.eMissionState.Success, SponsorMission.m_indexMission);
                    }
                }
            }
            else
            {
                // An empty update is only logged. No state or UI changes.
                appLog.LogError("packetRecv.m_vecSponsorMission.Length() 안들어있다");
            }
        }
        ///////////////////////////////////////////////////////////////////////////////////////////////
    }
}
