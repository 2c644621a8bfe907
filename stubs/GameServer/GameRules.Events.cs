// A plain stand-in for the game's servers: the computed replies of the world nations cup (the
// coach bids, the coaches they make once the bidding closes and their squads, the schedule and
// each team's cheers), the world tour (each team's tickets, also bought with cash, stages played
// as matches and league rewards) and the sponsor missions (the sponsor chosen, its missions
// counted from the team's results and their rewards paid, and no advertisement).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using contentsBase;
using netCommon;
using utilCommon;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddEventRules()
        {
            // World nations cup: its base info, with the coaches of the nations whose bidding is
            // over.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_BASEINFO)] = (session, request, reply, account) =>
            {
                m_world.CoachTeams();
                m_world.FillReply(reply, request, account);
            };

            // The national team's squad, which its coach's line-up shows: its players and those its
            // coach took, in one part.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_SQUAD)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var squad = (CPT_WORLDCUP_UB_RS_SQUAD)reply;
                long serialTeamWorldcup = ((CPT_WORLDCUP_UB_RQ_SQUAD)request).m_serialTeamWorldCup;
                squad.m_byTotalPacketCount = squad.m_byPacketNum = 1;
                WorldValues.FillVector(squad, typeof(CPT_WORLDCUP_UB_RS_SQUAD).GetField("m_vecPlayerInfo"), m_world.TeamPlayers(serialTeamWorldcup).Concat(m_world.NationalPlayers(serialTeamWorldcup)));
            };

            // A national team's coach searches his nation's players: those of the nation within
            // the abilities and at a position asked, not yet in the national team.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH)] = (session, request, reply, account) =>
            {
                var search = (CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH)request;
                m_world.FillReply(reply, request, account);
                var result = (CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH)reply;
                result.m_serialTeam = search.m_serialTeamWorldcup;
                if (!m_world.IsCoach(TeamOf(account), search.m_serialTeamWorldcup))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_CANNOT_PLAYER_COACH;
                else
                    WorldValues.FillVector(result, typeof(CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH).GetField("m_vecSearchedPlayer"), m_world.SearchNationPlayers(search));
            };

            // The players the coach chose (<ChoicedPlayer serialPlayer=".."/>) join the national
            // team and are kept in its squad; only the nation's coach takes, and only players of
            // the nation, while the entry is open (eWorldcupTimeType_Entry_Control).
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE)] = (session, request, reply, account) =>
            {
                var take = (CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE)request;
                m_world.FillReply(reply, request, account);
                var result = (CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE)reply;
                result.m_serialTeam = take.m_serialTeamTo;
                List<long> serials = XElement.Parse(take.m_xmlChoicedPlayer).Elements("ChoicedPlayer").Select(x => (long)x.Attribute("serialPlayer")).ToList();
                if (!m_world.IsCoach(TeamOf(account), take.m_serialTeamTo))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_CANNOT_PLAYER_COACH;
                else if (!m_world.InWorldcupPeriod(eWorldcupTimeType.eWorldcupTimeType_Entry_Control))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE;
                else if (!m_world.TakeNationalPlayers(take.m_serialTeamTo, serials))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NO_COACHPLAYER_BY_DB;
            };

            // World nations cup: the nations of the coach bids, with each nation's top bid (its
            // coach once the bidding closes), the asker's own bid and the nations nobody bid for
            // yet, which every team may bid for.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var info = (CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO)reply;
                KeyValuePair<ushort, long> bid = m_world.CoachBid(TeamOf(account));
                info.m_indexNationMyBetting = bid.Key;
                info.m_64FundMyBetting = bid.Value;
                WorldValues.FillVector(info, typeof(CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO).GetField("m_vecBettingTop"), m_world.Build(typeof(T_stWorldcupCoachBettingTop), m_world.TopBids()));
                info.m_vecIndexNationFreeBetting.Clear();
                foreach (JsonObject nation in m_world.Records("T_stWorldcupNationInfo"))
                {
                    ushort indexNation = (ushort)WorldValues.Number(nation["m_indexNation"]);
                    if (BidSummary(indexNation) == null)
                        info.m_vecIndexNationFreeBetting.Add(indexNation);
                }
            };

            // A coach bid, while the bidding is open: a team bids for one nation and may raise its
            // bid, paying the difference from its fund; a first bid adds a bidder to the nation.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_COACH_BETTING)] = (session, request, reply, account) =>
            {
                var betting = (CPT_WORLDCUP_UB_RQ_COACH_BETTING)request;
                m_world.FillReply(reply, request, account);
                var result = (CPT_WORLDCUP_UB_RS_COACH_BETTING)reply;
                long serialTeam = TeamOf(account);
                KeyValuePair<ushort, long> bid = m_world.CoachBid(serialTeam);
                if (!m_world.InWorldcupPeriod(eWorldcupTimeType.eWorldcupTimeType_Coach_Betting) || (bid.Key != 0 && bid.Key != betting.m_indexNation) || betting.m_n64BettingFund <= bid.Value)
                {
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE;
                    return;
                }
                if (!m_world.Spend(account, betting.m_n64BettingFund - bid.Value, 0))
                {
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                    return;
                }
                JsonObject summary = BidSummary(betting.m_indexNation);
                if (summary == null)
                {
                    summary = new JsonObject { ["m_indexNation"] = betting.m_indexNation, ["m_64BettingFund"] = 0, ["m_nBidCount"] = 0 };
                    m_world.Records("T_stWorldcupCoachBettingNationSummary").Add(summary);
                }
                summary["m_64BettingFund"] = (long)WorldValues.Number(summary["m_64BettingFund"]) + betting.m_n64BettingFund - bid.Value;
                if (bid.Key == 0)
                    summary["m_nBidCount"] = (int)WorldValues.Number(summary["m_nBidCount"]) + 1;
                m_world.SetCoachBid(serialTeam, betting.m_indexNation, betting.m_n64BettingFund);
            };

            // The world cup matches of a day (from the day asked, for a day), from the row asked on.
            m_rules[typeof(CPT_WORLDCUP_UB_RQ_SCHEDULE)] = (session, request, reply, account) =>
            {
                var ask = (CPT_WORLDCUP_UB_RQ_SCHEDULE)request;
                m_world.FillReply(reply, request, account);
                var schedule = (CPT_WORLDCUP_UB_RS_SCHEDULE)reply;
                DateTime day;
                T_MINIDATETIME.Minidate2Datetime(ref ask.m_day, out day);
                List<JsonObject> matches = m_world.Records("T_stWorldcupSchedule")
                    .Where(x => ask.m_serialGames == 0 || (long)WorldValues.Number(x["m_keyMatch"]["m_serialGames"]) == ask.m_serialGames)
                    .Where(x => World.Date(x["m_timeMatchStart"]) >= day && World.Date(x["m_timeMatchStart"]) < day.AddDays(1))
                    .OrderBy(x => World.Date(x["m_timeMatchStart"])).ToList();
                schedule.m_usTotalRows = (ushort)matches.Count;
                schedule.m_vecSchedule.Clear();
                int nFirst = Math.Max((int)ask.m_usRowNumber, 1);
                for (int i = nFirst; i <= matches.Count && i < nFirst + ask.m_usRowCount; i++)
                {
                    var match = (T_stWorldcupSchedule)m_world.Struct(typeof(T_stWorldcupSchedule), matches[i - 1]);
                    match.m_usRowNumber = (ushort)i;
                    schedule.m_vecSchedule.Add(match);
                }
            };

            // The asker's team's cheers (match bets) and every team's sums for the matches asked.
            m_rules[typeof(CPT_MATCH_UB_RQ_MATCH_BETTING_INFO)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var info = (CPT_MATCH_UB_RS_MATCH_BETTING_INFO)reply;
                List<string> keys = XElement.Parse(((CPT_MATCH_UB_RQ_MATCH_BETTING_INFO)request).m_xmlBettingMatchs).Elements("b")
                    .Select(x => MatchKey((long)x.Attribute("g"), (long)x.Attribute("m"))).ToList();
                info.m_vecBettingInfo.Clear();
                foreach (JsonObject bet in m_world.TeamRecords("T_stMatchBettingInfo", TeamOf(account)).Where(x => keys.Contains(x["m_keyMatch"].ToJsonString())))
                    info.m_vecBettingInfo.Add(m_world.Struct(typeof(T_stMatchBettingInfo), bet));
                info.m_vecBettingMatchs.Clear();
                foreach (JsonObject sums in m_world.Records("T_stMatchBettingInfoMatchs").Where(x => keys.Contains(x["m_keyMatch"].ToJsonString())))
                    info.m_vecBettingMatchs.Add(m_world.Struct(typeof(T_stMatchBettingInfoMatchs), sums));
            };

            // Cheers on world cup matches not yet begun and not cheered yet by the asker's team: the
            // fund staked is paid, each cheer kept with the team's and added to its match's sum for
            // the side cheered.
            m_rules[typeof(CPT_MATCH_UB_RQ_MATCH_BETTING)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var result = (CPT_MATCH_UB_RS_MATCH_BETTING)reply;
                List<XElement> bets = XElement.Parse(((CPT_MATCH_UB_RQ_MATCH_BETTING)request).m_xmlBetting).Elements("bet").ToList();
                List<JsonObject> cheered = m_world.TeamRecords("T_stMatchBettingInfo", TeamOf(account));
                var keys = new List<string>();
                foreach (XElement bet in bets)
                {
                    string key = MatchKey((long)bet.Attribute("serialGame"), (long)bet.Attribute("serialMatch"));
                    JsonObject match = m_world.Records("T_stWorldcupSchedule").FirstOrDefault(x => x["m_keyMatch"].ToJsonString() == key);
                    if (match == null || World.Date(match["m_timeMatchStart"]).AddMinutes(-10) < DateTime.Now || cheered.Any(x => x["m_keyMatch"].ToJsonString() == key) || keys.Contains(key))
                    {
                        result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE;
                        return;
                    }
                    keys.Add(key);
                }
                int nFund = bets.Sum(x => (int)x.Attribute("bettingFund"));
                if (!m_world.Spend(account, nFund, 0))
                {
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                    return;
                }
                string[] sides = { null, "m_n64SumFundWinHome", "m_n64SumFundDraw", "m_n64SumFundWinAway" };
                for (int i = 0; i < bets.Count; i++)
                {
                    JsonNode key = JsonNode.Parse(keys[i]);
                    cheered.Add(new JsonObject { ["m_keyMatch"] = key.DeepClone(), ["m_serialTeamWin"] = (long)bets[i].Attribute("serialTeamWin"), ["m_nBettingFund"] = (int)bets[i].Attribute("bettingFund") });
                    JsonObject sums = m_world.Records("T_stMatchBettingInfoMatchs").FirstOrDefault(x => x["m_keyMatch"].ToJsonString() == keys[i]);
                    if (sums == null)
                    {
                        sums = new JsonObject { ["m_keyMatch"] = key.DeepClone(), ["m_n64SumFundWinHome"] = 0, ["m_n64SumFundDraw"] = 0, ["m_n64SumFundWinAway"] = 0 };
                        m_world.Records("T_stMatchBettingInfoMatchs").Add(sums);
                    }
                    string side = sides[(int)bets[i].Attribute("modeWhere")];
                    sums[side] = (long)WorldValues.Number(sums[side]) + (int)bets[i].Attribute("bettingFund");
                }
                result.m_nBettingFund = nFund;
            };

            // The stages of a world cup game, from its schedule: their groups, whether they are
            // played as leagues (groups of more than two) and over (played, and a later stage on
            // the schedule, where the ranking goes on), and the group of the world cup
            // team asked for. Other games get the generic answer, a cup's stages the league's.
            m_rules[typeof(CPT_MATCH_UM_RQ_GAME_SPEC_GROUP)] = (session, request, reply, account) =>
            {
                var ask = (CPT_MATCH_UM_RQ_GAME_SPEC_GROUP)request;
                m_world.FillReply(reply, request, account);
                List<JsonObject> matches = WorldcupMatches(ask.m_serialGame).ToList();
                if (matches.Count == 0)
                {
                    CupStages(ask, (CPT_MATCH_UM_RS_GAME_SPEC_GROUP)reply);
                    return;
                }
                var spec = (CPT_MATCH_UM_RS_GAME_SPEC_GROUP)reply;
                JsonObject team = m_world.Records("T_stWorldcupTeam").FirstOrDefault(x => ask.m_serialTeam != 0 && (long)WorldValues.Number(x["m_serialTeam"]) == ask.m_serialTeam);
                ushort usSeed = team == null ? (ushort)0 : (ushort)WorldValues.Number(team["m_usTeamSeed"]);
                spec.m_vecGameSpecNjoinGroup.Clear();
                foreach (IGrouping<ushort, JsonObject> stage in matches.GroupBy(x => Ushort(x, "m_usStageIdx")))
                {
                    JsonObject joined = stage.FirstOrDefault(x => usSeed != 0 && Seeds(x).Contains(usSeed));
                    spec.m_vecGameSpecNjoinGroup.Add(new T_stGameSpecNjoinGroup
                    {
                        m_serialGame = ask.m_serialGame,
                        m_usStageIdx = stage.Key,
                        m_usGroupCount = (ushort)stage.Select(x => Ushort(x, "m_usGroupNumber")).Distinct().Count(),
                        m_byIsLeague = (byte)(stage.GroupBy(x => Ushort(x, "m_usGroupNumber")).Any(x => x.SelectMany(Seeds).Distinct().Count() > 2) ? 1 : 0),
                        m_byIsFinished = (byte)(stage.All(Played) && matches.Any(x => Ushort(x, "m_usStageIdx") < stage.Key) ? 1 : 0),
                        m_joinSerialTeam = joined == null ? 0 : ask.m_serialTeam,
                        m_usJoinGroupNumber = joined == null ? (ushort)1 : Ushort(joined, "m_usGroupNumber"),
                    });
                }
            };

            // A world cup group's standing, from the results of its matches played: each team's
            // goals, goals against, wins, draws and losses (the client orders them). Other games
            // get the generic answer, a cup's knockout stage the league's.
            m_rules[typeof(CPT_MATCH_UM_RQ_GAME_RANK)] = (session, request, reply, account) =>
            {
                var ask = (CPT_MATCH_UM_RQ_GAME_RANK)request;
                m_world.FillReply(reply, request, account);
                if (!WorldcupMatches(ask.m_serialGame).Any())
                {
                    CupRank(ask, (CPT_MATCH_UM_RS_GAME_RANK)reply);
                    return;
                }
                var rank = (CPT_MATCH_UM_RS_GAME_RANK)reply;
                List<JsonObject> matches = WorldcupMatches(ask.m_serialGame).Where(x => Ushort(x, "m_usStageIdx") == ask.m_usStageIdx && Ushort(x, "m_usGroupNumber") == ask.m_usGroupNumber).ToList();
                List<ushort> seeds = matches.SelectMany(Seeds).Distinct().OrderBy(x => x).ToList();
                NewRank(rank, (ushort)eGameType.eGameType_WorldCup, 1, seeds.Count);
                foreach (ushort usSeed in seeds)
                {
                    JsonObject team = m_world.Records("T_stWorldcupTeam").FirstOrDefault(x => Ushort(x, "m_usTeamSeed") == usSeed);
                    if (team != null)
                        rank.m_vecTeam.Add(RankTeam((long)WorldValues.Number(team["m_serialTeam"]), usSeed, team));
                    var standing = new T_stMatchInfoRank_LeagueStyle { m_usTeamSeed = usSeed };
                    foreach (JsonObject match in matches.Where(x => Played(x) && Seeds(x).Contains(usSeed)))
                    {
                        bool bHome = Ushort(match, "m_usSeedHome") == usSeed;
                        World.AddResult(standing, Ushort(match, bHome ? "m_usGoalsHome" : "m_usGoalsAway"), Ushort(match, bHome ? "m_usGoalsAway" : "m_usGoalsHome"));
                    }
                    rank.m_vecLeagueStyle.Add(standing);
                }
            };

            // The team's matches being played and its next matches, from its schedule, and the
            // world's next matches off the schedule, with their teams: those of the world tour (the
            // single tour, competition 7) when the request asks for them, else the others.
            m_rules[typeof(CPT_MATCH_UB_RQ_NEXTMATCH)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var next = (CPT_MATCH_UB_RS_NEXTMATCH)reply;
                bool bSingleTour = ((CPT_MATCH_UB_RQ_NEXTMATCH)request).m_competition == (int)eGameType.eGameType_SingleTour;
                var matches = Enumerable.Range(0, next.m_vecNextMatch.Length()).Select(i => (T_stMatchInfo_Next)next.m_vecNextMatch[i]).ToList();
                var teams = Enumerable.Range(0, next.m_vecNextMatchTeam.Length()).Select(i => (T_stMatchInfoTeam_Next)next.m_vecNextMatchTeam[i]).ToList();
                foreach (World.Match scheduled in m_world.NextMatches((long)account["m_serialTeam"]).Where(x => !matches.Any(y => y.m_serialGames == x.SerialGame && y.m_serialMatch == x.SerialMatch)))
                {
                    matches.Add(m_world.NextMatch(scheduled));
                    teams.Add(m_world.NextMatchTeam(scheduled, 0));
                    teams.Add(m_world.NextMatchTeam(scheduled, 1));
                }
                matches = matches.Where(x => (x.m_indexCompetition == (ushort)eGameType.eGameType_SingleTour) == bSingleTour).ToList();
                teams = teams.Where(x => matches.Any(y => y.m_serialGames == x.m_serialGames)).ToList();
                WorldValues.FillVector(next, typeof(CPT_MATCH_UB_RS_NEXTMATCH).GetField("m_vecNextMatch"), matches);
                WorldValues.FillVector(next, typeof(CPT_MATCH_UB_RS_NEXTMATCH).GetField("m_vecNextMatchTeam"), teams);
            };

            // World tour, each team's own tickets and records: the world's tour teams, the team's
            // leagues and stages played, and its tickets now.
            m_rules[typeof(CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var info = (CPT_MATCH_UB_RS_INFO_SINGLE_TOUR)reply;
                JsonObject tickets = m_world.TourTickets(TeamOf(account));
                WorldValues.FillVector(info, typeof(CPT_MATCH_UB_RS_INFO_SINGLE_TOUR).GetField("m_PlayLeagueInfo"), m_world.Build(typeof(T_stSingleTourPlayLeagueInfo), m_world.TeamRecords("T_stSingleTourPlayLeagueInfo", TeamOf(account))));
                WorldValues.FillVector(info, typeof(CPT_MATCH_UB_RS_INFO_SINGLE_TOUR).GetField("m_PlayTeamInfo"), m_world.Build(typeof(T_stSingleTourPlayTeamInfo), m_world.TeamRecords("T_stSingleTourPlayTeamInfo", TeamOf(account))));
                info.m_byMatchedCountOnToday = (byte)WorldValues.Number(tickets["m_byMatchedCountOnToday"]);
                info.m_UpdateTime = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), tickets["m_UpdateTime"]);
            };

            // World tour: a stage played against the tour team of the difficulty, league and team
            // asked, for a ticket or, when the request names one, a ticket item of the team's: its
            // match is put on the schedule and the play is kept; the team's items left go back.
            m_rules[typeof(CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR)] = (session, request, reply, account) =>
            {
                var offer = (CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR)request;
                m_world.FillReply(reply, request, account);
                var match = (CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR)reply;
                JsonObject tour = m_world.TourTickets(TeamOf(account));
                int nLeagueTeamIndex = offer.m_difficuteLevel * 10000 + offer.m_leagueIndex * 100 + offer.m_teamIndex;
                JsonObject tourTeam = m_world.Records("T_stSingleTourTeamInfo").FirstOrDefault(x => (int)WorldValues.Number(x["m_nLeagueTeamIndex"]) == nLeagueTeamIndex);
                if (tourTeam == null)
                {
                    match.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SINGLETORU_MATCH_NOT_EXIST_TEAM_TARGET;
                    return;
                }
                int nTickets = (int)WorldValues.Number(tour["m_byMatchedCountOnToday"]);
                if (offer.m_protoItem != 0)
                {
                    JsonObject item = m_world.TeamItems(account).FirstOrDefault(x => (int)WorldValues.Number(x["m_indexItem"]) == offer.m_protoItem && WorldValues.Number(x["m_usAmounts"]) > 0);
                    if (item == null)
                    {
                        match.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SINGLETORU_NOT_EXIST_ITEM;
                        return;
                    }
                    item["m_usAmounts"] = (int)WorldValues.Number(item["m_usAmounts"]) - 1;
                }
                else if (nTickets <= 0)
                {
                    match.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SINGLETORU_MATCH_RESPONSE_COUNT_LIMIT;
                    return;
                }
                else
                {
                    tour["m_byMatchedCountOnToday"] = --nTickets;
                    tour["m_UpdateTime"] = WorldValues.ToJson(Now());
                }
                List<JsonObject> plays = m_world.TeamRecords("T_stSingleTourPlayTeamInfo", TeamOf(account));
                JsonObject play = plays.FirstOrDefault(x => (int)WorldValues.Number(x["m_nLeagueTeamIndex"]) == nLeagueTeamIndex);
                if (play == null)
                {
                    play = new JsonObject { ["m_nDifficultyOption"] = offer.m_difficuteLevel, ["m_nLeagueIndex"] = offer.m_leagueIndex, ["m_nLeagueTeamIndex"] = nLeagueTeamIndex, ["m_nTeamIndex"] = offer.m_teamIndex, ["m_nBestRank"] = 0, ["m_nBestPoint"] = 0, ["m_nPlayCount"] = 0 };
                    plays.Add(play);
                }
                play["m_nChooseSerialTeam"] = tourTeam["m_nAISerialTeam"].DeepClone();
                play["m_nPlayCount"] = (int)WorldValues.Number(play["m_nPlayCount"]) + 1;
                m_world.AddTourMatch(TeamOf(account), (long)WorldValues.Number(tourTeam["m_nAISerialTeam"]), play);
                match.m_byMatchedCountOnToday = (byte)nTickets;
                WorldValues.FillVector(match, typeof(CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR).GetField("m_vecItemCount"), m_world.Build(typeof(T_stItem), m_world.TeamItems(account)));
                match.m_serialTeamTarget = (long)WorldValues.Number(tourTeam["m_nAISerialTeam"]);
            };

            // A tour team's player tapped in its formation: the card of the team's player asked,
            // one of the cards its team info lists.
            m_rules[typeof(CPT_PLAYER_UB_RQ_INFO_CARD)] = (session, request, reply, account) =>
            {
                var ask = (CPT_PLAYER_UB_RQ_INFO_CARD)request;
                var card = (CPT_PLAYER_UB_RS_INFO_CARD)reply;
                m_world.FillReply(reply, request, account);
                T_stPlayerCardInfo_Big player = m_world.PlayerCard(ask.m_serialTeam, ask.m_serialPlayer);
                if (player == null)
                    card.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
                else
                    card.m_stPlayerInfo = player;
            };

            // World tour tickets bought with cash.
            AddCashUseRule(eType => eType == eCashUseType.eCashUseType_WorldtourMaxCount_Increase, (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                var use = (CPT_CASH_UB_RS_USE_COMM)reply;
                use.m_eErrorCode = m_world.ChargeTourTickets(account, out use.m_nUseCash);
            });

            // A league's reward, once its stages are all cleared and not yet rewarded: the reward
            // group of its rank is paid to the team. The reward starts the league over, as the
            // client does: its points and clears go back to none.
            m_rules[typeof(CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR)] = (session, request, reply, account) =>
            {
                var ask = (CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR)request;
                m_world.FillReply(reply, request, account);
                JsonObject league = m_world.TeamRecords("T_stSingleTourPlayLeagueInfo", TeamOf(account)).FirstOrDefault(x => (int)WorldValues.Number(x["m_nDifficultyOption"]) == ask.m_difficuteLevel && (int)WorldValues.Number(x["m_nLeagueIndex"]) == ask.m_leagueIndex);
                int indexRewardGroup = league == null ? 0 : m_world.TourRewardGroup(league);
                if (league == null || indexRewardGroup == 0 || WorldValues.Number(league["m_nRewardFlag"]) != 0 || WorldValues.Number(league["m_nAchievementCount"]) != WorldValues.Number(league["m_nTagetCompletionCount"]))
                {
                    ((CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SINGLETORU_MATCH_REWARD_CONDITION_ERROR;
                    return;
                }
                m_world.PayRewardGroup(account, indexRewardGroup);
                league["m_nSumPoint"] = 0;
                league["m_nAchievementCount"] = 0;
                foreach (JsonObject play in m_world.TeamRecords("T_stSingleTourPlayTeamInfo", TeamOf(account)).Where(x => (int)WorldValues.Number(x["m_nDifficultyOption"]) == ask.m_difficuteLevel && (int)WorldValues.Number(x["m_nLeagueIndex"]) == ask.m_leagueIndex))
                    play["m_nBestPoint"] = 0;
            };

            // The advertisement popups: the ad service is a stand-in that never shows one.
            m_rules[typeof(CPT_AD_UB_RQ_POPUP_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_AD_UB_RS_POPUP_LIST)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_EVENT_NOTICE_NONE;
            };

            // Sponsor missions, each team's own: a team's sponsor is the one of its missions of the
            // season in progress; a sponsor is chosen once a season, with the season goals of its
            // choice.
            m_rules[typeof(CPT_SPONSOR_UB_RQ_SPONSOR_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                if (SponsorMissions(account, true).Any(x => WorldValues.Number(x["m_indexSponsor"]) != 0))
                    ((CPT_SPONSOR_UB_RS_SPONSOR_LIST)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_SELECTED;
            };

            m_rules[typeof(CPT_SPONSOR_UB_RQ_SPONSOR_SELECT)] = (session, request, reply, account) =>
            {
                var select = (CPT_SPONSOR_UB_RQ_SPONSOR_SELECT)request;
                var result = (CPT_SPONSOR_UB_RS_SPONSOR_SELECT)reply;
                m_world.FillReply(reply, request, account);
                JsonArray sponsors = (JsonArray)m_world.ReplyValues("CPT_SPONSOR_UB_RS_SPONSOR_LIST")["m_vecSerialSponsor"];
                int[] goals = new[] { select.m_nSeasonGoal1, select.m_nSeasonGoal2, select.m_nSeasonGoal3 }.Where(x => x != 0).ToArray();
                if (SponsorMissions(account, true).Any(x => WorldValues.Number(x["m_indexSponsor"]) != 0))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_SELECTED;
                else if (goals.Length == 0 || !sponsors.Any(x => WorldValues.Number(x) == select.m_serialSponsor))
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_FIND;
                else
                    foreach (int goal in goals)
                        m_world.SponsorMissions(TeamOf(account)).Add(new JsonObject { ["m_indexSponsor"] = select.m_serialSponsor, ["m_indexMission"] = goal, ["m_isReward"] = 0, ["m_nType"] = 1, ["m_nValues1"] = 0, ["m_nValues2"] = 0, ["m_nValues3"] = 0, ["m_serialSeason"] = m_world.CurrentSeason(), ["m_isComplete"] = 0 });
            };

            // The missions with their progress counted from the team's results.
            m_rules[typeof(CPT_SPONSOR_UB_RQ_MISSION_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                m_world.CountMissions(account);
                FillMissions(((CPT_SPONSOR_UB_RS_MISSION_LIST)reply).m_vecSponsorMission, SponsorMissions(account, true));
            };

            // A mission's reward, once the mission is done and not yet rewarded: its row's reward
            // is paid.
            m_rules[typeof(CPT_SPONSOR_UB_RQ_MISSION_REWARD)] = (session, request, reply, account) =>
            {
                var ask = (CPT_SPONSOR_UB_RQ_MISSION_REWARD)request;
                m_world.FillReply(reply, request, account);
                m_world.CountMissions(account);
                var result = (CPT_SPONSOR_UB_RS_MISSION_REWARD)reply;
                JsonObject mission = SponsorMissions(account, true).FirstOrDefault(x => (int)WorldValues.Number(x["m_indexMission"]) == ask.m_serialMission);
                if (mission == null)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_FIND;
                else if (WorldValues.Number(mission["m_isComplete"]) != 1 || WorldValues.Number(mission["m_isReward"]) != 0)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_REWARD;
                else
                {
                    mission["m_isReward"] = 1;
                    m_world.PayMission(account, mission);
                    result.m_nType = (int)WorldValues.Number(mission["m_nType"]);
                }
            };

            // The missions of the seasons before, until their result is taken; taking it pays the
            // done ones.
            m_rules[typeof(CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_RESULT)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                m_world.CountMissions(account);
                FillMissions(((CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_RESULT)reply).m_vecSponsorMission, SponsorMissions(account, false).Where(x => WorldValues.Number(x["m_isReward"]) == 0));
            };

            m_rules[typeof(CPT_SPONSOR_UB_RQ_BEFORE_SPONSOR_REWARD)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                m_world.CountMissions(account);
                List<JsonObject> missions = SponsorMissions(account, false).Where(x => WorldValues.Number(x["m_isReward"]) == 0).ToList();
                if (missions.Count == 0)
                    ((CPT_SPONSOR_UB_RS_BEFORE_SPONSOR_REWARD)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SPONSOR_NOT_HAVE_SEASONMISSION;
                foreach (JsonObject mission in missions)
                {
                    mission["m_isReward"] = 1;
                    if (WorldValues.Number(mission["m_isComplete"]) == 1)
                        m_world.PayMission(account, mission);
                }
            };
        }

        static long TeamOf(JsonObject account)
        {
            return (long)account["m_serialTeam"];
        }

        static T_MINIDATETIME Now()
        {
            DateTime now = DateTime.Now;
            T_MINIDATETIME date;
            T_MINIDATETIME.Datetime2Minidate(ref now, out date);
            return date;
        }

        /// <summary>
        /// A match key as the world file writes it, to compare records by.
        /// </summary>
        static string MatchKey(long serialGames, long serialMatch)
        {
            return WorldValues.ToJson(new T_MATCHKEY(serialGames, serialMatch)).ToJsonString();
        }

        /// <summary>
        /// The schedule's matches of a world cup game.
        /// </summary>
        IEnumerable<JsonObject> WorldcupMatches(long serialGames)
        {
            return m_world.Records("T_stWorldcupSchedule").Where(x => (long)WorldValues.Number(x["m_keyMatch"]["m_serialGames"]) == serialGames);
        }

        static ushort Ushort(JsonObject record, string name)
        {
            JsonNode node = record[name];
            return node == null ? (ushort)0 : (ushort)WorldValues.Number(node);
        }

        static ushort[] Seeds(JsonObject match)
        {
            return new[] { Ushort(match, "m_usSeedHome"), Ushort(match, "m_usSeedAway") };
        }

        /// <summary>
        /// A world cup match with a result: one not begun is "unearned".
        /// </summary>
        static bool Played(JsonObject match)
        {
            return match["m_eMatchResultType"].GetValue<string>() != eMatchResultType.eMatchResult_Unearned.ToString();
        }

        /// <summary>
        /// The bids for coaching a nation, or null before its first.
        /// </summary>
        JsonObject BidSummary(ushort indexNation)
        {
            return m_world.Records("T_stWorldcupCoachBettingNationSummary").FirstOrDefault(x => (ushort)WorldValues.Number(x["m_indexNation"]) == indexNation && WorldValues.Number(x["m_nBidCount"]) > 0);
        }

        /// <summary>
        /// The account's team's sponsor missions of the season in progress, or of the seasons
        /// before it.
        /// </summary>
        IEnumerable<JsonObject> SponsorMissions(JsonObject account, bool bCurrentSeason)
        {
            int serialSeason = m_world.CurrentSeason();
            return m_world.SponsorMissions(TeamOf(account)).Where(x => ((int)WorldValues.Number(x["m_serialSeason"]) == serialSeason) == bCurrentSeason);
        }

        void FillMissions(packetVector vector, IEnumerable<JsonObject> missions)
        {
            vector.Clear();
            foreach (JsonObject mission in missions)
                vector.Add(m_world.Struct(typeof(T_stSponsorMission), mission));
        }
    }
}
