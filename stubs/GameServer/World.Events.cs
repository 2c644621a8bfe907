// A plain stand-in for the game's servers: the world's parts that the world nations cup, the world
// tour and the sponsor missions read and change, kept in memory with the rest of the world. A
// world tour stage is a match of the schedule (competition 7) that the match engine plays; its
// result gives the stage's points and clear and pays the win money, as the client's tables
// (hdSingleTour*) count them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using dataCommon;
using utilCommon;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// Each team's bid to coach a world cup nation: the nation and the fund bid so far.
        /// </summary>
        readonly Dictionary<long, KeyValuePair<ushort, long>> m_coachBids = new Dictionary<long, KeyValuePair<ushort, long>>();

        /// <summary>
        /// The team's coach bid, nation 0 and no fund before its first.
        /// </summary>
        public KeyValuePair<ushort, long> CoachBid(long serialTeam)
        {
            KeyValuePair<ushort, long> bid;
            return m_coachBids.TryGetValue(serialTeam, out bid) ? bid : new KeyValuePair<ushort, long>(0, 0);
        }

        public void SetCoachBid(long serialTeam, ushort indexNation, long n64Fund)
        {
            m_coachBids[serialTeam] = new KeyValuePair<ushort, long>(indexNation, n64Fund);
        }

        /// <summary>
        /// Each nation's top bid (T_stWorldcupCoachBettingTop): the nation bid for and the team of
        /// its highest bid, with the team's name, nation and emblem; a nation whose coach the world
        /// file holds (T_stWorldcupCoachTeam) has its coach as its top bid.
        /// </summary>
        public List<JsonObject> TopBids()
        {
            var tops = Records("T_stWorldcupCoachTeam").Select(x => new JsonObject { ["m_indexNationBetting"] = x["m_indexNationWorldcup"].DeepClone(), ["m_serialTeam"] = x["m_serialTeamCoach"].DeepClone(), ["m_strTeamName"] = x["m_strTeamNameCoach"].DeepClone(), ["m_indexNation"] = x["m_indexNationCoach"].DeepClone(), ["m_indexEmblem"] = x["m_indexEmblemCoach"].DeepClone() }).ToList();
            foreach (IGrouping<ushort, KeyValuePair<long, KeyValuePair<ushort, long>>> bids in m_coachBids.Where(x => x.Value.Key != 0).GroupBy(x => x.Value.Key))
            {
                JsonObject team = TeamOf(bids.OrderByDescending(x => x.Value.Value).First().Key);
                if (team != null && !tops.Any(x => NewsNumber(x["m_indexNationBetting"]) == bids.Key))
                    tops.Add(new JsonObject { ["m_indexNationBetting"] = bids.Key, ["m_serialTeam"] = team["m_serialTeam"].DeepClone(), ["m_strTeamName"] = team["m_strTeamName"].DeepClone(), ["m_indexNation"] = team["m_indexNation"].DeepClone(), ["m_indexEmblem"] = team["m_indexEmblem"].DeepClone() });
            }
            return tops;
        }

        /// <summary>
        /// The records of a class that each team keeps for itself (sponsor missions, cheers, world
        /// tour records), by class and team: the world file's are the first account's team's;
        /// another team starts with none.
        /// </summary>
        readonly Dictionary<string, List<JsonObject>> m_teamRecords = new Dictionary<string, List<JsonObject>>();

        public List<JsonObject> TeamRecords(string name, long serialTeam)
        {
            List<JsonObject> records;
            if (!m_teamRecords.TryGetValue(name + "/" + serialTeam, out records))
                m_teamRecords[name + "/" + serialTeam] = records = serialTeam == (long)FirstAccount["m_serialTeam"] ? Records(name) : new List<JsonObject>();
            return records;
        }

        /// <summary>
        /// The team's sponsor missions. Every team has the ordinary missions (those of no sponsor,
        /// the world file's) in the season in progress: a team without them gets them then, each
        /// mission its own, its progress counted from the team's results (CountMissions).
        /// </summary>
        public List<JsonObject> SponsorMissions(long serialTeam)
        {
            List<JsonObject> missions = TeamRecords("T_stSponsorMission", serialTeam);
            int serialSeason = CurrentSeason();
            if (!missions.Any(x => NewsNumber(x["m_indexSponsor"]) == 0 && NewsNumber(x["m_serialSeason"]) == serialSeason))
                foreach (long indexMission in Records("T_stSponsorMission").Where(x => NewsNumber(x["m_indexSponsor"]) == 0).Select(x => NewsNumber(x["m_indexMission"])).Distinct().ToList())
                    missions.Add(new JsonObject { ["m_indexSponsor"] = 0, ["m_indexMission"] = indexMission, ["m_isReward"] = 0, ["m_nType"] = 2, ["m_nValues1"] = 0, ["m_nValues2"] = 0, ["m_nValues3"] = 0, ["m_serialSeason"] = serialSeason, ["m_isComplete"] = 0 });
            return missions;
        }

        /// <summary>
        /// Counts the progress of the team's sponsor missions whose row counts results
        /// (hdSponsorMission.m_nMissionNum: 2 goals scored, 3 wins, 4 clean sheets, 5 matches
        /// played) from the team's played matches of the mission's competition (m_nMissionType)
        /// and season: m_nValues1, and m_isComplete once it reaches the row's m_nClearParam1.
        /// Other missions keep their values.
        /// </summary>
        public void CountMissions(JsonObject account)
        {
            long serialTeam = (long)account["m_serialTeam"];
            foreach (JsonObject mission in SponsorMissions(serialTeam))
            {
                hdSponsorMission row = TableRow<hdSponsorMission>(TTYPE.eData_Sponsor_Mission, (int)NewsNumber(mission["m_indexMission"]));
                if (row == null || row.m_nMissionNum < 2 || row.m_nMissionNum > 5)
                    continue;
                int nValue = 0;
                foreach (JsonObject match in Games(account, (int)NewsNumber(mission["m_serialSeason"])).SelectMany(PlayedMatches).Where(x => NewsNumber(x["m_indexCompetition"]) == row.m_nMissionType))
                {
                    string side = NewsNumber(match["m_serialTeam_Home"]) == serialTeam ? "Home" : NewsNumber(match["m_serialTeam_Away"]) == serialTeam ? "Away" : null;
                    if (side == null)
                        continue;
                    long nGoals = NewsNumber(match["m_usGoals_" + side]), nAgainst = NewsNumber(match[side == "Home" ? "m_usGoals_Away" : "m_usGoals_Home"]);
                    nValue += row.m_nMissionNum == 2 ? (int)nGoals : row.m_nMissionNum == 3 ? (nGoals > nAgainst ? 1 : 0) : row.m_nMissionNum == 4 ? (nAgainst == 0 ? 1 : 0) : 1;
                }
                mission["m_nValues1"] = nValue;
                mission["m_isComplete"] = nValue >= row.m_nClearParam1 ? 1 : 0;
            }
        }

        /// <summary>
        /// Pays a sponsor mission's reward to the team: its row's m_nRewardCost and reward group.
        /// </summary>
        public void PayMission(JsonObject account, JsonObject mission)
        {
            hdSponsorMission row = TableRow<hdSponsorMission>(TTYPE.eData_Sponsor_Mission, (int)NewsNumber(mission["m_indexMission"]));
            if (row == null)
                return;
            Spend(account, -row.m_nRewardCost, 0);
            PayRewardGroup(account, row.m_indexRewardGroup);
        }

        #region world tour

        // Each team's world tour tickets: the world file's CPT_MATCH_UB_RS_INFO_SINGLE_TOUR values
        // are the first account's team's; another team starts with all its tickets.
        readonly Dictionary<long, JsonObject> m_tourTickets = new Dictionary<long, JsonObject>();

        /// <summary>
        /// The team's world tour tickets (m_byMatchedCountOnToday) and their update time: a ticket
        /// more every WorldTourTicketIncrease minutes from it, up to WorldTourMaxTicket, as the
        /// client counts them (WorldTourUI.SetUITicketInfo).
        /// </summary>
        public JsonObject TourTickets(long serialTeam)
        {
            JsonObject tickets;
            if (!m_tourTickets.TryGetValue(serialTeam, out tickets))
                m_tourTickets[serialTeam] = tickets = serialTeam == (long)FirstAccount["m_serialTeam"] ? ReplyValues("CPT_MATCH_UB_RS_INFO_SINGLE_TOUR")
                    : new JsonObject { ["m_byMatchedCountOnToday"] = (int)Tables.GetConfigValue("WorldTourMaxTicket"), ["m_UpdateTime"] = NewsDate(DateTime.Now) };
            int nTickets = (int)NewsNumber(tickets["m_byMatchedCountOnToday"]);
            DateTime update = NewsDate(tickets["m_UpdateTime"]);
            double dMinutes = Tables.GetConfigValue("WorldTourTicketIncrease");
            for (; nTickets < Tables.GetConfigValue("WorldTourMaxTicket") && update.AddMinutes(dMinutes) <= DateTime.Now; ++nTickets)
            {
                update = update.AddMinutes(dMinutes);
                tickets["m_byMatchedCountOnToday"] = nTickets + 1;
                tickets["m_UpdateTime"] = NewsDate(update);
            }
            return tickets;
        }

        /// <summary>
        /// World tour tickets bought with cash (hdCashUse eCashUseType_WorldtourMaxCount_Increase),
        /// refused while they are full: the row's price is taken and WorldTourMaxTicket tickets are
        /// added, as the client adds them (WorldTourDataMgr.RecivePacket). The price paid, or 0.
        /// </summary>
        public ERRORCODE_PACKET ChargeTourTickets(JsonObject account, out int nUseCash)
        {
            JsonObject tickets = TourTickets((long)account["m_serialTeam"]);
            int nPrice = CashUse(eCashUseType.eCashUseType_WorldtourMaxCount_Increase, 0);
            int nMax = (int)Tables.GetConfigValue("WorldTourMaxTicket"), nTickets = (int)NewsNumber(tickets["m_byMatchedCountOnToday"]);
            nUseCash = 0;
            if (nTickets >= nMax)
                return ERRORCODE_PACKET.ERRORCODE_SINGLETORU_TICKET_FULL_CHARGE_STATE;
            if (nPrice == 0 || !Spend(account, 0, nPrice))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;
            nUseCash = nPrice;
            tickets["m_byMatchedCountOnToday"] = nTickets + nMax;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Puts a world tour stage's match on the schedule: the team at home against the stage's
        /// tour team, in a game of its own, kicked off two match minutes from now (the client's
        /// count-down); the lobby's next matches list it from there. The stage's play record takes
        /// the game, and an update time five minutes before the full time, since the client counts
        /// a stage as live until five minutes past its update time.
        /// </summary>
        public void AddTourMatch(long serialTeam, long serialTourTeam, JsonObject play)
        {
            List<JsonObject> schedule = Records("T_stMatchInfoSchedule");
            long serialGame = schedule.Select(x => NewsNumber(x["m_serialGame"])).Concat(Records("T_stSingleTourPlayTeamInfo").Select(x => NewsNumber(x["m_nSerialGame"]))).DefaultIfEmpty(0).Max() + 1;
            DateTime start = DateTime.Now.AddSeconds(2 * MatchMinuteSeconds);
            AddScheduleMatch(eGameType.eGameType_SingleTour, serialGame, serialTeam, serialTourTeam, NewsDate(start));
            play["m_nSerialGame"] = serialGame;
            play["m_isMatchStored"] = 0;
            play["m_UpdateTime"] = NewsDate(start.AddSeconds(90 * MatchMinuteSeconds).AddMinutes(-5));
        }

        /// <summary>
        /// The match serial of a world tour stage's game, which the client asks for by the game
        /// alone (WorldTourDataMgr.SendPacketMatchResult); 0 for another game.
        /// </summary>
        public long TourMatchSerial(long serialGame)
        {
            JsonObject match = Records("T_stMatchInfoSchedule").FirstOrDefault(x => NewsNumber(x["m_serialGame"]) == serialGame && NewsNumber(x["m_indexCompetition"]) == (long)eGameType.eGameType_SingleTour);
            return match == null ? 0 : NewsNumber(match["m_serialMatch"]);
        }

        /// <summary>
        /// Takes the results of the world tour's played matches (competition 7, eMatchResult_Normal)
        /// into their stages' play records not yet stored: the stage's best rank and points by
        /// the goal difference (hdSingleTourWinnerRank), its league's sum of points and count of
        /// stages with points (cleared since the league's last reward; its target is the league's
        /// stages), and the result's money and team experience given to the team and written into
        /// its match reward (WorldTourDataMgr.GetRewardMatch: the difficulty's, the stage's and the
        /// league's reward, money its minimum and experience its maximum, by the result's rate).
        /// </summary>
        public void SettleTour()
        {
            foreach (JsonObject match in Records("T_stMatchInfoSchedule").Where(x => NewsNumber(x["m_indexCompetition"]) == (long)eGameType.eGameType_SingleTour && ResultOf(x) == eMatchResultType.eMatchResult_Normal))
            {
                long serialTeam = NewsNumber(match["m_serialTeam_Home"]), serialGame = NewsNumber(match["m_serialGame"]);
                List<JsonObject> plays = TeamRecords("T_stSingleTourPlayTeamInfo", serialTeam);
                JsonObject play = plays.FirstOrDefault(x => NewsNumber(x["m_nSerialGame"]) == serialGame && NewsNumber(x["m_isMatchStored"]) == 0);
                if (play == null)
                    continue;
                int nDifference = (int)(NewsNumber(match["m_usGoals_Home"]) - NewsNumber(match["m_usGoals_Away"]));
                long nDifficulty = NewsNumber(play["m_nDifficultyOption"]), nLeague = NewsNumber(play["m_nLeagueIndex"]), nStage = NewsNumber(play["m_nTeamIndex"]);
                hdSingleTourWinnerRank rank = TableRows<hdSingleTourWinnerRank>(TTYPE.eData_SingleTour_WinnerRank).FirstOrDefault(x => nDifference >= x.m_nScore.boundaryMin && nDifference <= x.m_nScore.boundaryMax);
                play["m_isMatchStored"] = 1;
                if (rank != null && (NewsNumber(play["m_nBestRank"]) == 0 || rank.m_cRank < NewsNumber(play["m_nBestRank"])))
                    play["m_nBestRank"] = rank.m_cRank;
                if (rank != null && rank.m_byPoint > NewsNumber(play["m_nBestPoint"]))
                    play["m_nBestPoint"] = rank.m_byPoint;

                List<JsonObject> stages = plays.Where(x => NewsNumber(x["m_nDifficultyOption"]) == nDifficulty && NewsNumber(x["m_nLeagueIndex"]) == nLeague).ToList();
                JsonObject league = TeamRecords("T_stSingleTourPlayLeagueInfo", serialTeam).FirstOrDefault(x => NewsNumber(x["m_nDifficultyOption"]) == nDifficulty && NewsNumber(x["m_nLeagueIndex"]) == nLeague);
                if (league == null)
                {
                    int nTarget = TableRows<hdSingleTourTeam>(TTYPE.eData_SingleTour_Team).Count(x => x.m_nLeagueTeamIndex / 100 == nDifficulty * 100 + nLeague);
                    TeamRecords("T_stSingleTourPlayLeagueInfo", serialTeam).Add(league = new JsonObject { ["m_nDifficultyOption"] = nDifficulty, ["m_nLeagueIndex"] = nLeague, ["m_nTagetCompletionCount"] = nTarget, ["m_nRewardFlag"] = 0 });
                }
                league["m_nSumPoint"] = stages.Sum(x => NewsNumber(x["m_nBestPoint"]));
                league["m_nAchievementCount"] = stages.Count(x => NewsNumber(x["m_nBestPoint"]) > 0);

                int cResult = nDifference > 0 ? 3 : nDifference == 0 ? 1 : 0;
                hdSingleTourResultReward result = TableRows<hdSingleTourResultReward>(TTYPE.eData_SingleTour_ResultReward).FirstOrDefault(x => x.m_cResult == cResult);
                hdSingleTourRewardTable byDifficulty = TableRow<hdSingleTourRewardTable>(TTYPE.eData_SingleTour_ResultRewardTable, (int)nDifficulty);
                hdSingleTourRewardTable byLeague = TableRow<hdSingleTourRewardTable>(TTYPE.eData_SingleTour_ResultRewardTable, (int)nLeague);
                JsonObject account = m_accounts.FirstOrDefault(x => (long)x["m_serialTeam"] == serialTeam);
                if (result == null || byDifficulty == null || byLeague == null || account == null)
                    continue;
                long n64Money = (long)((byDifficulty.m_nDifficultyReward.boundaryMin + byDifficulty.m_nDifficultyTeamReward.boundaryMin * (int)nStage + byLeague.m_nLeagueReward.boundaryMin) * result.m_fRewardRate);
                int nExp = (int)((byDifficulty.m_nDifficultyReward.boundaryMax + byDifficulty.m_nDifficultyTeamReward.boundaryMax * (int)nStage + byLeague.m_nLeagueReward.boundaryMax) * result.m_fRewardRate);
                Spend(account, -n64Money, 0);
                AddTeamExp(Team(account), nExp);
                MatchReward(match, FindMatch(serialGame, NewsNumber(match["m_serialMatch"])), 0, false, n64Money, nExp);
            }
        }

        /// <summary>
        /// The reward group of a league's rank (1 S, 2 A, 3 B by its sum of points and the league's
        /// cut-offs, hdSingleTourLeague) at its difficulty, as the client ranks it; 0 for no rank.
        /// </summary>
        public int TourRewardGroup(JsonObject league)
        {
            int nDifficulty = (int)NewsNumber(league["m_nDifficultyOption"]);
            hdSingleTourLeague row = TableRow<hdSingleTourLeague>(TTYPE.eData_SingleTour_League, (int)NewsNumber(league["m_nLeagueIndex"]));
            if (row == null || row.m_vecCutOffPoint.Length() < 3)
                return 0;
            int nRank = Enumerable.Range(0, 3).FirstOrDefault(i => (int)row.m_vecCutOffPoint[i] <= NewsNumber(league["m_nSumPoint"]), -1);
            int nOption = Enumerable.Range(0, row.m_vecDifficulyOption.Length()).FirstOrDefault(i => (int)row.m_vecDifficulyOption[i] == nDifficulty, -1);
            packetVector groups = nRank == 0 ? row.m_vecSRankRewardGroup : nRank == 1 ? row.m_vecARankRewardGroup : row.m_vecBRankRewardGroup;
            return nRank < 0 || nOption < 0 || nOption >= groups.Length() ? 0 : (int)groups[nOption];
        }

        /// <summary>
        /// The card of a team's player (T_stPlayerCardInfo_Big), as the tapped player's card shows
        /// it: his basics, nation, foot, year, price, positions, skills and abilities by category;
        /// null when the team has no such player.
        /// </summary>
        public T_stPlayerCardInfo_Big PlayerCard(long serialTeam, long serialPlayer)
        {
            JsonObject card = Records("T_stPlayerInfo").FirstOrDefault(x => PlayerSerial(x) == serialPlayer && PlayerTeam(x) == serialTeam);
            if (card == null)
                return null;
            T_stPlayerInfo player = BuildPlayer(card);
            return new T_stPlayerCardInfo_Big { m_stPlayerInfoBasic = player.m_stPlayerInfoBasic, m_indexNation = (ushort)player.m_nProtoNation, m_eFoot = player.m_eFoot, m_wYear = player.m_wYear, m_nPrice = player.m_nPrice,
                m_stPosition = player.m_stPosition, m_vecPlayerSkill = player.m_vecPlayerSkill, m_stPlayerAvgCategory = PlayerAvgCategory(serialTeam, serialPlayer) };
        }

        #endregion

        /// <summary>
        /// The serial of the season in progress (the latest of T_stSeasonInfo).
        /// </summary>
        public int CurrentSeason()
        {
            return Records("T_stSeasonInfo").Select(x => (int)WorldValues.Number(x["m_serialSeason"])).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// A date of the world file as a DateTime.
        /// </summary>
        public static DateTime Date(JsonNode node)
        {
            var date = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), node);
            DateTime value;
            T_MINIDATETIME.Minidate2Datetime(ref date, out value);
            return value;
        }

        /// <summary>
        /// Whether now lies in the world cup's period of that type (T_stWorldcupDate).
        /// </summary>
        public bool InWorldcupPeriod(eWorldcupTimeType type)
        {
            return Records("T_stWorldcupDate").Any(x => x["m_eWorldcupTimeType"].GetValue<string>() == type.ToString() && Date(x["m_dateBegin"]) <= DateTime.Now && DateTime.Now < Date(x["m_dateEnd"]));
        }

        /// <summary>
        /// The coaches of the world cup's nations (T_stWorldcupCoachTeam), as the base info's coach
        /// list gives them: once the coach bidding is over (its T_stWorldcupDate ended), each
        /// nation's highest bid makes its team the nation's coach, kept with the world file's; each
        /// bid that did not comes back to its team less the 20 % the bid popup tells
        /// (UI_World_tip_8), by a mail (eRewardReason_WorldcupCoach_Return) paid when the team
        /// receives it, and is gone.
        /// </summary>
        public List<JsonObject> CoachTeams()
        {
            List<JsonObject> coaches = Records("T_stWorldcupCoachTeam");
            if (!Records("T_stWorldcupDate").Any(x => x["m_eWorldcupTimeType"].GetValue<string>() == eWorldcupTimeType.eWorldcupTimeType_Coach_Betting.ToString() && Date(x["m_dateEnd"]) <= DateTime.Now))
                return coaches;
            foreach (JsonObject top in TopBids())
                if (!coaches.Any(x => NewsNumber(x["m_indexNationWorldcup"]) == NewsNumber(top["m_indexNationBetting"])))
                    coaches.Add(new JsonObject { ["m_indexNationWorldcup"] = top["m_indexNationBetting"].DeepClone(), ["m_serialTeamCoach"] = top["m_serialTeam"].DeepClone(), ["m_strTeamNameCoach"] = top["m_strTeamName"].DeepClone(), ["m_indexNationCoach"] = top["m_indexNation"].DeepClone(), ["m_indexEmblemCoach"] = top["m_indexEmblem"].DeepClone() });
            foreach (long serialTeam in m_coachBids.Keys.Where(x => m_coachBids[x].Key != 0 && !coaches.Any(y => NewsNumber(y["m_serialTeamCoach"]) == x)).ToList())
            {
                PostMail(new JsonObject { ["m_serialTeam"] = serialTeam }, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_WorldcupCoach_Return, "fund=\"" + m_coachBids[serialTeam].Value * 80 / 100 + "\"");
                m_coachBids.Remove(serialTeam);
            }
            return coaches;
        }

        /// <summary>
        /// The players each national team's coach took, by the national team (T_stWorldcupTeam):
        /// they stay with their clubs and play for their nation too.
        /// </summary>
        readonly Dictionary<long, List<long>> m_nationalSquads = new Dictionary<long, List<long>>();

        /// <summary>
        /// The nation of a national team (T_stWorldcupTeam), 0 for another team.
        /// </summary>
        long NationOf(long serialTeamWorldcup)
        {
            JsonObject team = Records("T_stWorldcupTeam").FirstOrDefault(x => NewsNumber(x["m_serialTeam"]) == serialTeamWorldcup);
            return team == null ? 0 : NewsNumber(team["m_indexNation"]);
        }

        /// <summary>
        /// Whether the team coaches the national team (CoachTeams).
        /// </summary>
        public bool IsCoach(long serialTeam, long serialTeamWorldcup)
        {
            return CoachTeams().Any(x => NewsNumber(x["m_serialTeamCoach"]) == serialTeam && NewsNumber(x["m_indexNationWorldcup"]) == NationOf(serialTeamWorldcup));
        }

        /// <summary>
        /// The players a coach's search finds: of the nation asked (m_nProtoNation), their average
        /// ability within the range asked, at one of the positions asked, not yet in the national
        /// team; with their clubs. The best by ability first, no more than one reply holds (a packet
        /// carries at most netCommon.Common.MAX_PACKET_BUF_LEN bytes).
        /// </summary>
        public List<T_stWorldcupSearchedPlayer> SearchNationPlayers(CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH search)
        {
            List<long> taken = NationalSquad(search.m_serialTeamWorldcup);
            return Records("T_stPlayerInfo").Where(x => NewsNumber(x["m_nProtoNation"]) == search.m_indexNation && !taken.Contains(PlayerSerial(x))).Select(BuildPlayer)
                .Where(x => x.m_stPlayerInfoBasic.m_fAvgAbility >= search.m_fMinAvgAbility && x.m_stPlayerInfoBasic.m_fAvgAbility <= search.m_fMaxAvgAbility)
                .Where(x => WorldValues.Fields(typeof(T_stPlayerPosition)).Any(f => (byte)f.GetValue(search.m_stPlayerPosition) != 0 && (byte)f.GetValue(x.m_stPosition) != 0))
                .OrderByDescending(x => x.m_stPlayerInfoBasic.m_fAvgAbility).Take(100)
                .Select(x => new T_stWorldcupSearchedPlayer { m_serialPlayer = x.m_stPlayerInfoBasic.m_serialPlayer, m_serialTeam = x.m_stPlayerInfoBasic.m_serialTeam, m_strTeamName = (string)TeamOf(x.m_stPlayerInfoBasic.m_serialTeam)?["m_strTeamName"] ?? "", m_indexLicensePlayer = x.m_stPlayerInfoBasic.m_indexLicensePlayer, m_stgrPlayerName = x.m_stPlayerInfoBasic.m_strPlayerName, m_byCurrentPlayerAge = x.m_stPlayerInfoBasic.m_byAge, m_fCurrentAvgAbility = x.m_stPlayerInfoBasic.m_fAvgAbility, m_stPlayerPosition = x.m_stPosition }).ToList();
        }

        /// <summary>
        /// The serials of the players the national team's coach took (none before he takes any).
        /// </summary>
        List<long> NationalSquad(long serialTeamWorldcup)
        {
            List<long> squad;
            return m_nationalSquads.TryGetValue(serialTeamWorldcup, out squad) ? squad : new List<long>();
        }

        /// <summary>
        /// The players join the national team's squad, once each; false, and none joins, when one
        /// of them is not a player of its nation.
        /// </summary>
        public bool TakeNationalPlayers(long serialTeamWorldcup, List<long> serials)
        {
            if (serials.Count == 0 || !serials.All(x => Records("T_stPlayerInfo").Any(y => PlayerSerial(y) == x && NewsNumber(y["m_nProtoNation"]) == NationOf(serialTeamWorldcup))))
                return false;
            List<long> squad;
            if (!m_nationalSquads.TryGetValue(serialTeamWorldcup, out squad))
                m_nationalSquads[serialTeamWorldcup] = squad = new List<long>();
            squad.AddRange(serials.Except(squad).Distinct().ToList());
            return true;
        }

        /// <summary>
        /// The players the national team's coach took, as players of the national team's one squad
        /// (the first kind, whatever their club's); one whose record is gone (released) is left out.
        /// </summary>
        public IEnumerable<T_stPlayerInfo> NationalPlayers(long serialTeamWorldcup)
        {
            List<long> squad;
            if (!m_nationalSquads.TryGetValue(serialTeamWorldcup, out squad))
                yield break;
            foreach (long serialPlayer in squad)
            {
                JsonObject info = Records("T_stPlayerInfo").FirstOrDefault(x => PlayerSerial(x) == serialPlayer);
                if (info == null)
                    continue;
                T_stPlayerInfo player = BuildPlayer(info);
                player.m_stPlayerInfoBasic.m_serialTeam = serialTeamWorldcup;
                player.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
                yield return player;
            }
        }

        /// <summary>
        /// Keeps the tactics a national team's coach sends as the national team's own (T_stTacticsTeam
        /// of its serial), in place of those it had, as SetTactics keeps a club's; the coach's club
        /// keeps its own. A player the coach did not take, or one at two locations, refuses it and
        /// nothing changes.
        /// </summary>
        public ERRORCODE_PACKET SetNationalTactics(long serialTeamWorldcup, T_stTacticsTeam tactics)
        {
            return SetTactics(serialTeamWorldcup, tactics, NationalSquad(serialTeamWorldcup).Contains, false);
        }

        /// <summary>
        /// A national team's tactics as its line-up loads them: those its coach saved
        /// (SetNationalTactics), else the players he took at the places its match fields them
        /// (Lineup); the places its nation's other players fill are left out, as the cup's screens
        /// take no empty place (-1).
        /// </summary>
        public T_stTacticsTeam NationalTactics(long serialTeamWorldcup)
        {
            JsonObject saved = Records("T_stTacticsTeam").FirstOrDefault(x => NewsNumber(x["m_serialTeam"]) == serialTeamWorldcup);
            if (saved != null)
                return (T_stTacticsTeam)Struct(typeof(T_stTacticsTeam), saved);
            List<long> squad = NationalSquad(serialTeamWorldcup);
            var tactics = new T_stTacticsTeam { m_serialTeam = serialTeamWorldcup, m_indexTactics = 1 };
            foreach (MatchPlayer player in Lineup(serialTeamWorldcup).Where(x => squad.Contains(x.Serial)))
                tactics.m_vecTacticsPlayer.Add(new T_stTacticsPlayer { m_serialPlayer = player.Serial, m_eLocation = player.Location });
            return tactics;
        }

        /// <summary>
        /// A team's players, as the client's player structs.
        /// </summary>
        public List<T_stPlayerInfo> TeamPlayers(long serialTeam)
        {
            return Records("T_stPlayerInfo").Where(x => PlayerTeam(x) == serialTeam).Select(BuildPlayer).ToList();
        }

        /// <summary>
        /// A record as the struct of its class.
        /// </summary>
        public object Struct(Type type, JsonObject record)
        {
            return Build(type, record, true, new List<Leaf>());
        }

        /// <summary>
        /// The world file's values for a reply class (its first "replies" entry), which a request
        /// may change: the world tour's tickets.
        /// </summary>
        public JsonObject ReplyValues(string replyName)
        {
            List<JsonObject> entries;
            return m_replies.TryGetValue(replyName, out entries) ? entries.FirstOrDefault() : null;
        }
    }
}
