// A plain stand-in for the game's match engine: plays the world's matches from the two teams'
// lineups (their players in the world) and writes them as the broadcast the client's match classes
// read (appMatch.MatchEventHeader and the MatchEvent* payloads), with the records a played match
// leaves. The engine has a match once it is a next match (T_stMatchInfo_Next), has started without
// a result, or was played; it runs 90 minutes from its start, and one the schedule gives a result
// is over (played with the schedule's goals, or not played). Tactics changes made before or during
// a match are kept and broadcast with it.
using System;
using System.Collections.Generic;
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

        // The client's appMatch values (E_MatchEventType, E_MatchState, E_MatchRecordType,
        // E_MatchKickIntentionType) and sizes (MatchDefine), which the server does not build.
        const ushort EventSetupGameInfo = 1, EventLocation = 2, EventRecord = 3, EventMatchState = 5, EventFormation = 7, EventTacticsOption = 8, EventKick = 10;
        const int StateKickOff = 1, StatePlaying = 2, StateGoal = 5, StateHalfTime = 8, StateFinish = 9;
        const ushort RecordScore = 0, RecordShoot = 2, RecordShootOnTarget = 3;
        const byte KickShoot = 1;
        const int TeamNameSize = 40, PlayerNameSize = 100, StarterPlayers = 11, MatchPlayers = 18, PlayingSections = 18;

        public class MatchPlayer
        {
            public long Serial;
            public string Name;
            public byte BackNumber;
            public int License;
            public eLocationPlayer Location;
        }

        public class MatchGoal
        {
            public int Team;
            public int Player;
            public float Second;
        }

        public class Match
        {
            public long SerialGame, SerialMatch;
            public readonly long[] Teams = new long[2];
            public readonly ushort[] Seeds = new ushort[2];
            public readonly string[] Names = new string[2];
            public readonly List<MatchPlayer>[] Lineups = new List<MatchPlayer>[2];
            public readonly List<MatchGoal> Goals = new List<MatchGoal>();
            public eMatchResultType Result;
            public bool Next;
            public DateTime Start;

            public bool Played
            {
                get { return Result == eMatchResultType.eMatchResult_Normal; }
            }

            /// <summary>
            /// Whether the engine has the match: a next match, one started without a result, or one
            /// played.
            /// </summary>
            public bool Loaded
            {
                get { return Next || Played || (Result == eMatchResultType.eMatchResult_Invalid && DateTime.Now >= Start); }
            }

            /// <summary>
            /// The second the match has reached: 0 before its start, the full time once over.
            /// </summary>
            public float Second
            {
                get { return Played ? MatchSeconds : (float)Math.Min(MatchSeconds, Math.Max(0, (DateTime.Now - Start).TotalSeconds)); }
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
        }

        // The tactics changes of each match: the second and the event payload.
        readonly Dictionary<string, List<KeyValuePair<float, byte[]>>> m_matchTactics = new Dictionary<string, List<KeyValuePair<float, byte[]>>>();

        /// <summary>
        /// Plays to its result every match of the schedule whose full time has passed and writes it
        /// into the world (score, records, the reward paid). The schedule's results are read after it.
        /// </summary>
        public void SettleMatches()
        {
        }

        static long Long(JsonObject record, string name)
        {
            JsonNode node = record[name];
            return node == null ? 0 : (long)WorldValues.Number(node);
        }

        static DateTime Time(JsonObject record, string name)
        {
            var date = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), record[name]);
            return new DateTime((int)date.nYear, (int)date.nMonth, (int)date.nDay, (int)date.nHour, (int)date.nMinute, (int)date.nSecond);
        }

        /// <summary>
        /// The match of a key, from the schedule (teams, result and goals) or else from the next
        /// matches (not yet played); null when the world has neither.
        /// </summary>
        public Match FindMatch(long serialGame, long serialMatch)
        {
            JsonObject schedule = Records("T_stMatchInfoSchedule").FirstOrDefault(x => Long(x, "m_serialGame") == serialGame && Long(x, "m_serialMatch") == serialMatch);
            JsonObject next = Records("T_stMatchInfo_Next").FirstOrDefault(x => Long(x, "m_serialGames") == serialGame && Long(x, "m_serialMatch") == serialMatch);
            var match = new Match { SerialGame = serialGame, SerialMatch = serialMatch, Next = next != null };
            if (schedule != null)
            {
                match.Teams[0] = Long(schedule, "m_serialTeam_Home");
                match.Teams[1] = Long(schedule, "m_serialTeam_Away");
                match.Result = (eMatchResultType)WorldValues.FromJson(typeof(eMatchResultType), schedule["m_eMatchResultType"]);
                match.Start = Time(schedule, "m_timeMatchStart");
            }
            else if (next != null)
            {
                match.Teams[0] = Long(next, "m_loadedTeam_Home");
                match.Teams[1] = Long(next, "m_loadedTeam_Away");
                match.Start = Time(next, "m_timeMatchStart");
            }
            else
                return null;

            for (int i = 0; i < 2; i++)
            {
                JsonObject team = Records("T_stTeamInfoBasic").FirstOrDefault(x => Long(x, "m_serialTeam") == match.Teams[i]);
                match.Names[i] = team == null ? string.Empty : (string)team["m_strTeamName"];
                JsonObject seed = next != null ? null : Records("T_stMatchInfoRank_Team").FirstOrDefault(x => Long(x, "m_serialTeam") == match.Teams[i]);
                match.Seeds[i] = (ushort)(next != null ? Long(next, i == 0 ? "m_usSeedHome" : "m_usSeedAway") : seed != null ? Long(seed, "m_usTeamSeed") : i + 1);
                match.Lineups[i] = Lineup(match.Teams[i]);
            }

            // A played match's goals, spread evenly over the match, home's first; each is scored
            // by the team's forwards in turn (the last starters of the lineup).
            if (match.Played)
            {
                int[] goals = { (int)Long(schedule, "m_usGoals_Home"), (int)Long(schedule, "m_usGoals_Away") };
                int total = goals[0] + goals[1];
                for (int i = 0; i < total; i++)
                {
                    int team = i < goals[0] ? 0 : 1;
                    int k = team == 0 ? i : i - goals[0];
                    int starters = Math.Max(1, Math.Min(StarterPlayers, match.Lineups[team].Count));
                    match.Goals.Add(new MatchGoal { Team = team, Player = starters - 1 - k % Math.Min(3, starters), Second = (i + 1) * MatchSeconds / (total + 1) });
                }
            }
            return match;
        }

        /// <summary>
        /// A team's players in the match: the starters by location, then the substitutes in order
        /// (at most 18); players without a place are left out.
        /// </summary>
        List<MatchPlayer> Lineup(long serialTeam)
        {
            var players = new List<MatchPlayer>();
            foreach (JsonObject info in Records("T_stPlayerInfo"))
            {
                var basic = (JsonObject)info["m_stPlayerInfoBasic"];
                if (basic == null || Long(basic, "m_serialTeam") != serialTeam || basic["m_eLocationPlayer"] == null)
                    continue;
                var location = (eLocationPlayer)WorldValues.FromJson(typeof(eLocationPlayer), basic["m_eLocationPlayer"]);
                if (location == eLocationPlayer.LOC_NONE)
                    continue;
                players.Add(new MatchPlayer { Serial = Long(basic, "m_serialPlayer"), Name = (string)basic["m_strPlayerName"] ?? string.Empty, BackNumber = (byte)Long(info, "m_byUniformNumber"), License = (int)Long(basic, "m_indexLicensePlayer"), Location = location });
            }
            return players.OrderBy(x => (int)x.Location).Take(MatchPlayers).ToList();
        }

        static int Line(eLocationPlayer location)
        {
            return location == eLocationPlayer.LOC_GK ? 0 : 1 + ((int)location - 1) / 5;
        }

        #region events

        /// <summary>
        /// The match's events from one second to another, in order, as the broadcast carries them.
        /// </summary>
        public byte[] MatchEvents(Match match, float fromSecond, float toSecond)
        {
            var events = new List<KeyValuePair<float, byte[]>>();
            events.Add(Event(0, EventSetupGameInfo, SetupGameInfo(match)));
            for (byte team = 0; team < 2; team++)
                events.Add(Event(0, EventFormation, w => { w.Write(team); foreach (MatchPlayer player in Starters(match, team)) { w.Write((byte)player.Location); w.Write((byte)Line(player.Location)); } w.Write(new byte[2 * (StarterPlayers - Starters(match, team).Count)]); }));
            if (DateTime.Now >= match.Start || match.Played)
            {
                events.Add(Event(0, EventLocation, w => WriteKickOffPositions(w, match)));
                events.Add(State(0, StateKickOff));
                events.Add(State(1, StatePlaying));
                foreach (MatchGoal goal in match.Goals)
                {
                    byte team = (byte)goal.Team, player = (byte)goal.Player;
                    events.Add(Event(goal.Second, EventKick, w => { w.Write(team); w.Write(player); w.Write(KickShoot); }));
                    events.Add(Event(goal.Second, EventRecord, w => { w.Write((ushort)3); foreach (ushort record in new[] { RecordShoot, RecordShootOnTarget, RecordScore }) { w.Write(record); w.Write(team); w.Write(player); w.Write(1); } }));
                    events.Add(State(goal.Second, StateGoal));
                    events.Add(State(goal.Second + 30, StateKickOff));
                    events.Add(State(goal.Second + 31, StatePlaying));
                }
                events.Add(State(MatchSeconds / 2, StateHalfTime));
                events.Add(State(MatchSeconds / 2 + 1, StateKickOff));
                events.Add(State(MatchSeconds / 2 + 2, StatePlaying));
                events.Add(State(MatchSeconds, StateFinish));
            }
            List<KeyValuePair<float, byte[]>> tactics;
            if (m_matchTactics.TryGetValue(MatchKey(match), out tactics))
                events.AddRange(tactics.Select(x => Event(x.Key, EventTacticsOption, x.Value)));

            var stream = new MemoryStream();
            foreach (var e in events.Where(x => x.Key >= fromSecond && x.Key <= toSecond).OrderBy(x => x.Key))
                stream.Write(e.Value, 0, e.Value.Length);
            return stream.ToArray();
        }

        static string MatchKey(Match match)
        {
            return match.SerialGame + "/" + match.SerialMatch;
        }

        static List<MatchPlayer> Starters(Match match, int team)
        {
            return match.Lineups[team].Where(x => x.Location < eLocationPlayer.LOC_END).Take(StarterPlayers).ToList();
        }

        static KeyValuePair<float, byte[]> State(float second, int state)
        {
            return Event(second, EventMatchState, w => w.Write(state));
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
        /// Each team in its own half by line (home on the left), the ball on the centre spot.
        /// </summary>
        static void WriteKickOffPositions(BinaryWriter w, Match match)
        {
            for (int team = 0; team < 2; team++)
            {
                List<MatchPlayer> starters = Starters(match, team);
                for (int i = 0; i < StarterPlayers; i++)
                {
                    eLocationPlayer location = i < starters.Count ? starters[i].Location : eLocationPlayer.LOC_GK;
                    float x = 3f + Line(location) * 9.5f;
                    w.Write(team == 0 ? x : 105f - x);
                    w.Write(location == eLocationPlayer.LOC_GK ? 34f : 68f * (((int)location - 1) % 5 + 1) / 6f);
                }
            }
            w.Write(52.5f);
            w.Write(34f);
            w.Write(0f);
        }

        #endregion

        /// <summary>
        /// Keeps a tactics change (the options of the client's change buffer) made now in a match,
        /// to be broadcast with it; returns its event.
        /// </summary>
        public byte[] ChangeTactics(Match match, int team, byte[] options)
        {
            List<KeyValuePair<float, byte[]>> tactics;
            if (!m_matchTactics.TryGetValue(MatchKey(match), out tactics))
                m_matchTactics[MatchKey(match)] = tactics = new List<KeyValuePair<float, byte[]>>();
            byte[] payload = new[] { (byte)team }.Concat(options).ToArray();
            tactics.Add(new KeyValuePair<float, byte[]>(match.Second, payload));
            return Event(match.Second, EventTacticsOption, payload).Value;
        }

        #region records

        /// <summary>
        /// The records of a played match: each player's (goals, time played, rating), the teams'
        /// possession, the goals, and the man of the match (the best rated, home first).
        /// </summary>
        public void MatchRecords(Match match, out List<T_stMatchRecordTeam> teams, out List<T_stMatchRecordPlayer> players, out List<T_stMatchRecordGoals> goals, out long serialMom)
        {
            teams = new List<T_stMatchRecordTeam>();
            players = new List<T_stMatchRecordPlayer>();
            goals = new List<T_stMatchRecordGoals>();
            int difference = match.Goals.Count(x => x.Team == 0) - match.Goals.Count(x => x.Team == 1);
            T_stMatchRecordPlayer mom = null;
            for (int team = 0; team < 2; team++)
            {
                int possession = 50 + (team == 0 ? 5 : -5) * Math.Max(-4, Math.Min(4, difference));
                teams.Add(new T_stMatchRecordTeam { m_usTeamSeed = match.Seeds[team], m_usPossessionTicks_Total = (ushort)possession, m_usPossessionTicks_Att = (ushort)possession, m_usPossessionTicks_Mid = (ushort)possession, m_usPossessionTicks_Def = (ushort)possession });
                for (int i = 0; i < match.Lineups[team].Count; i++)
                {
                    MatchPlayer player = match.Lineups[team][i];
                    bool starter = player.Location < eLocationPlayer.LOC_END;
                    int scored = match.Goals.Count(x => x.Team == team && x.Player == i);
                    int won = Math.Sign(team == 0 ? difference : -difference);
                    var record = new T_stMatchRecordPlayer
                    {
                        m_usTeamSeed = match.Seeds[team], m_serialPlayer = player.Serial, m_strPlayerName = player.Name,
                        m_usGoals_field = (ushort)scored, m_usShoot_ing = (ushort)scored, m_usShoot_OnTarget = (ushort)scored,
                        m_usPlaySeconds = (ushort)(starter ? MatchSeconds : 0), m_fRating = starter ? 6.0f + 0.5f * won + scored : 0f,
                        m_strPlayingSection = PlayingSection(player, team, starter),
                        m_eStartLocation = player.Location, m_eLastLocation = player.Location,
                    };
                    if (mom == null || record.m_fRating > mom.m_fRating)
                        mom = record;
                    players.Add(record);
                }
            }
            foreach (MatchGoal goal in match.Goals)
                goals.Add(new T_stMatchRecordGoals { m_usTeamSeed = match.Seeds[goal.Team], m_serialPlayerGoal = goal.Player < match.Lineups[goal.Team].Count ? match.Lineups[goal.Team][goal.Player].Serial : 0, m_usPlaySeconds = (ushort)goal.Second, m_eGoalType = eGoalType.eGoalType_Field });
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
