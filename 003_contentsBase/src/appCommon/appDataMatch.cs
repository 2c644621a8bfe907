/*
 * Keeps client-side match data: games indexed by both competition index and game serial, and
 * per-competition standings built in three levels (competition, stage, ranking). Standings load as
 * a chain. The game-list response creates one CStandingInfo per competition and asks for the
 * regular league's stage groups. The stage-group response picks the lowest stage in which the team
 * has a group, then either requests that stage's ranking or replays a ranking packet cached in
 * appDataMgr. The ranking response stores the result, fills those caches and opens or refreshes
 * the Standing UI. The ranking handler reads the stage and group chosen by the stage-group
 * handler, not the packet, so the two must run in that order for a competition.
 */
using System;
using netCommon;
using contentsBase;
using utilDataHouse;
using System.Collections.Generic;
using UnityEngine;
using appMgr;
using utilCommon;

namespace appCommon {
    /// <summary>
    /// Lives in the DataHouse as an IObject; handlers in this class fetch the shared instance
    /// through table eTable_Match with key 0.
    /// </summary>
    public class appDataMatch : utilDataHouse.IObject {
        public string m_urlReplay = string.Empty;

        //Rank Key : indexCompetition, Value : Game info  
        public Dictionary<ushort, TeamRankInGame> m_dicMatchInfoRank = new Dictionary<ushort, TeamRankInGame>();
        //Rank Key : gameserial, Value : Game info  
        public Dictionary<long, TeamRankInGame> m_dicMatchInfoRankByGameserial = new Dictionary<long, TeamRankInGame>();
        public List<T_stMatchInfoSchedule> m_listLeagueSchedule = new List<T_stMatchInfoSchedule>();

        //RL, CL, FA, 리그선택 순위    
        //Key - indexComp, Value - StandingInfo  
        public Dictionary<ushort, CStandingInfo> m_dicStandingInfo_Comp = new Dictionary<ushort, CStandingInfo>();
        //Key - serialGame, Value - StandingInfo
        public Dictionary<long, CStandingInfo> m_dicStandingInfo_Game = new Dictionary<long, CStandingInfo>();
        //친구 정규리그
        public List<T_stFriend_RegularLeague_Info> m_listFriend_RegularLeague_Info = new List<T_stFriend_RegularLeague_Info>();


        /////////////////////////////////////////////////////////////////////////////////////////////
        #region Intialize
        public appDataMatch(int nTable, long n64Key) :
            base(nTable, n64Key) {
        }

        /// <summary>
        /// Factory with the signature the DataHouse allocator takes; param is ignored and the new
        /// object starts with empty collections.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param) {
            return new appDataMatch(nTable, n64Key);
        }
        /// <summary>
        /// Registers a game under both its competition index and its game serial. Both keys are
        /// checked before either Add, so a clash on either key returns false and leaves both maps
        /// unchanged.
        /// </summary>
        public bool AppendGame(T_stGameInfoSmall info) {
            TeamRankInGame gameInfo = null;
            if (this.m_dicMatchInfoRank.TryGetValue(info.m_indexCompetition, out gameInfo)) {
                appLog.LogError("해당 m_indexCompetition 이미 존재합니다");
                return false;
            }

            if (this.m_dicMatchInfoRankByGameserial.TryGetValue(info.m_serialGame, out gameInfo)) {
                appLog.LogError("해당 gameserial 이미 존재합니다");
                return false;
            }

            gameInfo = new TeamRankInGame();
            if (gameInfo == null) {
                appLog.LogError("");
                return false;
            }

            // One TeamRankInGame object goes into both maps, so a change made through one lookup
            // is seen through the other.
            gameInfo.m_GameInfo = info;
            this.m_dicMatchInfoRank.Add(info.m_indexCompetition, gameInfo);
            this.m_dicMatchInfoRankByGameserial.Add(info.m_serialGame, gameInfo);
            return true;
        }
        
        public void ClearSchedule() {
            this.m_listLeagueSchedule.Clear();
        }
        /// <summary>
        /// Clears both maps together so a game is never reachable by one key and missing under the
        /// other.
        /// </summary>
        public void ClearRanking() {
            this.m_dicMatchInfoRank.Clear();
            this.m_dicMatchInfoRankByGameserial.Clear();
        }
        /// <summary>
        /// Returns null and logs an error when the serial is unknown, so callers must test for
        /// null. An int variable passed as argument binds to this long overload, because int
        /// converts implicitly to long but not to ushort.
        /// </summary>
        public TeamRankInGame FindGame(long serialGame) {
            TeamRankInGame info = null;
            if (!this.m_dicMatchInfoRankByGameserial.TryGetValue(serialGame, out info)) {
                appLog.LogError("해당 gameserial에 해당하는 값조차 존재하지 않습니다");
                return null;
            }

            return info;
        }

        /// <summary>
        /// Same contract as the serial lookup, keyed by competition index instead.
        /// </summary>
        public TeamRankInGame FindGame(ushort indexCompetition) {
            TeamRankInGame info = null;
            if (!this.m_dicMatchInfoRank.TryGetValue(indexCompetition, out info)) {
                appLog.LogError("해당 indexCompetition에 해당하는 값조차 존재하지 않습니다");
                return null;
            }

            return info;
        }

        #endregion


        /////////////////////////////////////////////////////////////////////////////////////////////
        #region MatchScope Initialize
        public void InitializeData(CPT_MATCH_UB_RS_GAME_LIST packet) {
            appLog.Log("init appData : [CPT_MATCH_UB_RS_GAME_LIST] ");

            // One CStandingInfo is made per competition; a later game with an already seen
            // competition index is logged and skipped, so the first entry in the list wins.
            for (int i = 0; i < packet.m_vecGameList.Length(); ++i) 
            {
                T_stGameInfoSmall gameInfoSmall = (T_stGameInfoSmall)packet.m_vecGameList[i];

                if (!m_dicStandingInfo_Comp.ContainsKey(gameInfoSmall.m_indexCompetition)) 
                {
                    CStandingInfo standingInfo = new CStandingInfo();
                    standingInfo.m_pGameInfoSmall = gameInfoSmall;
                    appLog.Log("m_dicStandingInfo_Comp에 CStandingInfo추가 key : " + gameInfoSmall.m_indexCompetition);
                    m_dicStandingInfo_Comp.Add(gameInfoSmall.m_indexCompetition, standingInfo);
                    appLog.Log("m_dicStandingInfo_Game에 CStandingInfo추가 key : " + gameInfoSmall.m_serialGame);
                    // Both standings maps hold the same CStandingInfo instance, so data stored
                    // through the competition key is visible through the game serial key that the
                    // stage-group handler uses.
                    m_dicStandingInfo_Game.Add(gameInfoSmall.m_serialGame, standingInfo);
                } else 
                {
                    appLog.LogError("m_dicStandingInfo_Comp에 중복된 키값이 있습니다. key : " + gameInfoSmall.m_indexCompetition);
                }
            }

            // When appDataMgr already holds a regular-league stage-group packet, no request is
            // sent and the Standing prefab is attached at once. Otherwise the regular league's
            // stage groups are requested, and if the game list had no regular-league entry the
            // prefab is attached anyway.
            if(null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameGroup_RL)
            {
                UpdateUI_NoeRegularLeague();
            }
            else {
                if (!SendPacket_GameSpecGroup(eGameType.eGameType_RegularLeague))
                {
                    appLog.Log("정규리그 참가 팀리그 정보가 없습니다.");
                    UpdateUI_NoeRegularLeague();
                }
            }

        }
        
        /// <summary>
        /// The numeric value of the game type serves as the competition index key, the same
        /// correspondence the ranking handler relies on when it compares m_indexCompetition with
        /// eGameType values. Returns false and sends nothing when that competition was absent from
        /// the game list.
        /// </summary>
        public bool SendPacket_GameSpecGroup(eGameType type) {
            CStandingInfo standingInfo;
            if (m_dicStandingInfo_Comp.TryGetValue((ushort)type, out standingInfo)) {
                SendPacket_GameSpecGroup(standingInfo.m_pGameInfoSmall.m_serialGame, standingInfo.m_pGameInfoSmall.m_byMatchServerId);
                return true;
            }
            appLog.LogError("m_dicStandingInfo_Comp에서 CStandingInfo를 찾을 수 없습니다. key : " + type);
            return false;
        }

        /// <summary>
        /// Reads the logged-in user from DataHouse table eTable_Login with key 0; the user serial
        /// becomes the routing key and the team serial says whose groups are wanted. If login data
        /// is missing, the method returns before any loading page is added.
        /// </summary>
        void SendPacket_GameSpecGroup(long n64Serialgame, byte byMatchServerId) {
            var dataLogin = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
            if (dataLogin == null) {
                appLog.LogError("infoLogin is null");
                return;
            }

            // This loading page is removed at the start of
            // InitializeData(CPT_MATCH_UM_RS_GAME_SPEC_GROUP).
            UIDefineInfo.AddLoadingPage(5f);

            var reqPacket = new CPT_MATCH_UM_RQ_GAME_SPEC_GROUP();
            reqPacket.m_keyRoute = dataLogin.m_serialUser;
            reqPacket.m_serialGame = n64Serialgame;
            reqPacket.m_serialTeam = dataLogin.m_serialTeam;

            appLog.Log("CPT_MATCH_UM_RQ_GAME_SPEC_GROUP 패킷 전송 "
                + "m_keyRoute : " + reqPacket.m_keyRoute
                + ", m_serialGame : " + reqPacket.m_serialGame
                + ", m_serialTeam : " + reqPacket.m_serialTeam
                + ", byMatchServerId : " + byMatchServerId
                );

            // The match server id comes from the game's T_stGameInfoSmall, so the request goes to
            // the MatchSchedule server instance that game names.
            utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(reqPacket, SERVER_TYPE.SERVER_MatchSchedule, byMatchServerId);
        }

        /// <summary>
        /// Handles the stage-group response: records each stage of the competition, selects a
        /// stage, then fetches or replays that stage's ranking.
        /// </summary>
        public void InitializeData(CPT_MATCH_UM_RS_GAME_SPEC_GROUP packet) {
            appLog.Log("init appData : [CPT_MATCH_UM_RS_GAME_SPEC_GROUP] ");

            UIDefineInfo.RemoveLoadingPage();
            
            // pDataMatch is the appDataMatch held in table eTable_Match with key 0. Cached ranking
            // packets are replayed through it, while stage entries are written into this object's
            // maps.
            var pDataMatch = (appDataMatch)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0L);
            if (pDataMatch == null) {
                appLog.LogError("pDataMatch is null");
                return;
            }

            CStandingInfo pStandingInfo = null;

            for (int i = 0; i < packet.m_vecGameSpecNjoinGroup.Length(); ++i) 
            {
                T_stGameSpecNjoinGroup gameSpecNjoinGroup = (T_stGameSpecNjoinGroup)packet.m_vecGameSpecNjoinGroup[i];

                // The CStandingInfo is resolved once from the first entry's game serial and reused
                // for every later entry, so all entries in one packet count as one game. If that
                // first lookup fails the loop stops and pStandingInfo stays null; an empty packet
                // also leaves it null, which ends in the final error branch.
                if(null == pStandingInfo) 
                {
                    if(false == m_dicStandingInfo_Game.TryGetValue(gameSpecNjoinGroup.m_serialGame, out pStandingInfo))
                    {
                        appLog.LogError("m_dicStandingInfo_Game에서 serialGame로 부터의 CStandingInfo를 찾을 수 없습니다. key : " + gameSpecNjoinGroup.m_serialGame);
                        break;
                    }
                }
                
                // A stage already present from an earlier response is logged and kept as it is,
                // and it takes no part in the stage selection below.
                if(false == pStandingInfo.m_dicStandingGameSpecNjoinGroup.ContainsKey(gameSpecNjoinGroup.m_usStageIdx)) 
                {
                    CStandingGameSpecNjoinGroup _StandingGameSpecNjoinGroup = new CStandingGameSpecNjoinGroup();
                    _StandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup = gameSpecNjoinGroup;
                    appLog.Log("m_dicStandingGameSpecNjoinGroup에 CStandingGameSpecNjoinGroup추가 key : " + pStandingInfo.m_pGameInfoSmall.m_indexCompetition + ", " + gameSpecNjoinGroup.m_usStageIdx);
                    pStandingInfo.m_dicStandingGameSpecNjoinGroup.Add(gameSpecNjoinGroup.m_usStageIdx, _StandingGameSpecNjoinGroup);

                        //그룹넘버가 있는 스테이지가 하나도없을 때
                        if(0 != gameSpecNjoinGroup.m_usJoinGroupNumber) 
                        {
                            // Keeps the lowest stage index among stages with a nonzero join group,
                            // where a selection of 0 means none yet. Example: entries stage 3
                            // group 0, stage 5 group 2, stage 4 group 7 move the selection from 0
                            // to 5 to 4, so stage 4 is chosen.
                            if(pStandingInfo.m_usSelectStageIndx == 0)
                            {
                                pStandingInfo.m_usSelectStageIndx = gameSpecNjoinGroup.m_usStageIdx;
                            }
                            //제일 낮은 스테이지 인덱스 구하기
                            else if(pStandingInfo.m_usSelectStageIndx > gameSpecNjoinGroup.m_usStageIdx)
                            {
                                pStandingInfo.m_usSelectStageIndx = gameSpecNjoinGroup.m_usStageIdx;
                            }

                        }
                } else 
                {
                    appLog.LogError("m_dicGameSpecNjoinGroup에 중복된 키값이 있습니다. key : " + gameSpecNjoinGroup.m_usStageIdx);
                }
            }

            //해당 대회에 참가는 했으나 순위는 없을때
            if(null != pStandingInfo && 0 == pStandingInfo.m_usSelectStageIndx) 
            {
                // The team is entered in the competition but has a group in no stage. Nothing is
                // requested, and the Standing prefab is attached only when no Standing UI is open.
                appLog.Log("정규리그 참가 팀리그 정보가 없습니다. : " + pStandingInfo.m_usSelectStageIndx);

                var standingUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Standing);
                if(null == standingUI)
                    UpdateUI_NoeRegularLeague();
                return;
            }

            if(null != pStandingInfo) 
            {
                if(0 != pStandingInfo.m_usSelectStageIndx) 
                {
                    // Within this class the selection is only ever set to a stage index at the
                    // moment that stage is added to this dictionary, so the indexer finds it.
                    var pStandingGameSpecNjoinGroup = pStandingInfo.m_dicStandingGameSpecNjoinGroup[pStandingInfo.m_usSelectStageIndx];
                    // The selected stage's join group becomes the key under which the ranking
                    // handler will store the ranking.
                    pStandingInfo.m_usSelectJoinGroupIndx = pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber;

                    var pStanding_UI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Standing);
                    // With no Standing UI open, the ranking is always fetched from the server.
                    // With one open, the game type shown on its Standing component decides whether
                    // a cached packet in appDataMgr is replayed or a fresh one is requested.
                    if (null == pStanding_UI) 
                    {
                        SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx,
                            pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                    }
                    else 
                    {
                        var pDataMain = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
                        if (pDataMain == null) {
                            appLog.LogError("pDataMain is null");
                            return;
                        }

                        var pStanding = pStanding_UI.GetComponent<Standing>();

                        //각 상황에 따른 스텐딩 랭킹점수 패킷 처리
                        switch (pStanding.m_eStadingGameType)
                        {
                            // The regular league has no time check: the stored my-rank packet is
                            // replayed through the ranking handler each time.
                            case eGameType.eGameType_RegularLeague:
                                //정규리그 - 나의 순위 랭크 패킷
                                pDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameRank_MyRL);
                                break;

                            case eGameType.eGameType_Champs:
                                // Champions stages other than 5 are cached per stage index in
                                // m_PacketDicStandingGameRank_CL_Stage. Stage 5 is cached per join
                                // group number in m_PacketDicStandingGameRank_CL, keeping one
                                // packet per group.
                                if(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx != 5) 
                                {
                                    //챔스 32강 이하   
                                    if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.ContainsKey(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx))
                                    {
                                        //현재시간 < 기준시간
                                        if(pDataMain.GetServerDatetime() < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_Champs)
                                        {
                                            // A cached packet is replayed only while server time
                                            // is strictly before m_StandingReciveTime_Champs; at
                                            // or after that moment the cache is cleared and the
                                            // ranking requested again.
                                            appLog.Log("챔스 32강 이하 패킷요청X  ");
                                            pDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage[pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx]);
                                        }
                                        else
                                        {
                                            appLog.Log("챔스 32강 이하 패킷요청O - 캐싱시간지남 ");
                                            // The first-receive flag is only lowered, on the
                                            // expired path; nothing in this class raises it again.
                                            if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_Champs)
                                            {
                                                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_Champs = false;
                                            }
                                            //클리어후 패킷 다시 요청
                                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.Clear();
                                            // The whole stage cache is cleared, not just this
                                            // stage, so every stage is fetched again after expiry.
                                            // The ranking handler refills only the entry for the
                                            // stage it receives.
                                            SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx,
                                                pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                        }
                                    }
                                    //다시 패킷 요청
                                    else
                                    {
                                        appLog.Log("챔스 32강 이하 패킷요청O  ");
                                        //클리어후 패킷 다시 요청
                                        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.Clear();
                                        SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx, 
                                            pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                    }

                                }
                                else 
                                {
                                    // Same cache-or-request rule as the other Champions branch,
                                    // but keyed by join group number.
                                    if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.ContainsKey(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber))
                                    {
                                        //현재시간 < 기준시간
                                        if(pDataMain.GetServerDatetime() < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_Champs)
                                        {
                                            appLog.Log("챔스 32강 랭크패킷요청X  ");
                                            pDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL[pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber]);
                                        }
                                        else
                                        {
                                            appLog.Log("챔스 32강 랭크패킷요청O - 캐싱시간지남 ");
                                            //클리어후 패킷 다시 요청
                                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.Clear();
                                            SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx,
                                                pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                        }
                                    }
                                    //다시 패킷 요청
                                    else
                                    {
                                        appLog.Log("챔스 32강랭크패킷요청O  ");
                                        //클리어후 패킷 다시 요청
                                        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.Clear();
                                        SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx, 
                                            pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                    }
                                    
                                }
                                break;

                            case eGameType.eGameType_FACup:
                                // The FA Cup cache is keyed by stage index, and its time test runs
                                // the other way: it expires only when server time is strictly
                                // after m_StandingReciveTime_FA. At exactly that time the FA cache
                                // is still used, whereas the Champions branches request again at
                                // the same instant.
                                if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.ContainsKey(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx))
                                {
                                    //현재시간 > 기준시간
                                    if(pDataMain.GetServerDatetime() > utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_FA)
                                    {
                                        // Lowered on expiry, like the Champions flag.
                                        if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_FA)
                                        {
                                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_FA = false;
                                        }
                                        appLog.Log("FA 랭크패킷요청O - CurrentTime : " + pDataMain.GetServerDatetime() + "   , SaveTime : " + utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_FA);
                                        //클리어후 패킷 다시 요청
                                        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.Clear();
                                        SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx,
                                            pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                    }
                                    else
                                    {
                                        // Not yet expired: the stored packet goes through the
                                        // ranking handler as if it had just arrived.
                                        pDataMatch.InitializeData(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA[pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx]);
                                    }
                                }
                                //다시 패킷 요청
                                else
                                {
                                    // No entry for this stage: the cache is cleared and a request
                                    // sent; the response adds this stage's entry.
                                    utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.Clear();
                                    SendPacket_GameRank(pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_serialGame, pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx,
                                        pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                                }
                                break;
                        }
                    }
                } 
                else 
                {
                    appLog.LogError("m_usSelectStageIndx is 0 !! ");
                }
            } 
            else 
            {
                appLog.LogError("pStandingInfo is null !! :: pStandingInfo : " + pStandingInfo);
            }

        }

        //진행되는 스테이지의 순위정보 패킷 보내기
        public void SendPacket_GameRank(long n64SerialGame, ushort usStageIdx, ushort usGroupNumber, byte byMatchServerId)
        {
            // Builds a ranking request for one stage and group with 100 rows by default. When the
            // Standing component shows the FA Cup or Champions, it then reshapes the group number
            // and row count.
            var dataLogin = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
            if (dataLogin == null) {
                appLog.LogError("infoLogin is null");
                return;
            }

            // Removed by InitializeData(CPT_MATCH_UM_RS_GAME_RANK); a missing login returns before
            // this, so no loading page is added.
            UIDefineInfo.AddLoadingPage(5f);


            var reqPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
            reqPacket.m_keyRoute = dataLogin.m_serialUser;
            reqPacket.m_serialGame = n64SerialGame;
            reqPacket.m_usStageIdx = usStageIdx;
            reqPacket.m_usGroupNumber = usGroupNumber;
            reqPacket.m_usRowMore = 100;


            Standing pStanding = UIDefineInfo.GetUIMgr_Standing();
            var pStanding_UI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.WncRanking);

            // Without a Standing component, the request keeps the caller's group number and 100
            // rows.
            if(pStanding != null)
            {
                if(pStanding.m_eStadingGameType == eGameType.eGameType_FACup)
                {
                    // FA Cup requests ask for 16 rows, and stages below 6 always request group 1.
                    int topStandingRowCount = 16;
                    appLog.Log("    usStageIdx : " +  usStageIdx);      

                    reqPacket.m_usRowMore = (ushort)(topStandingRowCount);

                    if(usStageIdx < 6)
                        reqPacket.m_usGroupNumber = 1;
                    else
                    {
                        // For later stages, 2 to the power of the stage index, halved, is the
                        // count the group is measured against. Example: stage 9 gives 512/2 = 256,
                        // and group 250 gives 256 - 250 = 6.
                        float totalCount = (Mathf.Pow(2, usStageIdx)/2);   // 512/2
                        float myStartIndex = totalCount - reqPacket.m_usGroupNumber;   // 256 - x 
                        // When more than 16 remain, the group number is kept as passed, so the
                        // start index stored for this stage is usGroupNumber - usGroupNumber = 0,
                        // and a group of 0 is sent as 1. Example: stage 9, group 100 gives 156 >
                        // 16, so group 100 is sent with start index 0.
                        if(myStartIndex > topStandingRowCount)
                        {               
                            reqPacket.m_usGroupNumber = usGroupNumber;
                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_mpFAStartIndex[usStageIdx] = (ushort)(usGroupNumber - reqPacket.m_usGroupNumber);
                            if (reqPacket.m_usGroupNumber == 0)
                            {
                                reqPacket.m_usGroupNumber = 1;
                            }
                                }
                        else
                        {
                            // Within the last 16, the request moves to the 16-row window that ends
                            // the range. Example: stage 9, group 250 gives front = 256 - 16 = 240,
                            // a stored start index of 250 - 240 = 10, and a sent group of 241
                            // after the increment.
                            float front = totalCount - topStandingRowCount;
                            reqPacket.m_usGroupNumber = (ushort)front;
                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_mpFAStartIndex[usStageIdx] = (ushort)(usGroupNumber - reqPacket.m_usGroupNumber);
                            reqPacket.m_usGroupNumber++;
                        }
                    }
                }
                else if (pStanding.m_eStadingGameType == eGameType.eGameType_Champs)
                {
                    //챔스 32강 이하
                    if (reqPacket.m_usStageIdx < 5)
                    {
                        // Champions stages below 5 always request group 1; stage 5 and above keep
                        // the caller's group.
                        reqPacket.m_usGroupNumber = 1;
                    }
                }
            }        

            appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 패킷 전송 "
                + "m_keyRoute : " + reqPacket.m_keyRoute
                + ", m_serialGame : " + reqPacket.m_serialGame
                + ", m_usGroupNumber : " + reqPacket.m_usGroupNumber
                + ", m_usRowMore : " + reqPacket.m_usRowMore
                + ", m_usStageIdx : " + reqPacket.m_usStageIdx
                + "  usGroupNumber : " + usGroupNumber
                );

            // Goes to the same MatchSchedule server instance as the stage-group request, chosen by
            // the caller's match server id.
            utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(reqPacket, SERVER_TYPE.SERVER_MatchSchedule, byMatchServerId);
        }

        /// <summary>
        /// Stores a ranking, fills the appDataMgr caches, then opens or refreshes the Standing UI.
        /// It runs both for server responses and for cached packets replayed by the stage-group
        /// handler.
        /// </summary>
        public void InitializeData(CPT_MATCH_UM_RS_GAME_RANK packet) {
            appLog.Log("init appData : [CPT_MATCH_UM_RS_GAME_RANK] ");
            UIDefineInfo.RemoveLoadingPage();
            CStandingInfo pStandingInfo = null;
            // Only the competition index is read from the packet to find the standing. The stage
            // and group used as keys come from the selection the stage-group handler made, so a
            // response is always filed under the currently selected stage and group.
            if(false == this.m_dicStandingInfo_Comp.TryGetValue(packet.m_indexCompetition, out pStandingInfo)) 
            {
                appLog.LogError("m_dicStandingInfo_Comp에서 indexCompetition로 부터의 CStandingInfo를 찾을 수 없습니다. key : " + packet.m_indexCompetition);
                return;
            }

            CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup = null;
            if(false == pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup))
            {
                appLog.LogError("m_dicStandingGameSpecNjoinGroup에서 CStandingGameSpecNjoinGroup를 찾을 수 없습니다. key : " + pStandingInfo.m_usSelectStageIndx);
                return;
            }
            // 현재 하고 있는 그룹이 아닐 때 새로 추가한다.
            if(false == pStandingGameSpecNjoinGroup.m_dicStandingGameRank.ContainsKey(pStandingInfo.m_usSelectJoinGroupIndx)) 
            {
                // Only the first ranking for a group is stored. A later one for the same selected
                // group, including a replayed cache, is logged as a duplicate and dropped, but the
                // UI step below still runs.
                CStandingGameRank _StandingGameRank = new CStandingGameRank(packet);
                appLog.Log("m_dicStandingGameRank에 CStandingGameRank추가 key : " + pStandingInfo.m_pGameInfoSmall.m_indexCompetition + ", " + pStandingGameSpecNjoinGroup.m_pGameSpecNjoinGroup.m_usStageIdx + ", " + pStandingInfo.m_usSelectJoinGroupIndx);
                pStandingGameSpecNjoinGroup.m_dicStandingGameRank.Add(pStandingInfo.m_usSelectJoinGroupIndx, _StandingGameRank);




                //챔스 32강 캐싱
                if(pStandingInfo.m_pGameInfoSmall.m_indexCompetition == (int)eGameType.eGameType_Champs) 
                {
                    // Champions stages other than 5 cache the raw packet per stage. Stage 5 caches
                    // the built CStandingGameRank per join group, and the raw packet only when
                    // that rank object was newly cached in the same step. Existing entries are not
                    // overwritten here; the stage-group handler clears the packet caches on expiry
                    // before requesting again.
                    if(pStandingInfo.m_usSelectStageIndx != 5) 
                    {
                        if(!utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.ContainsKey(pStandingInfo.m_usSelectStageIndx))
                        {
                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.Add(pStandingInfo.m_usSelectStageIndx, packet);
                        }
                    }
                    else 
                    {
                        //챔스32강 캐싱
                        if(!utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_DicStandingGameRank_CL.ContainsKey(pStandingInfo.m_usSelectJoinGroupIndx)) 
                        {
                            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_DicStandingGameRank_CL.Add(pStandingInfo.m_usSelectJoinGroupIndx, _StandingGameRank);

                            //챔스뭔지캐싱
                            if(!utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.ContainsKey(pStandingInfo.m_usSelectJoinGroupIndx))
                            {
                                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.Add(pStandingInfo.m_usSelectJoinGroupIndx, packet);
                            }
                        }
                    }
                }

                //FA
                if(pStandingInfo.m_pGameInfoSmall.m_indexCompetition == (int)eGameType.eGameType_FACup) 
                {
                    //FA는 진출시간 넘어갈때만 체크
                    if(false == utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.ContainsKey(pStandingInfo.m_usSelectStageIndx))
                    {
                        // FA Cup packets are cached per stage index; an entry is replaced only
                        // after the stage-group handler clears the cache.
                        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.Add(pStandingInfo.m_usSelectStageIndx, packet);
                    }
                }

            } 
            else 
            {
                appLog.LogError("m_dicStandingGameRank에 중복된 키값이 있습니다. key : " + pStandingInfo.m_usSelectJoinGroupIndx);
            }
            

            // Attaches the Standing prefab when none is open; otherwise calls ViewChange(0) on the
            // open Standing component.
            var pStanding_UI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(eUIType.Standing);
            if (null == pStanding_UI) 
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/22_Standing/pfb_Standing", false, null, default(Vector3));
            }
            else 
            {
                var pStanding = pStanding_UI.GetComponent<Standing>();
                pStanding.ViewChange(0);
            }
        }

        /// <summary>
        /// Replaces the friend regular-league list with the packet's entries. The list is re-sorted
        /// with CFriend_RegularLeague_Info_Comparer after each Add, so it ends sorted by that
        /// comparer; an empty packet leaves it empty.
        /// </summary>
        public void InitializeData(CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO packet) {
            appLog.Log("init appData : [CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO] ");

            m_listFriend_RegularLeague_Info.Clear();
            for (int i = 0; i < packet.m_vecRegularLeagueInfo.Length(); ++i) 
            {
                T_stFriend_RegularLeague_Info _Friend_RegularLeague_Info = (T_stFriend_RegularLeague_Info)packet.m_vecRegularLeagueInfo[i];
                m_listFriend_RegularLeague_Info.Add(_Friend_RegularLeague_Info);
                m_listFriend_RegularLeague_Info.Sort(new CFriend_RegularLeague_Info_Comparer());
            }

        }
        #endregion


        /////////////////////////////////////////////////////////////////////////////////////////////
        #region UI FAcade Method
        private void UpdateUI_NoeRegularLeague() {
            appLog.Log("UpdateUI_NoeRegularLeague() UI갱신하세요~");
            // Attaches the Standing prefab with the same arguments the ranking handler uses when
            // no Standing UI is open.
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/22_Standing/pfb_Standing", false, null, default(Vector3));
        }
        #endregion


        /////////////////////////////////////////////////////////////////////////////////////////////
        #region Manage
        public void ClearStanding() {
            // Resets each CStandingInfo before dropping it. Walking only the competition map is
            // enough, because the game-serial map holds the same instances.
            foreach(var stdPairInfo in this.m_dicStandingInfo_Comp) {
                stdPairInfo.Value.ClearAll();
            }

            this.m_dicStandingInfo_Comp.Clear();
            this.m_dicStandingInfo_Game.Clear();
            // The friend list goes too, but the game maps and schedule are left alone;
            // ClearRanking and ClearSchedule empty those.
            this.m_listFriend_RegularLeague_Info.Clear();
            
        }
        #endregion
    }

    #region 순위 정보
    //대회별
    public class CStandingInfo {
        /// <summary>
        /// 0 means no stage chosen. The stage-group handler sets it to the lowest stage with a join
        /// group, and the ranking handler reads it as its stage key.
        /// </summary>
        public ushort m_usSelectStageIndx;
        /// <summary>
        /// Join group number of the selected stage, used as the key into that stage's ranking map.
        /// </summary>
        public ushort m_usSelectJoinGroupIndx;
        //대회정보
        public T_stGameInfoSmall m_pGameInfoSmall;
        //Key - usStageIdx, Value - CStandingGameSpecNjoinGroup
        public System.Collections.Generic.Dictionary<ushort, CStandingGameSpecNjoinGroup> m_dicStandingGameSpecNjoinGroup = new System.Collections.Generic.Dictionary<ushort, CStandingGameSpecNjoinGroup>();


        public CStandingInfo(){}

        //정보 초기화
        public void ClearAll() {
            // Resets the selection and the nested rankings but keeps the stage entries. A later
            // stage-group response for the same stage is therefore still treated as a duplicate
            // and skipped.
            this.m_usSelectStageIndx = 0;
            this.m_usSelectJoinGroupIndx = 0;

            foreach(var pairStandingGroup in m_dicStandingGameSpecNjoinGroup) {
                pairStandingGroup.Value.ClearAll();
            }
        }
    }

    //경기단계(스테이지)별
    public class CStandingGameSpecNjoinGroup {
        //경기단계(스테이지)별 그룹
        public T_stGameSpecNjoinGroup m_pGameSpecNjoinGroup;
        //Key - usJoinGroupNumber, Value - CStandingGameRank
        public System.Collections.Generic.Dictionary<ushort, CStandingGameRank> m_dicStandingGameRank = new System.Collections.Generic.Dictionary<ushort, CStandingGameRank>();

        public CStandingGameSpecNjoinGroup(){}

        //정보 초기화
        public void ClearAll() {
            // Calls ClearAll on each ranking but keeps the group keys, so the ranking handler
            // still finds them present and treats a new response for that group as a duplicate.
            foreach(var sgr in m_dicStandingGameRank) {
                sgr.Value.ClearAll();
            }
        }
    }
    #endregion
}
