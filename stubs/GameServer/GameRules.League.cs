// A plain stand-in for the game's servers: the rules of the league's screens (schedule,
// standings, rank history, friends, friendly match, season info), computed from the request and
// the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using netCommon;
using utilCommon;

namespace gameServer
{
    public partial class GameDispatcher
    {
        // All the world's records of a struct class, built (the reply's own list may be narrowed).
        List<T> Items<T>()
        {
            return m_world.Build(typeof(T), m_world.Records(typeof(T).Name)).Cast<T>().ToList();
        }

        static void Fill(packetVector vector, IEnumerable<object> items)
        {
            vector.Clear();
            foreach (object item in items)
                vector.Add(item);
        }

        static DateTime Time(T_MINIDATETIME date)
        {
            DateTime time;
            T_MINIDATETIME.Minidate2Datetime(ref date, out time);
            return time;
        }

        /// <summary>
        /// The cup game (Champions League or FA Cup, the standings' tournaments) of that serial, as
        /// the game lists have it (T_stGameInfoSmall), or null.
        /// </summary>
        JsonObject CupGame(long serialGame)
        {
            return m_world.Records("T_stGameInfoSmall").FirstOrDefault(x => (long)WorldValues.Number(x["m_serialGame"]) == serialGame
                && ((ushort)WorldValues.Number(x["m_indexCompetition"]) == (ushort)eGameType.eGameType_Champs || (ushort)WorldValues.Number(x["m_indexCompetition"]) == (ushort)eGameType.eGameType_FACup));
        }

        // The schedule's matches of a game.
        List<JsonObject> CupMatches(long serialGame)
        {
            return m_world.Records("T_stMatchInfoSchedule").Where(x => (long)WorldValues.Number(x["m_serialGame"]) == serialGame).ToList();
        }

        static long[] MatchTeams(JsonObject match)
        {
            return new[] { (long)WorldValues.Number(match["m_serialTeam_Home"]), (long)WorldValues.Number(match["m_serialTeam_Away"]) };
        }

        // A team's seed in a game: the m_usSeedNum of its T_stGameInfoSmall.
        ushort GameSeed(long serialGame, long serialTeam)
        {
            JsonObject game = m_world.Records("T_stGameInfoSmall").FirstOrDefault(x => (long)WorldValues.Number(x["m_serialGame"]) == serialGame && (long)WorldValues.Number(x["m_serialTeam"]) == serialTeam);
            return game == null ? (ushort)0 : Ushort(game, "m_usSeedNum");
        }

        static bool HasResult(JsonObject match)
        {
            return match["m_eMatchResultType"].GetValue<string>() != eMatchResultType.eMatchResult_Invalid.ToString();
        }

        // A player's value in a ranking category from his record of one match.
        static float PlayerRankValue(eCategoryPlayerRank category, T_stMatchRecordPlayer player, long serialMom)
        {
            switch (category)
            {
                case eCategoryPlayerRank.eCategoryPlayerRank_Goal: return player.m_usGoals_field + player.m_usGoals_pk;
                case eCategoryPlayerRank.eCategoryPlayerRank_Assist: return player.m_usAssists;
                case eCategoryPlayerRank.eCategoryPlayerRank_Intercept: return player.m_usIntercept;
                case eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense: return player.m_usGoodDefence;
                case eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch: return player.m_serialPlayer == serialMom ? 1 : 0;
                case eCategoryPlayerRank.eCategoryPlayerRank_Matchs: return player.m_usPlaySeconds > 0 ? 1 : 0;
            }
            return 0;
        }

        // A ranked player: his player info from the world, his team's (or national team's) name and
        // emblem, the value.
        T_stStatistics_PlayerRanksInGame PlayerRank(long serialPlayer, long serialTeam, eCategoryPlayerRank category, float value)
        {
            JsonObject info = m_world.Records("T_stPlayerInfo").FirstOrDefault(x => x["m_stPlayerInfoBasic"] != null && (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == serialPlayer)
                ?? new JsonObject { ["m_stPlayerInfoBasic"] = new JsonObject { ["m_serialPlayer"] = serialPlayer, ["m_serialTeam"] = serialTeam } };
            var rank = (T_stStatistics_PlayerRanksInGame)m_world.Build(typeof(T_stStatistics_PlayerRanksInGame), new[] { info })[0];
            JsonObject team = m_world.TeamOf(serialTeam) ?? m_world.Records("T_stWorldcupTeam").First(x => (long)WorldValues.Number(x["m_serialTeam"]) == serialTeam);
            rank.m_eCategoryPlayerRank = category;
            rank.m_fRankValue = value;
            rank.m_strTeamName = team["m_strTeamName"].GetValue<string>();
            rank.m_indexTeamEmblem = Ushort(team, "m_indexEmblem");
            return rank;
        }

        /// <summary>
        /// The stages of a cup game, from its schedule: their groups (a knockout stage's ties),
        /// whether they are played as leagues (groups of more than two) and over, and the asker's
        /// group. Other games keep the answer they have.
        /// </summary>
        void CupStages(CPT_MATCH_UM_RQ_GAME_SPEC_GROUP ask, CPT_MATCH_UM_RS_GAME_SPEC_GROUP spec)
        {
            if (CupGame(ask.m_serialGame) == null)
                return;
            spec.m_vecGameSpecNjoinGroup.Clear();
            foreach (IGrouping<ushort, JsonObject> stage in CupMatches(ask.m_serialGame).GroupBy(x => Ushort(x, "m_usStageIdx")))
            {
                JsonObject joined = stage.FirstOrDefault(x => ask.m_serialTeam != 0 && MatchTeams(x).Contains(ask.m_serialTeam));
                spec.m_vecGameSpecNjoinGroup.Add(new T_stGameSpecNjoinGroup
                {
                    m_serialGame = ask.m_serialGame,
                    m_usStageIdx = stage.Key,
                    m_usGroupCount = (ushort)stage.Select(x => Ushort(x, "m_usGroupNumber")).Distinct().Count(),
                    m_byIsLeague = (byte)(stage.GroupBy(x => Ushort(x, "m_usGroupNumber")).Any(x => x.SelectMany(MatchTeams).Distinct().Count() > 2) ? 1 : 0),
                    m_byIsFinished = (byte)(stage.All(HasResult) ? 1 : 0),
                    m_joinSerialTeam = joined == null ? 0 : ask.m_serialTeam,
                    m_usJoinGroupNumber = joined == null ? (ushort)1 : Ushort(joined, "m_usGroupNumber"),
                });
            }
        }

        // A game's table answered anew: its competition, kind and rows, and its lists emptied.
        static void NewRank(CPT_MATCH_UM_RS_GAME_RANK rank, ushort indexCompetition, byte byIsLeague, int nRows)
        {
            rank.m_indexCompetition = indexCompetition;
            rank.m_byIsLeague = byIsLeague;
            rank.m_usRowMax = (ushort)nRows;
            rank.m_vecTeam.Clear();
            rank.m_vecLeagueStyle.Clear();
            rank.m_vecTornSchedule.Clear();
            rank.m_vecTornResult.Clear();
        }

        // A team of a game's table under its seed: its serial, and the name, emblem and nation of its record.
        static T_stMatchInfoRank_Team RankTeam(long serialTeam, ushort usSeed, JsonObject team)
        {
            return new T_stMatchInfoRank_Team { m_serialTeam = serialTeam, m_usTeamSeed = usSeed, m_indexEmblem = Ushort(team, "m_indexEmblem"), m_indexNation = Ushort(team, "m_indexNation"), m_strTeamName = team["m_strTeamName"].GetValue<string>() };
        }

        /// <summary>
        /// A regular league's table: each team of the game (its T_stGameInfoSmall, by its seed)
        /// with its row from the league's played matches (the client orders them). Other games
        /// keep the answer they have.
        /// </summary>
        void LeagueRank(CPT_MATCH_UM_RQ_GAME_RANK ask, CPT_MATCH_UM_RS_GAME_RANK rank)
        {
            List<JsonObject> teams = m_world.Records("T_stGameInfoSmall").Where(x => (long)WorldValues.Number(x["m_serialGame"]) == ask.m_serialGame
                && Ushort(x, "m_indexCompetition") == (ushort)eGameType.eGameType_RegularLeague).ToList();
            if (teams.Count == 0)
                return;
            NewRank(rank, (ushort)eGameType.eGameType_RegularLeague, 1, teams.Count);
            foreach (JsonObject game in teams)
            {
                long serialTeam = (long)WorldValues.Number(game["m_serialTeam"]);
                rank.m_vecTeam.Add(RankTeam(serialTeam, Ushort(game, "m_usSeedNum"), m_world.TeamOf(serialTeam)));
                rank.m_vecLeagueStyle.Add(m_world.Standing(ask.m_serialGame, serialTeam, Ushort(game, "m_usSeedNum")));
            }
        }

        /// <summary>
        /// A knockout stage of a cup game, from its schedule: its ties (a row each, from the row
        /// asked as the group, as many as asked; a tie's legs by round), the teams by their seeds
        /// and the results of the legs played, the home team's. A league game gets its table
        /// (LeagueRank).
        /// </summary>
        void CupRank(CPT_MATCH_UM_RQ_GAME_RANK ask, CPT_MATCH_UM_RS_GAME_RANK rank)
        {
            JsonObject game = CupGame(ask.m_serialGame);
            if (game == null)
            {
                LeagueRank(ask, rank);
                return;
            }
            List<JsonObject> stage = CupMatches(ask.m_serialGame).Where(x => Ushort(x, "m_usStageIdx") == ask.m_usStageIdx).ToList();
            List<IGrouping<ushort, JsonObject>> ties = stage.GroupBy(x => Ushort(x, "m_usGroupNumber")).Where(x => x.Key >= ask.m_usGroupNumber && x.Key < ask.m_usGroupNumber + ask.m_usRowMore).OrderBy(x => x.Key).ToList();
            NewRank(rank, Ushort(game, "m_indexCompetition"), 0, stage.Select(x => Ushort(x, "m_usGroupNumber")).Distinct().Count());
            foreach (long serialTeam in ties.SelectMany(x => x).SelectMany(MatchTeams).Distinct())
                rank.m_vecTeam.Add(RankTeam(serialTeam, GameSeed(ask.m_serialGame, serialTeam), m_world.TeamOf(serialTeam)));
            foreach (IGrouping<ushort, JsonObject> tie in ties)
            {
                ushort usSeq = 0;
                foreach (JsonObject match in tie.OrderBy(x => Ushort(x, "m_usRoundNumber")))
                {
                    long serialMatch = (long)WorldValues.Number(match["m_serialMatch"]);
                    ushort usHome = GameSeed(ask.m_serialGame, MatchTeams(match)[0]);
                    rank.m_vecTornSchedule.Add(new T_stMatchInfoRank_TornStyleSchedule
                    {
                        m_usRowNumber = tie.Key,
                        m_serialMatch = serialMatch,
                        m_usRoundNumber = Ushort(match, "m_usRoundNumber"),
                        m_usHomeSeed = usHome,
                        m_usAwaySeed = GameSeed(ask.m_serialGame, MatchTeams(match)[1]),
                        m_usSeqHomeAway = ++usSeq,
                        m_timeStart = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), match["m_timeMatchStart"]),
                        m_byIsFinished = (byte)(HasResult(match) ? 1 : 0),
                    });
                    if (!HasResult(match))
                        continue;
                    ushort usGoals = Ushort(match, "m_usGoals_Home"), usConcs = Ushort(match, "m_usGoals_Away");
                    rank.m_vecTornResult.Add(new T_stMatchInfoRank_TornStyleResult
                    {
                        m_serialMatch = serialMatch,
                        m_usTeamSeed = usHome,
                        m_eMatchTeamResultType = usGoals > usConcs ? eMatchTeamResultType.eMatchTeamResult_Win : usGoals == usConcs ? eMatchTeamResultType.eMatchTeamResult_Draw : eMatchTeamResultType.eMatchTeamResult_Lose,
                        m_usGoals = usGoals,
                        m_usConcs = usConcs,
                    });
                }
            }
        }

        partial void AddLeagueRules()
        {
            // The day's matches from the request's begin date: those of the asker's games of
            // that season and the asker's own (friendly) matches.
            m_rules[typeof(CPT_MATCH_UB_RQ_SCHEDULE)] = (session, request, reply, account) =>
            {
                var schedule = (CPT_MATCH_UB_RQ_SCHEDULE)request;
                m_world.FillReply(reply, request, account);
                DateTime begin = Time(schedule.m_beginDate);
                long[] games = m_world.Games(account, schedule.m_serialSeason);
                long serialTeam = (long)account["m_serialTeam"];
                var matches = ((CPT_MATCH_UB_RS_SCHEDULE)reply).m_vecMatchSchedule;
                Fill(matches, Items<T_stMatchInfoSchedule>().Where(x => (games.Contains(x.m_serialGame) || x.m_serialTeam_Home == serialTeam || x.m_serialTeam_Away == serialTeam)
                    && Time(x.m_timeMatchStart) >= begin && Time(x.m_timeMatchStart) < begin.AddDays(1)));
            };

            // The asker's matches whose reward is not yet confirmed are confirmed and counted, with
            // the fund their rewards paid.
            m_rules[typeof(CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL)] = (session, request, reply, account) =>
            {
                long serialTeam = (long)account["m_serialTeam"];
                var unconfirmed = m_world.Records("T_stMatchInfoSchedule").Where(x => ((long)WorldValues.Number(x["m_serialTeam_Home"]) == serialTeam || (long)WorldValues.Number(x["m_serialTeam_Away"]) == serialTeam)
                    && (eRewardMatchReceiveType)WorldValues.FromJson(typeof(eRewardMatchReceiveType), x["m_eRewardMatchReceiveType"]) == eRewardMatchReceiveType.eRewardMatchReceive_Create).ToList();
                foreach (JsonObject match in unconfirmed)
                    match["m_eRewardMatchReceiveType"] = eRewardMatchReceiveType.eRewardMatchReceive_Received.ToString();
                m_world.FillReply(reply, request, account);
                ((CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL)reply).m_nMatchCount = unconfirmed.Count;
                ((CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL)reply).m_64SumFund = unconfirmed.Sum(x => m_world.MatchRewardFund(x, serialTeam));
            };

            // The players of the asked game's played matches (a world cup's too), ranked by the
            // category's value summed over their records there (players without any are left out).
            m_rules[typeof(CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME)] = (session, request, reply, account) =>
            {
                var ask = (CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME)request;
                m_world.FillReply(reply, request, account);
                var values = new Dictionary<long, float>();
                var teams = new Dictionary<long, long>();
                foreach (JsonNode played in m_world.PlayedMatches(ask.m_serialGame).Select(x => x["m_serialMatch"]).Concat(WorldcupMatches(ask.m_serialGame).Where(Played).Select(x => x["m_keyMatch"]["m_serialMatch"])))
                {
                    World.Match match = m_world.FindMatch(ask.m_serialGame, (long)WorldValues.Number(played));
                    List<T_stMatchRecordTeam> records;
                    List<T_stMatchRecordPlayer> players;
                    List<T_stMatchRecordGoals> goals;
                    long serialMom;
                    m_world.MatchRecords(match, out records, out players, out goals, out serialMom);
                    foreach (T_stMatchRecordPlayer player in players)
                    {
                        float value;
                        values.TryGetValue(player.m_serialPlayer, out value);
                        values[player.m_serialPlayer] = value + PlayerRankValue(ask.m_eCategoryPlayerRank, player, serialMom);
                        teams[player.m_serialPlayer] = match.Teams[player.m_usTeamSeed == match.Seeds[0] ? 0 : 1];
                    }
                }
                var ranked = values.Where(x => x.Value > 0).OrderByDescending(x => x.Value).Select(x => PlayerRank(x.Key, teams[x.Key], ask.m_eCategoryPlayerRank, x.Value)).ToList();
                for (int i = 0; i < ranked.Count; i++)
                    ranked[i].m_nRankInCatergory = i + 1;
                Fill(((CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME)reply).m_vecRank, ranked);
            };

            // Every team (T_stTeamInfoBasic; the asker and its accepted friends, for the friend
            // class) ranked by the category's value, the asked rows of them (all for rows 0 to 0),
            // and the asker's rank. The world has no earlier season to rank.
            m_rules[typeof(CPT_RANK_UB_RQ_TEAM_RANK)] = (session, request, reply, account) =>
            {
                var rank = (CPT_RANK_UB_RQ_TEAM_RANK)request;
                var result = (CPT_RANK_UB_RS_TEAM_RANK)reply;
                m_world.FillReply(reply, request, account);
                long serialTeam = (long)account["m_serialTeam"];
                var friends = m_world.AcceptedFriends(serialTeam);
                var teams = m_world.Build(typeof(T_stRankTeamRank), m_world.Records("T_stTeamInfoBasic")).Cast<T_stRankTeamRank>().Where(x => rank.m_eCategoryRankClass == eCategoryRankClass.eCategoryRankClass_Current
                    || (rank.m_eCategoryRankClass == eCategoryRankClass.eCategoryRankClass_Friend && (x.m_serialTeam == serialTeam || friends.Contains(x.m_serialTeam)))).ToList();
                foreach (T_stRankTeamRank team in teams)
                {
                    team.m_fRankValue = m_world.RankValue(team.m_serialTeam, rank.m_eCategoryRankTeam);
                    team.m_nFame = (int)m_world.RankValue(team.m_serialTeam, eCategoryRankTeam.eCategoryRankTeam_Fame);
                }
                teams = teams.OrderByDescending(x => x.m_fRankValue).ToList();
                for (int i = 0; i < teams.Count; i++)
                    teams[i].m_nRankInCategory = teams[i].m_nRowNumber = i + 1;
                result.m_nTotalRows = teams.Count;
                result.m_nMyRanking = teams.Where(x => x.m_serialTeam == serialTeam).Select(x => x.m_nRankInCategory).FirstOrDefault();
                Fill(result.m_vecRankTeamFame, teams.Where(x => rank.m_nBeginRow == 0 || (x.m_nRowNumber >= rank.m_nBeginRow && x.m_nRowNumber <= rank.m_nEndRow)));
            };

            // Each nation of the teams (T_stTeamInfoBasic) ranked by its points this season, its
            // teams' fame summed. The world has no earlier season: no points of it, no change of rank.
            m_rules[typeof(CPT_RANK_UB_RQ_NATION)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var nations = m_world.Records("T_stTeamInfoBasic").GroupBy(x => (ushort)WorldValues.Number(x["m_indexNation"]))
                    .Select(x => new T_stRankNation { m_indexNation = x.Key, m_fPointNationCurrent = x.Sum(y => m_world.RankValue((long)WorldValues.Number(y["m_serialTeam"]), eCategoryRankTeam.eCategoryRankTeam_Fame)) })
                    .OrderByDescending(x => x.m_fPointNationCurrent).ToList();
                for (int i = 0; i < nations.Count; i++)
                    nations[i].m_nRankNation = i + 1;
                Fill(((CPT_RANK_UB_RS_NATION)reply).m_vecRankNation, nations);
            };

            // The asker's friends, or its requests sent and received, each with its account's last
            // login as it is now.
            m_rules[typeof(CPT_FRIEND_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                var list = (CPT_FRIEND_UB_RQ_LIST)request;
                m_world.FillReply(reply, request, account);
                var joinTypes = new List<eFriendJoinType>();
                if (list.m_byIsNormal == 1)
                    joinTypes.Add(eFriendJoinType.eFriendJoinType_Normal);
                if (list.m_byIsOffer == 1)
                    joinTypes.Add(eFriendJoinType.eFriendJoinType_Offer);
                if (list.m_byIsAccept == 1)
                    joinTypes.Add(eFriendJoinType.eFriendJoinType_Accept);
                var friends = m_world.Friends((long)account["m_serialTeam"]).Where(x => joinTypes.Contains((eFriendJoinType)WorldValues.FromJson(typeof(eFriendJoinType), x["m_infoFriend"]["m_eFriendJoinType"]))).Select(m_world.LastLogin);
                Fill(((CPT_FRIEND_UB_RS_LIST)reply).m_vecFriend, m_world.Build(typeof(T_stFriend_Skill), friends));
            };

            // The teams of that name, or without a name the teams the asker may ask: neither
            // itself nor already in its friend entries.
            m_rules[typeof(CPT_FRIEND_UB_RQ_SEARCH)] = (session, request, reply, account) =>
            {
                string name = ((CPT_FRIEND_UB_RQ_SEARCH)request).m_strTargetTeamName;
                long serialTeam = (long)account["m_serialTeam"];
                var known = m_world.Friends(serialTeam).Select(x => (long)WorldValues.Number(x["m_infoFriend"]["m_serialTeam"])).ToList();
                known.Add(serialTeam);
                var found = m_world.Records("T_stTeamInfoBasic").Select(x => (long)WorldValues.Number(x["m_serialTeam"]))
                    .Where(x => name.Length == 0 ? !known.Contains(x) : (string)m_world.TeamOf(x)["m_strTeamName"] == name);
                m_world.FillReply(reply, request, account);
                Fill(((CPT_FRIEND_UB_RS_SEARCH)reply).m_vecSearched, m_world.Build(typeof(T_stFriend_Skill), found.Select(x => m_world.FriendEntry(x, eFriendJoinType.eFriendJoinType_Invalid))));
            };

            // A friend request: kept as sent by the asker and received by the other team.
            m_rules[typeof(CPT_FRIEND_UB_RQ_OFFER)] = (session, request, reply, account) =>
            {
                long serialTarget = ((CPT_FRIEND_UB_RQ_OFFER)request).m_serialTargetTeam;
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                var result = (CPT_FRIEND_UB_RS_OFFER)reply;
                if (m_world.TeamOf(serialTarget) == null)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_NOT_USER;
                else if (serialTarget == serialTeam)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_MY_TEAM;
                else if (m_world.Friends(serialTeam).Any(x => (long)WorldValues.Number(x["m_infoFriend"]["m_serialTeam"]) == serialTarget))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ALREADY_FRIEND;
                else
                {
                    m_world.Friends(serialTeam).Add(m_world.FriendEntry(serialTarget, eFriendJoinType.eFriendJoinType_Offer));
                    m_world.Friends(serialTarget).Add(m_world.FriendEntry(serialTeam, eFriendJoinType.eFriendJoinType_Accept));
                }
            };

            // A received request answered: accepted (eFriendJoinType_Normal), both teams' entries
            // become friends and the reply carries the new friend; declined, both are removed.
            m_rules[typeof(CPT_FRIEND_UB_RQ_ACCEPT)] = (session, request, reply, account) =>
            {
                var ask = (CPT_FRIEND_UB_RQ_ACCEPT)request;
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                var result = (CPT_FRIEND_UB_RS_ACCEPT)reply;
                result.m_vecFriend.Clear();
                if (!m_world.IsFriendOf(serialTeam, ask.m_serialTeamTarget, eFriendJoinType.eFriendJoinType_Accept))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_ACCEPT_NOT_READY;
                else if (ask.m_eFriendJoinType == eFriendJoinType.eFriendJoinType_Normal)
                {
                    m_world.Befriend(serialTeam, ask.m_serialTeamTarget);
                    Fill(result.m_vecFriend, m_world.Build(typeof(T_stFriend_Skill), new[] { m_world.FriendOf(serialTeam, ask.m_serialTeamTarget) }));
                }
                else
                    m_world.Unfriend(serialTeam, ask.m_serialTeamTarget);
            };

            // A sent request withdrawn: both teams' entries are removed.
            m_rules[typeof(CPT_FRIEND_UB_RQ_OFFER_CALCEL)] = (session, request, reply, account) =>
            {
                var ask = (CPT_FRIEND_UB_RQ_OFFER_CALCEL)request;
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                if (!m_world.IsFriendOf(serialTeam, ask.m_serialTeamTarget, eFriendJoinType.eFriendJoinType_Offer))
                    ((CPT_FRIEND_UB_RS_OFFER_CALCEL)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_CANCEL_NOT_READY;
                else
                    m_world.Unfriend(serialTeam, ask.m_serialTeamTarget);
            };

            // A friend deleted: both teams' entries are removed.
            m_rules[typeof(CPT_FRIEND_UB_RQ_CANCEL)] = (session, request, reply, account) =>
            {
                var ask = (CPT_FRIEND_UB_RQ_CANCEL)request;
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                if (!m_world.IsFriendOf(serialTeam, ask.m_serialTeamTarget, eFriendJoinType.eFriendJoinType_Normal))
                    ((CPT_FRIEND_UB_RS_CANCEL)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_FRIEND_OFFER_CANCEL_NOT_FRIEND;
                else
                    m_world.Unfriend(serialTeam, ask.m_serialTeamTarget);
            };

            // A friendly match against a team the server picks: the first that takes friendly
            // matches and has not played the asker today (else the first of them); none once the
            // asker has had the day's friendly matches.
            m_rules[typeof(CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM)] = (session, request, reply, account) =>
            {
                long serialTeam = (long)account["m_serialTeam"];
                var played = m_world.FriendliesToday(serialTeam).SelectMany(x => new[] { (long)WorldValues.Number(x["m_serialTeam_Home"]), (long)WorldValues.Number(x["m_serialTeam_Away"]) }).ToList();
                var teams = m_world.Records("T_stTeamInfoBasic").Select(x => (long)WorldValues.Number(x["m_serialTeam"])).Where(x => x != serialTeam && m_world.PlaysFriendly(x)).ToList();
                long serialTarget = teams.Where(x => !played.Contains(x)).DefaultIfEmpty(teams.FirstOrDefault()).First();
                m_world.FillReply(reply, request, account);
                var result = (CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM)reply;
                if (m_world.FriendlyLimitReached(serialTeam))
                {
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT;
                    return;
                }
                if (serialTarget == 0)
                {
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_TARGET;
                    return;
                }
                m_world.AddFriendly(serialTeam, serialTarget);
                result.m_serialTeamTarget = serialTarget;
                result.m_teamNameTarget = (string)m_world.TeamOf(serialTarget)["m_strTeamName"];
                result.m_byMatchedCountOnToday = (byte)m_world.FriendliesToday(serialTeam).Count;
            };

            // A friendly match against the asked team, if it takes friendly matches and the asker
            // has not had the day's friendly matches.
            m_rules[typeof(CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT)] = (session, request, reply, account) =>
            {
                long serialTarget = ((CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT)request).m_serialTeamTarget;
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                var result = (CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT)reply;
                if (m_world.TeamOf(serialTarget) == null)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_TARGET;
                else if (m_world.FriendlyLimitReached(serialTeam))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT;
                else if (!m_world.PlaysFriendly(serialTarget))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_1VS1_MATCH_REFUSE_SETTING;
                else
                {
                    m_world.AddFriendly(serialTeam, serialTarget);
                    result.m_byMatchedCountOnToday = (byte)m_world.FriendliesToday(serialTeam).Count;
                }
            };

            // The lobby's notice carries the asker's friendly matches of the day; the team's kept
            // colours, which the client never asks, come with it.
            m_rules[typeof(CPT_MAIN_UB_RQ_NOTIFY)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_MAIN_UB_RS_NOTIFY)reply).m_stNotifyMain.m_byMatchedCountOnToday = (byte)m_world.FriendliesToday((long)account["m_serialTeam"]).Count;
                var colors = new CPT_PLAYER_UB_RS_TEAM_COLOR_LIST();
                m_world.FillReply(colors, request, account);
                Fill(colors.m_vecProtoTeamColor, m_world.TeamColors(account));
                Send(session, colors);
            };

            // The regular league rows of the asker and its accepted friends, each from its league's
            // played matches (the client orders them).
            m_rules[typeof(CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO)] = (session, request, reply, account) =>
            {
                long serialTeam = (long)account["m_serialTeam"];
                m_world.FillReply(reply, request, account);
                var rows = new List<object>();
                foreach (long serial in new[] { serialTeam }.Concat(m_world.AcceptedFriends(serialTeam)))
                {
                    JsonObject team = m_world.TeamOf(serial);
                    T_stMatchInfoRank_LeagueStyle league = m_world.Standing(m_world.LeagueGame(serial), serial, 0);
                    rows.Add(new T_stFriend_RegularLeague_Info
                    {
                        m_serialTeam = serial, m_indexEmblem = Ushort(team, "m_indexEmblem"), m_indexNation = Ushort(team, "m_indexNation"), m_strTeamName = team["m_strTeamName"].GetValue<string>(),
                        m_byRegularLeagueLevel = (byte)Ushort(team, "m_byRegularLeagueLevel"),
                        m_usGoals = league.m_usGoals, m_usConcs = league.m_usConcs, m_usWins = league.m_usWins, m_usDraws = league.m_usDraws, m_usLoses = league.m_usLoses,
                    });
                }
                Fill(((CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO)reply).m_vecRegularLeagueInfo, rows);
            };

            // The season's news (with the team's rank by fame) comes in three replies; the client
            // waits for the other two, which have no request of their own. The second lists the
            // team's retiring players with their records, one a player over the season: those whose
            // card shows their retirement age (DetailInfoBase: a retirement notice, or a year short
            // of it at their age).
            m_rules[typeof(CPT_MAIN_UB_RQ_NEWSEASON_VIEW)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                long serialTeam = (long)account["m_serialTeam"];
                float fame = m_world.RankValue(serialTeam, eCategoryRankTeam.eCategoryRankTeam_Fame);
                ((CPT_MAIN_UB_RS_NEWSEASON_VIEW)reply).m_nFameRank = 1 + m_world.Records("T_stTeamInfoBasic").Count(x => m_world.RankValue((long)WorldValues.Number(x["m_serialTeam"]), eCategoryRankTeam.eCategoryRankTeam_Fame) > fame);
                foreach (netPacketBase more in new netPacketBase[] { new CPT_MAIN_UB_RS_NEWSEASON_VIEW_02(), new CPT_MAIN_UB_RS_NEWSEASON_VIEW_03() })
                {
                    m_world.FillReply(more, request, account);
                    if (more is CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 retire)
                    {
                        List<T_stStatistics_NewSeasonViewRetirePlayer> retiring = m_world.Build(typeof(T_stStatistics_NewSeasonViewRetirePlayer), m_world.Records("T_stPlayerInfo").Where(x => (long)WorldValues.Number(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == serialTeam))
                            .Cast<T_stStatistics_NewSeasonViewRetirePlayer>().Where(x => Enumerable.Range(0, x.m_ePlayerInformationNotify.Length()).Any(i => Convert.ToInt32(x.m_ePlayerInformationNotify[i]) == (int)ePlayerInformationNotify.ePlayerInformationNotify_Retirement)
                                || (x.m_ePlayerKind == ePlayerKind.ePlayerKind_etc ? x.m_stPlayerInfoBasic.m_byAge : PlayerFunction.GetPlayerAge(x, m_world.CurrentSeason())) + 1 >= x.m_byRetirementAge).ToList();
                        Fill(retire.m_vecRetirePlayerInfo, retiring);
                        Fill(retire.m_vecRecord, m_world.PlayerRecords(retiring.Select(x => x.m_stPlayerInfoBasic.m_serialPlayer), true));
                    }
                    Send(session, more);
                }
            };
        }
    }
}
