/*
 * Handles server responses for rankings, session and login notices, real-time events, push-device
 * registration and scout views, as part of the packet dispatcher. The SetTotalDataInfo overloads
 * rebuild sorted dictionaries from a packetVector, keyed by row number, by loop index, or by a
 * running index kept in RankHistoryMgr. Each handler casts the incoming netPacketBase to its
 * concrete packet type and clears loading UI. On a non-success code it shows an error popup; on
 * success it hands the data to DataHouse objects or UI. The real-time event answer reads cost and
 * reward state shared through the RankHistoryMgr singleton, and device registration ends in an
 * HTTP request run as a coroutine.
 */
using appMgr;
using contentsBase;
using dataCommon;
using LitJson;
using netCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using utilCommon;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// Code 100 cast into ERRORCODE_PACKET so it can sit as a case label beside the named
        /// members; ON_PT_REALEVENT_UB_RS_ANSWER matches it to choose the UI_ERROR_pop_54 message
        /// key.
        /// </summary>
        private const ERRORCODE_PACKET ERRORCODE_REALEVENT_LACKFUND = (ERRORCODE_PACKET)100;

        //@brief  네트워크에서 가져온 DataSet을 바인딩시킨다.
        private void SetTotalDataInfo(ref SortedDictionary<int, T_stRankTeamRank> sdtnData, packetVector pvInfo)
        {
            // Rebuilds the caller's team-rank dictionary, keyed by each entry's m_nRowNumber.
            appLog.Log("thePacketManager::SetTotalDataInfo()");

            // sdtnData is passed by ref, so the caller's variable ends up pointing at a new
            // dictionary. Clearing first also empties the old instance for anything else still
            // holding it.
            if(null != sdtnData)
            {
                sdtnData.Clear();
                sdtnData = null;
            }

            sdtnData = new SortedDictionary<int, T_stRankTeamRank>();
            // SortedDictionary orders by row number, so iteration follows rows whatever order the
            // packet used. For example, rows 3, 1, 2 read back as 1, 2, 3. Two entries with the
            // same row number make Add throw ArgumentException, and any entries already added stay
            // in the dictionary.
            for (int i = 0; i < pvInfo.Length(); ++i)
            {
                //테스트용 로그------------------------------------------------------
                appLog.Log("i : " + i + ",  m_serialTeam : " + ((T_stRankTeamRank)pvInfo[i]).m_serialTeam +
                                        ",  m_strTeamName : " + ((T_stRankTeamRank)pvInfo[i]).m_strTeamName +
                                        ",  m_indexNation : " + ((T_stRankTeamRank)pvInfo[i]).m_indexNation +
                                        ",  m_indexEmblem : " + ((T_stRankTeamRank)pvInfo[i]).m_indexEmblem +
                                        ",  m_byTeamLevel : " + ((T_stRankTeamRank)pvInfo[i]).m_byTeamLevel +
                                        ",  m_nRankInCategory : " + ((T_stRankTeamRank)pvInfo[i]).m_nRankInCategory +
                                        ",  m_fRankValue : " + ((T_stRankTeamRank)pvInfo[i]).m_fRankValue +
                                        ",  m_nRowNumber : " + ((T_stRankTeamRank)pvInfo[i]).m_nRowNumber +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamRank)pvInfo[i]).m_nDeltaRank);
                //-------------------------------------------------------------------

                sdtnData.Add(((T_stRankTeamRank)pvInfo[i]).m_nRowNumber, (T_stRankTeamRank)pvInfo[i]);
                
            }
        }


        /// <summary>
        /// Hall-of-fame variant of the rebuild above, keyed by m_usRowNumber, with the same
        /// replace-by-ref and duplicate-key behaviour.
        /// </summary>
        private void SetTotalDataInfo(ref SortedDictionary<int, T_stRankTeamHallOfFame> sdtnData, packetVector pvInfo)
        {
            appLog.Log("thePacketManager::SetTotalDataInfo()");

            if (null != sdtnData)
            {
                sdtnData.Clear();
                sdtnData = null;
            }

            sdtnData = new SortedDictionary<int, T_stRankTeamHallOfFame>();
            for (int i = 0; i < pvInfo.Length(); ++i)
            {
                //테스트용 로그------------------------------------------------------
                appLog.Log("i : " + i + ",  m_serialTeam : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_serialTeam +
                                        ",  m_strTeamName : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_strTeamName +
                                        ",  m_indexNation : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_indexNation +
                                        ",  m_indexEmblem : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_indexEmblem +
                                        ",  m_byTeamLevel : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usRank +
                                        ",  m_fRankValue : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usRankValue +
                                        ",  m_nRowNumber : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usRowNumber +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usRankDelta +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usTopsChmaps +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usTopsFA +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamHallOfFame)pvInfo[i]).m_usTopsRegular);
                //-------------------------------------------------------------------

                sdtnData.Add(((T_stRankTeamHallOfFame)pvInfo[i]).m_usRowNumber, (T_stRankTeamHallOfFame)pvInfo[i]);

            }
        }

        //@brief  네트워크에서 가져온 DataSet을 바인딩시킨다. - 국가용
        private void SetTotalDataInfo(ref SortedDictionary<int, T_stRankNation> sdtnData, packetVector pvInfo)
        {
            // Nation variant. Keys come from a running counter in RankHistoryMgr instead of a
            // field of the entry.
            appLog.Log("thePacketManager::SetTotalDataInfo()");

            if (null != sdtnData)
            {
                sdtnData.Clear();
                sdtnData = null;
            }

            sdtnData = new SortedDictionary<int, T_stRankNation>();
            // Keys continue from m_iLastDicIndex. With the counter at 0, entries get keys 1..n.
            // After one call the counter is 20, so the next packet's entries get 21, 22 and so on.
            // The dictionary is still recreated on each call, so it holds only the latest page
            // under those higher keys.
            for (int i = 0; i < pvInfo.Length(); ++i)
            {
                //테스트용 로그------------------------------------------------------
                appLog.Log("i : " + i + ",  m_indexNation : " + ((T_stRankNation)pvInfo[i]).m_indexNation +
                                        ",  m_nRankNation : " + ((T_stRankNation)pvInfo[i]).m_nRankNation +
                                        ",  m_nDeltaRank : " + ((T_stRankNation)pvInfo[i]).m_nDeltaRank +
                                        ",  m_fPointNationOld : " + ((T_stRankNation)pvInfo[i]).m_fPointNationOld +
                                        ",  m_fPointNationCurrent : " + ((T_stRankNation)pvInfo[i]).m_fPointNationCurrent);

                //-------------------------------------------------------------------

                if (utilSingleTon<RankHistoryMgr>.Instance.m_iLastDicIndex == 0)
                    sdtnData.Add(i + 1, (T_stRankNation)pvInfo[i]);
                else
                    sdtnData.Add(utilSingleTon<RankHistoryMgr>.Instance.m_iLastDicIndex + 1 + i, (T_stRankNation)pvInfo[i]);

            }

            // The counter always advances by a fixed 20, however many entries arrived. If 7
            // entries come in, the next page still starts at key m_iLastDicIndex + 1, which is 21.
            // Nothing in this method resets the counter.
            utilSingleTon<RankHistoryMgr>.Instance.m_iLastDicIndex += 20;
            
        }

        //@brief  TOP용
        private void SetTotalTopDataInfo(ref SortedDictionary<byte, SortedDictionary<int, T_stRankTeamRank>> sdtnData, packetVector pvInfo, byte byType)
        {
            // Top-ranking variant. It adds one inner list per byType to a shared outer dictionary.
            appLog.Log("thePacketManager::SetTotalDataInfo()");

            // Unlike the other overloads, this one keeps the existing outer dictionary, so lists
            // for several byType values build up across calls.
            if (null == sdtnData)
            {
                sdtnData = new SortedDictionary<byte, SortedDictionary<int, T_stRankTeamRank>>();
            }

            // The inner list is keyed by loop index from 0, not by row number, so its order is the
            // order of the entries in the packet.
            SortedDictionary<int, T_stRankTeamRank> tempTopRankList = new SortedDictionary<int, T_stRankTeamRank>();
            for (int i = 0; i < pvInfo.Length(); ++i)
            {
                //테스트용 로그------------------------------------------------------
                appLog.Log("i : " + i + ",  m_serialTeam : " + ((T_stRankTeamRank)pvInfo[i]).m_serialTeam +
                                        ",  m_strTeamName : " + ((T_stRankTeamRank)pvInfo[i]).m_strTeamName +
                                        ",  m_indexNation : " + ((T_stRankTeamRank)pvInfo[i]).m_indexNation +
                                        ",  m_indexEmblem : " + ((T_stRankTeamRank)pvInfo[i]).m_indexEmblem +
                                        ",  m_byTeamLevel : " + ((T_stRankTeamRank)pvInfo[i]).m_byTeamLevel +
                                        ",  m_nRankInCategory : " + ((T_stRankTeamRank)pvInfo[i]).m_nRankInCategory +
                                        ",  m_fRankValue : " + ((T_stRankTeamRank)pvInfo[i]).m_fRankValue +
                                        ",  m_nRowNumber : " + ((T_stRankTeamRank)pvInfo[i]).m_nRowNumber +
                                        ",  m_nDeltaRank : " + ((T_stRankTeamRank)pvInfo[i]).m_nDeltaRank);
                //-------------------------------------------------------------------

                tempTopRankList.Add(i, (T_stRankTeamRank)pvInfo[i]);

            }

            // Add throws if byType is already present. The caller must clear the outer dictionary,
            // or load each type only once.
            sdtnData.Add(byType, tempTopRankList);
        }


        #region 티모시 통신


        //서버와 클라가 연결되어 있는 상태인지
        public override void ON_PT_ROUTE_COMM_RS_ECHO(socketBase client, netPacketBase packet)
        {
            // Echo reply from the route server. Receiving it tells appNetMgr that the connection
            // is still alive.
            CPT_ROUTE_COMM_RS_ECHO info = (CPT_ROUTE_COMM_RS_ECHO)packet;


            // Runs the server-check callback before writing the log entry, so the check completes
            // even if the log format fails.
            utilSingleTon<appNetMgr>.Instance.OnServerCheckCallback();
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_ROUTE_COMM_RS_ECHO] 서버({0:s})로부터 패킷 도착\n", info.m_strAppName));
        }

        //서버에서 토큰이 없거나, 토큰이 틀리다고 다시 로그인 하라고 요청
        public override void ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN(socketBase client, netPacketBase packet)
        {
            // The server asks for a new login. The reaction depends on the error code carried in
            // the notice.
            CPT_ROUTE_COMM_NT_REQUIRE_LOGIN info = (CPT_ROUTE_COMM_NT_REQUIRE_LOGIN)packet;
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN] 다시 로그인을 해야합니다.\n"));

            // Hides the network loading indicator first, so it never stays up behind the popup or
            // the step change below.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            switch (info.m_eErrorCode)
            {
                //로그인시 블럭된사람인지 체크 
                case contentsBase.ERRORCODE_PACKET.ERRORCODE_LOGIN_BLOCKUSER_INVALID:
                    // 연결이 끊어진 경우에 다른 곳에서 접속 표시를 띄워줘야하는 문제가 갑자기 끼어들다보니...이렇게 처리 하는 구나 ㅜㅜ
                    if(!utilSingleTon<theAppMain>.Instance.m_client.IsConnectionStartable())
                    {
                        // Moves the client to its restart step only when it cannot start a new
                        // connection. The blocked-user popup is shown in both cases.
                        utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_RESTART("ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN - ERRORCODE_LOGIN_BLOCKUSER_INVALID");
                    }

                    // Blocked-user popup with no title and an alert sound. It is attached for
                    // every block notice.
                    utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_ERROR_pop_30", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);    
                    break;

                case contentsBase.ERRORCODE_PACKET.ERRORCODE_LOGIN_1411_CLOSED:
                    // A closed notice sets only the server-check flag and does not request a
                    // relogin.
                    SystemManager.m_bNeedServerCheck = true;
                    break;
                // Invalid-token and missing-user-info codes share the default path with every code
                // not listed, which sends the client to its relogin step.
                case contentsBase.ERRORCODE_PACKET.ERRORCODE_SESSION_SERVER_INVALID_TOKEN:
                case contentsBase.ERRORCODE_PACKET.ERRORCODE_SESSION_NOTEXIST_USERINFO:                
                default:
                    utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_RELOGIN("ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN");
                    break;
            }
        }
        #endregion

        #region 실시간이벤트 (thePacketManager에 추가)
        //실시간 이벤트 리스트 요청시 받는 패킷
        public override void ON_PT_REALEVENT_UB_RS_LIST(socketBase client, netPacketBase packet)
        {
            // Response to a real-time event list request. On success it fills the event data and
            // opens the event prefab.
            appLog.Log("CPT_REALEVENT_UB_RS_LIST 받음");

            CPT_REALEVENT_UB_RS_LIST info = (CPT_REALEVENT_UB_RS_LIST)packet;


            // Removes the loading page before the error check, so it disappears on both the
            // failure and the success path.
            UIDefineInfo.RemoveLoadingPage();

            if (info.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) //에러 발생
            {
                string strMsg = string.Empty;

                // The only case is default, so every error shows "Fail : " followed by the enum
                // name, for example "Fail : ERRORCODE_SUCCESS" would never appear because success
                // skips this block.
                switch (info.m_eErrorCode)
                {
                    default:
                        strMsg = string.Format("Fail : {0}", info.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + info.m_eErrorCode.ToString());
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
            else //에러 없음
            {
                //받은 패킷 로그 찍어준다
                appLog.LogWarning("실시간이벤트 리스트 정보 :: m_vecTalker.Length() : " + info.m_vecTalker.Length() +
                    "  m_vecInfo.Length() : " + info.m_vecInfo.Length() +
                    "  m_serialTeam : " + info.m_serialTeam +
                    "  m_keyRoute : " + info.m_keyRoute);


                // Logs each event info entry. Nothing is stored by this loop.
                for(int i = 0; i < info.m_vecInfo.Length(); ++i)
                {
                    T_stRealEventInfo eventInfo = (T_stRealEventInfo)info.m_vecInfo[i];

                    appLog.LogWarning("T_stRealEventInfo :: m_byAnswerNumber : " +eventInfo.m_byAnswerNumber +
                           "  m_dateAnswered : " +eventInfo.m_dateAnswered.AsString() +
                            "  m_dateAnswerFinal : " + eventInfo.m_dateAnswerFinal.AsString() +
                            "  m_dateNotice : " + eventInfo.m_dateNotice.AsString() +
                            "  m_indexRealEvent : " + eventInfo.m_indexRealEvent+
                            "  m_serialRealEvent : " +eventInfo.m_serialRealEvent);
                }

                // Logs each talker entry of the list response.
                for (int i = 0; i < info.m_vecTalker.Length(); ++i)
                {
                    T_stRealEventTalker talker = (T_stRealEventTalker)info.m_vecTalker[i];

                    appLog.LogWarning("T_stRealEventTalker :: m_serialRealEvent : " + talker.m_serialRealEvent +
                           "  m_byTalkerIdx : " + talker.m_byTalkerIdx +
                            "  m_byTalkerType : " + talker.m_byTalkerType +
                            "  m_n64TalkerParam1 : " + talker.m_n64TalkerParam1 +
                            "  m_n64TalkerParam2 : " + talker.m_n64TalkerParam2 +
                            "  m_strTalkerParam3 : " + talker.m_strTalkerParam3 +
                            "  m_serialRealEvent : " + talker.m_serialRealEvent);
                    appLog.Log("talker.m_strTalkerParam3 : " + talker.m_strTalkerParam3);
                }

                // The real-time event data object is fetched from DataHouse at index 0 of the
                // RealEvent table.
                appDataRealEvent RealEventEvent = (appDataRealEvent)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_RealEvent, 0);

                // If the data object is missing, the handler logs and returns, so the event prefab
                // is not attached.
                if (null == RealEventEvent)
                {
                    appLog.LogError("appDataRealEvent를 찾을 수 없습니다.");
                    return;
                }

                // The packet is handed to the data object before the prefab is attached.
                RealEventEvent.Generation(info);

                utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/31_RealTimeEvent/pfb_RealTimeEvent");
            }

        }

        //실시간 이벤트 대답 보낼시 받는 패킷
        public override void ON_PT_REALEVENT_UB_RS_ANSWER(socketBase client, netPacketBase packet)
        {
            // Response to an answer sent for a real-time event. It sets the answer cost, parses
            // the reward XML, marks the event answered and may open a reward popup.
            appLog.Log("CPT_REALEVENT_UB_RS_ANSWER 받음");

            CPT_REALEVENT_UB_RS_ANSWER info = (CPT_REALEVENT_UB_RS_ANSWER)packet;


            // The loading page is cleared before the result is checked, so it is gone on both
            // paths.
            UIDefineInfo.RemoveLoadingPage();

            if (info.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) //에러 발생
            {
                string strMsg = string.Empty;

                switch (info.m_eErrorCode)
                {
                    // An expired event and code 100 get their own message keys. Any other error
                    // shows "Fail : " with the enum name.
                    case ERRORCODE_PACKET.ERRORCODE_REALEVENT_EXPIRED: //
                        strMsg = "$KeyString:UI_news_state_2";
                        break;
                    case ERRORCODE_REALEVENT_LACKFUND: //
                        strMsg = "$KeyString:UI_ERROR_pop_54";
                        break;
                    default:
                        strMsg = string.Format("Fail : {0}", info.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + info.m_eErrorCode.ToString());
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
            else //에러 없음
            {
                //받은 패킷 로그 찍어준다
                appLog.LogWarning("실시간이벤트 대답 받음 :: m_byAnswerNumber : "+info.m_byAnswerNumber+
                    "  m_byEventStep : " + info.m_byEventStep +
                    "  m_n64RemainFund : " + info.m_n64RemainFund +
                    "  m_serialRealEvent : " + info.m_serialRealEvent +
                    "  m_serialTeam : " + info.m_serialTeam +
                    "  m_keyRoute : " + info.m_keyRoute +
                    "  m_xmlReward : " + info.m_xmlReward);


                appLog.LogWarning("실시간이벤트 번호 : " + info.m_serialRealEvent + ", 실시간이벤트 대답 번호 : " + info.m_byAnswerNumber);


                #region 실시간 이벤트 비용
                // ++++ 실시간 이벤트 비용 ++++
                theManagerBaseData baseData = utilSingleTon<theManagerBaseData>.Instance;
                // Looks up the real-time event step table to find the cost tied to this answer.
                dataCommon.dataLinkBase linkBase = baseData.GetTableData(TTYPE.eData_RealEvent_Step);
                List<IBaseData> listRealEventStep = linkBase.GetLinked();

                // 인덱스 초기화
                utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue = 0;

                // The loop does not break. If several steps match, the last match's m_nRewardCost
                // is kept; if none match, the cost stays at the 0 set just above.
                // m_nRealEventIndex must already hold the event's index for the comparison to find
                // anything.
                foreach (IBaseData data in listRealEventStep)
                {
                    contentsBase.hdRealEvent_Step realEventInfo = (contentsBase.hdRealEvent_Step)data;

                    // 이벤트 순번과 회신 순번이 둘 다 일치할 때에만
                    if (realEventInfo.m_indexRealEvent == utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIndex && realEventInfo.m_nAnswerNumber == info.m_byAnswerNumber)
                    {
                        appLog.LogWarning("실시간이벤트 비용 : " + realEventInfo.m_nRewardCost);

                        // 비용 갯수 넣어줌
                        utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventCostValue = realEventInfo.m_nRewardCost;
                    }
                }
                #endregion

                // -1 means no ability reward type was found in the reward XML.
                int AbilPlayerType = -1;

                //패킷을 분석해서 리워드 타입 정보를 추출합니다
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

                if (xmldoc == null)
                {
                    appLog.LogError("XmlDocument를 초기화 할 수 없습니다.");
                }

                // The reward XML is parsed only when the packet carries a non-empty string.
                if (!string.IsNullOrEmpty(info.m_xmlReward))
                {
                    System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(new System.IO.StringReader(info.m_xmlReward));
                    // Setting XmlResolver to null stops the reader from resolving external
                    // resources referenced by the reward XML.
                    textReader.XmlResolver = null;

                    UnityEngine.Debug.LogWarning("xmlreader : " + textReader);
                    if (textReader != null)
                    {
                        xmldoc.Load(textReader);
                        // Example: with a reward string such as <root><eRewardType_Ability
                        // eAbilPlayer="3"/></root>, the node is found and AbilPlayerType becomes
                        // 3. Without that element the value stays -1.
                        System.Xml.XmlNode nodeRoot = xmldoc.SelectSingleNode("/root/eRewardType_Ability");

                        if (nodeRoot != null)
                        {
                            // A missing eAbilPlayer attribute makes .Value throw
                            // NullReferenceException, and a non-numeric value makes
                            // Convert.ToInt32 throw FormatException.
                            AbilPlayerType = Convert.ToInt32(nodeRoot.Attributes["eAbilPlayer"].Value);
                        }
                    }
                }

                appLog.LogWarning("eAbilPlayer : " + AbilPlayerType);


                // Reads the pending event list from the RealTimeEvent UI component.
                RealTimeEvent real = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.RealTimeEvent).GetComponent<RealTimeEvent>();

                List<CRealEventEvent> list = real.m_listRealEventData;

                // Finds the pending entry with the answered serial and commits its temporary
                // answer number.
                foreach (CRealEventEvent listEvent in list)
                {
                    if (info.m_serialRealEvent == listEvent.m_info.m_serialRealEvent)
                    {
                        appLog.Log("처리했습니다.");

                        listEvent.m_info.m_byAnswerNumber = listEvent.m_byTempAnswerNumber;
                        listEvent.m_byTempAnswerNumber = 0;
                        // Removing from the list during foreach invalidates the enumerator. The
                        // break right after it is needed, or the next MoveNext would throw
                        // InvalidOperationException.
                        list.Remove(listEvent);
                        break;
                    }
                    else
                    {
                        appLog.LogError("없을리가 없다구 뭔가 잘못됐찌");
                    }
                }
                //리워드 팝업 호출

                UnityEngine.Debug.LogWarning("RankHistoryMgr.Instance.m_nRealEventIdx : " + utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx);

                // A non-zero m_nRealEventIdx is a reward group index set elsewhere; only then is a
                // reward popup built.
                if (utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx != 0)
                {
                    appLog.LogWarning("실시간이벤트 보상 번호 : " + utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx);

                    // The index is cast to ushort for the lookup, so values above 65535 wrap.
                    hdRewardGroup hdReward = (hdRewardGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_RewardGroup, (ushort)utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx);
                    // The group's linked reward rows are what the popup lists.
                    List<IBaseData> lRewardList = hdReward.m_linkReward.GetLinked();

                    //받아온 리스트를 리워드 팝업에서 사용하도록 글로벌에 저장해 준다
                    utilSingleTon<RankHistoryMgr>.Instance.m_lRewardList = lRewardList;

                    //리워드 팝업 호출
                    GameObject root_UI = GameObject.Find("root_UI");
                    // Type, title and item index are set on the created popup, not on the loaded
                    // prefab, so no value is left behind for the next popup.
                    GameObject uiReward = (GameObject)UnityEngine.Resources.Load("prefabs/pfb_NewRewardPopup");

                    // The popup is instantiated as a child of the scene object named root_UI.
                    UIRenewalRewardParent popup = NGUITools.AddChild(root_UI, uiReward).GetComponent<UIRenewalRewardParent>();

                    popup.ePopupType = UIRenewalRewardParent.POPUPTYPE.EVENT;
                    popup.m_lblTitle.text = "$KeyString:UI_Pop_Name_02";

                    // The item index is set only when the XML gave an ability type. Otherwise the
                    // popup keeps its own default.
                    if (AbilPlayerType != -1)
                    {
                        popup.m_nItemIndex = AbilPlayerType;
                    }

                    // Reset to 0 so the same reward popup does not open again on the next answer.
                    utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx = 0;
                }


                //읽지 않은 메일 갯수 갱신
                utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().UpdateUI_UnReadMailCount(-1);
            }

        }
        #endregion

        #region 디바이스 토큰 아이디
        /// <summary>
        /// Response to the push device ID registration. On success it forwards the push status to
        /// the marketing push request.
        /// </summary>
        public override void ON_PT_PUSH_UP_RS_REG_DIVICEID(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PUSH_UP_RS_REG_DIVICEID 받음");

            CPT_PUSH_UP_RS_REG_DIVICEID info = (CPT_PUSH_UP_RS_REG_DIVICEID)packet;


            // The loading page is cleared before the result check, so both paths remove it.
            UIDefineInfo.RemoveLoadingPage();

            if (info.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS) //에러 발생
            {
                string strMsg = string.Empty;

                // The only case is default, so every error shows "Fail : " with the enum name.
                switch (info.m_eErrorCode)
                {
                    default:
                        strMsg = string.Format("Fail : {0}", info.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + info.m_eErrorCode.ToString());
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", strMsg, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
            else //에러 없음
            {
                // The server's push status decides whether a marketing push request is sent, and
                // which kind.
                SendMarketingPushID(info.m_eSatatusPushInfo);
                appLog.LogWarning("푸시 디바이스 ID 전송 :: m_keyRoute : " + info.m_keyRoute);
            }

        }

        /// <summary>
        /// Builds a JSON body for the push service from config and login data and starts the HTTP
        /// request.
        /// </summary>
        private void SendMarketingPushID(eSatatusPushInfo eStatusPushInfoType)
        {
            appLog.LogWarning("SendMarketingPushID(eSatatusPushInfo eStatusPushInfoType ) : " + eStatusPushInfoType);
            appLog.LogWarning(appConfig.GetMarketType() + " " + appConfig.GetDeviceOSType() + " " + appConfig.GetDeviceTokenID());

            // An invalid status returns early, so no HTTP request is made.
            if( eSatatusPushInfo.eSatatusPushInfo_Invalid == eStatusPushInfoType)
                return;

            // 새로 등록, 갱신 둘 다 New로 통합 처리
            if( eSatatusPushInfo.eSatatusPushInfo_Update == eStatusPushInfoType)
                eStatusPushInfoType = eSatatusPushInfo.eSatatusPushInfo_New;

            // These stay empty unless a switch case below fills them.
            string strjsonstring = string.Empty;
            string url = string.Empty;
            string PacketHTTPType = string.Empty;

            // Each case sets the URL and fills the JSON body string.
            switch (eStatusPushInfoType)
            {
                case eSatatusPushInfo.eSatatusPushInfo_New:
                    {
                        url = "http://push-api.example/user";
                        // The body is serialised inside a wrapper, parsed back, and only "Body" is
                        // kept. The request body is therefore a JSON array with one object, for
                        // example [{"DeviceKey":"...","PushId":"..."}].
                        MarketingPushID pushid = new MarketingPushID();
                        pushid.Body = new MarketingPushIDBodyNew[1];
                        pushid.Body[0] = MakeMarketingPushIDNew();

                        string strPushIdJson = JsonMapper.ToJson(pushid);
                        appLog.LogWarning(strPushIdJson);

                        // Re-parsing is what lets the "Body" member be pulled out on its own as
                        // JSON text.
                        JsonData jsondata = JsonMapper.ToObject(strPushIdJson);

                        string strjson = jsondata["Body"].ToJson();
                        appLog.LogWarning(strjson);

                        strjsonstring = strjson;
                        PacketHTTPType = "POST";
                    }
                    break;
                case eSatatusPushInfo.eSatatusPushInfo_Update:
                    {
                        url = "http://push-api.example/user/language";
                        // Same wrapper-and-extract steps as above, but with the shorter update
                        // body.
                        MarketingPushID pushid = new MarketingPushID();
                        pushid.Body = new MarketingPushIDBodyUpdate[1];
                        pushid.Body[0] = MakeMarketingPushIDUpdate();
                        string strPushIdJson = JsonMapper.ToJson(pushid);

                        JsonData jsondata = JsonMapper.ToObject(strPushIdJson);

                        string strjson = jsondata["Body"].ToJson();
                        appLog.LogWarning(strjson);

                        strjsonstring = strjson;
                        PacketHTTPType = "PUT";
                    }
                    break;
               
            }
            // StartCoroutine needs a MonoBehaviour, so the request is run on the one held by
            // appDataMgr.sysMgr.
            utilSingleTon<appDataMgr>.Instance.sysMgr.StartCoroutine(coMarketingPushIDData(url, strjsonstring));
        }
        #region DB관련

        /// <summary>
        /// WWW with post data sends the UTF-8 bytes as a POST to the given URL.
        /// </summary>
        IEnumerator coMarketingPushIDData(string url, string json)
        {
            byte[] post = System.Text.Encoding.UTF8.GetBytes(json);
            WWW www = new WWW(url, post);

            // Yields until the request finishes. Only the error text is logged, and it is empty
            // when the request succeeds.
            while (!www.isDone)
                yield return www;

            appLog.Log("coMarketingPushIDData : " + www.error);        
        }

        /// <summary>
        /// Fills the full registration body: device key, push token, country, platform and in-game
        /// user numbers, language, OS type and fixed game and platform IDs.
        /// </summary>
        private MarketingPushIDBodyNew MakeMarketingPushIDNew()
        {
            MarketingPushIDBodyNew MarketingPushIDBody = new MarketingPushIDBodyNew();

            MarketingPushIDBody.DeviceKey = utilSingleTon<appDataMgr>.Instance.GetDeviceKey();
            MarketingPushIDBody.PushId = appConfig.GetDeviceTokenID();
            MarketingPushIDBody.CountryCode = appConfig.GetNationFromIP(); // 국가코드
            // Sends "0" when there is no Fenvirio user info, so the field is never null.
            if (null == utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio)
                MarketingPushIDBody.FenvirioUserNo = "0"; // 플랫폼 회원번호 : 로그인 연동시.
            else
                MarketingPushIDBody.FenvirioUserNo = utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.no.ToString(); // 플랫폼 회원번호 : 로그인 연동시.

            appDataLogin loginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
            // Sends "0" when no login data exists yet.
            MarketingPushIDBody.UserNo = (null != loginData) ? loginData.m_serialUser.ToString() : "0";   // 인게임 회원번호 : DB 상 회원번호
            // The language table type is found by offset from eData_String. Option 0 maps
            // to eData_String and option 2 to the entry two after it, so the TTYPE string
            // entries must stay in the same order as the language options.
            TTYPE eE_Language = (TTYPE)((int)TTYPE.eData_String + utilSingleTon<appDataMgr>.Instance.m_stOption.iOption_Language);
            // Converts the resolved string table type to an ISO language code for the body.
            string strISOLangCode = appConfig.GetStringTableTypeToISOLanguageCode(eE_Language);

            MarketingPushIDBody.Language = strISOLangCode;

            // PushType is the OS enum's integer value as a string. An OS value not listed leaves
            // PushType at its default.
            switch (appConfig.GetDeviceOSType())
            {
                case eOSType.eOSType_Invalid:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_Invalid).ToString();
                    break;
                case eOSType.eOSType_Android:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_Android).ToString();
                    break;
                case eOSType.eOSType_IOS:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_IOS).ToString();
                    break;
            }
            // Game and platform IDs are fixed numbers sent as strings.
            MarketingPushIDBody.GameId = 32.ToString();
            MarketingPushIDBody.PlatformId = 1.ToString();

            appLog.LogWarning(MarketingPushIDBody.CountryCode + " / " + MarketingPushIDBody.DeviceKey + " / " + MarketingPushIDBody.GameId + " / " + MarketingPushIDBody.Language + " / " + MarketingPushIDBody.PlatformId + " / " + MarketingPushIDBody.PushId + " / " + MarketingPushIDBody.PushType + " / " + MarketingPushIDBody.UserNo + " / " + MarketingPushIDBody.FenvirioUserNo);
            return MarketingPushIDBody;
        }

        /// <summary>
        /// Builds the shorter update body: device key, language, push type and game ID, with no
        /// user numbers or push token.
        /// </summary>
        private MarketingPushIDBodyUpdate MakeMarketingPushIDUpdate()
        {
            MarketingPushIDBodyUpdate MarketingPushIDBody = new MarketingPushIDBodyUpdate();
            MarketingPushIDBody.DeviceKey = utilSingleTon<appDataMgr>.Instance.GetDeviceKey();

            // Uses the same eData_String offset mapping as the registration body, so both send the
            // same language code for a given option.
            TTYPE eE_Language = (TTYPE)((int)TTYPE.eData_String + utilSingleTon<appDataMgr>.Instance.m_stOption.iOption_Language);
            string strISOLangCode = appConfig.GetStringTableTypeToISOLanguageCode(eE_Language);

            MarketingPushIDBody.Language = strISOLangCode;

            // Same OS-to-string mapping as the registration body.
            switch (appConfig.GetDeviceOSType())
            {
                case eOSType.eOSType_Invalid:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_Invalid).ToString();
                    break;
                case eOSType.eOSType_Android:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_Android).ToString();
                    break;
                case eOSType.eOSType_IOS:
                    MarketingPushIDBody.PushType = ((int)eOSType.eOSType_IOS).ToString();
                    break;
            }
            MarketingPushIDBody.GameId = 32.ToString();

            appLog.LogWarning(MarketingPushIDBody.DeviceKey + " / " + MarketingPushIDBody.GameId + " / " + MarketingPushIDBody.Language + " / " + MarketingPushIDBody.PushType);
            return MarketingPushIDBody;
        }

        #endregion

        #endregion

        #region 스카우트 (정보열람)
        // 지방별 정보 요청 패킷
        public override void ON_PT_SCOUT_UB_RS_REGIONGROUP_INFO(socketBase client, netPacketBase packet)
        {
            // Hides network loading before the data lookup, so it is cleared even when the lookup
            // fails.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();


            CPT_SCOUT_UB_RS_REGIONGROUP_INFO info = (CPT_SCOUT_UB_RS_REGIONGROUP_INFO)packet;
            theManagerLogger.Instance.Write(eLogType.INFO, "CPT_SCOUT_UB_RS_REGIONGROUP_INFO 받음 \n");            

            // The scout data object is fetched from DataHouse at index 0 of the Scout table.
            appDataScout scoutData = (appDataScout)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == scoutData)
            {
                // If the scout object is missing, the handler only logs and returns, so no region
                // is drawn.
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_SCOUT_UB_RS_REGIONGROUP_INFO] DWH에서 eTable_DataHouse.pDataScout 데이터 조회 실패\n"));
                return;
            }

            // Passes the whole region-group packet to the scout object to draw.
            scoutData.DrawRegion(info);

        }

        // 로비 정보 요청 패킷
        public override void ON_PT_SCOUT_UB_RS_LOBBY_INFO(socketBase client, netPacketBase packet)
        {
            // Lobby variant of the region handler: it hides loading, looks up the same scout
            // object and returns early if it is missing.
            utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();


            CPT_SCOUT_UB_RS_LOBBY_INFO info = (CPT_SCOUT_UB_RS_LOBBY_INFO)packet;
            theManagerLogger.Instance.Write(eLogType.INFO, "CPT_SCOUT_UB_RS_LOBBY_INFO 받음 \n");

            appDataScout scoutData = (appDataScout)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
            if (null == scoutData)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[CPT_SCOUT_UB_RS_LOBBY_INFO] DWH에서 eTable_DataHouse.pDataScout 데이터 조회 실패\n"));
                return;
            }

            // Passes the lobby packet to the scout object to draw.
            scoutData.DrawLobby(info);
        }
        #endregion
    }
}
