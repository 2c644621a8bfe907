// A plain stand-in for the game's servers: what the league's rules look up in the world (games,
// friendly matches, team rankings, tables from the played matches) and the friendships that
// friend requests make.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        // Each team's friend entries (T_stFriend_Skill as the world file writes it), kept while the
        // server runs; the world file's entries are the friends of its first account's team.
        Dictionary<long, List<JsonObject>> m_friends;

        static long Long(JsonNode node)
        {
            return (long)WorldValues.Number(node);
        }

        /// <summary>
        /// The serials of the games (T_stGameInfoSmall) the account's team plays in that season.
        /// </summary>
        public long[] Games(JsonObject account, int serialSeason)
        {
            return Records("T_stGameInfoSmall").Where(x => Long(x["m_serialTeam"]) == Long(account["m_serialTeam"]) && Long(x["m_serialSeason"]) == serialSeason).Select(x => Long(x["m_serialGame"])).ToArray();
        }

        /// <summary>
        /// Records of the world file built as their struct class.
        /// </summary>
        public List<object> Build(Type type, IEnumerable<JsonObject> records)
        {
            m_types[type.Name] = type;
            return records.Select(x => Build(type, x, true, new List<Leaf>())).ToList();
        }

        public JsonObject TeamOf(long serialTeam)
        {
            return Records("T_stTeamInfoBasic").FirstOrDefault(x => Long(x["m_serialTeam"]) == serialTeam);
        }

        /// <summary>
        /// Whether a team takes friendly matches (T_stTeamInfoDetailOther); a user's team does.
        /// </summary>
        public bool PlaysFriendly(long serialTeam)
        {
            JsonObject other = Records("T_stTeamInfoDetailOther").FirstOrDefault(x => Long(x["m_stTeamInfoBasic"]["m_serialTeam"]) == serialTeam);
            return other == null ? TeamOf(serialTeam) != null : Long(other["m_byIsEnableFriendlyMatch"]) == 1;
        }

        #region friendly matches

        static string Now(double minutes)
        {
            return DateTime.Now.AddMinutes(minutes).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        static bool IsToday(JsonNode date)
        {
            DateTime time;
            T_MINIDATETIME value = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), date);
            T_MINIDATETIME.Minidate2Datetime(ref value, out time);
            return time.Date == DateTime.Today;
        }

        /// <summary>
        /// The friendly matches (schedule rows of competition eGameType_Friendly) the team has on
        /// today's schedule.
        /// </summary>
        public List<JsonObject> FriendliesToday(long serialTeam)
        {
            return Records("T_stMatchInfoSchedule").Where(x => Long(x["m_indexCompetition"]) == (long)eGameType.eGameType_Friendly && IsToday(x["m_timeMatchStart"])
                && (Long(x["m_serialTeam_Home"]) == serialTeam || Long(x["m_serialTeam_Away"]) == serialTeam)).ToList();
        }

        /// <summary>
        /// Puts a friendly match of the two teams on the schedule, starting in a few minutes.
        /// </summary>
        public void AddFriendly(long serialHome, long serialAway)
        {
            AddScheduleMatch(eGameType.eGameType_Friendly, 0, serialHome, serialAway, Now(5));
        }

        /// <summary>
        /// Puts a match of the two teams on the schedule, not yet played, with the next match serial.
        /// </summary>
        public JsonObject AddScheduleMatch(eGameType competition, long serialGame, long serialHome, long serialAway, JsonNode start)
        {
            List<JsonObject> schedule = Records("T_stMatchInfoSchedule");
            var match = new JsonObject
            {
                ["m_indexCompetition"] = (long)competition,
                ["m_serialGame"] = serialGame,
                ["m_serialMatch"] = schedule.Select(x => Long(x["m_serialMatch"])).DefaultIfEmpty(0).Max() + 1,
                ["m_byMatchServerId"] = 1L,
                ["m_eMatchResultType"] = "eMatchResult_Invalid",
                ["m_usMatchEngineId"] = 1L,
                ["m_eRewardMatchReceiveType"] = "eRewardMatchReceive_Invalid",
                ["m_timeMatchStart"] = start,
                ["m_timeMatchStarted"] = "1980-01-01 00:00:00",
            };
            foreach (var side in new[] { new { Name = "Home", Serial = serialHome }, new { Name = "Away", Serial = serialAway } })
            {
                JsonObject team = TeamOf(side.Serial);
                match["m_serialTeam_" + side.Name] = side.Serial;
                match["m_loadedTeam_" + side.Name] = side.Serial;
                match["m_strTeamName_" + side.Name] = team["m_strTeamName"].DeepClone();
                match["m_indexNation_" + side.Name] = team["m_indexNation"].DeepClone();
                match["m_indexEmblem_" + side.Name] = team["m_indexEmblem"].DeepClone();
                match["m_nFame_" + side.Name] = team["m_nFame"].DeepClone();
            }
            schedule.Add(match);
            return match;
        }

        /// <summary>
        /// Whether a team has had as many friendly matches today as a team may ask for in a day
        /// (the config's match1vs1OfferMaxCountOnDay).
        /// </summary>
        public bool FriendlyLimitReached(long serialTeam)
        {
            return FriendliesToday(serialTeam).Count >= (int)Tables.GetConfigValue("match1vs1OfferMaxCountOnDay");
        }

        #endregion

        #region friends

        public List<JsonObject> Friends(long serialTeam)
        {
            if (m_friends == null)
                m_friends = new Dictionary<long, List<JsonObject>> { [Long(FirstAccount["m_serialTeam"])] = Records("T_stFriend_Skill") };
            List<JsonObject> friends;
            if (!m_friends.TryGetValue(serialTeam, out friends))
                m_friends[serialTeam] = friends = new List<JsonObject>();
            return friends;
        }

        /// <summary>
        /// The teams a team is friends with: its entries accepted (eFriendJoinType_Normal), not
        /// the requests sent or received.
        /// </summary>
        public List<long> AcceptedFriends(long serialTeam)
        {
            return Friends(serialTeam).Where(x => (eFriendJoinType)WorldValues.FromJson(typeof(eFriendJoinType), x["m_infoFriend"]["m_eFriendJoinType"]) == eFriendJoinType.eFriendJoinType_Normal)
                .Select(x => Long(x["m_infoFriend"]["m_serialTeam"])).ToList();
        }

        /// <summary>
        /// A team's entry of another team (T_stFriend_Skill), or null.
        /// </summary>
        public JsonObject FriendOf(long serialTeam, long serialFriend)
        {
            return Friends(serialTeam).FirstOrDefault(x => Long(x["m_infoFriend"]["m_serialTeam"]) == serialFriend);
        }

        /// <summary>
        /// Whether a team's entry of another team is of that join type.
        /// </summary>
        public bool IsFriendOf(long serialTeam, long serialFriend, eFriendJoinType joinType)
        {
            JsonObject entry = FriendOf(serialTeam, serialFriend);
            return entry != null && (eFriendJoinType)WorldValues.FromJson(typeof(eFriendJoinType), entry["m_infoFriend"]["m_eFriendJoinType"]) == joinType;
        }

        /// <summary>
        /// An accepted request: each team's entry of the other becomes a friend's
        /// (eFriendJoinType_Normal), made where the team has none.
        /// </summary>
        public void Befriend(long serialTeam, long serialFriend)
        {
            foreach (long[] pair in new[] { new[] { serialTeam, serialFriend }, new[] { serialFriend, serialTeam } })
            {
                JsonObject entry = FriendOf(pair[0], pair[1]);
                if (entry == null)
                    Friends(pair[0]).Add(entry = FriendEntry(pair[1], eFriendJoinType.eFriendJoinType_Normal));
                entry["m_infoFriend"]["m_eFriendJoinType"] = eFriendJoinType.eFriendJoinType_Normal.ToString();
            }
        }

        /// <summary>
        /// A request declined or cancelled, or a friend deleted: both teams' entries of each other
        /// are removed.
        /// </summary>
        public void Unfriend(long serialTeam, long serialFriend)
        {
            Friends(serialTeam).RemoveAll(x => Long(x["m_infoFriend"]["m_serialTeam"]) == serialFriend);
            Friends(serialFriend).RemoveAll(x => Long(x["m_infoFriend"]["m_serialTeam"]) == serialTeam);
        }

        /// <summary>
        /// A team as a friend entry of another team: its name, level, emblem and manager, its
        /// account's last login, and whether it takes friendly matches; its skills follow from its
        /// serial.
        /// </summary>
        public JsonObject FriendEntry(long serialTeam, eFriendJoinType joinType)
        {
            JsonObject team = TeamOf(serialTeam), account = m_accounts.FirstOrDefault(x => (long)x["m_serialTeam"] == serialTeam);
            var info = new JsonObject { ["m_eFriendJoinType"] = joinType.ToString(), ["m_dateCreated"] = Now(0), ["m_dateLastJoined"] = account?["lastLogin"]?.DeepClone(), ["m_byIsEnableFriendlyMatch"] = PlaysFriendly(serialTeam) ? 1L : 0L };
            foreach (string name in new[] { "m_serialTeam", "m_strTeamName", "m_byTeamLevel", "m_indexEmblem", "m_indexNation", "m_strManagerName", "m_indexManagerImg" })
                info[name] = team[name].DeepClone();
            return new JsonObject { ["m_infoFriend"] = info };
        }

        /// <summary>
        /// A friend entry with its team's account's last login as it is now; a team of no
        /// account, or one not logged in since the server started, keeps the entry's.
        /// </summary>
        public JsonObject LastLogin(JsonObject entry)
        {
            JsonNode lastLogin = m_accounts.FirstOrDefault(x => (long)x["m_serialTeam"] == Long(entry["m_infoFriend"]["m_serialTeam"]))?["lastLogin"];
            if (lastLogin != null)
                entry["m_infoFriend"]["m_dateLastJoined"] = lastLogin.DeepClone();
            return entry;
        }

        #endregion

        #region rankings

        /// <summary>
        /// The value a team is ranked by in a category: its fame, or its wins or goals in its
        /// regular league's played matches; the other categories have no records.
        /// </summary>
        public float RankValue(long serialTeam, eCategoryRankTeam category)
        {
            if (category == eCategoryRankTeam.eCategoryRankTeam_Fame)
                return (float)WorldValues.Number(TeamOf(serialTeam)["m_nFame"]);
            T_stMatchInfoRank_LeagueStyle league = Standing(LeagueGame(serialTeam), serialTeam, 0);
            if (category == eCategoryRankTeam.eCategoryRankTeam_Wins)
                return league.m_usWins;
            if (category == eCategoryRankTeam.eCategoryRankTeam_Goal)
                return league.m_usGoals;
            return 0;
        }

        /// <summary>
        /// The fund a played match's reward row (T_stMatchReward) gives a team, 0 without one.
        /// </summary>
        public long MatchRewardFund(JsonObject match, long serialTeam)
        {
            JsonObject reward = Records("T_stMatchReward").FirstOrDefault(x => Long(x["m_serialGame"]) == Long(match["m_serialGame"]) && Long(x["m_serialMatch"]) == Long(match["m_serialMatch"]) && Long(x["m_serialTeam"]) == serialTeam);
            return reward == null ? 0 : XElement.Parse((string)reward["m_rewardXml"]).Elements("eRewardType_Money").Sum(x => (long)x.Attribute("fund"));
        }

        /// <summary>
        /// The regular league game (T_stGameInfoSmall of eGameType_RegularLeague) a team plays in,
        /// 0 for none.
        /// </summary>
        public long LeagueGame(long serialTeam)
        {
            JsonObject game = Records("T_stGameInfoSmall").FirstOrDefault(x => Long(x["m_serialTeam"]) == serialTeam && Long(x["m_indexCompetition"]) == (long)eGameType.eGameType_RegularLeague);
            return game == null ? 0 : Long(game["m_serialGame"]);
        }

        /// <summary>
        /// The schedule's matches of a game that were played (m_eMatchResultType
        /// eMatchResult_Normal), with their results.
        /// </summary>
        public List<JsonObject> PlayedMatches(long serialGame)
        {
            return Records("T_stMatchInfoSchedule").Where(x => Long(x["m_serialGame"]) == serialGame
                && ResultOf(x) == eMatchResultType.eMatchResult_Normal).ToList();
        }

        /// <summary>
        /// A team's row in a game's table, under the seed given: its goals for and against, wins,
        /// draws and losses in the game's played matches; empty for no game (0, whose matches are
        /// the friendly ones), as a team founded while the server runs has.
        /// </summary>
        public T_stMatchInfoRank_LeagueStyle Standing(long serialGame, long serialTeam, ushort usSeed)
        {
            var standing = new T_stMatchInfoRank_LeagueStyle { m_usTeamSeed = usSeed };
            if (serialGame == 0)
                return standing;
            foreach (JsonObject match in PlayedMatches(serialGame))
            {
                string side = Long(match["m_serialTeam_Home"]) == serialTeam ? "Home" : Long(match["m_serialTeam_Away"]) == serialTeam ? "Away" : null;
                if (side == null)
                    continue;
                AddResult(standing, Long(match, "m_usGoals_" + side), Long(match, side == "Home" ? "m_usGoals_Away" : "m_usGoals_Home"));
            }
            return standing;
        }

        /// <summary>
        /// One played match in a team's standing: its goals, those conceded, and a win, draw or loss.
        /// </summary>
        public static void AddResult(T_stMatchInfoRank_LeagueStyle standing, long nGoals, long nConcs)
        {
            standing.m_usGoals += (ushort)nGoals;
            standing.m_usConcs += (ushort)nConcs;
            if (nGoals > nConcs)
                standing.m_usWins++;
            else if (nGoals == nConcs)
                standing.m_usDraws++;
            else
                standing.m_usLoses++;
        }

        #endregion
    }
}
