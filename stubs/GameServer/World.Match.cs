// A plain stand-in for the game's match engine: plays the world's matches minute by minute from
// the two teams' lineups (their players in the world and their abilities) and tactics (the team's
// kept tactics and the changes made before or during the match), with a random draw seeded by the
// match (its teams' seeds and serial), and writes them as the broadcast the client's match classes
// read (appMatch.MatchEventHeader and the MatchEvent* payloads): each team's kept tactics, the
// kick-offs, passes, tackles, shots and goals, the ball's place, the players' records, ratings,
// distance run and stamina (the man of the match is the best rated). A match runs 90 match minutes from its start (a match minute lasts
// MatchMinuteSeconds); the engine has it once it has started or was played, and a team's next
// match before its kick-off. A match is played once and kept, the same every time for the same
// lineups and tactics; at full time SettleMatches writes its result into the schedule and pays
// the teams their rewards, and the world's past matches are played the same way from their seeds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        public const float MatchSeconds = 90 * 60;

        /// <summary>
        /// The real seconds a match minute lasts (the start option --match-minute): 60, real time,
        /// by default.
        /// </summary>
        public static double MatchMinuteSeconds = 60;

        // The client's appMatch values (E_MatchEventType, E_MatchState, E_MatchRecordType,
        // E_MatchKickIntentionType, E_MatchDetailTacticsTeamType) and sizes (MatchDefine), which
        // the server does not build.
        const ushort EventSetupGameInfo = 1, EventLocation = 2, EventRecord = 3, EventMatchState = 5, EventFormation = 7, EventTacticsOption = 8, EventKick = 10, EventLocationVariable = 32;
        const int StateKickOff = 1, StatePlaying = 2, StateGoal = 5, StateGoalKick = 7, StateHalfTime = 8, StateFinish = 9;
        const ushort RecordScore = 0, RecordAssist = 1, RecordShoot = 2, RecordShootOnTarget = 3, RecordPassTry = 4, RecordPassSuccess = 5, RecordIntercept = 6, RecordBlocking = 7, RecordSteal = 9, RecordRunDistance = 19, RecordStamina = 20, RecordRating = 21, RecordGKLoseGoal = 22, RecordTackleTry = 23, RecordPossession = 100;
        const byte KickShoot = 1, KickPass = 2, KickHold = 7, KickTackle = 9, KickGKHold = 10;
        const byte TacticsDefenceLine = 0, TacticsAttackTempo = 5, TeamData = 255, BallIndicator = 100;
        const int TeamNameSize = 40, PlayerNameSize = 100, StarterPlayers = 11, MatchPlayers = 18, PlayingSections = 18, RecordKinds = 24;

        // How much each line (goalkeeper, defence, defensive midfield, midfield, attacking
        // midfield, attack) takes part in the build-up, the finish and the defending.
        static readonly double[] s_passWeights = { 0.2, 1, 1.2, 1.5, 1.2, 0.6 };
        static readonly double[] s_shotWeights = { 0, 0.2, 0.4, 0.8, 2, 3 };
        static readonly double[] s_defenceWeights = { 0, 2, 1.6, 1, 0.5, 0.3 };

        // A team's and a player's kept tactics (T_stTacticsTeamDetail, T_stTacticsPlayerDetail)
        // in the engine's order of options (E_MatchDetailTacticsTeamType,
        // E_MatchDetailTacticsPlayerType).
        static readonly string[] s_teamTactics = { "byDefenceLine", "byPassDirection", "byOffsideTrap", "byWasteTime", "byWidth", "byTempo" };
        static readonly string[] s_playerTactics = { "byPassType", "byDribble", "byLongShot", "byThroughPass", "byOverlapping", "byCross", "byPressure", "byDefenceType", "byMarkingDistance" };

        public class MatchPlayer
        {
            public long Serial;
            public string Name;
            public byte BackNumber;
            public int License;
            public eLocationPlayer Location;
            public float Ability;
            public float Stamina;
        }

        public class MatchGoal
        {
            public int Team;
            public int Player;
            public int Assist;
            public float Second;
        }

        public class Match
        {
            public long SerialGame, SerialMatch;
            public ushort Competition, EngineId;
            public byte ServerId;
            public readonly long[] Teams = new long[2];
            public readonly ushort[] Seeds = new ushort[2];
            public readonly string[] Names = new string[2];
            public readonly List<MatchPlayer>[] Lineups = new List<MatchPlayer>[2];
            public readonly byte[][] Kept = new byte[2][];
            public readonly List<MatchGoal> Goals = new List<MatchGoal>();
            public eMatchResultType Result;
            public DateTime Start;

            // The play, from the kick-off on: its draw, the minutes played, the events so far
            // (second and bytes), each team's kept tactics and the tactics changes (second and
            // payload), each team's tempo and defence line (0 to 1), the records of each team's
            // players by E_MatchRecordType (the distance in metres) and the minutes each team had
            // the ball.
            public Random Random;
            public bool KickedOff, Finished;
            public int Minute;
            public readonly List<KeyValuePair<float, byte[]>> Events = new List<KeyValuePair<float, byte[]>>();
            public readonly List<KeyValuePair<float, byte[]>> Tactics = new List<KeyValuePair<float, byte[]>>();
            public readonly float[] Tempo = { 0.5f, 0.5f }, DefenceLine = { 0.5f, 0.5f };
            public readonly int[,,] Stats = new int[2, MatchPlayers, RecordKinds];
            public readonly int[] Possession = new int[2];

            public bool Played
            {
                get { return Result == eMatchResultType.eMatchResult_Normal; }
            }

            /// <summary>
            /// Played, or started without a result.
            /// </summary>
            public bool Started
            {
                get { return Played || (Result == eMatchResultType.eMatchResult_Invalid && DateTime.Now >= Start); }
            }

            /// <summary>
            /// The match second reached: 0 before its start, the full time once over.
            /// </summary>
            public float Second
            {
                get { return Played ? MatchSeconds : (float)Math.Min(MatchSeconds, Math.Max(0, (DateTime.Now - Start).TotalSeconds * 60 / MatchMinuteSeconds)); }
            }

            public eStatusMatch Status
            {
                get { return Second >= MatchSeconds || Result != eMatchResultType.eMatchResult_Invalid ? eStatusMatch.eStatusMatch_PlayEnd : DateTime.Now < Start ? eStatusMatch.eStatusMatch_LoadBegin : eStatusMatch.eStatusMatch_PlayBegin; }
            }

            /// <summary>
            /// 0 for the home team, 1 for the away team, -1 for a team not in the match.
            /// </summary>
            public int TeamIndex(long serialTeam)
            {
                return Teams[0] == serialTeam ? 0 : Teams[1] == serialTeam ? 1 : -1;
            }

            public int Score(int team)
            {
                return Goals.Count(x => x.Team == team);
            }
        }

        // The matches the engine has played or plays, by their key.
        readonly Dictionary<string, Match> m_matches = new Dictionary<string, Match>();

        /// <summary>
        /// Plays to its end every match of the schedule whose full time has passed and writes its
        /// result into its record (the score, a normal result, its reward not yet confirmed), and
        /// pays both teams their rewards. A past match of the world (a result without a score, the
        /// world cup's too) is played and written the same way; its reward was paid before. A world
        /// cup match still to be played (unearned) is played at its full time as a league's is, and
        /// its cheers paid (PayCheers). Each
        /// player who played it (in the league's schedule) counts it, and his rating in it, in his
        /// matches and ratings (m_nMatchs, m_fRating).
        /// </summary>
        public void SettleMatches()
        {
            foreach (JsonObject record in Records("T_stMatchInfoSchedule").ToList())
            {
                eMatchResultType result = ResultOf(record);
                bool past = result == eMatchResultType.eMatchResult_Normal && record["m_usGoals_Home"] == null;
                bool over = result == eMatchResultType.eMatchResult_Invalid && (DateTime.Now - Time(record, "m_timeMatchStart")).TotalSeconds * 60 / MatchMinuteSeconds >= MatchSeconds;
                if (!past && !over)
                    continue;
                Match match = FindMatch(Long(record, "m_serialGame"), Long(record, "m_serialMatch"));
                record["m_eMatchResultType"] = eMatchResultType.eMatchResult_Normal.ToString();
                record["m_usGoals_Home"] = match.Score(0);
                record["m_usGoals_Away"] = match.Score(1);
                if (over)
                {
                    record["m_timeMatchStarted"] = record["m_timeMatchStart"].DeepClone();
                    record["m_eRewardMatchReceiveType"] = eRewardMatchReceiveType.eRewardMatchReceive_Create.ToString();
                }
                for (int team = 0; team < 2; team++)
                    MatchReward(record, match, team, over);
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> players;
                List<T_stMatchRecordGoals> goals;
                long serialMom;
                MatchRecords(match, out teams, out players, out goals, out serialMom);
                foreach (T_stMatchRecordPlayer played in players.Where(x => x.m_usPlaySeconds > 0))
                    foreach (JsonObject player in Records("T_stPlayerInfo").Where(x => PlayerSerial(x) == played.m_serialPlayer))
                    {
                        player["m_nMatchs"] = Long(player, "m_nMatchs") + 1;
                        player["m_fRating"] = (double)(player["m_fRating"] == null ? 0 : WorldValues.Number(player["m_fRating"])) + played.m_fRating;
                    }
            }
            foreach (JsonObject cup in Records("T_stWorldcupSchedule").Where(x => x["m_usGoalsHome"] == null))
            {
                // A cup match not yet played (unearned) has started at its kick-off (the schedule
                // shows it live) and is played once its full time has passed.
                bool started = ResultOf(cup) == eMatchResultType.eMatchResult_Unearned && DateTime.Now >= Time(cup, "m_timeMatchStart");
                if (started)
                    cup["m_timeMatchStarted"] = cup["m_timeMatchStart"].DeepClone();
                bool over = started && (DateTime.Now - Time(cup, "m_timeMatchStart")).TotalSeconds * 60 / MatchMinuteSeconds >= MatchSeconds;
                if (ResultOf(cup) != eMatchResultType.eMatchResult_Normal && !over)
                    continue;
                if (over)
                    cup["m_eMatchResultType"] = eMatchResultType.eMatchResult_Normal.ToString();
                Match match = FindMatch(Long((JsonObject)cup["m_keyMatch"], "m_serialGames"), Long((JsonObject)cup["m_keyMatch"], "m_serialMatch"));
                cup["m_usGoalsHome"] = match.Score(0);
                cup["m_usGoalsAway"] = match.Score(1);
                for (int team = 0; team < 2; team++)
                    MatchReward(cup, match, team, over);
                PayCheers(cup, match);
            }
        }

        /// <summary>
        /// Pays each team that cheered the played cup match's side (its winner, or the draw) its
        /// stake by that side's rate as the schedule shows it (1 and the share of the match's
        /// cheers not on that side), by mail with the cheer reason.
        /// </summary>
        void PayCheers(JsonObject cup, Match match)
        {
            string key = cup["m_keyMatch"].ToJsonString();
            JsonObject sums = Records("T_stMatchBettingInfoMatchs").FirstOrDefault(x => x["m_keyMatch"].ToJsonString() == key);
            if (sums == null)
                return;
            int difference = match.Score(0) - match.Score(1);
            string side = difference > 0 ? "m_n64SumFundWinHome" : difference < 0 ? "m_n64SumFundWinAway" : "m_n64SumFundDraw";
            float rate = 1 + (1 - (float)Long(sums, side) / (Long(sums, "m_n64SumFundWinHome") + Long(sums, "m_n64SumFundDraw") + Long(sums, "m_n64SumFundWinAway")));
            foreach (JsonObject account in m_accounts)
                foreach (JsonObject bet in TeamRecords("T_stMatchBettingInfo", Long(account, "m_serialTeam")).Where(x => x["m_keyMatch"].ToJsonString() == key && Long(x, "m_serialTeamWin") == (difference > 0 ? match.Teams[0] : difference < 0 ? match.Teams[1] : 0)))
                    PostMail(account, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_MatchBetting, "fund=\"" + (long)(rate * Long(bet, "m_nBettingFund")) + "\"");
        }

        /// <summary>
        /// A team's reward for a match: the reward group of the match's competition and the team's
        /// result (hdRewardMatch, its hdReward rows: money, fame and experience; the admission's
        /// money goes to the home team), a friendly's money by its count among the team's friendlies
        /// of its day and the result (hdRewardMatchFriendly), and the money and experience given (a
        /// world tour stage's), kept as the team's T_stMatchReward with the reward XML the result
        /// screen reads, and paid to the team when pay is set.
        /// </summary>
        void MatchReward(JsonObject record, Match match, int team, bool pay, long given = 0, long givenExp = 0)
        {
            int difference = match.Score(team) - match.Score(1 - team);
            eMatchTeamResultType result = difference > 0 ? eMatchTeamResultType.eMatchTeamResult_Win : difference == 0 ? eMatchTeamResultType.eMatchTeamResult_Draw : eMatchTeamResultType.eMatchTeamResult_Lose;
            hdRewardMatch row = TableRows<hdRewardMatch>(TTYPE.eData_RewardMatch).FirstOrDefault(x => x.m_indexCompetition == match.Competition && x.m_eMatchTeamResultType == result);
            hdRewardGroup group = row == null ? null : TableRow<hdRewardGroup>(TTYPE.eData_RewardGroup, row.m_indexRewardGroup);
            List<hdReward> rewards = group == null ? new List<hdReward>() : group.m_linkReward.GetLinked().OfType<hdReward>()
                .Where(x => team == 0 || x.m_eRewardCompetitionType != eRewardCompetitionType.eRewardCompetition_Admission).ToList();
            hdRewardMatchFriendly friendly = TableRows<hdRewardMatchFriendly>(TTYPE.eData_RewardMatchFriendly).FirstOrDefault(x => match.Competition == (ushort)eGameType.eGameType_Friendly && x.m_eMatchTeamResultType == result
                && x.m_byMatchCount == Records("T_stMatchInfoSchedule").Count(y => Long(y, "m_indexCompetition") == match.Competition && Long(y, "m_serialMatch") <= match.SerialMatch
                    && Time(y, "m_timeMatchStart").Date == match.Start.Date && (Long(y, "m_serialTeam_Home") == match.Teams[team] || Long(y, "m_serialTeam_Away") == match.Teams[team])));
            if (friendly != null || given != 0)
                rewards.Add(new hdReward { m_nRewardType = (int)eRewardType.eRewardType_Money, m_nRewardParam1 = friendly != null ? friendly.m_nRewardMoney : (int)given });
            if (givenExp != 0)
                rewards.Add(new hdReward { m_nRewardType = (int)eRewardType.eRewardType_TeamExp, m_nRewardParam1 = (int)givenExp });
            List<hdReward> money = rewards.Where(x => x.m_nRewardType == (int)eRewardType.eRewardType_Money).ToList();
            long fund = money.Sum(x => (long)x.m_nRewardParam1);
            long fame = rewards.Where(x => x.m_nRewardType == (int)eRewardType.eRewardType_TeamFame).Sum(x => (long)x.m_nRewardParam1);
            long exp = rewards.Where(x => x.m_nRewardType == (int)eRewardType.eRewardType_TeamExp).Sum(x => (long)x.m_nRewardParam1);

            // A money row's reason, as the result screen names them: the result (1 win, 2 lose,
            // 3 draw), or its competition reward kind after them (4 admission, ...).
            int resultReason = difference > 0 ? 1 : difference < 0 ? 2 : 3;
            long serialTeam = match.Teams[team];
            string reasons = string.Concat(money.Select(x => string.Format(CultureInfo.InvariantCulture, "<REASON idexReward=\"{0}\" fund=\"{1}\"/>", x.m_eRewardCompetitionType == eRewardCompetitionType.eRewardCompetition_Invalid ? resultReason : 3 + (int)x.m_eRewardCompetitionType, x.m_nRewardParam1)));
            string xml = string.Format(CultureInfo.InvariantCulture, "<REWARD><eRewardType_Money serialTeam=\"{0}\" fund=\"{1}\" indexRewardGroup=\"{2}\">{3}</eRewardType_Money><eRewardType_TeamFame serialTeam=\"{0}\" deltaFame=\"{4}\"/><eRewardType_TeamExp serialTeam=\"{0}\" deltaTeamExp=\"{5}\"/></REWARD>",
                serialTeam, fund, row == null ? 0 : row.m_indexRewardGroup, reasons, fame, exp);
            List<JsonObject> rows = Records("T_stMatchReward");
            rows.RemoveAll(x => Long(x, "m_serialGame") == match.SerialGame && Long(x, "m_serialMatch") == match.SerialMatch && Long(x, "m_serialTeam") == serialTeam);
            rows.Add(new JsonObject { ["m_serialGame"] = match.SerialGame, ["m_serialMatch"] = match.SerialMatch, ["m_serialTeam"] = serialTeam, ["m_byIsReward"] = 1, ["m_byIsEnableReplay"] = 1, ["m_rewardXml"] = xml });

            JsonObject basic = TeamOf(serialTeam);
            if (!pay || basic == null)
                return;
            basic["m_n64Fund"] = Long(basic, "m_n64Fund") + fund;
            basic["m_nFame"] = Long(basic, "m_nFame") + fame;
            AddTeamExp(basic, exp);
        }

        static long Long(JsonObject record, string name)
        {
            JsonNode node = record[name];
            return node == null ? 0 : (long)WorldValues.Number(node);
        }

        static eMatchResultType ResultOf(JsonObject schedule)
        {
            return (eMatchResultType)WorldValues.FromJson(typeof(eMatchResultType), schedule["m_eMatchResultType"]);
        }

        static DateTime Time(JsonObject record, string name)
        {
            var date = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), record[name]);
            return new DateTime((int)date.nYear, (int)date.nMonth, (int)date.nDay, (int)date.nHour, (int)date.nMinute, (int)date.nSecond);
        }

        /// <summary>
        /// The match of a key, from the schedule (teams and result), else from the world's next
        /// matches (not yet played), else from the world cup's schedule, played up to now; null
        /// when the world has none. Until its kick-off its lineups and kept tactics follow the
        /// teams' players and tactics.
        /// </summary>
        public Match FindMatch(long serialGame, long serialMatch)
        {
            JsonObject schedule = Records("T_stMatchInfoSchedule").FirstOrDefault(x => Long(x, "m_serialGame") == serialGame && Long(x, "m_serialMatch") == serialMatch);
            JsonObject next = Records("T_stMatchInfo_Next").FirstOrDefault(x => Long(x, "m_serialGames") == serialGame && Long(x, "m_serialMatch") == serialMatch);
            JsonObject cup = Records("T_stWorldcupSchedule").FirstOrDefault(x => Long((JsonObject)x["m_keyMatch"], "m_serialGames") == serialGame && Long((JsonObject)x["m_keyMatch"], "m_serialMatch") == serialMatch);
            JsonObject record = schedule ?? next ?? cup;
            if (record == null)
                return null;

            Match match;
            if (!m_matches.TryGetValue(serialGame + "/" + serialMatch, out match))
            {
                match = new Match { SerialGame = serialGame, SerialMatch = serialMatch, Competition = record == cup ? (ushort)eGameType.eGameType_WorldCup : (ushort)Long(record, "m_indexCompetition"), ServerId = (byte)Long(record, record == cup ? "m_usMatchServerId" : "m_byMatchServerId"), EngineId = (ushort)Long(record, "m_usMatchEngineId") };
                for (int i = 0; i < 2; i++)
                {
                    string side = i == 0 ? "Home" : "Away";
                    // A world cup match's sides are the national teams of its seeds.
                    JsonObject national = record == cup ? Records("T_stWorldcupTeam").FirstOrDefault(x => Long(x, "m_usTeamSeed") == Long(cup, "m_usSeed" + side)) : null;
                    match.Teams[i] = national != null ? Long(national, "m_serialTeam") : Long(record, schedule != null ? "m_serialTeam_" + side : "m_loadedTeam_" + side);
                    JsonObject team = TeamOf(match.Teams[i]) ?? national;
                    match.Names[i] = team != null ? (string)team["m_strTeamName"] : schedule != null ? (string)schedule["m_strTeamName_" + side] ?? string.Empty : string.Empty;
                    match.Seeds[i] = next != null || record == cup ? (ushort)Long(next ?? cup, "m_usSeed" + side) : Seed(serialGame, match.Teams[i], i);
                }
                // The client tells the sides apart by seed: an away team whose seed is the home's takes the next.
                if (match.Seeds[1] == match.Seeds[0])
                    match.Seeds[1]++;
                match.Random = new Random(match.Seeds[0] * 65599 + match.Seeds[1] * 257 + (int)(serialMatch % 1000003));
                m_matches[serialGame + "/" + serialMatch] = match;
            }
            // A cup match still to be played (unearned) is played from its kick-off as a league match is.
            match.Result = record == next || record == cup && ResultOf(cup) == eMatchResultType.eMatchResult_Unearned ? eMatchResultType.eMatchResult_Invalid : ResultOf(record);
            match.Start = Time(record, "m_timeMatchStart");
            if (!match.KickedOff)
                for (int i = 0; i < 2; i++)
                {
                    match.Lineups[i] = Lineup(match.Teams[i]);
                    match.Kept[i] = KeptTactics(match, i);
                }
            Play(match);
            return match;
        }

        /// <summary>
        /// A player of a national team's nation as its card shows him under the national team
        /// (a cup match's man of the match); null for another team or player.
        /// </summary>
        public T_stPlayerInfo NationalPlayerInfo(long serialTeamWorldcup, long serialPlayer)
        {
            JsonObject info = Records("T_stPlayerInfo").FirstOrDefault(x => PlayerSerial(x) == serialPlayer && NationOf(serialTeamWorldcup) != 0 && Long(x, "m_nProtoNation") == NationOf(serialTeamWorldcup));
            if (info == null)
                return null;
            T_stPlayerInfo player = BuildPlayer(info);
            player.m_stPlayerInfoBasic.m_serialTeam = serialTeamWorldcup;
            return player;
        }

        /// <summary>
        /// A cup match's reward for the side of the match the team coaches, else for its home
        /// side (T_stMatchReward, kept when the match was played); null before.
        /// </summary>
        public T_stMatchReward CupMatchReward(Match match, long serialTeam)
        {
            long side = match.Teams.FirstOrDefault(x => IsCoach(serialTeam, x), match.Teams[0]);
            JsonObject reward = Records("T_stMatchReward").FirstOrDefault(x => Long(x, "m_serialGame") == match.SerialGame && Long(x, "m_serialMatch") == match.SerialMatch && Long(x, "m_serialTeam") == side);
            return reward == null ? null : (T_stMatchReward)Struct(typeof(T_stMatchReward), reward);
        }

        /// <summary>
        /// A team's seed in a game: its place in the game (T_stGameInfoSmall), else in the league's
        /// table (T_stMatchInfoRank_Team), else its side (1 home, 2 away).
        /// </summary>
        ushort Seed(long serialGame, long serialTeam, int side)
        {
            JsonObject game = Records("T_stGameInfoSmall").FirstOrDefault(x => Long(x, "m_serialGame") == serialGame && Long(x, "m_serialTeam") == serialTeam);
            JsonObject rank = Records("T_stMatchInfoRank_Team").FirstOrDefault(x => Long(x, "m_serialTeam") == serialTeam);
            return (ushort)(game != null ? Long(game, "m_usSeedNum") : rank != null ? Long(rank, "m_usTeamSeed") : side + 1);
        }

        /// <summary>
        /// A team's players in the match: the starters by location, then the substitutes in order
        /// (at most 18); players without a place are left out. A national team (T_stWorldcupTeam)
        /// fields eleven at the eleven places of its coach's saved line-up (its T_stTacticsTeam),
        /// else of the formation that holds the most of its saved places, then has places of their
        /// best positions for the most of the players its coach took; and seven on the bench: the
        /// players its coach saved at their places of these, the others he took, the best first, at
        /// a free place of their best position, else on the bench, and at each place left the
        /// nation's best player of the place's position, else its best, then its best on the bench.
        /// It fields a licence player once: of the records sharing his licence, the one its coach
        /// took, else the best.
        /// </summary>
        List<MatchPlayer> Lineup(long serialTeam)
        {
            var players = new List<MatchPlayer>();
            long nation = NationOf(serialTeam);
            List<long> squad = NationalSquad(serialTeam);
            var positions = new Dictionary<MatchPlayer, ePositionPlayer>();
            foreach (JsonObject info in Records("T_stPlayerInfo"))
            {
                var basic = (JsonObject)info["m_stPlayerInfoBasic"];
                if (basic == null || (Long(basic, "m_serialTeam") != serialTeam && (nation == 0 || Long(info, "m_nProtoNation") != nation)) || basic["m_eLocationPlayer"] == null)
                    continue;
                var location = (eLocationPlayer)WorldValues.FromJson(typeof(eLocationPlayer), basic["m_eLocationPlayer"]);
                if (location == eLocationPlayer.LOC_NONE && nation == 0)
                    continue;
                float ability = basic["m_fAvgAbility"] == null ? 50 : (float)WorldValues.Number(basic["m_fAvgAbility"]);
                float stamina = basic["m_byStamina"] == null ? 100 : Long(basic, "m_byStamina");
                var player = new MatchPlayer { Serial = Long(basic, "m_serialPlayer"), Name = (string)basic["m_strPlayerName"] ?? string.Empty, BackNumber = (byte)Long(info, "m_byUniformNumber"), License = (int)Long(basic, "m_indexLicensePlayer"), Location = nation == 0 ? location : eLocationPlayer.LOC_NONE, Ability = ability, Stamina = stamina };
                positions[player] = basic["m_eBestPosition"] == null ? ePositionPlayer.POS_NONE : (ePositionPlayer)WorldValues.FromJson(typeof(ePositionPlayer), basic["m_eBestPosition"]);
                players.Add(player);
            }
            if (nation == 0)
                return players.OrderBy(x => (int)x.Location).Take(MatchPlayers).ToList();
            players = players.GroupBy(x => x.License == 0 ? x.Serial : -x.License).Select(g => g.OrderByDescending(x => squad.Contains(x.Serial)).ThenByDescending(x => x.Ability).First()).ToList();

            JsonObject tactics = Records("T_stTacticsTeam").FirstOrDefault(x => Long(x, "m_serialTeam") == serialTeam);
            List<KeyValuePair<long, eLocationPlayer>> saved = (tactics?["m_vecTacticsPlayer"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                .Select(x => new KeyValuePair<long, eLocationPlayer>(Long(x, "m_serialPlayer"), (eLocationPlayer)WorldValues.FromJson(typeof(eLocationPlayer), x["m_eLocation"]))).ToList();
            List<MatchPlayer> taken = players.Where(x => squad.Contains(x.Serial)).OrderByDescending(x => x.Ability).ToList();
            eLocationPlayer[] places = saved.Select(x => x.Value).Where(x => x >= eLocationPlayer.LOC_GK && x < eLocationPlayer.LOC_END).Distinct().ToArray();
            if (places.Length != StarterPlayers)
                places = s_formationPlaces.OrderByDescending(f => f.Count(places.Contains)).ThenByDescending(f => f.GroupBy(PlacePosition).Sum(g => Math.Min(g.Count(), taken.Count(x => positions[x] == g.Key)))).First();
            eLocationPlayer[] bench = Enumerable.Range((int)eLocationPlayer.SUB_1, MatchPlayers - StarterPlayers).Select(x => (eLocationPlayer)x).ToArray();
            var lineup = new List<MatchPlayer>();
            Func<eLocationPlayer, bool> free = x => !lineup.Any(y => y.Location == x);
            Action<MatchPlayer, eLocationPlayer> field = (player, place) =>
            {
                if (player == null || place == eLocationPlayer.LOC_NONE || lineup.Contains(player) || !free(place))
                    return;
                player.Location = place;
                lineup.Add(player);
            };
            foreach (KeyValuePair<long, eLocationPlayer> place in saved.Where(x => places.Contains(x.Value) || bench.Contains(x.Value)))
                field(taken.FirstOrDefault(x => x.Serial == place.Key), place.Value);
            foreach (MatchPlayer player in taken)
                field(player, places.Where(x => free(x) && PlacePosition(x) == positions[player]).Concat(bench.Where(free)).FirstOrDefault(eLocationPlayer.LOC_NONE));
            List<MatchPlayer> best = players.OrderByDescending(x => x.Ability).ToList();
            foreach (eLocationPlayer place in places.Where(x => free(x)).ToList())
                field(best.FirstOrDefault(x => !lineup.Contains(x) && positions[x] == PlacePosition(place)), place);
            foreach (eLocationPlayer place in places.Concat(bench).Where(x => free(x)).ToList())
                field(best.FirstOrDefault(x => !lineup.Contains(x)), place);
            return lineup.OrderBy(x => (int)x.Location).ToList();
        }

        /// <summary>
        /// A team's kept tactics as the match's tactics event carries them: the team, then its
        /// options (255, option, value) and each player's of the lineup (index, option, value),
        /// up to 100; 50 where the team or the player has none kept.
        /// </summary>
        byte[] KeptTactics(Match match, int team)
        {
            JsonObject tactics = Records("T_stTacticsTeam").FirstOrDefault(x => Long(x, "m_serialTeam") == match.Teams[team]);
            var payload = new List<byte> { (byte)team };
            Action<byte, JsonObject, string[]> add = (target, detail, options) =>
            {
                for (int i = 0; i < options.Length; i++)
                    payload.AddRange(new[] { target, (byte)i, (byte)(detail == null ? 50 : Math.Min(100, Long(detail, options[i]))) });
            };
            add(TeamData, tactics == null ? null : tactics["m_stTacticsTeamDetail"] as JsonObject, s_teamTactics);
            var players = tactics == null ? null : tactics["m_vecTacticsPlayer"] as JsonArray;
            for (int i = 0; i < match.Lineups[team].Count; i++)
            {
                JsonObject player = players == null ? null : players.OfType<JsonObject>().FirstOrDefault(x => Long(x, "m_serialPlayer") == match.Lineups[team][i].Serial);
                add((byte)i, player == null ? null : player["m_stPlayerTacticsDetail"] as JsonObject, s_playerTactics);
            }
            return payload.ToArray();
        }

        static int Line(eLocationPlayer location)
        {
            return location == eLocationPlayer.LOC_GK ? 0 : 1 + ((int)location - 1) / 5;
        }

        static List<MatchPlayer> Starters(Match match, int team)
        {
            return match.Lineups[team].Where(x => x.Location < eLocationPlayer.LOC_END).Take(StarterPlayers).ToList();
        }

        #region next matches

        /// <summary>
        /// Whether a team may follow the match now: the engine has it once it has started or was
        /// played, and the team's next matches before their kick-off.
        /// </summary>
        public bool Watchable(Match match, long serialTeam)
        {
            return match.Started || NextMatches(serialTeam).Contains(match);
        }

        /// <summary>
        /// A team's matches being played, its next match (the first to start) and its next
        /// friendly or practice match (which the lobby keeps apart), from its schedule.
        /// </summary>
        public List<Match> NextMatches(long serialTeam)
        {
            List<Match> matches = Records("T_stMatchInfoSchedule").Where(x => (Long(x, "m_serialTeam_Home") == serialTeam || Long(x, "m_serialTeam_Away") == serialTeam)
                    && ResultOf(x) == eMatchResultType.eMatchResult_Invalid)
                .Select(x => FindMatch(Long(x, "m_serialGame"), Long(x, "m_serialMatch"))).Where(x => x.Second < MatchSeconds).OrderBy(x => x.Start).ToList();
            return matches.Where(x => x.Started).Concat(matches.Where(x => !x.Started).GroupBy(x => x.Competition == (ushort)eGameType.eGameType_Friendly || x.Competition == (ushort)eGameType.eGameType_Practice).Select(x => x.First())).ToList();
        }

        /// <summary>
        /// A match as the lobby lists it.
        /// </summary>
        public T_stMatchInfo_Next NextMatch(Match match)
        {
            var next = new T_stMatchInfo_Next
            {
                m_indexCompetition = match.Competition, m_serialGames = match.SerialGame, m_serialMatch = match.SerialMatch, m_eStatusMatch = match.Started ? match.Status : eStatusMatch.eStatusMatch_Invalid,
                m_usSeedHome = match.Seeds[0], m_usSeedAway = match.Seeds[1], m_byMatchServerId = match.ServerId, m_usMatchEngineId = match.EngineId, m_loadedTeam_Home = match.Teams[0], m_loadedTeam_Away = match.Teams[1],
            };
            DateTime start = match.Start;
            T_MINIDATETIME.Datetime2Minidate(ref start, out next.m_timeMatchStart);
            return next;
        }

        /// <summary>
        /// One of a match's teams as the lobby shows it (its name, emblem, nation, fame and
        /// uniforms).
        /// </summary>
        public T_stMatchInfoTeam_Next NextMatchTeam(Match match, int team)
        {
            JsonObject basic = TeamOf(match.Teams[team]) ?? new JsonObject();
            return new T_stMatchInfoTeam_Next
            {
                m_serialGames = match.SerialGame, m_usTeamSeed = match.Seeds[team], m_serialTeam = match.Teams[team], m_strTeamName = match.Names[team],
                m_indexEmblem = (ushort)Long(basic, "m_indexEmblem"), m_indexNation = (ushort)Long(basic, "m_indexNation"), m_usFame = (ushort)Long(basic, "m_nFame"),
                m_indexUniformHome = (ushort)Long(basic, "m_indexUniformHome"), m_indexUniformAway = (ushort)Long(basic, "m_indexUniformAway"),
            };
        }

        #endregion

        #region play

        /// <summary>
        /// Plays a started match up to the minute it has reached: the kick-off, each minute once
        /// it begins, the half time, and the full time once it is over.
        /// </summary>
        void Play(Match match)
        {
            if (!match.Started || match.Finished)
                return;
            float second = match.Second;
            if (!match.KickedOff)
                KickOff(match);
            while (match.Minute < 90 && match.Minute * 60 <= second)
                PlayMinute(match, match.Minute++);
            if (second >= MatchSeconds)
            {
                match.Events.Add(RecordEvent(MatchSeconds, match, Ratings(match)));
                match.Events.Add(State(MatchSeconds, StateFinish));
                match.Finished = true;
            }
        }

        /// <summary>
        /// The lineups and kept tactics are kept from the kick-off; each team plays with its kept
        /// tactics (its tempo and defence line, 0 to 100) and the changes sent for the match before
        /// it. The starters begin with their stamina.
        /// </summary>
        void KickOff(Match match)
        {
            match.KickedOff = true;
            foreach (byte[] tactics in match.Kept.Concat(match.Tactics.Select(x => x.Value)))
                ApplyTactics(match, tactics);
            match.Events.Add(RecordEvent(0, match, StarterRecords(match, RecordStamina)));
            match.Events.Add(Event(0, EventLocation, w => WritePositions(w, match, 0, 0)));
            match.Events.Add(State(0, StateKickOff));
            match.Events.Add(State(1, StatePlaying));
        }

        /// <summary>
        /// One minute: every five the starters' distance and stamina so far; each starter runs
        /// (Run); the team that wins the ball (by its midfield's strength and its defence
        /// line) builds an attack with passes, which the other team may win back with a tackle;
        /// one that gets through may end in a shot (more often for a strong attack against a weak
        /// defence, a high tempo and a high line against it), on target or not, saved or a goal
        /// (by the shooter's ability against the goalkeeper's).
        /// </summary>
        void PlayMinute(Match match, int minute)
        {
            if (minute == 45)
            {
                match.Events.Add(RecordEvent(MatchSeconds / 2, match, Ratings(match)));
                match.Events.Add(State(MatchSeconds / 2, StateHalfTime));
                match.Events.Add(Event(MatchSeconds / 2, EventLocation, w => WritePositions(w, match, 1, 0)));
                match.Events.Add(State(MatchSeconds / 2 + 1, StateKickOff));
                match.Events.Add(State(MatchSeconds / 2 + 2, StatePlaying));
            }
            else if (minute % 5 == 0 && minute > 0)
                match.Events.Add(RecordEvent(minute * 60, match, StarterRecords(match, RecordRunDistance, RecordStamina)));
            Run(match);
            var hold = new double[2];
            for (int i = 0; i < 2; i++)
                hold[i] = Starters(match, i).Count == 0 ? 0 : Math.Pow(Strength(match, i, 2, 4), 2) * (0.8 + 0.4 * match.DefenceLine[i]);
            if (hold[0] + hold[1] == 0)
                return;

            Random random = match.Random;
            int half = minute < 45 ? 0 : 1;
            int team = random.NextDouble() * (hold[0] + hold[1]) < hold[0] ? 0 : 1, other = 1 - team;
            float direction = Direction(team, half), second = minute * 60 + 3;
            float x = -25 * direction, y = Lane(random);
            match.Possession[team]++;
            if (minute % 5 == 0)
                match.Events.Add(Event(second - 1, EventLocation, w => WritePositions(w, match, half, x)));

            int passer = Pick(match, team, random, s_passWeights, -1), assist = -1, keyPass = -1;
            int passes = 2 + random.Next(3) - (match.Tempo[team] > 0.6f ? 1 : 0);
            for (int i = 0; i < passes; i++, second += 4 + random.Next(4))
            {
                match.Events.Add(Ball(second, x, y, 0));
                match.Events.Add(Kick(second, team, passer, KickPass));
                match.Stats[team, passer, RecordPassTry]++;
                double success = Math.Max(0.35, Math.Min(0.92, 0.8 + (match.Lineups[team][passer].Ability - Strength(match, other, 1, 3)) / 125 - 0.08 * match.Tempo[team]));
                if (random.NextDouble() >= success)
                {
                    int defender = Pick(match, other, random, s_defenceWeights, -1);
                    x += direction * 6;
                    match.Events.Add(Ball(second + 2, x, y, 0));
                    if (defender < 0)
                    {
                        match.Events.Add(RecordEvent(second + 2, match, new[] { Tuple.Create(team, passer, RecordPassTry) }));
                        return;
                    }
                    match.Events.Add(Kick(second + 2, other, defender, KickTackle));
                    match.Stats[other, defender, RecordTackleTry]++;
                    match.Stats[other, defender, RecordSteal]++;
                    match.Events.Add(RecordEvent(second + 2, match, new[] { Tuple.Create(team, passer, RecordPassTry), Tuple.Create(other, defender, RecordTackleTry), Tuple.Create(other, defender, RecordSteal), Tuple.Create(other, defender, RecordIntercept) }));
                    return;
                }
                match.Stats[team, passer, RecordPassSuccess]++;
                keyPass = match.Events.Count;
                match.Events.Add(RecordEvent(second, match, new[] { Tuple.Create(team, passer, RecordPassTry), Tuple.Create(team, passer, RecordPassSuccess) }));
                assist = passer;
                passer = Pick(match, team, random, i == passes - 1 ? s_shotWeights : s_passWeights, passer);
                x += direction * (10 + random.Next(8));
                y = Lane(random);
            }

            double chance = 0.3 * Math.Pow(Strength(match, team, 4, 5) / Strength(match, other, 1, 2), 2) * (0.7 + 0.6 * match.Tempo[team]) * (0.9 + 0.2 * match.DefenceLine[other]);
            // The last pass's receiver holds the ball until the other team wins it, so that the
            // replay's analysis does not count the pass missed; the pass before a shot is a key
            // pass, which the analysis counts from the shot: its record event carries the pass
            // tried alone, so that it is counted once.
            if (random.NextDouble() >= chance)
            {
                match.Events.Add(Kick(second, team, passer, KickHold));
                return;
            }
            if (keyPass >= 0)
                match.Events[keyPass] = RecordEvent(match.Events[keyPass].Key, match, new[] { Tuple.Create(team, assist, RecordPassTry) });
            int shooter = passer, keeper = Starters(match, other).FindIndex(p => p.Location == eLocationPlayer.LOC_GK);
            float shooterAbility = match.Lineups[team][shooter].Ability, keeperAbility = keeper < 0 ? 30 : match.Lineups[other][keeper].Ability;
            x = direction * (34 + random.Next(16));
            y = (float)(random.NextDouble() * 24 - 12);
            match.Events.Add(Ball(second, x, y, 0));
            match.Events.Add(Kick(second, team, shooter, KickShoot));
            match.Stats[team, shooter, RecordShoot]++;
            if (random.NextDouble() >= Math.Max(0.2, Math.Min(0.7, 0.4 + (shooterAbility - 60) / 150)))
            {
                match.Events.Add(RecordEvent(second, match, new[] { Tuple.Create(team, shooter, RecordShoot) }));
                match.Events.Add(State(second + 2, StateGoalKick));
                match.Events.Add(State(second + 4, StatePlaying));
                return;
            }
            // A shot on target is saved or a goal, which the records (and the replay's analysis)
            // count apart.
            var records = new List<Tuple<int, int, ushort>> { Tuple.Create(team, shooter, RecordShoot) };
            if (random.NextDouble() >= shooterAbility / (shooterAbility + 1.3 * keeperAbility) * (0.9 + 0.2 * match.DefenceLine[other]))
            {
                match.Stats[team, shooter, RecordShootOnTarget]++;
                records.Add(Tuple.Create(team, shooter, RecordShootOnTarget));
                match.Events.Add(Ball(second + 1, direction * 50, y / 2, 0));
                if (keeper >= 0)
                {
                    match.Events.Add(Kick(second + 1, other, keeper, KickGKHold));
                    match.Stats[other, keeper, RecordBlocking]++;
                    records.Add(Tuple.Create(other, keeper, RecordBlocking));
                }
                match.Events.Add(RecordEvent(second + 1, match, records));
                return;
            }

            match.Stats[team, shooter, RecordScore]++;
            records.Add(Tuple.Create(team, shooter, RecordScore));
            if (assist >= 0 && assist != shooter)
            {
                match.Stats[team, assist, RecordAssist]++;
                records.Add(Tuple.Create(team, assist, RecordAssist));
            }
            if (keeper >= 0)
            {
                match.Stats[other, keeper, RecordGKLoseGoal]++;
                records.Add(Tuple.Create(other, keeper, RecordGKLoseGoal));
            }
            match.Goals.Add(new MatchGoal { Team = team, Player = shooter, Assist = assist != shooter ? assist : -1, Second = second + 1 });
            match.Events.Add(Ball(second + 1, direction * 52.5f, y / 3, 0.5f));
            match.Events.Add(RecordEvent(second + 1, match, records));
            match.Events.Add(State(second + 1, StateGoal));
            match.Events.Add(Event(second + 20, EventLocation, w => WritePositions(w, match, half, 0)));
            match.Events.Add(State(second + 20, StateKickOff));
            match.Events.Add(State(second + 21, StatePlaying));
        }

        /// <summary>
        /// +1 for the team attacking towards +x: the home team in the first half.
        /// </summary>
        static float Direction(int team, int half)
        {
            return (team == 0) == (half == 0) ? 1 : -1;
        }

        static float Lane(Random random)
        {
            return (float)(random.NextDouble() * 50 - 25);
        }

        /// <summary>
        /// The average ability of a team's starters on the lines from one to another (all its
        /// starters when it has none there; 30 for a team without players).
        /// </summary>
        static float Strength(Match match, int team, int fromLine, int toLine)
        {
            List<MatchPlayer> starters = Starters(match, team);
            List<MatchPlayer> line = starters.Where(x => Line(x.Location) >= fromLine && Line(x.Location) <= toLine).ToList();
            return line.Count > 0 ? line.Average(x => x.Ability) : starters.Count > 0 ? starters.Average(x => x.Ability) : 30;
        }

        /// <summary>
        /// A starter of the team, drawn by his line's weight and his ability (other than the one
        /// excepted, when there is another); -1 for a team without players.
        /// </summary>
        static int Pick(Match match, int team, Random random, double[] weights, int except)
        {
            List<MatchPlayer> starters = Starters(match, team);
            double[] chances = starters.Select((x, i) => i == except && starters.Count > 1 ? 0 : weights[Line(x.Location)] * x.Ability).ToArray();
            double draw = random.NextDouble() * chances.Sum();
            for (int i = 0; i < chances.Length; i++)
            {
                draw -= chances[i];
                if (draw < 0)
                    return i;
            }
            return starters.Count > 0 ? starters.Count - 1 : -1;
        }

        /// <summary>
        /// A minute's run of each starter, in metres: a goalkeeper's 40, an outfield player's 95,
        /// up to 30 more with his team's tempo and more with his ability, less as his stamina
        /// goes down.
        /// </summary>
        static void Run(Match match)
        {
            for (int team = 0; team < 2; team++)
                for (int i = 0; i < Starters(match, team).Count; i++)
                {
                    MatchPlayer player = match.Lineups[team][i];
                    double metres = player.Location == eLocationPlayer.LOC_GK ? 40 : 95 + 30 * match.Tempo[team] + (player.Ability - 50) / 5;
                    match.Stats[team, i, RecordRunDistance] += (int)(metres * (0.7 + 0.3 * Stamina(match, team, i) / 100));
                }
        }

        /// <summary>
        /// A starter's stamina so far: his stamina at the kick-off, one less for each 200 metres
        /// he has run.
        /// </summary>
        static int Stamina(Match match, int team, int player)
        {
            return (int)Math.Max(0, match.Lineups[team][player].Stamina - match.Stats[team, player, RecordRunDistance] / 200);
        }

        /// <summary>
        /// The records of each starter of the kinds given.
        /// </summary>
        static List<Tuple<int, int, ushort>> StarterRecords(Match match, params ushort[] kinds)
        {
            var records = new List<Tuple<int, int, ushort>>();
            for (int team = 0; team < 2; team++)
                for (int i = 0; i < Starters(match, team).Count; i++)
                    records.AddRange(kinds.Select(x => Tuple.Create(team, i, x)));
            return records;
        }

        /// <summary>
        /// Each starter's rating, distance and stamina so far, and each team's possession: a
        /// player's rating (4 to 10, by tenths) starts at 6 and his ability, and goes with his
        /// goals, assists, shots on target, passes, tackles won, saves and goals against (a
        /// goalkeeper's and a defender's), and his team's result.
        /// </summary>
        static List<Tuple<int, int, ushort>> Ratings(Match match)
        {
            List<Tuple<int, int, ushort>> records = StarterRecords(match, RecordRating, RecordRunDistance, RecordStamina);
            for (int team = 0; team < 2; team++)
                records.Add(Tuple.Create(team, (int)TeamData, RecordPossession));
            return records;
        }

        static int Rating(Match match, int team, int player)
        {
            Func<ushort, int> stat = kind => match.Stats[team, player, kind];
            int against = match.Score(1 - team), line = Line(match.Lineups[team][player].Location);
            double rating = 6 + (match.Lineups[team][player].Ability - 60) / 20 + 1.2 * stat(RecordScore) + 0.6 * stat(RecordAssist) + 0.2 * stat(RecordShootOnTarget)
                + 0.03 * stat(RecordPassSuccess) - 0.1 * (stat(RecordPassTry) - stat(RecordPassSuccess)) + 0.15 * stat(RecordSteal) + 0.3 * stat(RecordBlocking)
                - (line <= 1 ? 0.3 * against : 0) + 0.3 * Math.Sign(match.Score(team) - against);
            return (int)Math.Round(Math.Max(4, Math.Min(10, rating)) * 10);
        }

        static void ApplyTactics(Match match, byte[] payload)
        {
            int team = payload[0];
            for (int i = 1; i + 2 < payload.Length; i += 3)
            {
                if (payload[i] != TeamData)
                    continue;
                if (payload[i + 1] == TacticsDefenceLine)
                    match.DefenceLine[team] = payload[i + 2] / 100f;
                else if (payload[i + 1] == TacticsAttackTempo)
                    match.Tempo[team] = payload[i + 2] / 100f;
            }
        }

        #endregion

        #region events

        /// <summary>
        /// The match's events after one second (from the start when it is 0) up to another, in
        /// order, as the broadcast carries them (from the start: the teams, their formations and
        /// kept tactics, and before the kick-off the starters' stamina): at most about maxBytes of
        /// them (the events of one second, and those of the kick-off, go together), and toSecond
        /// comes back as the last second they reach.
        /// </summary>
        public byte[] MatchEvents(Match match, float fromSecond, ref float toSecond, int maxBytes)
        {
            var events = new List<KeyValuePair<float, byte[]>>();
            events.Add(Event(0, EventSetupGameInfo, SetupGameInfo(match)));
            for (byte team = 0; team < 2; team++)
                events.Add(Event(0, EventFormation, w => { w.Write(team); foreach (MatchPlayer player in Starters(match, team)) { w.Write((byte)player.Location); w.Write((byte)Line(player.Location)); } w.Write(new byte[2 * (StarterPlayers - Starters(match, team).Count)]); }));
            events.AddRange(match.Kept.Select(x => Event(0, EventTacticsOption, x)));
            if (!match.KickedOff)
                events.Add(RecordEvent(0, match, StarterRecords(match, RecordStamina)));
            events.AddRange(match.Events);
            events.AddRange(match.Tactics.Select(x => Event(x.Key, EventTacticsOption, x.Value)));

            var stream = new MemoryStream();
            float from = fromSecond, to = toSecond, last = fromSecond;
            foreach (var e in events.Where(x => (x.Key > from || (from == 0 && x.Key == 0)) && x.Key <= to).OrderBy(x => x.Key))
            {
                if (stream.Length + e.Value.Length > maxBytes && e.Key > last && last > 0)
                {
                    toSecond = last;
                    break;
                }
                stream.Write(e.Value, 0, e.Value.Length);
                last = e.Key;
            }
            return stream.ToArray();
        }

        static KeyValuePair<float, byte[]> State(float second, int state)
        {
            return Event(second, EventMatchState, w => w.Write(state));
        }

        static KeyValuePair<float, byte[]> Kick(float second, int team, int player, byte intention)
        {
            return Event(second, EventKick, w => { w.Write((byte)team); w.Write((byte)player); w.Write(intention); });
        }

        /// <summary>
        /// The ball's place (MatchEventLocationVariable: in hundredths of a metre).
        /// </summary>
        static KeyValuePair<float, byte[]> Ball(float second, float x, float y, float z)
        {
            return Event(second, EventLocationVariable, w => { w.Write((byte)1); w.Write(BallIndicator); w.Write((short)(x * 100)); w.Write((short)(y * 100)); w.Write((short)(z * 100)); });
        }

        /// <summary>
        /// Records of players (team, player, record kind) with their values so far; a team's
        /// possession (player 255) as its share of the minutes, a rating in tenths, a stamina in
        /// percent, the interceptions as the tackles won (the count the result's m_usIntercept reads).
        /// </summary>
        static KeyValuePair<float, byte[]> RecordEvent(float second, Match match, IList<Tuple<int, int, ushort>> records)
        {
            int minutes = Math.Max(1, match.Possession[0] + match.Possession[1]);
            return Event(second, EventRecord, w =>
            {
                w.Write((ushort)records.Count);
                foreach (var record in records)
                {
                    w.Write(record.Item3);
                    w.Write((byte)record.Item1);
                    w.Write((byte)record.Item2);
                    w.Write(record.Item3 == RecordPossession ? 100 * match.Possession[record.Item1] / minutes : record.Item3 == RecordRating ? Rating(match, record.Item1, record.Item2)
                        : record.Item3 == RecordStamina ? Stamina(match, record.Item1, record.Item2) : match.Stats[record.Item1, record.Item2, record.Item3 == RecordIntercept ? RecordSteal : record.Item3]);
                }
            });
        }

        static KeyValuePair<float, byte[]> Event(float second, ushort type, Action<BinaryWriter> payload)
        {
            var body = new MemoryStream();
            using (var w = new BinaryWriter(body))
                payload(w);
            return Event(second, type, body.ToArray());
        }

        /// <summary>
        /// The header (payload size, second, game minute and second, type) and the payload.
        /// </summary>
        static KeyValuePair<float, byte[]> Event(float second, ushort type, byte[] payload)
        {
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream))
            {
                w.Write((uint)payload.Length);
                w.Write(second);
                w.Write((byte)(second / 60));
                w.Write((byte)(second % 60));
                w.Write(type);
                w.Write(payload);
            }
            return new KeyValuePair<float, byte[]>(second, stream.ToArray());
        }

        static byte[] Fixed(string text, int size)
        {
            var bytes = new byte[size];
            byte[] source = Encoding.Unicode.GetBytes(text ?? string.Empty);
            Array.Copy(source, bytes, Math.Min(source.Length, size - 2));
            return bytes;
        }

        static Action<BinaryWriter> SetupGameInfo(Match match)
        {
            return w =>
            {
                for (int team = 0; team < 2; team++)
                {
                    w.Write(match.Teams[team]);
                    w.Write(Fixed(match.Names[team], TeamNameSize));
                    for (int i = 0; i < MatchPlayers; i++)
                    {
                        MatchPlayer player = i < match.Lineups[team].Count ? match.Lineups[team][i] : new MatchPlayer();
                        w.Write(player.Serial);
                        w.Write(Fixed(player.Name, PlayerNameSize));
                        w.Write(player.BackNumber);
                        w.Write(player.License);
                    }
                }
            };
        }

        /// <summary>
        /// The players' places in metres from the centre spot (MatchEventLocation): each team in
        /// its own half by line and side (the home team attacks towards +x in the first half),
        /// moved up with the ball; then the ball.
        /// </summary>
        static void WritePositions(BinaryWriter w, Match match, int half, float ballX)
        {
            for (int team = 0; team < 2; team++)
            {
                List<MatchPlayer> starters = Starters(match, team);
                float direction = Direction(team, half);
                for (int i = 0; i < StarterPlayers; i++)
                {
                    eLocationPlayer location = i < starters.Count ? starters[i].Location : eLocationPlayer.LOC_GK;
                    w.Write(Math.Max(-51f, Math.Min(51f, direction * (-48 + Line(location) * 8.5f) + (location == eLocationPlayer.LOC_GK ? 0 : ballX * 0.35f))));
                    w.Write(location == eLocationPlayer.LOC_GK ? 0f : direction * (2 - ((int)location - 1) % 5) * 12f);
                }
            }
            w.Write(ballX);
            w.Write(0f);
            w.Write(0f);
        }

        #endregion

        /// <summary>
        /// Keeps a tactics change (the options of the client's change buffer) made now in a match,
        /// to be broadcast with it and played from the next minute (from the kick-off, for one made
        /// before it); returns its event.
        /// </summary>
        public byte[] ChangeTactics(Match match, int team, byte[] options)
        {
            byte[] payload = new[] { (byte)team }.Concat(options).ToArray();
            match.Tactics.Add(new KeyValuePair<float, byte[]>(match.Second, payload));
            if (match.KickedOff)
                ApplyTactics(match, payload);
            return Event(match.Second, EventTacticsOption, payload).Value;
        }

        #region records

        /// <summary>
        /// The records of a played match: each player's (goals, assists, shots, passes, tackles,
        /// saves, time played, distance, rating), the teams' possession, the goals, and the man of the
        /// match (the best rated, home first).
        /// </summary>
        public void MatchRecords(Match match, out List<T_stMatchRecordTeam> teams, out List<T_stMatchRecordPlayer> players, out List<T_stMatchRecordGoals> goals, out long serialMom)
        {
            teams = new List<T_stMatchRecordTeam>();
            players = new List<T_stMatchRecordPlayer>();
            goals = new List<T_stMatchRecordGoals>();
            T_stMatchRecordPlayer mom = null;
            for (int team = 0; team < 2; team++)
            {
                var possession = (ushort)match.Possession[team];
                teams.Add(new T_stMatchRecordTeam { m_usTeamSeed = match.Seeds[team], m_usPossessionTicks_Total = possession, m_usPossessionTicks_Att = possession, m_usPossessionTicks_Mid = possession, m_usPossessionTicks_Def = possession });
                int starters = Starters(match, team).Count;
                for (int i = 0; i < match.Lineups[team].Count; i++)
                {
                    MatchPlayer player = match.Lineups[team][i];
                    bool starter = i < starters;
                    Func<ushort, ushort> stat = kind => (ushort)match.Stats[team, i, kind];
                    var record = new T_stMatchRecordPlayer
                    {
                        m_usTeamSeed = match.Seeds[team], m_serialPlayer = player.Serial, m_strPlayerName = player.Name, m_byBackNumber = player.BackNumber,
                        m_usGoals_field = stat(RecordScore), m_usAssists = stat(RecordAssist), m_usShoot_ing = stat(RecordShoot), m_usShoot_OnTarget = stat(RecordShootOnTarget),
                        m_usPass_Try = stat(RecordPassTry), m_usPass_Success = stat(RecordPassSuccess), m_usTackle = stat(RecordTackleTry), m_usIntercept = stat(RecordSteal), m_usGoodDefence = stat(RecordBlocking),
                        m_usPlaySeconds = (ushort)(starter ? MatchSeconds : 0), m_nTotalRunDistance = match.Stats[team, i, RecordRunDistance], m_fRating = starter ? Rating(match, team, i) / 10f : 0f,
                        m_strPlayingSection = PlayingSection(player, team, starter),
                        m_eStartLocation = player.Location, m_eLastLocation = player.Location,
                    };
                    if (mom == null || record.m_fRating > mom.m_fRating)
                        mom = record;
                    players.Add(record);
                }
            }
            foreach (MatchGoal goal in match.Goals)
                goals.Add(new T_stMatchRecordGoals { m_usTeamSeed = match.Seeds[goal.Team], m_serialPlayerGoal = match.Lineups[goal.Team][goal.Player].Serial, m_serialPlayerAssist = goal.Assist < 0 ? 0 : match.Lineups[goal.Team][goal.Assist].Serial, m_usPlaySeconds = (ushort)goal.Second, m_eGoalType = eGoalType.eGoalType_Field });
            serialMom = mom == null ? 0 : mom.m_serialPlayer;
        }

        /// <summary>
        /// The minutes a starter spent in each of the 18 zones (6 along the pitch, 3 across), as
        /// MatchUtil.DecodePlayingSection reads them: all in the zone of his place.
        /// </summary>
        static string PlayingSection(MatchPlayer player, int team, bool starter)
        {
            var minutes = new int[PlayingSections];
            if (starter)
            {
                int along = Math.Min(5, Line(player.Location));
                int across = player.Location == eLocationPlayer.LOC_GK ? 1 : ((int)player.Location - 1) % 5 * 3 / 5;
                minutes[(team == 0 ? along : 5 - along) * 3 + across] = (int)(MatchSeconds / 60);
            }
            return "0:" + string.Join(":", minutes);
        }

        #endregion
    }
}
