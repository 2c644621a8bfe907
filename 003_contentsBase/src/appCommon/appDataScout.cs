/*
 * Keeps the client's scout state (regions, found players, current auction, selected player detail)
 * and applies each scout response packet from the server to it. Every handler returns at once on a
 * null packet. A non-success error code is either logged or turned into a popup picked by that
 * code. On success the handler rewrites the shared fields and then drives the UI references, so
 * those references must be set first. DrawLobby clears and rebuilds m_dicRegion and opens the
 * scout prefab, while DrawRegion, PlayerFind and PlayerFound look up or add entries in that same
 * dictionary by region index. AuctionRegist counts the new bid locally and refreshes the money and
 * offer count on screen.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;
using utilDataHouse;
using System;
using System.IO;
using System.Xml;

namespace appCommon
{
    /// <summary>
    /// A DataHouse object built through Allocator with a table number and a 64-bit key. One
    /// instance holds all scout data between packets, so each handler below reads what earlier
    /// handlers left in these fields.
    /// </summary>
    public class appDataScout : utilDataHouse.IObject
    {
        public List<long> m_NewScoutPlayerList = new List<long>();

        /// <summary>
        /// Reset to 0 by Initialize, DrawRegion and DrawLobby. PlayerFind only logs it, reading it
        /// through appDataMgr.m_pScoutData.
        /// </summary>
        public ushort m_indexCurrentFocusRegion;

        /// <summary>
        /// Reset to 0 by Initialize, DrawRegion, DrawLobby and PlayerFound. None of those handlers
        /// sets it to any other value.
        /// </summary>
        public long m_serialCurrentFocusPlayer;

        /// <summary>
        /// Maps a region index to its dataScoutRegion. DrawLobby clears it and refills it with Add,
        /// so a region index repeated in one lobby packet throws. DrawRegion, PlayerFind and
        /// PlayerFound use TryGetValue and add an entry only when it is missing.
        /// </summary>
        public Dictionary<ushort, dataScoutRegion> m_dicRegion = new Dictionary<ushort, dataScoutRegion>();
        /// <summary>
        /// The UI references are assigned from outside this class. DrawRegion uses scoutUI and
        /// PlayerInfo uses foundListUI without a null check, so those two must be set before their
        /// packets arrive.
        /// </summary>
        public appScout.ScoutUI scoutUI;
        public ScoutUIFindPlayerResult findResultUI;
        public ScoutUIFoundPlayerList foundListUI;
        public PlayerInfoUIScoutOfferInfo OfferInfoUI;
        /// <summary>
        /// Holds the auction that DrawLobby picks from ScoutAuctionInfoList. Its fields are
        /// overwritten in place rather than replaced by a new object, and AuctionRegist raises
        /// m_byMaxBettingCount on each successful bid.
        /// </summary>
        public dataAuction m_dataAuction = new dataAuction();
        /// <summary>
        /// Season and auction entries in the order the server sent them. The list is cleared and
        /// refilled on every lobby packet, on both the success path and the closed path.
        /// </summary>
        public List<T_stScout_SeasonInfo> ScoutAuctionInfoList = new List<T_stScout_SeasonInfo>();
        /// <summary>
        /// Holds one entry per region group, with found-player counts from towns of the same group
        /// summed into the first entry seen for that group.
        /// </summary>
        List<T_stScout_RegionGroupInfo> listRegionGroupInfo = new List<T_stScout_RegionGroupInfo>();
        /// <summary>
        /// Set from the last element of PlayerFind's player vector, which is kept apart from the
        /// other results. It keeps its old value when the vector is empty.
        /// </summary>
        public dataScoutFindPlayer pNoPlayerDifferentPlayer = null;
        public bool pFindSkillSuccess = false;
        public long lBeforeMoney;
        public long lCurrentMoney;

        /// <summary>
        /// The player detail from the latest PlayerInfo packet. AuctionRegist replaces its
        /// m_infoGoods with the goods data from a successful bid.
        /// </summary>
        public T_stScout_PlayerAbil m_stScoutPlayerAbil = new T_stScout_PlayerAbil();
        public CPT_SKILL_UB_RS_USABLE m_packetRecvCoachSkill = null;
        /// <summary>
        /// Passes the table number and key to the DataHouse base object and sets nothing else.
        /// </summary>
        public appDataScout(int nTable, long n64Key)
                : base(nTable, n64Key)
        {
        }

        /// <summary>
        /// Factory in the signature the DataHouse uses to create objects. The param argument is
        /// ignored.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataScout(nTable, n64Key);
        }

        public dataAuction GetDataAuction()
        {
            return m_dataAuction;
        }

        /// <summary>
        /// Returns the field itself, so a caller holding it sees DrawLobby's later clear and
        /// refill.
        /// </summary>
        public List<T_stScout_RegionGroupInfo> GetRegionGroupInfo()
        {
            return listRegionGroupInfo;
        }

        /// <summary>
        /// Resets both focus values first, so they are cleared even when one of the early returns
        /// below is taken because the region-group table or the login data is missing.
        /// </summary>
        public void Initialize()
        {
            appLog.Log("Initialize()");

            m_indexCurrentFocusRegion = 0;

            m_serialCurrentFocusPlayer = 0;
            appLog.Log("Initialize m_indexCurrentFocusRegion ");
            dataLinkBase dataLink = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Scout_RegionGroup);
            if (dataLink == null)
                return;
            
            appDataLogin pLoginData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (pLoginData == null)
                return;

            // Builds the lobby request with the user serial as the route key and the team serial
            // from the login data.
            CPT_SCOUT_UB_RQ_LOBBY_INFO packetScoutUB_SC = new CPT_SCOUT_UB_RQ_LOBBY_INFO();
            packetScoutUB_SC.m_keyRoute = pLoginData.m_serialUser;
            packetScoutUB_SC.m_serialTeam = pLoginData.m_serialTeam;
        }

        /// <summary>
        /// Updates regions from a region-group response without clearing the dictionary, so regions
        /// missing from the packet keep their earlier data.
        /// </summary>
        public void DrawRegion(CPT_SCOUT_UB_RS_REGIONGROUP_INFO packet)
        {
            if (packet == null)
                return;

            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log(packet.m_eErrorCode);
                return;
            }

            appLog.Log("DrawRegion()");
            m_indexCurrentFocusRegion = 0;

            m_serialCurrentFocusPlayer = 0;
            for (int i = 0; i < packet.m_vecRegionInfo.Length(); i++)
            {
                T_stScout_RegionInfo data = (T_stScout_RegionInfo)packet.m_vecRegionInfo[i];

                // A region with no base-data row for its index is skipped entirely, so it is
                // neither added nor updated.
                hdScoutRegion regionData = (hdScoutRegion)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_Region, data.m_indexScoutRegion);
                if (regionData == null)
                    continue;

                dataScoutRegion scoutRegion = null;
                // An existing entry keeps its object, and only its base data and region info are
                // replaced. Anything else stored on it, such as found players, survives the
                // update.
                if (m_dicRegion.TryGetValue(data.m_indexScoutRegion, out scoutRegion) == false)
                {
                    scoutRegion = new dataScoutRegion();
                    scoutRegion.m_hdScoutRegion = regionData;
                    scoutRegion.m_region = data;
                    m_dicRegion.Add(data.m_indexScoutRegion, scoutRegion);
                }
                else
                {
                    scoutRegion.m_hdScoutRegion = regionData;
                    scoutRegion.m_region = data;
                }
            }
            // Fires the currently selected button's LocaleSelect handler so the screen redraws
            // from the updated regions. scoutUI and its curButton must both be non-null here.
            scoutUI.curButton.GetComponent<LocaleSelect>().OnButtonEvent();
        }

        /// <summary>
        /// Handles the scout lobby reply. On success it rebuilds the regions, group totals and
        /// current auction, then attaches the scout prefab. On error it shows a popup, or the
        /// auction wait timer when the scout is closed and a later auction exists.
        /// </summary>
        public void DrawLobby(CPT_SCOUT_UB_RS_LOBBY_INFO packet)
        {
            if (packet == null)
                return;

            appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (pMainData == null)
            {
                appLog.LogError("appDataMain을 찾을 수 없습니다.");
                return;
            }

            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                // The loading indicator is hidden before the message is chosen, because every
                // error branch ends without opening the scout screen.
                utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

                string strMessage = string.Empty;
                appLog.Log("packet.m_eErrorCode : " + packet.m_eErrorCode.ToString());
                switch (packet.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_INITIALIZEING:
                        strMessage = "$KeyString:UI_TEXT_pop_87"; // 시즌이 초기화중에는 경기을 할수 없습니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUT_NOT_OPENED:
                        strMessage = "$KeyString:UI_ERROR_pop_17";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_CLOSED:
                        {
                            // Even on the closed error the packet carries season info, and it is
                            // read here to find the next auction.
                            ScoutAuctionInfoList.Clear();
                            for (int i = 0; i < packet.m_vecScout_SeasonInfo.Length(); i++)
                            {
                                T_stScout_SeasonInfo data = new T_stScout_SeasonInfo();
                                data = (T_stScout_SeasonInfo)packet.m_vecScout_SeasonInfo[i];
                                ScoutAuctionInfoList.Add(data);
                            }
                            T_MINIDATETIME serverDate = pMainData.GetLocalMinidate(DateTime.Now);
                            T_MINIDATETIME date = new T_MINIDATETIME();
                            T_MINIDATETIME edate = new T_MINIDATETIME();
                            double dDate = 0;
                            int nCnt = 0;
                            // Looks for the first entry whose DateDiff in seconds from the server
                            // time to its begin date is positive. For example, with three entries
                            // where only index 2 gives a positive result, m_dataAuction is filled
                            // from index 2, the timer popup opens and the method returns without
                            // the error popup.
                            for (; nCnt < ScoutAuctionInfoList.Count; nCnt++)
                            {
                                date = pMainData.GetLocalMinidate(ScoutAuctionInfoList[nCnt].m_dateAuctionBegin);
                                edate = pMainData.GetLocalMinidate(ScoutAuctionInfoList[nCnt].m_dateAuctionEnd);
                                dDate = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), ScoutAuctionInfoList[nCnt].m_dateAuctionBegin);
                                if (0 < (double)(dDate))
                                {
                                    appLog.LogError("!!!!! nCnt : " + nCnt);
                                    appLog.LogError("!!!!! ScoutAuctionInfoList[nCnt].m_dateAuctionBegin : " + ScoutAuctionInfoList[nCnt].m_dateAuctionBegin.AsString());
                                    appLog.LogError("!!!!! ScoutAuctionInfoList[nCnt].m_dateAuctionEnd : " + ScoutAuctionInfoList[nCnt].m_dateAuctionEnd.AsString());

                                    m_dataAuction.m_serialAuction = ScoutAuctionInfoList[nCnt].m_serialAuction;
                                    m_dataAuction.m_indexAuction = ScoutAuctionInfoList[nCnt].m_indexAuction;
                                    m_dataAuction.m_eAuctionType = ScoutAuctionInfoList[nCnt].m_eAuctionType;
                                    m_dataAuction.m_nNodeAuction = ScoutAuctionInfoList[nCnt].m_nNodeAuction;
                                    m_dataAuction.m_dateAuctionBegin = ScoutAuctionInfoList[nCnt].m_dateAuctionBegin;
                                    m_dataAuction.m_dateAuctionEnd = ScoutAuctionInfoList[nCnt].m_dateAuctionEnd;
                                    m_dataAuction.m_serialSeason = ScoutAuctionInfoList[nCnt].m_serialSeason;
                                    m_dataAuction.m_bySeqSeason = ScoutAuctionInfoList[nCnt].m_bySeqSeason;
                                    m_dataAuction.m_dateLastFind = ScoutAuctionInfoList[nCnt].m_dateLastFind;
                                    m_dataAuction.m_byMaxBettingCount = ScoutAuctionInfoList[nCnt].m_byMaxBettingCount;

                                    // Loads the timer popup prefab, adds it under the object named
                                    // root_UI and calls SetData. SetData presumably reads
                                    // m_dataAuction, which was just filled.
                                    GameObject pWaitTimerPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_Popup_Time");
                                    GameObject pRootUIObject = GameObject.Find("root_UI");
                                    GameObject pPopupMsg = NGUITools.AddChild(pRootUIObject, pWaitTimerPrefab);

                                    UIPopup_Time pTimer = pPopupMsg.GetComponent<UIPopup_Time>();
                                    pTimer.SetData();
                                    return;
                                }
                            }

                            // This holds whenever execution gets here, because the loop above
                            // leaves early only through return.
                            if (nCnt == ScoutAuctionInfoList.Count)
                            {
                                date = pMainData.GetLocalMinidate(ScoutAuctionInfoList[ScoutAuctionInfoList.Count - 1].m_dateAuctionBegin);
                                edate = pMainData.GetLocalMinidate(ScoutAuctionInfoList[ScoutAuctionInfoList.Count - 1].m_dateAuctionEnd);
                                // Compares the current local time with the local begin date of the
                                // last entry. The message is set only when the DateDiff is
                                // negative, and otherwise strMessage stays empty.
                                dDate = T_MINIDATETIME.DateDiff("s", serverDate, date);
                                if (0 > (double)(dDate))
                                    strMessage = "$KeyString:UI_ScoutFeedBack_12"; // 선수 시장은 17시경에 오픈 예정입니다.
                            }
                        }
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUT_REGION_BLOCK:
                        
                        strMessage = "$KeyString:UI_ERROR_pop_17"; // 지역 정보가 잠시 갱신 됨으로 잠시 중단됩니다.
                        break;
                    default:
                        // Any code not listed shows its raw enum text as the message.
                        strMessage = string.Format("m_eErrorCode : {0}", packet.m_eErrorCode);
                        break;
                }
                
                // A single popup serves every error that reaches this line, including the closed
                // case with no message, which shows the popup with empty text.
                utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "Scout", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            // Success path: the dictionary and both focus values are cleared, so only the regions
            // in this packet remain.
            m_dicRegion.Clear();

            m_indexCurrentFocusRegion = 0;

            m_serialCurrentFocusPlayer = 0;
            appLog.Log("DrawRegion()");
            appLog.Log("DrawLobby m_indexCurrentFocusRegion ");
            ScoutAuctionInfoList.Clear();
            for (int i = 0; i < packet.m_vecScout_SeasonInfo.Length(); i++)
            {
                T_stScout_SeasonInfo data = new T_stScout_SeasonInfo();
                data = (T_stScout_SeasonInfo)packet.m_vecScout_SeasonInfo[i];
                ScoutAuctionInfoList.Add(data);
            }

            appLog.Log("ScoutAuctionInfoList : " + ScoutAuctionInfoList.Count);
            // Picks the first auction whose DateDiff in seconds from the server time to its end
            // date is positive, and stops there. For example, if entry 0 gives -3600 and entry 1
            // gives 7200, entry 1 is copied. If no entry is positive, m_dataAuction keeps the
            // values from before this packet.
            for (int i = 0; i < ScoutAuctionInfoList.Count; i++)
            {
                double dDate = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), ScoutAuctionInfoList[i].m_dateAuctionEnd);
                if (0 < (double)(dDate))
                {
                    appLog.LogError("!!!!! nCnt : " + i);
                    appLog.LogError("!!!!! ScoutAuctionInfoList[nCnt].m_dateAuctionBegin : " + ScoutAuctionInfoList[i].m_dateAuctionBegin.AsString());
                    appLog.LogError("!!!!! ScoutAuctionInfoList[nCnt].m_dateAuctionEnd : " + ScoutAuctionInfoList[i].m_dateAuctionEnd.AsString());

                    m_dataAuction.m_serialAuction = ScoutAuctionInfoList[i].m_serialAuction;
                    m_dataAuction.m_indexAuction = ScoutAuctionInfoList[i].m_indexAuction;
                    m_dataAuction.m_eAuctionType = ScoutAuctionInfoList[i].m_eAuctionType;
                    m_dataAuction.m_nNodeAuction = ScoutAuctionInfoList[i].m_nNodeAuction;
                    m_dataAuction.m_dateAuctionBegin = ScoutAuctionInfoList[i].m_dateAuctionBegin;
                    m_dataAuction.m_dateAuctionEnd = ScoutAuctionInfoList[i].m_dateAuctionEnd;
                    m_dataAuction.m_serialSeason = ScoutAuctionInfoList[i].m_serialSeason;
                    m_dataAuction.m_bySeqSeason = ScoutAuctionInfoList[i].m_bySeqSeason;
                    m_dataAuction.m_dateLastFind = ScoutAuctionInfoList[i].m_dateLastFind;
                    m_dataAuction.m_byMaxBettingCount = ScoutAuctionInfoList[i].m_byMaxBettingCount;

                    break;
                }
            }

            listRegionGroupInfo.Clear();
            // m_vecRegionGroupInfo = 지역그룹의 정보를 가지고 있음.
            // ex)[강원 지역 - 양양군] 정보
            for (int i = 0; i < packet.m_vecRegionGroupInfo.Length(); i++)
            {
                // Each element is one town inside a region group, carrying its own region index,
                // group index and found and total player counts.
                T_stScout_RegionGroupInfo data = (T_stScout_RegionGroupInfo)packet.m_vecRegionGroupInfo[i];
                appLog.Log("m_indexScoutRegion : " + data.m_indexScoutRegion +
                    ", m_indexScoutRegionGroup : " + data.m_indexScoutRegionGroup +
                    ", m_usFoundPlayerCount : " + data.m_usFoundPlayerCount +
                    ", m_usTotalPlayerCount : " + data.m_usTotalPlayerCount);

                // Linear search by group index only, so the first town of a group becomes the list
                // entry for that whole group.
                T_stScout_RegionGroupInfo pSameGroupInfo = listRegionGroupInfo.Find(delegate(T_stScout_RegionGroupInfo AInfo) //지역별 그룹관리 리스트에 같은 지역이 있는지 체크
                      {
                          if (AInfo.m_indexScoutRegionGroup == data.m_indexScoutRegionGroup)
                              return true;

                          return false;
                      }
                    );

                if (pSameGroupInfo == null)// 같은 지역이 없을 경우 리스트에 추가
                    listRegionGroupInfo.Add(data);
                else
                {// 지역이 같을경우 해당된 지역의 마을 정보를 늘림으로서 같은 지역의 데이터 관리.
                    // T_stScout_RegionGroupInfo is compared to null, so it is a reference type.
                    // The count is added onto the object already in the list, which is not added
                    // again. For example, with towns A (3 found) and B (2 found) in one group, the
                    // list holds that group once, showing 5.
                    pSameGroupInfo.m_usFoundPlayerCount += data.m_usFoundPlayerCount;
                }


                // The per-region info keeps only the index and that town's own found count, not
                // the group total.
                T_stScout_RegionInfo region = new T_stScout_RegionInfo();
                region.m_indexScoutRegion = data.m_indexScoutRegion;
                region.m_usFoundPlayerCount = data.m_usFoundPlayerCount;

                // The group totals above are already updated before this check, so a town without
                // base data still counts toward its group but gets no dictionary entry.
                hdScoutRegion regionData = (hdScoutRegion)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_Region, data.m_indexScoutRegion);
                if (regionData == null)
                    continue;

               dataScoutRegion scoutRegion = new dataScoutRegion();
                if (scoutRegion == null)
                    continue;

                scoutRegion.m_hdScoutRegion = regionData;
                scoutRegion.m_region = region;

                // Add throws if the same region index appears twice in one packet, because the
                // dictionary was cleared at the start of the success path.
                m_dicRegion.Add(data.m_indexScoutRegion, scoutRegion);
            }

            // The scout screen is attached only after the dictionary, group list and auction are
            // all ready.
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_Scout");
        }

        /// <summary>
        /// Handles a player-search reply. It maps errors to popups, and on success it stores the
        /// found players for the region, updates the money values and switches whichever scout UI
        /// is open to the result view.
        /// </summary>
        public void PlayerFind(CPT_SCOUT_UB_RS_PLAYER_FIND packet)
        {
            if (packet == null)
                return;

            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log(packet.m_eErrorCode);
                appLog.Log(packet.m_eErrorCode.ToString() + " " + utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam);

                string strMessage = string.Empty;
                switch (packet.m_eErrorCode)
                {
                    // When sysMgr exists, an alert with a "NoCashPopup" callback on sysMgr's
                    // object is shown and the method returns. Otherwise the message falls through
                    // to the shared popup below.
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        {
                            // 캐쉬부족팝업 셋팅 
                            // 캐쉬 충전 버튼 클릭시 스토어로 넘어가기.
                            if (null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr)
                            {
                                utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
                                return;
                            }
                            else
                                strMessage = "$KeyString:UI_TEXT_pop_87";
                        }
                        break;
                    // Same pattern as the cash case: a direct popup when sysMgr exists, otherwise
                    // the shared popup with the same text.
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY: // 돈 부족
                        if (null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                            return;
                        }
                        else
                            strMessage = "$KeyString:UI_TEXT_pop_88";
                        break;
                    case ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT:
                        strMessage = "$KeyString:UI_TEXT_pop_89";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUT_FIND_COUNT_LIMIT:
                        strMessage = "$KeyString:UI_ERROR_pop_18"; // 선수 검색 시도가 많아 잠시 선수 검색이 제한됩니다. 잠시 후 다시 이용 부탁 드리겠습니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUT_FIND_BLOCK:
                        strMessage = "$KeyString:UI_ERROR_pop_17";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_BLOCK:
                        // Both popup buttons call "GoToScout" on sysMgr's object, and this case
                        // returns without the shared popup.
                        utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ScoutFeedBack_13",
                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.gameObject, "GoToScout", utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.gameObject, "GoToScout", E_EffectSoundType.AlertAlarm, string.Empty);
                        return;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_CLOSED:
                        strMessage = "$KeyString:UI_ERROR_pop_17"; // 지금은 스카우트가 문을 닫았습니다. 17시에 다시 문을 연답니다.
                        break;
                    default:
                        // Unlisted codes show the raw enum name as the message.
                        strMessage = packet.m_eErrorCode.ToString();
                        break;
                }
                utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // 선수를 검색하기 위한 요청 및 응답
            if (Application.platform == RuntimePlatform.Android)
            {
                // On Android only, one Play Games event is submitted per successful search. A
                // second event is submitted once if the skill XML has at least one SKILL node.
                utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1509, 1);

                // 검색된 스킬이 하나라도 있으면 카운팅 처리
                XmlDocument xmlDoc = new XmlDocument();
                XmlTextReader reader = new XmlTextReader(new StringReader(packet.m_xmlSkill));
                // With no resolver, reading the string does not fetch any external DTD or entity.
                reader.XmlResolver = null;
                // Reading stops at the first node named SKILL, so several skills still submit that
                // event only once.
                while (reader.Read())
                {
                    if (reader.Name.Equals("SKILL"))
                    {
                        if (Application.platform == RuntimePlatform.Android)
                            utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1528, 1);
                        break;
                    }
                }
            }

            // If the Coach UI is not open, the method returns here, so none of the search results
            // below are stored and no result view is opened.
            GameObject coachUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);
            if (null == coachUI)
                return;
            
            coachUI.GetComponent<Coach>().CloseButtonClicked();
        

            dataScoutRegion scoutRegion = null;
            if (m_dicRegion.TryGetValue(packet.m_indexScoutRegion, out scoutRegion) == false)
            {
                scoutRegion = new dataScoutRegion();
                m_dicRegion.Add(packet.m_indexScoutRegion, scoutRegion);
            }
            // Earlier search results for this region are dropped. Only the players from this
            // packet remain, together with the region index, info value and money sent in it.
            scoutRegion.m_dicScoutFindPlayer.Clear();
            // 실제 지역 정보
            scoutRegion.m_ScoutFindInfo.m_indexScoutRegion = packet.m_indexScoutRegion;
            scoutRegion.m_ScoutFindInfo.m_nCurrentInformation = packet.m_nCurrentInformation;
            scoutRegion.m_ScoutFindInfo.m_n64CurrentMoney = packet.m_n64CurrentMoney;

            appLog.Log(utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion);
            appLog.Log(scoutRegion.m_ScoutFindInfo.m_indexScoutRegion);
            appLog.LogError("packet.m_isFoundType :" + packet.m_isFoundType);

            // Every element except the last goes into the region's find dictionary keyed by
            // scout-player serial, and a repeated serial makes Add throw. For example, a vector of
            // 4 stores elements 0 to 2 here, and element 3 becomes pNoPlayerDifferentPlayer.
            for (int i = 0; i < packet.m_vecPlayer.Length() - 1; i++)  // 결과로 넘어온 선수수
            {
                T_stScout_PlayerAbil data = (T_stScout_PlayerAbil)packet.m_vecPlayer[i];
                dataScoutFindPlayer scoutFindPlayer = new dataScoutFindPlayer();
                if (scoutFindPlayer == null)
                    return;

                scoutFindPlayer.m_player = data;
                scoutRegion.m_dicScoutFindPlayer.Add(data.m_serialScoutPlayer, scoutFindPlayer);
            }

            // 다른선수 추가 확률
            if (packet.m_vecPlayer.Length() > 0)
            {
                T_stScout_PlayerAbil data = (T_stScout_PlayerAbil)packet.m_vecPlayer[packet.m_vecPlayer.Length() - 1];
                dataScoutFindPlayer scoutFindPlayer = new dataScoutFindPlayer();
                scoutFindPlayer.m_player = data;
                pNoPlayerDifferentPlayer = scoutFindPlayer;
            }

            // Before and current fund and cash are both taken from team data before the
            // adjustments below, so the before values hold the totals as they were prior to this
            // search.
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentCash = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash;
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lBeforeMoney = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lBeforeCash = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash;

            // When m_bOneMore is set, the packet's used cash is taken off both trade and team
            // cash. For example, cash 100 and m_nUseCash 30 leave current and team cash at 70,
            // while before cash stays 100.
            if (utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bOneMore == true)
            {
                utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentCash -= packet.m_nUseCash;
                utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentCash;
            }

            // The fund is set from the server's current money rather than computed locally.
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney = packet.m_n64CurrentMoney;
            utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund = utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney;

            

            // The Unity object tests are false for null or destroyed objects. scoutUI is
            // preferred, and findResultUI is used only when scoutUI is absent.
            if (scoutUI)
            {
                scoutUI.GoToScoutResult();             
            }
            else if (findResultUI)
            {
                findResultUI.GoToScoutResult();
            }
        }

        /// <summary>
        /// Handles one page of the found-player list. Errors return silently, and on success the
        /// page is merged into the region's found dictionary.
        /// </summary>
        public void PlayerFound(CPT_SCOUT_UB_RS_PLAYER_FOUND packet)
        {
            appLog.Log("여긴1");
            if (packet == null)
                return;
            appLog.Log("여긴2");
            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                return;
            }
            m_serialCurrentFocusPlayer = 0;
           
            appLog.Log("여긴3");
            dataScoutRegion scoutRegion = null;
            if (m_dicRegion.TryGetValue(packet.m_indexScoutRegion, out scoutRegion) == false)
            {
                scoutRegion = new dataScoutRegion();
                m_dicRegion.Add(packet.m_indexScoutRegion, scoutRegion);
            }

            // Stores the server's total row count for paging, from this page's packet.
            scoutRegion.m_usTotalRow = packet.m_usTotalRows;
            for (int i = 0; i < packet.m_vecPlayer.Length(); i++)
            {
                T_stScout_PlayerBasic data = (T_stScout_PlayerBasic)packet.m_vecPlayer[i];
                appLog.Log("여긴4");
                dataScoutFoundPlayer scoutFoundPlayer = new dataScoutFoundPlayer();
                if (scoutFoundPlayer == null)
                    return;
                
                scoutFoundPlayer.m_player = data;

                // Entries from earlier pages stay, and a player sent again is replaced, so the
                // dictionary grows as pages arrive.
                if (scoutRegion.m_dicScoutFoundPlayer.ContainsKey(data.m_serialScoutPlayer)) // 키가 있으면 덮어 쓴다.
                {
                    scoutRegion.m_dicScoutFoundPlayer[data.m_serialScoutPlayer] = scoutFoundPlayer;
                }
                else
                {
                    scoutRegion.m_dicScoutFoundPlayer.Add(data.m_serialScoutPlayer, scoutFoundPlayer);
                }
                appLog.Log("여긴5");
            }

            // An open list UI is refreshed, and gets true when this page starts at row 1. Without
            // one, a five-second loading indicator is shown and the list prefab is attached.
            if (null != foundListUI)
            {
                foundListUI.SetList(packet.m_usRowBegin == 1);
            }
            else
            {
                utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
                utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_ScoutList");
            }
        }

        /// <summary>
        /// Handles one player's detail reply. It stores the detail in m_stScoutPlayerAbil and asks
        /// the found list to show it, so foundListUI must be set.
        /// </summary>
        public void PlayerInfo(CPT_SCOUT_UB_RS_PLAYER_INFO packet)
        {
            if (packet == null)
                return;

            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log(packet.m_eErrorCode);
                return;
            }
            appLog.Log("m_eBestPosition : " + packet.m_infoPlayer.m_eBestPosition + "   m_serialScoutPlayer : " + packet.m_infoPlayer.m_serialScoutPlayer);
            m_stScoutPlayerAbil = packet.m_infoPlayer;

            foundListUI.OnShowFoundPlayerInfo();
        }


        /// <summary>
        /// Handles the reply to an auction bid. Errors show a popup, and on success it updates the
        /// bid count, goods data, fund and offer counter.
        /// </summary>
        public void AuctionRegist(CPT_SCOUT_UB_RS_AUCTION_REGIST packet)
        {
            if (packet == null)
                return;

            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.Log("CPT_SCOUT_UB_RS_AUCTION_REGIST error code : " + packet.m_eErrorCode);

                string strMessage = string.Empty;

                switch(packet.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        // 돈이 부족합니다.
                        if (null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty); // 자금이 부족합니다.
                            utilSingleTon<appMgr.appUIMgr>.Instance.DetachPopupInputUI();
                            return;
                        }
                        else
                            strMessage = "$KeyString:UI_scout_pop_2";
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_BELOW_PLAYER_PRICE:
                        // The message is formatted with the config ratio times 100. A ratio of 2
                        // gives "200" and a ratio of 1.5 gives "150".
                        strMessage = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_ERROR_pop_12"),
                            (utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100).ToString()
                            ); // 최초 입찰액은 판매 선수 계약 금액의 2배 이하" 문구로 비정상적일때 노출됨니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_BID_COUNT_LIMIT:
                        strMessage = "$KeyString:UI_ERROR_pop_11"; // 종료된 경매입니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_ALREADY_BEST_BID:
                        strMessage = "$KeyString:UI_ERROR_pop_14"; // 현재 입찰가로는 입찰이 불가능합니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_CLOSED:
                        strMessage = "$KeyString:UI_ERROR_pop_17"; // 경매가 종료되어 구매요청을 할 수 없습니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_OFFER_SHORT_BETTING_MONEY:
                        strMessage = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_ERROR_pop_12"),
                            (utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100).ToString()
                            ); // 최초 입찰액은 판매 선수 계약 금액의 2배 이하" 문구로 비정상적일때 노출됨니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_SCOUTE_COOLTIME:
                        strMessage = "$KeyString:UI_ERROR_pop_18"; // 선수 검색 시도가 많아 잠시 선수 검색이 제한됩니다. 잠시 후 다시 이용 부탁 드리겠습니다.
                        break;
                    case ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER:
                        strMessage = "$KeyString:UI_Test_pop_11"; // 보유 선수가 가득차 더 이상 새로운 선수를 영입할 수 없습니다.선수 거래소 및 스카우트를 통해 방출되는 선수를 영입하실 수 있습니다.
                        break;
                    default:
                        strMessage = "$KeyString:UI_ERROR_pop_15"; //거래가 실패 했습니다. 다시 시도를 부탁 드립니다.
                        break;
                }

                utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }

            // On success the input popup is closed before the confirmation popup is shown.
            utilSingleTon<appMgr.appUIMgr>.Instance.DetachPopupInputUI();
            utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_scout_pop_6", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

            // The local bid count rises by one per successful bid. The offer counter near the end
            // of this method is derived from this value.
            m_dataAuction.m_byMaxBettingCount++;

            appLog.Log(packet.m_infoGoods.m_byIsFinishedBetting);
            appLog.Log(packet.m_infoGoods.m_dateEndBetting);
            appLog.Log(packet.m_infoGoods.m_n64MaxBettingMoney);
            appLog.Log(packet.m_infoGoods.m_serialAuction);
            appLog.Log(packet.m_infoGoods.m_serialGoods);
            appLog.Log(packet.m_n64CurrentMoney);
            appLog.Log(packet.m_infoGoods.m_vecBettingTeam.Length());

            // The stored detail gets the new goods data and is then handed to the list UI, so the
            // list shows the bid just placed.
            m_stScoutPlayerAbil.m_infoGoods = packet.m_infoGoods;
            foundListUI.SetRefreshData(m_stScoutPlayerAbil);
            foundListUI.SetDataScoutFoundPlayer(packet.m_serialScoutPlayer, m_stScoutPlayerAbil.m_infoGoods);

            GameObject detailInfoUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
            if (detailInfoUI != null)
            {
                DetailInfo pDetailInfo = detailInfoUI.GetComponent<DetailInfo>();
                if (pDetailInfo != null)
                {
                    // The offer panel is updated before its bid price is read below and subtracted
                    // from the fund.
                    pDetailInfo.comDetailInfoOffer.UpdateUI();

                    appDataTeamBasic pData = (appDataTeamBasic)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
                    if (pData != null)
                    {
                        appLog.Log("pDetailInfo.comDetailInfoOffer.m_lBidPrice : " + pDetailInfo.comDetailInfoOffer.m_lBidPrice);
                        // The bid price is taken off the fund; a bid above the fund leaves it
                        // negative.
                        pData.m_stTeamBasic.m_n64Fund = pData.m_stTeamBasic.m_n64Fund - pDetailInfo.comDetailInfoOffer.m_lBidPrice;
                    }

                    // Redraws the money display after the fund change.
                    pDetailInfo.comBottomMenu.comMoney.SetData();
                }
            }

            GameObject pListUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.ScoutList);
            if (pListUI != null)
            {
                // Shows remaining offers as config initialBettingCount minus the local bid count.
                // For example, a config value of 5 and a count of 2 show "3/5".
                float maxBettingCount = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");
                float fCurrentBettingCount = m_dataAuction.m_byMaxBettingCount;
                pListUI.GetComponent<ScoutUIFoundPlayerList>().OfferCount.text = string.Format("{0}/{1}", maxBettingCount - fCurrentBettingCount, maxBettingCount);
            }
        }
        /// <summary>
        /// Only logs a non-success code through theManagerLogger. A successful reply changes no
        /// state.
        /// </summary>
        public void RefreshPlayerList(CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST packet)
        {
            if (packet == null)
                return;
            
            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST 에러코드={0}\n", packet.m_eErrorCode));
                return;
            }
        }

        /// <summary>
        /// Only logs a non-success code, like RefreshPlayerList. A successful reply changes no
        /// state.
        /// </summary>
        public void RefreshPlayer(CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER packet)
        {
            if (packet == null)
                return;
            if (packet.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER 에러코드={0}\n", packet.m_eErrorCode));
                return;
            }
        }
    }
}
