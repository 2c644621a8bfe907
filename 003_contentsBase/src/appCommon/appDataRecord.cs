/*
 * Keeps per-player statistics built from two statistics responses, together with the per-game rank
 * tables shown in standings. The player-record InitializeData sums league, champions and FA cup
 * rows into a current-season total and, for history packets, into per-competition lists and an
 * all-seasons total, then adds top-rank counts; it reads the current season from the main data
 * object. The in-game ranks InitializeData files each game's rank rows under the game's
 * competition and the main league's rank category, using the match data and the standing UI. Data
 * only accumulate, so the matching Clear method has to run before a rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using utilDataHouse;
using utilCommon;
using netCommon;
using contentsBase;
using dataCommon;

namespace appCommon
{
    /// <summary>
    /// Data-house object for player records; construction needs the competition table to be loaded.
    /// </summary>
    public class appDataRecord : IObject
    {
        /// <summary>
        /// Keyed by player serial; only league, champions and FA cup rows create entries.
        /// </summary>
        public Dictionary<long, PlayerInfoRecord> m_dicPlayerRecord = new Dictionary<long, PlayerInfoRecord>();
        /// <summary>
        /// Holds one empty entry per row of the competition table, created in the constructor in
        /// table order.
        /// </summary>
        public List<PlayerRanksInGameCompetition> m_listPlayerRanksInGameCompetition = new List<PlayerRanksInGameCompetition>();

        /// <summary>
        /// Keyed by the competition index taken from the game's standing info.
        /// </summary>
        public Dictionary<ushort, CStandingPlayerRecord> m_dicStandingPlayerRecord = new Dictionary<ushort, CStandingPlayerRecord>();

        public appDataRecord(int nTable, long n64Key) : base(nTable, n64Key)
        {
            // 시작할 때 만들어 놓자 게임 아이디 얻기 위해서 게임 테이블을 가져오자.
            dataLinkBase summaryLinkbase = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition);
            List<IBaseData> list = summaryLinkbase.GetLinked();

            // Only the number of rows matters: each row adds one empty entry, so a table of 5
            // competitions gives 5 entries; each element is cast to hdCompetiton.
            foreach (hdCompetiton dt in list)
            {
                PlayerRanksInGameCompetition player = new PlayerRanksInGameCompetition();
                m_listPlayerRanksInGameCompetition.Add(player);
            }
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataRecord(nTable, n64Key);
        }
        // 연맹, 컵 선수들의 기록 
        //18080 -> 선수 정보 업데이트         
        public void InitializeData(CPT_STATISTICS_UB_RS_PLAYER_RECORD packet)
        {
            // Without the main data object nothing is recorded, since the current season serial
            // comes from it.
            appDataMain mainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (mainData == null)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                return;
            }


            for (int i = 0; i < packet.m_vecRecord.Length(); i++)
            {
                T_stStatistics_PlayerRecord stRecord = (T_stStatistics_PlayerRecord)packet.m_vecRecord[i];

                // 캡틴 매치는 개인
                // 리그, 컵 팀 
                if (stRecord.m_indexCompetition == (int)eGameType.eGameType_RegularLeague ||
                    stRecord.m_indexCompetition == (int)eGameType.eGameType_Champs ||
                    stRecord.m_indexCompetition == (int)eGameType.eGameType_FACup)
                {
                    // Rows of any other competition are dropped before an entry is created; a
                    // player's entry is created on first sight and reused by later rows.
                    PlayerInfoRecord data = null;

                    if (!m_dicPlayerRecord.TryGetValue(stRecord.m_serialPlayer, out data))
                    {
                        data = new PlayerInfoRecord();
                        m_dicPlayerRecord.Add(stRecord.m_serialPlayer, data);
                    }

                    // 현재 시즌이면 넣고
                    if (stRecord.m_serialSeason == mainData.GetSerialSeason())
                    {
                        // Each stat is added rather than assigned, so several current-season rows
                        // for one player, for example a league row and a cup row, sum together;
                        // ratings are summed too, so 7.0 and 8.0 give 15.0, not an average.
                        data.m_currSeasonRecord.m_serialSeason = stRecord.m_serialSeason;
                        data.m_currSeasonRecord.m_serialPlayer = stRecord.m_serialPlayer;
                        // The ushort casts wrap in the default unchecked context: 65535 matches
                        // plus 2 gives 1.
                        data.m_currSeasonRecord.m_usMatchs = (ushort)(data.m_currSeasonRecord.m_usMatchs + stRecord.m_usMatchs);
                        data.m_currSeasonRecord.m_usGoals = (ushort)(data.m_currSeasonRecord.m_usGoals + stRecord.m_usGoals);
                        data.m_currSeasonRecord.m_usAssists = (ushort)(data.m_currSeasonRecord.m_usAssists + stRecord.m_usAssists);
                        data.m_currSeasonRecord.m_fRatings = data.m_currSeasonRecord.m_fRatings + stRecord.m_fRatings;
                        data.m_currSeasonRecord.m_usYellowCards = (ushort)(data.m_currSeasonRecord.m_usYellowCards + stRecord.m_usYellowCards);
                        data.m_currSeasonRecord.m_usRedCards = (ushort)(data.m_currSeasonRecord.m_usRedCards + stRecord.m_usRedCards);
                        data.m_currSeasonRecord.m_nPlaySeconds = data.m_currSeasonRecord.m_nPlaySeconds + stRecord.m_nPlaySeconds;
                        data.m_currSeasonRecord.m_usIntercepts = (ushort)(data.m_currSeasonRecord.m_usIntercepts + stRecord.m_usIntercepts);
                        data.m_currSeasonRecord.m_usGoodDefences = (ushort)(data.m_currSeasonRecord.m_usGoodDefences + stRecord.m_usGoodDefences);
                        data.m_currSeasonRecord.m_usSubstitution_Ins = (ushort)(data.m_currSeasonRecord.m_usSubstitution_Ins + stRecord.m_usSubstitution_Ins);
                        data.m_currSeasonRecord.m_usManOfMatchs = (ushort)(data.m_currSeasonRecord.m_usManOfMatchs + stRecord.m_usManOfMatchs);
                        data.m_currSeasonRecord.m_usGKConceed = (ushort)(data.m_currSeasonRecord.m_usGKConceed + stRecord.m_usGKConceed);


                    }


                    // Only history packets feed the per-competition lists and the all-seasons
                    // total; a current-season row in such a packet has also gone into the
                    // current-season total above.
                    if (packet.m_byIsCurrentSeason == 0)
                    {
                        List<T_stStatistics_PlayerRecord> list;

                        // Rows are grouped by competition index in arrival order, with one list
                        // entry per season row.
                        if (!data.m_dicSeasonRecord.TryGetValue(stRecord.m_indexCompetition, out list))
                        {
                            list = new List<T_stStatistics_PlayerRecord>();
                            data.m_dicSeasonRecord.Add(stRecord.m_indexCompetition, list);
                        }

                        // After this append, the total's m_serialSeason is incremented, so it
                        // counts the history rows added rather than holding a serial: three rows
                        // leave it at 3.
                        list.Add(stRecord);

                        // 시즌 전체 누적
                        data.m_totalSeasonRecord.m_serialSeason++;
                        data.m_totalSeasonRecord.m_serialPlayer = stRecord.m_serialPlayer;
                        data.m_totalSeasonRecord.m_usMatchs = (ushort)(data.m_totalSeasonRecord.m_usMatchs + stRecord.m_usMatchs);
                        data.m_totalSeasonRecord.m_usGoals = (ushort)(data.m_totalSeasonRecord.m_usGoals + stRecord.m_usGoals);
                        data.m_totalSeasonRecord.m_usAssists = (ushort)(data.m_totalSeasonRecord.m_usAssists + stRecord.m_usAssists);
                        data.m_totalSeasonRecord.m_fRatings = data.m_totalSeasonRecord.m_fRatings + stRecord.m_fRatings;
                        data.m_totalSeasonRecord.m_usYellowCards = (ushort)(data.m_totalSeasonRecord.m_usYellowCards + stRecord.m_usYellowCards);
                        data.m_totalSeasonRecord.m_usRedCards = (ushort)(data.m_totalSeasonRecord.m_usRedCards + stRecord.m_usRedCards);
                        data.m_totalSeasonRecord.m_nPlaySeconds = data.m_totalSeasonRecord.m_nPlaySeconds + stRecord.m_nPlaySeconds;
                        data.m_totalSeasonRecord.m_usIntercepts = (ushort)(data.m_totalSeasonRecord.m_usIntercepts + stRecord.m_usIntercepts);
                        data.m_totalSeasonRecord.m_usGoodDefences = (ushort)(data.m_totalSeasonRecord.m_usGoodDefences + stRecord.m_usGoodDefences);
                        data.m_totalSeasonRecord.m_usSubstitution_Ins = (ushort)(data.m_totalSeasonRecord.m_usSubstitution_Ins + stRecord.m_usSubstitution_Ins);
                        data.m_totalSeasonRecord.m_usManOfMatchs = (ushort)(data.m_totalSeasonRecord.m_usManOfMatchs + stRecord.m_usManOfMatchs);
                        data.m_totalSeasonRecord.m_usGKConceed = (ushort)(data.m_totalSeasonRecord.m_usGKConceed + stRecord.m_usGKConceed);

                    }

                }
            }
            // 선수들의 Top Ranking을 가져오자.
            for (int i = 0; i < packet.m_vecTopCounts.Length(); i++)
            {
                T_stStatistics_PlayerRecord_TopRanks stTopRanks = (T_stStatistics_PlayerRecord_TopRanks)packet.m_vecTopCounts[i];
                PlayerInfoRecord data = null;

                // Top-rank rows for a player who got no entry in the loop above, which includes
                // players seen only in other competitions, are logged and skipped.
                if (!m_dicPlayerRecord.TryGetValue(stTopRanks.m_serialPlayer, out data))
                {
                     appLog.LogError("m_dicPlayerRecord에서 " + stTopRanks.m_serialPlayer + " 찾을 수 없습니다.");
                     continue;
                }

                // Counts add to the player's tally for their category; two goal rows with counts 2
                // and 3 give nGoal 5.
                switch (stTopRanks.m_eCategoryPlayerRank)
                {
                    case eCategoryPlayerRank.eCategoryPlayerRank_Goal:
                        data.m_TopRanks.nGoal += stTopRanks.m_nTopRankCounts;
                        break;
                    case eCategoryPlayerRank.eCategoryPlayerRank_Assist:
                        data.m_TopRanks.nAssist += stTopRanks.m_nTopRankCounts;
                        break;
                    case eCategoryPlayerRank.eCategoryPlayerRank_Intercept:
                        data.m_TopRanks.nIntercept += stTopRanks.m_nTopRankCounts;
                        break;
                    case eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:
                        data.m_TopRanks.nGoodDefense += stTopRanks.m_nTopRankCounts;
                        break;
                    case eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:
                        data.m_TopRanks.nManOfMatch += stTopRanks.m_nTopRankCounts;
                        break;
                    // An unknown category logs and returns, so the rows after it are not
                    // processed.
                    default:
                        appLog.LogError("stTopRanks.m_eCategoryPlayerRank 가 범위임");
                        return;
                }
            }
        }

        /// <summary>
        /// Empties each per-competition list but keeps the entries, so the list still has one entry
        /// per competition table row.
        /// </summary>
        public void ClearLeagueRecord()
        {
            foreach (var listPlayerRanks in m_listPlayerRanksInGameCompetition)
            {
                listPlayerRanks.m_listPlayerRanksInGame.Clear();
            }
        }

        /// <summary>
        /// Resets each record before dropping the map; the records' current, total and top-rank
        /// fields are not reset by their ClearAll.
        /// </summary>
        public void ClearPlayerRecord()
        {
            foreach (var it in m_dicPlayerRecord)
            {
                it.Value.ClearAll();
            }

            m_dicPlayerRecord.Clear();
        }
        
        // 각 경기 별 선수들의 랭킹
        // 18080 -> 현재 시즌 경기 리스트 정보 가져옴 
        public void InitializeData( CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME packet)
        {
            appLog.Log("init appData : [CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME] ");
            // Requires the match data object; without it the call logs and returns with nothing
            // stored.
            appDataMatch pDataMatch  = (appDataMatch)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Match, 0);

            if ( null == pDataMatch )
            {
                appLog.LogError("pDataMatch is null");
                return;
            }
            CStandingInfo pStandingInfo = null;

            // The rank category comes from the standing UI's main league when that UI exists;
            // otherwise the rows are filed under eCategoryPlayerRank_Invalid.
            eCategoryPlayerRank eCategoryRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
            Standing pStanding = UIDefineInfo.GetUIMgr_Standing();
            if (null != pStanding)
            {
                eCategoryRank = pStanding.GetMainLeague().GetCategoryPlayerRankType();
            }

            // A game serial that is absent from the match data's standing map stores nothing, and
            // the call only logs Done.
            if ( pDataMatch.m_dicStandingInfo_Game.TryGetValue(packet.m_serialGame, out pStandingInfo) )
            {
                CStandingPlayerRecord data = null;
                // Reusing an existing competition entry is logged as an error, but processing
                // continues, so a second game of the same competition merges into the same entry.
                if ( !m_dicStandingPlayerRecord.TryGetValue(pStandingInfo.m_pGameInfoSmall.m_indexCompetition, out data) )
                {
                    data = new CStandingPlayerRecord();
                    data.m_eGameType = (eGameType)pStandingInfo.m_pGameInfoSmall.m_indexCompetition;
                    appLog.LogWarning("CStandingPlayerRecord add : " + pStandingInfo.m_pGameInfoSmall.m_indexCompetition);
                    m_dicStandingPlayerRecord.Add(pStandingInfo.m_pGameInfoSmall.m_indexCompetition, data);
                }
                else
                {
                    appLog.LogError( "m_dicStandingPlayerRecord" + "에 중복된 키값이 있습니다. key : " + pStandingInfo.m_pGameInfoSmall.m_indexCompetition);
                }

                CPlayerRecordByCategory pRecord = null;
                // The same pattern one level down: the category entry is created once per
                // competition and reused afterwards.
                if (!data.m_dicPlayerRecordByCategory.TryGetValue(eCategoryRank, out pRecord))
                {
                    pRecord = new CPlayerRecordByCategory();
                    pRecord.m_eCategoryPlayerRank = eCategoryRank;
                    appLog.LogWarning("CPlayerRecordByCategory add : " + eCategoryRank);
                    data.m_dicPlayerRecordByCategory.Add(eCategoryRank, pRecord);
                }
                else
                {
                    appLog.LogError("m_dicPlayerRecordByCategory" + "에 중복된 키값이 있습니다. key : " + eCategoryRank);
                }

                for (int i = 0; i < packet.m_vecRank.Length(); i++)
                {
                    T_stStatistics_PlayerRanksInGame stPlayerRanksInGame =(T_stStatistics_PlayerRanksInGame)packet.m_vecRank[i];

                    // The first row for a player serial wins; a later row for that player, from
                    // this packet or from a later game of the same competition and category, is
                    // logged and discarded.
                    if (!pRecord.m_dicPlayerRanksInGame.ContainsKey(stPlayerRanksInGame.m_stPlayerInfoBasic.m_serialPlayer))
                    {
                        pRecord.m_dicPlayerRanksInGame.Add( stPlayerRanksInGame.m_stPlayerInfoBasic.m_serialPlayer, stPlayerRanksInGame);
                        appLog.LogWarning("T_stStatistics_PlayerRanksInGame add : " + stPlayerRanksInGame.m_stPlayerInfoBasic.m_serialPlayer);
                    }
                    else
                    {
                        appLog.LogError( "m_dicPlayerRanksInGame" + "에 중복된 키값이 있습니다. key : " + stPlayerRanksInGame.m_stPlayerInfoBasic.m_serialPlayer);
                    }
                }
                
            }

            appLog.Log("Done");
        }
        

        /// <summary>
        /// Clears the nested category maps before dropping the competition map.
        /// </summary>
        public void ClearStandingRecord()
        {
            foreach (var it in m_dicStandingPlayerRecord)
            {
                it.Value.ClearAll();
            }

            m_dicStandingPlayerRecord.Clear();
        }
    }



    /// <summary>
    /// Rank rows for one competition, split by rank category.
    /// </summary>
    public class CStandingPlayerRecord
    {
        public eGameType m_eGameType;
        public Dictionary<eCategoryPlayerRank, CPlayerRecordByCategory> m_dicPlayerRecordByCategory = new Dictionary<eCategoryPlayerRank, CPlayerRecordByCategory>();

        public CStandingPlayerRecord()
        {
        }

        /// <summary>
        /// Resets the game type to invalid and empties every category before dropping them.
        /// </summary>
        public void ClearAll()
        {
            m_eGameType = eGameType.eGameType_Invalid;

            foreach (var it in m_dicPlayerRecordByCategory)
            {
                it.Value.ClearAll();
            }

            m_dicPlayerRecordByCategory.Clear();
        }

    }

    /// <summary>
    /// Rank rows of one category, keyed by player serial.
    /// </summary>
    public class CPlayerRecordByCategory
    {
        public eCategoryPlayerRank m_eCategoryPlayerRank;
        public Dictionary<long, T_stStatistics_PlayerRanksInGame> m_dicPlayerRanksInGame = new Dictionary<long, T_stStatistics_PlayerRanksInGame>();

        public CPlayerRecordByCategory()
        {
        }

        public void ClearAll()
        {
            m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
            m_dicPlayerRanksInGame.Clear();
        }
    }

    /// <summary>
    /// One player's statistics: current-season sums, all-seasons sums, top-rank counts and history
    /// rows grouped by competition index.
    /// </summary>
    public class PlayerInfoRecord
    {
        public bool m_IsGetData = false;
        public T_stStatistics_PlayerRecord m_currSeasonRecord = new T_stStatistics_PlayerRecord();
        public T_stStatistics_PlayerRecord m_totalSeasonRecord = new T_stStatistics_PlayerRecord();
        public stPlayerInfoRecord_TopRanks m_TopRanks = new stPlayerInfoRecord_TopRanks();
        public Dictionary<ushort, List<T_stStatistics_PlayerRecord>> m_dicSeasonRecord = new Dictionary<ushort, List<T_stStatistics_PlayerRecord>>();

        /// <summary>
        /// Resets the flag and empties the history lists; the summed records and top-rank counts
        /// keep their values.
        /// </summary>
        public void ClearAll()
        {
            m_IsGetData = false;

            foreach (var it in m_dicSeasonRecord)
            {
                it.Value.Clear();
            }

            m_dicSeasonRecord.Clear();
        }
    }

    /// <summary>
    /// Holds one competition's in-game rank list; the appDataRecord constructor creates one per
    /// competition row.
    /// </summary>
    public class PlayerRanksInGameCompetition
    {
        public List<T_stStatistics_PlayerRanksInGame> m_listPlayerRanksInGame = new List<T_stStatistics_PlayerRanksInGame>();
    }
}
