/*
 * Client-side standings and match-result data: rank snapshots built from a
 * CPT_MATCH_UM_RS_GAME_RANK packet, comparers and a rank routine that order league rows,
 * tournament and league row holders, timed player event items, and reward and next-match
 * containers that the data house allocates by table and key. CStandingGameRankStageData keeps one
 * CStandingGameRank per number. Its SetData either builds a new one or merges a later packet into
 * the existing one through RowSetRankData, which shifts schedule row numbers by the requested
 * start row and the caller's own row. Both build paths look up the team-basic object in the
 * DataHouse to find the caller's own team seed, and they stop before reading any packet vector if
 * that object is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using appCommon;

using contentsBase;
using utilDataHouse;


/*
    친선경기 리그 순위 데이터
 */
namespace appCommon
{
    /// <summary>
    /// One rank snapshot: team rows keyed by seed, league rows kept sorted, tournament results
    /// keyed both by match serial and by team seed, and schedule entries keyed by match serial and
    /// grouped by row number.
    /// </summary>
    public class CStandingGameRank
    {
        /// <summary>
        /// Seed of the team whose serial equals the caller's own team serial. It stays at its
        /// previous value, 0 for a new object, when no team in the packet matches.
        /// </summary>
        public ushort m_usMyTeamSeed;
        public ushort m_usDivision;
        public ushort m_usDivisionNode;
        public ushort m_usRowMax;
        /// <summary>
        /// Start row of the last merged page. Only RowSetRankData sets it, and that method uses it
        /// to shift schedule row numbers.
        /// </summary>
        public ushort m_usCurrentStRow = 0;
        public List<T_stMatchInfoRank_LeagueStyle> m_listMatchInfoRank_LeagueStyle = new List<T_stMatchInfoRank_LeagueStyle>();
        public Dictionary<ushort, T_stMatchInfoRank_Team> m_dicMatchInfoRank_Team = new Dictionary<ushort, T_stMatchInfoRank_Team>();
        public Dictionary<long, T_stMatchInfoRank_TornStyleResult> m_dicMatchInfoRank_TornStyleResult = new Dictionary<long, T_stMatchInfoRank_TornStyleResult>();
        /// <summary>
        /// Holds one result per team seed. A later result with the same seed replaces the earlier
        /// one, so the map keeps the last result in packet order.
        /// </summary>
        public Dictionary<ushort, T_stMatchInfoRank_TornStyleResult> m_dicMatchInfoRank_TornStyleResult_seed = new Dictionary<ushort, T_stMatchInfoRank_TornStyleResult>();
        public Dictionary<long, T_stMatchInfoRank_TornStyleSchedule> m_dicMatchInfoRank_TornStyleSchedule = new Dictionary<long, T_stMatchInfoRank_TornStyleSchedule>();
        /// <summary>
        /// Maps a schedule row number to the pair of match serials shown on that row.
        /// RowSetRankData stores the caller's own row under key 0.
        /// </summary>
        public Dictionary<ushort, CTornStyleScheduleRowNumberBundle> m_dicTornStyleScheduleRowNumberBundle = new Dictionary<ushort, CTornStyleScheduleRowNumberBundle>();

        /// <summary>
        /// Builds a snapshot from one packet. A duplicate team seed or schedule serial keeps the
        /// first entry and logs an error. A duplicate result serial keeps the first entry and logs
        /// at normal level. The seed-keyed result map always takes the latest entry.
        /// </summary>
        public CStandingGameRank(CPT_MATCH_UM_RS_GAME_RANK packet)
        {
            m_usDivision = packet.m_usDivision;
            m_usDivisionNode = packet.m_usDivisionNode;
            m_usRowMax = packet.m_usRowMax;
            appLog.Log("m_usRowMax : " + m_usRowMax);
            // If this lookup returns null, the division and row fields are already set but every
            // collection stays empty.
            appDataTeamBasic kTeamBasic = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject(
               3, 0);
            if (kTeamBasic == null)
            {
                appLog.LogError("appDataTeamBasic 정보가 없습니다");
                return;
            }
            for (int i = 0; i < packet.m_vecTeam.Length(); ++i)
            {
                T_stMatchInfoRank_Team pMatchInfoRank_Team = (T_stMatchInfoRank_Team)(packet.m_vecTeam[i]);
                if (m_dicMatchInfoRank_Team.ContainsKey(pMatchInfoRank_Team.m_usTeamSeed) == false)
                {
                    m_dicMatchInfoRank_Team.Add(pMatchInfoRank_Team.m_usTeamSeed, pMatchInfoRank_Team);
                }
                else
                {
                    appLog.LogError("m_dicMatchInfoRank_Team에 이미 pMatchInfoRank_Team정보가 있습니다. m_usTeamSeed : " + pMatchInfoRank_Team.m_usTeamSeed);
                }
                // Compares each team's serial with the caller's own team serial to find the seed
                // that marks "my team" in the standings.
                if (pMatchInfoRank_Team.m_serialTeam == kTeamBasic.m_stTeamBasic.m_serialTeam)
                {
                    m_usMyTeamSeed = pMatchInfoRank_Team.m_usTeamSeed;
                }
            }

            for (int i = 0; i < packet.m_vecLeagueStyle.Length(); ++i)
            {
                T_stMatchInfoRank_LeagueStyle pMatchInfoRank_LeagueStyle = (T_stMatchInfoRank_LeagueStyle)(packet.m_vecLeagueStyle[i]);
                if (m_listMatchInfoRank_LeagueStyle.Contains(pMatchInfoRank_LeagueStyle) == false)
                {
                    m_listMatchInfoRank_LeagueStyle.Add(pMatchInfoRank_LeagueStyle);
                }
                else
                {
                    appLog.LogError("m_listMatchInfoRank_LeagueStyle에 이미 pMatchInfoRank_LeagueStyle정보가 있습니다. m_usTeamSeed : " + pMatchInfoRank_LeagueStyle.m_usTeamSeed);
                }

                // Re-sorts after every addition, so the final list is in the comparer's order:
                // points, then goal difference, then goals, then seed.
                m_listMatchInfoRank_LeagueStyle.Sort(new CMatchInfoRank_LeagueStyle_Comparer());
            }

            for (int i = 0; i < packet.m_vecTornResult.Length(); ++i)
            {
                T_stMatchInfoRank_TornStyleResult pMatchInfoRank_TornStyleResult = (T_stMatchInfoRank_TornStyleResult)(packet.m_vecTornResult[i]);
                if (m_dicMatchInfoRank_TornStyleResult.ContainsKey(pMatchInfoRank_TornStyleResult.m_serialMatch) == false)
                {
                    m_dicMatchInfoRank_TornStyleResult.Add(pMatchInfoRank_TornStyleResult.m_serialMatch, pMatchInfoRank_TornStyleResult);
                }
                else
                {
                    appLog.Log("m_dicMatchInfoRank_TornStyleResult에 이미 T_stMatchInfoRank_TornStyleResult 정보가 있습니다. m_serialMatch : " + pMatchInfoRank_TornStyleResult.m_serialMatch);
                }

                if (m_dicMatchInfoRank_TornStyleResult_seed.ContainsKey(pMatchInfoRank_TornStyleResult.m_usTeamSeed) == false)
                {
                    m_dicMatchInfoRank_TornStyleResult_seed.Add(pMatchInfoRank_TornStyleResult.m_usTeamSeed, pMatchInfoRank_TornStyleResult);
                }
                else
                {
                    m_dicMatchInfoRank_TornStyleResult_seed[pMatchInfoRank_TornStyleResult.m_usTeamSeed] = pMatchInfoRank_TornStyleResult;
                }
            }

            for (int i = 0; i < packet.m_vecTornSchedule.Length(); ++i)
            {
                T_stMatchInfoRank_TornStyleSchedule pMatchInfoRank_TornStyleSchedule = (T_stMatchInfoRank_TornStyleSchedule)(packet.m_vecTornSchedule[i]);
                if (m_dicMatchInfoRank_TornStyleSchedule.ContainsKey(pMatchInfoRank_TornStyleSchedule.m_serialMatch) == false)
                {
                    m_dicMatchInfoRank_TornStyleSchedule.Add(pMatchInfoRank_TornStyleSchedule.m_serialMatch, pMatchInfoRank_TornStyleSchedule);
                }
                else
                {
                    appLog.LogError("m_dicMatchInfoRank_TornStyleSchedule에 이미 T_stMatchInfoRank_TornStyleSchedule정보가 있습니다. m_serialMatch : " + pMatchInfoRank_TornStyleSchedule.m_serialMatch);
                }
                CTornStyleScheduleRowNumberBundle pTornStyleScheduleRowNumberBundle;
                // Creates the row's bundle on first sight. A schedule entry whose serial was a
                // duplicate and was not stored still writes its serial into the bundle.
                if (m_dicTornStyleScheduleRowNumberBundle.TryGetValue(pMatchInfoRank_TornStyleSchedule.m_usRowNumber, out pTornStyleScheduleRowNumberBundle) == false)
                {
                    pTornStyleScheduleRowNumberBundle = new CTornStyleScheduleRowNumberBundle();
                    m_dicTornStyleScheduleRowNumberBundle.Add(pMatchInfoRank_TornStyleSchedule.m_usRowNumber, pTornStyleScheduleRowNumberBundle);
                }
                // Side 1 fills slot 1 and any other value fills slot 2. For example, two entries
                // on row 3 with sides 1 and 2 give bundle[3] = (serial of side 1, serial of side
                // 2).
                if (pMatchInfoRank_TornStyleSchedule.m_usSeqHomeAway == 1)
                {
                    pTornStyleScheduleRowNumberBundle.m_usSerialMatch1 = pMatchInfoRank_TornStyleSchedule.m_serialMatch;
                }
                else
                {
                    pTornStyleScheduleRowNumberBundle.m_usSerialMatch2 = pMatchInfoRank_TornStyleSchedule.m_serialMatch;
                }
            }
        }

		//!< 특정부분만 덮어 씌운다.
		public CStandingGameRank(CPT_MATCH_UM_RS_GAME_RANK packet, ushort usMyRow, ushort usRow)
		{
			// Partial-page constructor. It starts from empty collections and runs the same merge
			// that later pages use.
			RowSetRankData(packet, usMyRow, usRow);
		}

		/// <summary>
		/// Merges one page into this snapshot without clearing it first. Entries from earlier pages
		/// stay. Duplicate team, result and schedule keys are replaced by the newer entry. A league
		/// row that the list already Contains is skipped with no log.
		/// </summary>
		public void RowSetRankData( CPT_MATCH_UM_RS_GAME_RANK packet, ushort usMyRow, ushort usRow )
		{

			m_usDivision = packet.m_usDivision;
			m_usDivisionNode = packet.m_usDivisionNode;
			m_usRowMax = packet.m_usRowMax;
			m_usCurrentStRow = usRow;
			appLog.Log("m_usRowMax : " + m_usRowMax);
			appDataTeamBasic kTeamBasic = (appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject(
				3, 0);
			if (kTeamBasic == null)
			{
				appLog.LogError("appDataTeamBasic 정보가 없습니다");
				return;
			}
			for (int i = 0; i < packet.m_vecTeam.Length(); ++i)
			{
				T_stMatchInfoRank_Team pMatchInfoRank_Team = (T_stMatchInfoRank_Team)(packet.m_vecTeam[i]);
				if (m_dicMatchInfoRank_Team.ContainsKey(pMatchInfoRank_Team.m_usTeamSeed) == false)
				{
					m_dicMatchInfoRank_Team.Add(pMatchInfoRank_Team.m_usTeamSeed, pMatchInfoRank_Team);
				}
				else
				{
					m_dicMatchInfoRank_Team[pMatchInfoRank_Team.m_usTeamSeed] = pMatchInfoRank_Team;
				}
				if (pMatchInfoRank_Team.m_serialTeam == kTeamBasic.m_stTeamBasic.m_serialTeam)
				{
					m_usMyTeamSeed = pMatchInfoRank_Team.m_usTeamSeed;
				}
			}

			for (int i = 0; i < packet.m_vecLeagueStyle.Length(); ++i)
			{
				T_stMatchInfoRank_LeagueStyle pMatchInfoRank_LeagueStyle = (T_stMatchInfoRank_LeagueStyle)(packet.m_vecLeagueStyle[i]);
				if (m_listMatchInfoRank_LeagueStyle.Contains(pMatchInfoRank_LeagueStyle) == false)
				{
					m_listMatchInfoRank_LeagueStyle.Add(pMatchInfoRank_LeagueStyle);
				}

				m_listMatchInfoRank_LeagueStyle.Sort(new CMatchInfoRank_LeagueStyle_Comparer());
			}


			for (int i = 0; i < packet.m_vecTornResult.Length(); ++i)
			{
				T_stMatchInfoRank_TornStyleResult pMatchInfoRank_TornStyleResult = (T_stMatchInfoRank_TornStyleResult)(packet.m_vecTornResult[i]);
				if (m_dicMatchInfoRank_TornStyleResult.ContainsKey(pMatchInfoRank_TornStyleResult.m_serialMatch) == false)
				{
					m_dicMatchInfoRank_TornStyleResult.Add(pMatchInfoRank_TornStyleResult.m_serialMatch, pMatchInfoRank_TornStyleResult);
				}
				else
				{
					m_dicMatchInfoRank_TornStyleResult[pMatchInfoRank_TornStyleResult.m_serialMatch] = pMatchInfoRank_TornStyleResult;
				}
				if (m_dicMatchInfoRank_TornStyleResult_seed.ContainsKey(pMatchInfoRank_TornStyleResult.m_usTeamSeed) == false)
				{
					m_dicMatchInfoRank_TornStyleResult_seed.Add(pMatchInfoRank_TornStyleResult.m_usTeamSeed, pMatchInfoRank_TornStyleResult);
				}
				else
				{
					m_dicMatchInfoRank_TornStyleResult_seed[pMatchInfoRank_TornStyleResult.m_usTeamSeed] = pMatchInfoRank_TornStyleResult;
				}
			}


			for (int i = 0; i < packet.m_vecTornSchedule.Length(); ++i)
			{
				T_stMatchInfoRank_TornStyleSchedule pMatchInfoRank_TornStyleSchedule = (T_stMatchInfoRank_TornStyleSchedule)(packet.m_vecTornSchedule[i]);

				// Turns the page-relative row into an absolute row. With usRow = 11, received row
				// 3 becomes 13. The subtraction is cast to ushort and the compound addition wraps,
				// so usRow = 0 shifts every row down by one.
				pMatchInfoRank_TornStyleSchedule.m_usRowNumber += (ushort)(m_usCurrentStRow - 1);
				// A usMyRow of 0 turns the remapping off.
				if (usMyRow != 0)
				{
					// Rows after the caller's own row move up one to close the gap. With usMyRow =
					// 12, row 13 becomes 12 and row 12 becomes 0, which parks the caller's own row
					// under key 0.
					if (pMatchInfoRank_TornStyleSchedule.m_usRowNumber > usMyRow)
					{
						--pMatchInfoRank_TornStyleSchedule.m_usRowNumber;
					}
					else if (pMatchInfoRank_TornStyleSchedule.m_usRowNumber == usMyRow)
					{
						pMatchInfoRank_TornStyleSchedule.m_usRowNumber = 0;
					}
				}


				if (m_dicMatchInfoRank_TornStyleSchedule.ContainsKey(pMatchInfoRank_TornStyleSchedule.m_serialMatch) == false)
				{
					m_dicMatchInfoRank_TornStyleSchedule.Add(pMatchInfoRank_TornStyleSchedule.m_serialMatch, pMatchInfoRank_TornStyleSchedule);
				}
				else
				{
					m_dicMatchInfoRank_TornStyleSchedule[pMatchInfoRank_TornStyleSchedule.m_serialMatch] = pMatchInfoRank_TornStyleSchedule;
				}
				CTornStyleScheduleRowNumberBundle pTornStyleScheduleRowNumberBundle;
				// The bundle is keyed by the remapped row. A bundle left over from an earlier page
				// keeps its other slot unless an entry for the same row and side overwrites it.
				if (m_dicTornStyleScheduleRowNumberBundle.TryGetValue(pMatchInfoRank_TornStyleSchedule.m_usRowNumber, out pTornStyleScheduleRowNumberBundle) == false)
				{
					pTornStyleScheduleRowNumberBundle = new CTornStyleScheduleRowNumberBundle();
					m_dicTornStyleScheduleRowNumberBundle.Add(pMatchInfoRank_TornStyleSchedule.m_usRowNumber, pTornStyleScheduleRowNumberBundle);
				}
				if (pMatchInfoRank_TornStyleSchedule.m_usSeqHomeAway == 1)
				{
					pTornStyleScheduleRowNumberBundle.m_usSerialMatch1 = pMatchInfoRank_TornStyleSchedule.m_serialMatch;
				}
				else
				{
					pTornStyleScheduleRowNumberBundle.m_usSerialMatch2 = pMatchInfoRank_TornStyleSchedule.m_serialMatch;
				}
			}
		}



        /// <summary>
        /// Resets the own seed and empties the league list and four dictionaries. The division and
        /// row fields and the seed-keyed result map keep their current values.
        /// </summary>
        public void ClearAll()
        {
            m_usMyTeamSeed = 0;
            m_listMatchInfoRank_LeagueStyle.Clear();
            m_dicMatchInfoRank_Team.Clear();
            m_dicMatchInfoRank_TornStyleResult.Clear();
            m_dicMatchInfoRank_TornStyleSchedule.Clear();
            m_dicTornStyleScheduleRowNumberBundle.Clear();
        }
    }

    /// <summary>
    /// Keeps rank snapshots by a caller-chosen number so that several pages or stages can be held
    /// at once.
    /// </summary>
    public class CStandingGameRankStageData
    {
        public Dictionary<ushort, CStandingGameRank> m_DicStandingGameRank = new Dictionary<ushort, CStandingGameRank>();

        public CStandingGameRankStageData()
        {
        }

		/// <summary>
		/// Both branches go through RowSetRankData, because the three-argument constructor calls
		/// it. A repeated number merges into the stored snapshot and never replaces it.
		/// </summary>
		public void SetData(ushort Num, CPT_MATCH_UM_RS_GAME_RANK packetRecv, ushort MyNum, ushort usRequestTormRow )
		{
            if (m_DicStandingGameRank.ContainsKey(Num))
            {
				m_DicStandingGameRank[Num].RowSetRankData(packetRecv, MyNum, usRequestTormRow);
			}
            else
            {
				CStandingGameRank StandingGameRank = new CStandingGameRank(packetRecv, MyNum, usRequestTormRow);
				m_DicStandingGameRank.Add(Num, StandingGameRank);
			}
		}

        /// <summary>
        /// Returns null when no snapshot is stored under Num.
        /// </summary>
        public CStandingGameRank GetData(ushort Num)
        {
            CStandingGameRank pStandingGameRank = null;
            m_DicStandingGameRank.TryGetValue(Num, out pStandingGameRank);

            return pStandingGameRank;
        }    

        public void Remove(ushort Num)
        {
            if (m_DicStandingGameRank.ContainsKey(Num))
            {
                m_DicStandingGameRank.Remove(Num);
            }
        }

        public void Clear()
        {
            m_DicStandingGameRank.Clear();
        }


    }

    /*
    친선경기
    일정 테이블 RowNumber별 HomeTeam, AwayTeam의 matchSerial을 저장해두기 위한 변수
     */
    public class CTornStyleScheduleRowNumberBundle
    {
        /// <summary>
        /// Match serial for schedule side 1, and for any other side value in the next field. 0
        /// means no entry has landed in that slot yet.
        /// </summary>
        public long m_usSerialMatch1 = 0;
        public long m_usSerialMatch2 = 0;
    }

    public class CMatchInfoRank_LeagueStyle_Comparer : System.Collections.Generic.IComparer<T_stMatchInfoRank_LeagueStyle>
    {
        /// <summary>
        /// Orders league rows best first. It compares points (wins × 3 + draws), then goals minus
        /// conceded, then goals, then the lower seed first. For example, 2W 1D (7 pts, 5–2) against
        /// 1W 4D (7 pts, 4–2): points tie and goal difference 3 beats 2, so t1 comes first and the
        /// result is -1.
        /// </summary>
        public int Compare(T_stMatchInfoRank_LeagueStyle t1, T_stMatchInfoRank_LeagueStyle t2)
        {
            // The ushort fields are promoted to int, so these sums cannot overflow ushort.
            int Score1 = t1.m_usWins * 3 + t1.m_usDraws;
            int Score2 = t2.m_usWins * 3 + t2.m_usDraws;

            if (Score1 > Score2)
            {
                return -1;
            }
            else if (Score1 < Score2)
            {
                return 1;
            }


            // Int arithmetic keeps a negative difference: 1 − 4 gives -3, with no ushort wrap.
            int DiffGoals1 = t1.m_usGoals - t1.m_usConcs;
            int DiffGoals2 = t2.m_usGoals - t2.m_usConcs;

            if (DiffGoals1 > DiffGoals2)
            {
                return -1;
            }
            else if (DiffGoals1 < DiffGoals2)
            {
                return 1;
            }

            if (t1.m_usGoals > t2.m_usGoals)
            {
                return -1;
            }
            else if (t1.m_usGoals < t2.m_usGoals)
            {
                return 1;
            }

            // The last tiebreak returns 0 only when two rows share the same seed.
            if (t1.m_usTeamSeed < t2.m_usTeamSeed)
            {
                return -1;
            }
            else if (t1.m_usTeamSeed > t2.m_usTeamSeed)
            {
                return 1;
            }
            return 0;
        }
    }


    /*
     * 승점비교 정렬 순서.
        1 승점(승3, 무1, 패0)
        2 총득점 - 총 실점 합계가 높은 순
        3 득점 높음
        4 서버에서 DB인덱스 번호로 줄세우기
        5 줄세우기 실패
     */
    public class CFriend_RegularLeague_Info_Comparer : System.Collections.Generic.IComparer<T_stFriend_RegularLeague_Info>
    {
        /// <summary>
        /// Same ordering as the league-style comparer above, except that the final tiebreak is the
        /// team serial instead of the seed.
        /// </summary>
        public int Compare(T_stFriend_RegularLeague_Info t1, T_stFriend_RegularLeague_Info t2)
        {
            //1. 승점.
            int Score1 = t1.m_usWins * 3 + t1.m_usDraws;
            int Score2 = t2.m_usWins * 3 + t2.m_usDraws;

            if (Score1 > Score2)    
            {
                return -1;
            }
            else if (Score1 < Score2)
            {
                return 1;
            }

            //2. 총 득점 - 총 실점.
            int DiffGoals1 = t1.m_usGoals - t1.m_usConcs;
            int DiffGoals2 = t2.m_usGoals - t2.m_usConcs;
            
            if (DiffGoals1 > DiffGoals2)    
            {
                return -1;
            }
            else if (DiffGoals1 < DiffGoals2)
            {
                return 1;
            }

            //3. 득점 높은 순
            if (t1.m_usGoals > t2.m_usGoals)
            {
                return -1;
            }
            else if (t1.m_usGoals < t2.m_usGoals)
            {
                return 1;
            }

            //4. 서버에서 DB인덱스 번호로 줄세우기
            if (t1.m_serialTeam < t2.m_serialTeam)
            {
                return -1;
            }
            else if (t1.m_serialTeam > t2.m_serialTeam)
            {
                return 1;
            }
            
            //5. 줄세우기 실패..
            return 0;
        }
    }


    /// <summary>
    /// Plain holder for one competition's league and tournament rank data. It has no logic of its
    /// own.
    /// </summary>
    public class TeamRankInGame{
		public bool m_IsLastPacket;

		public ushort m_indexCompetition;
		public ushort m_usDivision;							//디비전번호
		public ushort m_usDivisionNode;						//디비전 노드번호
		public ushort m_usRowMax;							//최대 로우 번호
		public ushort m_usJoinGroupNumber;					//대회에 참가 조로 번호
		public ushort m_usStageIdxMax;						//가장 높은 단계 번호
		public ushort m_usStageIdx;							//서버에 보낼떄 필요

		public byte m_byIsLeague;							//리그 토너먼트 확인

		//리그
		public T_stGameInfoSmall m_GameInfo = new T_stGameInfoSmall(); // 상대팀 정보
        public Dictionary<ushort, matchLeagueRank_Team> m_dicTeams = new Dictionary<ushort, matchLeagueRank_Team>();
        public ArrayList m_arrLeagueTeams = new ArrayList();

		//토너먼트
		public Dictionary<long, T_stMatchInfoRank_TornStyleResult> m_dicMatchInfoRank_TornStyleResult = new Dictionary<long, T_stMatchInfoRank_TornStyleResult>();
		public Dictionary<ushort, matchInfoRank_Torn> m_dicTorn = new Dictionary<ushort, matchInfoRank_Torn>();
	}

    // compare object for matchLeagueRank_Team structure
   
    public class matchLeagueRankCompare : System.Collections.IComparer
    {
        /// <summary>
        /// Sorts ascending by m_nRank, so rank 1 comes first. Both arguments are cast without a
        /// check, so an element of another type throws InvalidCastException.
        /// </summary>
        public int Compare(object x, object y)
        {
            matchLeagueRank_Team mx = (matchLeagueRank_Team)x;
            matchLeagueRank_Team my = (matchLeagueRank_Team)y;

            if (mx.m_nRank == my.m_nRank)
                return 0;
            if (mx.m_nRank > my.m_nRank)
                return 1;

            return -1;
        }
    }
	
    /* 토너먼트의 팀 순위 공유 클래스 */

    public class matchInfoRank_Torn
    {
        public byte m_byIsFirstGameFinished = 0;		// bool
        public byte m_byIsSecondGameFinished = 0;		// bool

        /// <summary>
        /// Match serials of the two legs. The byte fields above mark whether each leg is finished.
        /// </summary>
        public long m_serialFirstGameMatch;
        public long m_serialSecondGameMatch;

        public ushort m_usHomeSeed;
        public long m_serialHomeTeam;
        public ushort m_indexHomeEmblem = 0;
        public ushort m_indexHomeNation = 0;
        public string m_strHomeTeamName =string.Empty;

        public ushort m_usAwaySeed;
        public long m_serialAwayTeam;
        public ushort m_indexAwayEmblem = 0;
        public ushort m_indexAwayNation = 0;
        public string m_strAwayTeamName = string.Empty;

        public ushort m_usFirstGameGoals = 0;
        public ushort m_usFirstGameConcs = 0;

        public ushort m_usSecondGameGoals = 0;
        public ushort m_usSecondGameConcs = 0;

        public T_MINIDATETIME m_timeFirstGameStart = new T_MINIDATETIME();
        public T_MINIDATETIME m_timeSecondGameStart = new T_MINIDATETIME();

        public ushort m_usRowNumber;
        public ushort m_usSeqHomeAway;		// 홈팀 : 1, 원정팀 : 2
    }


    /* 리그의 팀 순위 공유 클래스 */

    // team rank(standing) structure for league
    public class matchLeagueRank_Team
    {
        public int m_nRank;

        public long m_serialTeam;
        public ushort m_usTeamSeed;
        public string m_strTeamName = string.Empty;
        public ushort m_indexEmblem = 0;
        public ushort m_indexNation = 0;
        public ushort m_usWins = 0;
        public ushort m_usDraws = 0;
        public ushort m_usLoses = 0;
        public ushort m_usGoals = 0;
        public ushort m_usConcs = 0;

        // get score of each team
        public int GetScore() { return (m_usWins * 3) + m_usDraws; }
        public int GetDiffGoals() { return m_usGoals - m_usConcs; }

        /// <summary>
        /// Gives each team rank 1 plus the number of teams ranked above it by operator &lt;. Tied
        /// teams share a rank and the next rank is skipped: points 9, 7, 7, 4 give ranks 1, 2, 2,
        /// 4. Every element must be a non-null matchLeagueRank_Team. Ranks are written into the
        /// elements in place, and the list order does not change.
        /// </summary>
        public static void Rank(ref ArrayList source)  // rank each team in victory order
        {
            int rank = 0;
            foreach (matchLeagueRank_Team a in source)
            {
                rank = 1;
                foreach (matchLeagueRank_Team b in source)
                {
                    // A team never counts against itself, because a < a is false.
                    if (a < b)  // match criteria
                        ++rank; // score << getdiffgoals << goals(=point)
                    // Written on every inner pass. Only the value after the last b counts.
                    a.m_nRank = rank;
                }
            }
        }

        /// <summary>
        /// Goes through the overloaded ==, so two different teams with the same points, goal
        /// difference and goals count as Equal. List lookups such as Contains match on the record
        /// and not on the identity.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is matchLeagueRank_Team)
            {
                matchLeagueRank_Team r = (matchLeagueRank_Team)obj;
                return this == r;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return m_usWins ^ m_usDraws ^ m_usLoses ^ m_usGoals ^ m_usConcs;
        }

        /// <summary>
        /// Compares points, then goal difference, then goals. Seed and serial are ignored, so teams
        /// with identical records are neither &lt; nor &gt;.
        /// </summary>
        public static bool operator <(matchLeagueRank_Team r1, matchLeagueRank_Team r2)
        {
            if (r1.GetScore() < r2.GetScore())
                return true;
            if ((r1.GetScore() == r2.GetScore()) && (r1.GetDiffGoals() < r2.GetDiffGoals()))
                return true;
            if ((r1.GetScore() == r2.GetScore()) && (r1.GetDiffGoals() == r2.GetDiffGoals()) && (r1.m_usGoals < r2.m_usGoals))
                return true;

            return false;
        }

        public static bool operator >(matchLeagueRank_Team r1, matchLeagueRank_Team r2)
        {
            if (r1.GetScore() > r2.GetScore())
                return true;
            if ((r1.GetScore() == r2.GetScore()) && (r1.GetDiffGoals() > r2.GetDiffGoals()))
                return true;
            if ((r1.GetScore() == r2.GetScore()) && (r1.GetDiffGoals() == r2.GetDiffGoals()) && (r1.m_usGoals > r2.m_usGoals))
                return true;

            return false;
        }

        /// <summary>
        /// Both operands are dereferenced, so a null operand, including one in a check like x ==
        /// null, throws NullReferenceException.
        /// </summary>
        public static bool operator ==(matchLeagueRank_Team t1, matchLeagueRank_Team t2)
        {
            return (t1.GetScore() == t2.GetScore()) && (t1.GetDiffGoals() == t2.GetDiffGoals()) && (t1.m_usGoals == t2.m_usGoals);
        }

        public static bool operator !=(matchLeagueRank_Team t1, matchLeagueRank_Team t2)
        {
            return !((t1.GetScore() == t2.GetScore()) && (t1.GetDiffGoals() == t2.GetDiffGoals()) && (t1.m_usGoals == t2.m_usGoals));
        }
    }
    
}

namespace appCommon
{
    /*
    //선수 이력 아이템
     */
    public class S_PlayerHistoryItem : IComparable<S_PlayerHistoryItem>, IEquatable<S_PlayerHistoryItem>
	{
		/// <summary>
		/// One timed match event. It sorts by game minute and then by event type.
		/// </summary>
		public E_PlayerHistoryType m_eHistoryType;
        public int m_iGameMin;
        public appMatch.S_MatchPlayerInfo m_stPlayerInfo;
        public bool m_bHome;

		public S_PlayerHistoryItem(E_PlayerHistoryType eType, appMatch.S_MatchPlayerInfo stPlayerInfo, bool bHome, int iGameMin = -1)
		{
			m_eHistoryType = eType;
			m_stPlayerInfo = stPlayerInfo;
			// -1 is the default when no minute is given. It sorts before every event at minute 0
			// or later.
			m_iGameMin = iGameMin;
            m_bHome = bHome;
		}
		
		/// <summary>
		/// Returns the minute difference when the minutes differ. Otherwise it returns the
		/// difference of the enum values, so at the same minute a Goal (0) sorts before a SubIn (4)
		/// with a result of -4. A null rhs throws.
		/// </summary>
		public int CompareTo(S_PlayerHistoryItem rhs)
		{
			int iMinuteDiff = this.m_iGameMin - rhs.m_iGameMin;
			if (iMinuteDiff != 0)
			{
			    return iMinuteDiff;
			}
			return m_eHistoryType - rhs.m_eHistoryType;
		}

		/// <summary>
		/// Equality means the same minute and the same type. The player and the home flag are not
		/// compared.
		/// </summary>
		public bool Equals(S_PlayerHistoryItem rhs)
		{
			return this.CompareTo(rhs) == 0;
		}

		/// <summary>
		/// The declared order of these members decides the order of events that share a minute.
		/// </summary>
		public enum E_PlayerHistoryType
		{
			Goal,
			YellowCard,
			RedCard,
			Injury,
			SubIn,
			SubOut,
			End
		}
	}
}

namespace appCommon
{
    //!< 게임에 관련된 세부 정보
    public class appDataMatchResult : IObject
    {
        /// <summary>
        /// Per-match result data created through Allocator. It holds the reward block, the penalty
        /// shootout counts and the goal, card, injury and substitution event lists.
        /// </summary>
        public CRewardData m_Reward = new CRewardData();

        public ushort m_usSeedAway = 0;
        public ushort m_usSeedHome = 0;

        public long m_lMOMSerialPlayer = 0L;

        public bool m_bWaitingForMOMDetailInfo_FromServer = false;
        public T_stPlayerInfo m_stMOMPlayerInfo = null;

        // 월드컵 보상
        public T_stWorldcupTeam m_WncRewardHomeTeam = new T_stWorldcupTeam();
        public T_stWorldcupTeam m_WncRewardAwayTeam = new T_stWorldcupTeam();

        public ushort m_usPenaltyShootoutHome = 0;
        public ushort m_usPenaltyShootoutAway = 0;
        
        public List<S_PlayerHistoryItem> m_listHistoryGoals = new List<S_PlayerHistoryItem>();
        public List<S_PlayerHistoryItem> m_listHistoryCards = new List<S_PlayerHistoryItem>();		// 카드(옐/레)
        public List<S_PlayerHistoryItem> m_listHistoryInjuries = new List<S_PlayerHistoryItem>();
        public List<S_PlayerHistoryItem> m_listHistorySubInOut = new List<S_PlayerHistoryItem>();

        public appDataMatchResult(int nTable, long n64Key) : base(nTable, n64Key) { }

        /// <summary>
        /// Factory with the signature the data house expects. The param argument is not used.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataMatchResult(nTable, n64Key);
        }

        /// <summary>
        /// Resets the reward, the four event lists, the player serial and info, the shootout counts
        /// and the waiting flag. The seeds and the two T_stWorldcupTeam fields keep their values.
        /// </summary>
        public void ClearAll()
        {
            m_listHistoryGoals.Clear();
            m_Reward.ClearAll();
            m_listHistoryCards.Clear();
            m_listHistoryInjuries.Clear();
            m_listHistorySubInOut.Clear();
            
			m_lMOMSerialPlayer = 0L;

            m_usPenaltyShootoutHome = 0;
            m_usPenaltyShootoutAway = 0;

            m_bWaitingForMOMDetailInfo_FromServer = false;
            m_stMOMPlayerInfo = null;
        }
    }
}

/*
* 매치 보상 정보
*/
namespace appCommon
{
    /// <summary>
    /// Reward and score summary for one match, with a fund, a fame and an experience breakdown.
    /// </summary>
    public class CRewardData
    {
        public eMatchResultType m_eMatchResultType;

        public long m_serialTeam_Away = 0L;
        public long m_serialTeam_Home = 0L;

        public ushort m_indexCompetition = 0;            //!< 리그전 토너먼트 인지 확인
        public ushort m_usGroupNumber = 0;                  //!< 그룹번호 (대회에 참가한 조)
        public ushort m_usRoundNumber = 0;                  //!< 라운드 번호 (전체라운드에서 x라운드)
        public ushort m_usStageIdx = 0;     //!< 서버에 요청할때 스테이지 번호
        public byte m_byIsEnableReplay = 0;
        public byte m_byIsReward = 0;           // 월드컵 보상

        public ushort m_indexEmblem_Away = 0;
        public ushort m_indexEmblem_Home = 0;
        public ushort m_indexNation_Away = 0;
        public ushort m_indexNation_Home = 0;

        public ushort m_usGoals_Away = 0;
        public ushort m_usGoals_Home = 0;

        /// <summary>
        /// Null until ClearAll first runs, which sets them to empty strings.
        /// </summary>
        public string m_strTeamName_Away;
        public string m_strTeamName_Home;

        public int m_nFame_Away = 0;
        public int m_nFame_Home = 0;

        public long m_serialGame = 0L;
        public long m_serialMatch = 0L;

        public CRewardMoney m_RewardMoney = new CRewardMoney();
        public CRewardTeamFame m_RewardTeamFame = new CRewardTeamFame();
        public CRewardTeamExp m_RewardTeamExp = new CRewardTeamExp();

        /// <summary>
        /// Sets the result type to eMatchResult_Invalid and zeroes the display and score fields.
        /// The team serials, competition, group, round and stage numbers keep their values.
        /// </summary>
        public void ClearAll()
        {
            m_eMatchResultType = eMatchResultType.eMatchResult_Invalid;
            m_byIsEnableReplay = 0;
            m_byIsReward = 0;       // 월드컵 보상

            m_indexEmblem_Away = 0;
            m_indexEmblem_Home = 0;
            m_indexNation_Away = 0;
            m_indexNation_Home = 0;

            m_usGoals_Away = 0;
            m_usGoals_Home = 0;

            m_strTeamName_Away = string.Empty;
            m_strTeamName_Home = string.Empty;

            m_serialGame = 0L;
            m_serialMatch = 0L;

            m_nFame_Away = 0;
            m_nFame_Home = 0;

            m_RewardMoney.ClearAll();
            m_RewardTeamFame.ClearAll();
            m_RewardTeamExp.ClearAll();
        }
    }
}

namespace appCommon
{
    /// <summary>
    /// Fund reward with a total and a list of index and amount pairs.
    /// </summary>
    public class CRewardMoney
    {
        public long m_totalFund = 0;
        public long m_serialTeam = 0L;
        public long m_rewardGroupIndex = 0;

        public struct S_Fund
        {
            public long n64Index;
            public long n64Fund;
        }

        public List<S_Fund> m_listReward = new List<S_Fund>();
        public void ClearAll()
        {
            m_totalFund = 0L;
            m_serialTeam = 0L;
            m_rewardGroupIndex = 0L;
            m_listReward.Clear();
        }
    }
}

namespace appCommon
{
    /// <summary>
    /// Team experience reward with a total change and a list of index and experience pairs.
    /// </summary>
    public class CRewardTeamExp
    {
        public long m_deltaTeamExp = 0L;
        public long m_serialTeam = 0L;

        public struct S_TeamExp
        {
            public long n64Index;
            public long n64TeamExp;
        }

        public List<S_TeamExp> m_listReward = new List<S_TeamExp>();
        public void ClearAll()
        {
            m_serialTeam = 0L;
            m_deltaTeamExp = 0L;
            m_listReward.Clear();
        }
    }
}

namespace appCommon
{
    /// <summary>
    /// Team fame reward with a total change and a list of index and fame pairs.
    /// </summary>
    public class CRewardTeamFame
    {
        public long m_deltaTeamFame = 0L;
        public long m_serialTeam = 0L;

        public struct S_TeamFame
        {
            public long n64Index;
            public long n64TeamFame;
        }

        public List<S_TeamFame> m_listReward = new List<S_TeamFame>();
        public void ClearAll()
        {
            m_serialTeam = 0L;
            m_deltaTeamFame = 0L;
            m_listReward.Clear();
        }
    }
}

namespace appCommon
{
    //!< 다음 경기에 관한 정보
    public class appDataNextMatch : IObject
    {
        /// <summary>
        /// Next-match info and the home and away team info. All three stay null until assigned, and
        /// ClearAll sets them back to null.
        /// </summary>
        public T_stMatchInfo_Next m_stNextMatchInfo = null;
        public T_stMatchInfoTeam_Next m_stNextMatchHomeTeamInfo = null;
        public T_stMatchInfoTeam_Next m_stNextMatchAwayTeamInfo = null;

        public appDataNextMatch(int nTable, long n64Key) : base(nTable, n64Key) { }

        /// <summary>
        /// Data-house factory. The param argument is ignored, as it is in
        /// appDataMatchResult.Allocator.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataNextMatch(nTable, n64Key);
        }

        public void ClearAll()
        {
            m_stNextMatchInfo = null;
            m_stNextMatchHomeTeamInfo = null;
            m_stNextMatchAwayTeamInfo = null;
        }
    }
}
