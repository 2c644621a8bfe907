/*
 * Drives the client through the lobby's league screens against the server shared by the
 * StartFixture, and checks each screen against values recomputed from the same World that server
 * answers from. Played, Row, Scorers and Wins recompute results, tables and rankings from the
 * world's schedule; AssertTable, Scorers and Wins compare them with the labels shown. Every read
 * or change of the World between clicks goes through Locked or lock (World), because the server
 * answers requests while holding that same lock. The fixture and its world are shared by every
 * test of the collection, so tests that change records, friends or the schedule put them back in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using gameServer;
using player;
using UnityEngine;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The league's screens from the lobby: the schedule by day and its results confirmed, the
    /// standings with their views and the league's name, the rank history's tabs (of a team
    /// founded while the server runs too), the friends with a match and a request, requests
    /// answered and a friend deleted, the friendly match against a team the server picks up to the
    /// day's limit, and the season news of the developer's team and of a new one. Results are the
    /// world's schedule's.
    /// </summary>
    [Collection("GameServer")]
    public class LeagueTests
    {
        const string Lobby = StartFixture.Lobby;
        const string Popup = StartFixture.ErrorPopup;

        /// <summary>
        /// Injected by xUnit for the collection, so its world, server and client persist from one
        /// test to the next.
        /// </summary>
        readonly StartFixture m_start;

        public LeagueTests(StartFixture start)
        {
            m_start = start;
        }

        World World
        {
            get { return m_start.m_world; }
        }

        /// <summary>
        /// Reads any numeric JSON field through WorldValues.Number and truncates the result to
        /// long.
        /// </summary>
        static long Long(JsonNode node)
        {
            return (long)WorldValues.Number(node);
        }

        // The world read or changed between the requests, which the server answers holding it.
        T Locked<T>(Func<T> use)
        {
            // Locking the World object itself makes the test wait while the server handles a
            // request, so the test never reads a record half-changed.
            lock (World)
                return use();
        }

        JsonObject ScheduleMatch(long serialMatch)
        {
            // Returns the live schedule node, so a change to it changes the world; First throws if
            // the serial is absent.
            return Locked(() => World.Records("T_stMatchInfoSchedule").First(x => Long(x["m_serialMatch"]) == serialMatch));
        }

        long TeamSerial(string name)
        {
            // The first team record with that exact name; the test data's names are unique, and
            // later lookups rely on this.
            return Locked(() => Long(World.Records("T_stTeamInfoBasic").First(x => (string)x["m_strTeamName"] == name)["m_serialTeam"]));
        }

        // A game's matches with a result in the world's schedule.
        List<JsonObject> Played(long serialGame)
        {
            // Only matches with result type Normal count as played, so matches still to come and
            // unplayed friendlies add nothing to the tables.
            return Locked(() => World.Records("T_stMatchInfoSchedule").Where(x => Long(x["m_serialGame"]) == serialGame && (string)x["m_eMatchResultType"] == "eMatchResult_Normal").ToList());
        }

        static void Click(Player player, string path)
        {
            // Execute returns false when the command cannot be carried out, for example when no
            // object has that path.
            Assert.True(player.Execute("click " + path));
        }

        static void Until(Player player, Func<bool> condition, string what)
        {
            // Waits up to 20 seconds; on failure the message adds Dump()'s output to what was
            // awaited.
            Assert.True(player.WaitUntil(condition, 20), what + ":\n" + Dump());
        }

        // A tab of a navigation bar, which takes a click a moment after the last one.
        static void Tab(Player player, string path)
        {
            // A click arriving too soon after the previous one is not taken by the navigation bar,
            // so half a second passes first.
            player.Wait(0.5);
            Click(player, path);
        }

        // The popup's text, then its OK closes it.
        static string PopupText(Player player)
        {
            // Waits for the popup to appear and then to go away, so the next step never sees the
            // old popup.
            Until(player, () => Player.Find(Popup) != null, "no popup");
            string text = Text(Popup + "/lbl_Description");
            Click(player, Popup + "/btn_Okay");
            Until(player, () => Player.Find(Popup) == null, "the popup stays");
            return text;
        }

        /// <summary>
        /// Each call goes back to the lobby through the fixture, then opens the More tiles and the
        /// asked item.
        /// </summary>
        static Player More(StartFixture start, string item)
        {
            Player player = start.AtLobby();
            Click(player, Lobby + "/btn_More");
            Until(player, () => Player.Find(Lobby + "/obj_More/" + item) != null, "no more tiles");
            Click(player, Lobby + "/obj_More/" + item);
            return player;
        }

        // The row of a friends' grid that shows the team, or null.
        static string FriendRow(string grid, string team)
        {
            GameObject go = Player.Find(grid);
            // Scans the grid's direct children and matches each row's team label. It returns the
            // row's full path, or null when the grid does not exist yet or no row shows the team.
            return go == null ? null : Enumerable.Range(0, go.transform.childCount).Select(i => grid + "/" + go.transform.GetChild(i).name)
                .FirstOrDefault(x => Text(x + "/obj_Disable/lbl_TeamName") == team);
        }

        [Fact]
        public void ScheduleShowsTheMatchesOfTheDayClicked()
        {
            const string All = "root_UI/pfb_LeagueSchedule(Clone)/obj_All";
            const string Dates = All + "/obj_Dates/pnl_Scroll/grd_Dates/";
            const string Matches = All + "/obj_Matches/pnl_Scroll/grd_Matches/";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item03");
            // The date bar holds 14 days, item_0000 to item_0013; the last one existing means the
            // bar is built.
            Until(player, () => Player.Find(Dates + "item_0013") != null, "no schedule");
            // The date of a match's day, as the world fixed its times when it loaded (maybe the day
            // before the clock's).
            Func<long, string> date = serialMatch =>
            {
                // The match's stored start is converted to T_MINIDATETIME, the same way the server
                // reads it, and formatted as year-month-day without zero padding, so month 3 reads
                // as 3 and not 03.
                var time = Locked(() => (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), ScheduleMatch(serialMatch)["m_timeMatchStart"]));
                string day = time.nYear + "-" + time.nMonth + "-" + time.nDay;
                // Picks the one day of the 14 whose label matches. First throws if the match's day
                // is outside the bar.
                return Enumerable.Range(0, 14).Select(i => Dates + "item_" + i.ToString("D4")).First(x => Text(x + "/lbl_Date") == day);
            };
            // The day's first row against the team: the rows run in kick-off order, with the matches
            // other tests put at the clock's time, on the world's next day when the run crosses midnight.
            string found = null;
            // Looks through the first 20 match rows for one whose away label is the team. It saves
            // that row's path in found for the asserts after Until and returns true once such a
            // row exists.
            Func<string, bool> shows = away => (found = Enumerable.Range(0, 20).Select(i => Matches + "item_" + i.ToString("D4") + "/").FirstOrDefault(x => Text(x + "lbl_AwayTeamName") == away)) != null;

            Click(player, date(6001));
            Until(player, () => shows("Suwon Stars"), "no match of two days ago");
            JsonObject match = ScheduleMatch(6001);
            // The row's home team and both scores come from the schedule record of match 6001.
            Assert.Equal(("Seoul FC", Long(match["m_usGoals_Home"]).ToString(), Long(match["m_usGoals_Away"]).ToString()), (Text(found + "lbl_HomeTeamName"), Text(found + "lbl_HomeScore1"), Text(found + "lbl_AwayScore1")));

            Click(player, date(6003));
            Until(player, () => shows("Daegu Rovers"), "no match of tomorrow");
            // A match not yet played shows the waiting sprite on its btn_Before.
            Assert.Equal("Fixtures_Btn_Wait", Player.Find(found + "btn_Before").GetComponent<UISprite>().spriteName);

            // The day shown is not asked for again.
            GameObject row = Player.Find(found);
            Click(player, date(6003));
            player.Wait(1);
            Assert.Same(row, Player.Find(found));
        }

        [Fact]
        public void AllResultsConfirmTheUnconfirmedMatchesOnce()
        {
            const string All = "root_UI/pfb_PopupScheduleAllPopup(Clone)";
            long serialTeam = (long)World.FirstAccount["m_serialTeam"];
            // The team's matches, home or away, whose reward is marked received. It returns live
            // nodes, so the Except below tells which ones this click confirmed.
            Func<List<JsonObject>> received = () => Locked(() => World.Records("T_stMatchInfoSchedule").Where(x => (Long(x["m_serialTeam_Home"]) == serialTeam || Long(x["m_serialTeam_Away"]) == serialTeam)
                && (string)x["m_eRewardMatchReceiveType"] == "eRewardMatchReceive_Received").ToList());
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item03");
            Until(player, () => Player.Find("root_UI/pfb_LeagueSchedule(Clone)/btn_AllResult") != null, "no schedule");
            // Pause before clicking btn_AllResult, the same delay Tab keeps between clicks.
            player.Wait(0.5);

            // Yesterday's match, its result not yet seen, is among those confirmed, with the fund
            // their rewards paid.
            lock (World)
                ScheduleMatch(6002)["m_eRewardMatchReceiveType"] = "eRewardMatchReceive_Create";
            List<JsonObject> before = received();
            Click(player, "root_UI/pfb_LeagueSchedule(Clone)/btn_AllResult");
            Until(player, () => Player.Find(All) != null, "no results");
            // Except compares the JsonObjects by reference; the nodes are the world's own, so the
            // difference is exactly the matches whose state changed.
            List<JsonObject> confirmed = received().Except(before).ToList();
            Assert.Contains(ScheduleMatch(6002), confirmed);
            // The count appears in the text with a space on each side.
            Assert.Contains(" " + confirmed.Count + " ", Text(All + "/lbl_Text2"));
            // The shown money is the sum of each confirmed match's reward for the team, formatted
            // with group separators: 1234567 reads as 1,234,567 and 0 as 0.
            Assert.Equal(Locked(() => confirmed.Sum(x => World.MatchRewardFund(x, serialTeam))).ToString("###,##0"), Text(All + "/lbl_Money"));
            Click(player, All + "/btn_Yes");
            Until(player, () => Player.Find(All) == null, "the results stay");

            // They are confirmed: a second time there is none.
            Click(player, "root_UI/pfb_LeagueSchedule(Clone)/btn_AllResult");
            // With nothing left to confirm, the button only opens a popup with that key string.
            Assert.Equal("$KeyString:UI_schedule_menu_6", PopupText(player));
        }

        [Fact]
        public void StandingsListTheLeagueAndSwitchViews()
        {
            const string Standing = "root_UI/pfb_Standing(Clone)";
            const string League = Standing + "/obj_LeagueRL";
            const string Table = League + "/obj_TeamRecord/obj_StandingTeamRecordList(Clone)";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item04");
            // The sixth row having a team name means the table is filled.
            Until(player, () => Text(Table + "/obj_Grid/obj_Item(Clone)0005/lbl_TeamName") != null, "no table");
            AssertTable(Table + "/obj_Grid/obj_Item(Clone)", 5001);
            // The header's rank label starts with the rank shown on the developer's team's row.
            Assert.StartsWith(TableRank(Table + "/obj_Grid/obj_Item(Clone)", "Seoul FC"), Text(Table + "/lbl_Rank"));

            // Once another league match is played (its kick-off moved back past its full time),
            // the table opened again counts it; the match is put back afterwards.
            JsonObject other = ScheduleMatch(6010);
            // A deep copy taken under the lock keeps every field of match 6010 for the restore.
            var saved = Locked(() => (JsonObject)other.DeepClone());
            try
            {
                lock (World)
                    other["m_timeMatchStart"] = "now-1m";
                player = m_start.AtLobby();
                Click(player, Lobby + "/obj_MainTop/Item04");
                Until(player, () => Text(Table + "/obj_Grid/obj_Item(Clone)0005/lbl_TeamName") != null, "no table again");
                Assert.Equal("eMatchResult_Normal", Locked(() => (string)other["m_eMatchResultType"]));
                AssertTable(Table + "/obj_Grid/obj_Item(Clone)", 5001);
            }
            finally
            {
                lock (World)
                {
                    // The keys are copied into a list before removal, because changing the object
                    // while enumerating it throws. Refilling the same node keeps the schedule
                    // list's reference to it valid.
                    foreach (string key in other.Select(x => x.Key).ToList())
                        other.Remove(key);
                    foreach (KeyValuePair<string, JsonNode> field in saved)
                        other[field.Key] = field.Value.DeepClone();
                }
            }

            // The scorers of the league, then of the champions league: each game's own goals.
            Click(player, Standing + "/obj_BottomRL/btn_PlayerRecord");
            const string Players = League + "/obj_StandingPlayerRecord(Clone)/pnl_List/obj_Grid/obj_Item(Clone)";
            Until(player, () => Text(Players + "0001/lbl_Value") != null, "no men of the match");
            Click(player, Standing + "/obj_BottomRL/btn_Goal");
            // Switching from the men of the match to goals changes the value column's title key,
            // which signals the goal list is shown.
            Until(player, () => Text(League + "/obj_StandingPlayerRecord(Clone)/lbl_ValueTitle") == "$KeyString:standing_regular_playerrecord_5", "no scorers");
            List<string> leagueScorers = Scorers(Players, 5001);

            Click(player, Standing + "/obj_BottomRL/btn_Reward");
            // The first prize row reads $100,000, formatted with the currency sign and group
            // separators.
            Until(player, () => Text(League + "/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00001/lbl_Money") == "$100,000", "no rewards");

            // The team's champions league opens on its final to come; the semi-finals show the ties
            // played.
            Tab(player, Standing + "/obj_Navi/Champions");
            const string Final = Standing + "/obj_LeagueCL/obj_TeamRecord/obj_StandingTeamRecordFinal(Clone)/";
            // The champions league tab first shows the team's final still to come.
            Until(player, () => Text(Final + "obj_Away/lbl_TeamName") == "Daegu Rovers", "no final");
            Assert.Equal(("Seoul FC", "Lv.1"), (Text(Final + "obj_Home/lbl_TeamName"), Text(Final + "lbl_TitleLeagueLevel")));
            Assert.NotNull(Player.Find(Final + "spr_VS"));
            Click(player, Standing + "/obj_BottomCL/btn_SemiFinal");
            const string Ties = Standing + "/obj_LeagueCL/obj_TeamRecord/obj_StandingTeamRecordTorn(Clone)/obj_Grid/";
            Until(player, () => Text(Ties + "obj_Item(Clone)0001/lbl_Away") == "Daegu Rovers", "no semi-finals");
            // Each semi-final row shows home name, "home : away" goals and away name from its
            // schedule record, 6501 and 6502.
            foreach (var tie in new[] { new { Row = "0000", Match = 6501L }, new { Row = "0001", Match = 6502L } })
            {
                JsonObject match = ScheduleMatch(tie.Match);
                Assert.Equal(((string)match["m_strTeamName_Home"], Long(match["m_usGoals_Home"]) + " : " + Long(match["m_usGoals_Away"]), (string)match["m_strTeamName_Away"]),
                    (Text(Ties + "obj_Item(Clone)" + tie.Row + "/lbl_Home"), Text(Ties + "obj_Item(Clone)" + tie.Row + "/lbl_Score"), Text(Ties + "obj_Item(Clone)" + tie.Row + "/lbl_Away")));
            }
            // Choosing the semi-finals replaces the final's view.
            Assert.Null(Player.Find(Final));
            Click(player, Standing + "/obj_BottomCL/btn_PlayerRecord");
            const string CupPlayers = Standing + "/obj_LeagueCL/obj_StandingPlayerRecord(Clone)/pnl_List/obj_Grid/obj_Item(Clone)";
            Until(player, () => Text(CupPlayers + "0001/lbl_Value") != null, "no men of the champions league's matches");
            Click(player, Standing + "/obj_BottomCL/btn_Goal");
            Until(player, () => Text(Standing + "/obj_LeagueCL/obj_StandingPlayerRecord(Clone)/lbl_ValueTitle") == "$KeyString:standing_champions_playerrecord_5", "no scorers of the champions league");
            // Game 5003's scorers sum to its own played goals, and their list differs from the
            // league's.
            Assert.NotEqual(leagueScorers, Scorers(CupPlayers, 5003));

            // The FA cup's final; the friends' table of their leagues.
            Tab(player, Standing + "/obj_Navi/FACup");
            const string FA = Standing + "/obj_LeagueFA/obj_TeamRecord/obj_StandingTeamRecordFinal(Clone)/";
            Until(player, () => Text(FA + "obj_Away/lbl_TeamName") == "Busan United", "no FA cup");
            Assert.Equal("Seoul FC", Text(FA + "obj_Home/lbl_TeamName"));
            Tab(player, Standing + "/obj_Navi/Friends");
            const string Friends = Standing + "/obj_LeagueFriend/obj_TeamRecord/obj_StandingTeamRecordList(Clone)/obj_Grid/obj_Item(Clone)";
            Until(player, () => Text(Friends + "000000/lbl_TeamName") != null, "no friends' table");
            long serialTeam = (long)World.FirstAccount["m_serialTeam"];
            // The developer's team first, then its accepted friends; the friends' table has one
            // row per team in this list.
            var teams = Locked(() => new[] { serialTeam }.Concat(World.AcceptedFriends(serialTeam)).ToList());
            for (int i = 0; i < teams.Count; i++)
            {
                string item = Friends + i.ToString("000000") + "/";
                // Each row's team name is turned back into a serial, and the row is recomputed
                // from league game 5001.
                string[] row = Row(5001, TeamSerial(Text(item + "lbl_TeamName")));
                // The five labels are compared with the row's entries 0, 1, 2, 3 and 6, in that
                // order: played, won, drawn, lost and points.
                Assert.Equal(new[] { row[0], row[1], row[2], row[3], row[6] }, new[] { "lbl_L", "lbl_GF", "lbl_GA", "lbl_GD", "lbl_PTS" }.Select(x => Text(item + x)).ToArray());
            }
            // The row just past the team count has no name, so the table holds no extra team.
            Assert.Null(Text(Friends + teams.Count.ToString("000000") + "/lbl_TeamName"));
        }

        // A team's row (played, won, drawn, lost, goals for and against, points) from a game's
        // played matches.
        string[] Row(long serialGame, long serialTeam)
        {
            // Entries are played, won, drawn, lost, goals for, goals against. For example, a home
            // 2-1 win and an away 0-0 draw give 2, 1, 1, 0, 2, 1.
            var row = new int[6];
            foreach (JsonObject match in Played(serialGame))
            {
                string side = Long(match["m_serialTeam_Home"]) == serialTeam ? "Home" : Long(match["m_serialTeam_Away"]) == serialTeam ? "Away" : null;
                // Matches the team did not play in are skipped.
                if (side == null)
                    continue;
                int goals = (int)Long(match["m_usGoals_" + side]), concs = (int)Long(match[side == "Home" ? "m_usGoals_Away" : "m_usGoals_Home"]);
                row[0]++;
                // A win adds to entry 1, a draw to entry 2, a loss to entry 3.
                row[goals > concs ? 1 : goals == concs ? 2 : 3]++;
                row[4] += goals;
                row[5] += concs;
            }
            // Points are appended as a seventh entry at three per win and one per draw; the
            // example above gives 1*3 + 1 = 4.
            return row.Concat(new[] { row[1] * 3 + row[2] }).Select(x => x.ToString()).ToArray();
        }

        // The league table shown: every team of the league once, each row from the played matches,
        // by points.
        void AssertTable(string items, long serialGame)
        {
            string[] columns = { "lbl_MP", "lbl_W", "lbl_D", "lbl_L", "lbl_GF", "lbl_GA", "lbl_PTS" };
            var names = new List<string>();
            // Reads rows 0000 upward until the first row without a team name; every row shown must
            // equal the recomputed row for its team.
            for (int i = 0; Text(items + i.ToString("0000") + "/lbl_TeamName") != null; i++)
            {
                string item = items + i.ToString("0000") + "/";
                names.Add(Text(item + "lbl_TeamName"));
                string[] row = Row(serialGame, TeamSerial(names.Last()));
                Assert.Equal(new[] { row[0], row[1], row[2], row[3], row[4], row[5], row[6] }, columns.Select(x => Text(item + x)).ToArray());
            }
            // The names shown, sorted, must equal the names of every team entered in the game's
            // T_stGameInfoSmall records, so each team appears once and none is missing.
            Assert.Equal(Locked(() => World.Records("T_stGameInfoSmall").Where(x => Long(x["m_serialGame"]) == serialGame).Select(x => (string)World.TeamOf(Long(x["m_serialTeam"]))["m_strTeamName"]).OrderBy(x => x).ToList()), names.OrderBy(x => x));
            List<int> points = names.Select(x => int.Parse(Row(serialGame, TeamSerial(x))[6])).ToList();
            // Points are recomputed per shown row and must not rise down the table.
            Assert.Equal(points.OrderByDescending(x => x), points);
        }

        string TableRank(string items, string team)
        {
            // Scans rows from 0000 for the team and returns that row's rank label.
            for (int i = 0; ; i++)
                if (Text(items + i.ToString("0000") + "/lbl_TeamName") == team)
                    return Text(items + i.ToString("0000") + "/lbl_Rank");
        }

        // The scorers shown (name and goals): together they scored the goals of the game's played
        // matches.
        List<string> Scorers(string items, long serialGame)
        {
            var scorers = new List<string>();
            // Rows are read from 0001 until one has no value label, each kept as "name goals".
            for (int i = 1; Text(items + i.ToString("0000") + "/lbl_Value") != null; i++)
                scorers.Add(Text(items + i.ToString("0000") + "/lbl_PlayerName") + " " + Text(items + i.ToString("0000") + "/lbl_Value"));
            // The goals are parsed from the last space-separated word, so names with spaces still
            // work. Their total must equal all goals of the game's played matches.
            Assert.Equal(Played(serialGame).Sum(x => Long(x["m_usGoals_Home"]) + Long(x["m_usGoals_Away"])), scorers.Sum(x => long.Parse(x.Split(' ').Last())));
            return scorers;
        }

        [Fact]
        public void LeagueNameOpensFromTheStandingsAndAClickClosesIt()
        {
            const string Table = "root_UI/pfb_Standing(Clone)/obj_LeagueRL/obj_TeamRecord/obj_StandingTeamRecordList(Clone)";
            const string Name = "root_UI/pfb_LeagueNamePopup(Clone)";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item04");
            Until(player, () => Player.Find(Table + "/btn_LeagueName") != null, "no table");
            Click(player, Table + "/btn_LeagueName");
            // The popup shows the league's name read from the world.
            Until(player, () => Text(Name + "/lbl_LeagueName") == "Premier Division", "no league name");
            // Clicking the popup itself closes it.
            Click(player, Name);
            Until(player, () => Player.Find(Name) == null, "the league name stays");
        }

        [Fact]
        public void RankHistoryTabsFillTheirLists()
        {
            const string History = "root_UI/pfb_RankHistory(Clone)";
            Player player = More(m_start, "Item11");
            // Fame rows are named with ten-digit indexes from 1; appending i = 6 to this prefix
            // gives item_0000000006.
            const string Fame = History + "/obj_Fame/obj_MyRank/pnl_Scroll/grd_List/item_000000000";
            Until(player, () => Text(Fame + "6/lbl_TeamName") != null, "no fame ranking");
            List<string> fame = Enumerable.Range(1, 6).Select(i => Text(Fame + i + "/lbl_Score")).ToList();
            // Each shown score equals the m_nFame of the team named on that row.
            Assert.Equal(Enumerable.Range(1, 6).Select(i => Locked(() => WorldValues.Number(World.TeamOf(TeamSerial(Text(Fame + i + "/lbl_TeamName")))["m_nFame"])).ToString()), fame);
            Assert.Equal(fame.Select(int.Parse).OrderByDescending(x => x), fame.Select(int.Parse));
            // The my-rank label equals the 1-based position of the developer's team among the six
            // rows.
            Assert.Equal(Text(History + "/obj_Fame/obj_MyRank/lbl_MyRank"), Enumerable.Range(1, 6).First(i => Text(Fame + i + "/lbl_TeamName") == "Seoul FC").ToString());

            Tab(player, History + "/obj_Navi/Nation");
            // Korea's row among the nations (the tests' teams founded with no nation make one more).
            const string Nations = History + "/obj_Nation/pnl_Scroll/grd_List/item_000000000";
            // The nation's position depends on the other nations' totals, so the first three rows
            // are searched for its name.
            Until(player, () => Enumerable.Range(1, 3).Any(i => Text(Nations + i + "/lbl_Nation") == "Korea Republic"), "no nations");
            string Nation = Nations + Enumerable.Range(1, 3).First(i => Text(Nations + i + "/lbl_Nation") == "Korea Republic") + "/";
            // The score shown is the sum of m_nFame over every team of nation index 41, formatted
            // with group separators.
            Assert.Equal(Locked(() => World.Records("T_stTeamInfoBasic").Where(x => WorldValues.Number(x["m_indexNation"]) == 41).Sum(x => WorldValues.Number(x["m_nFame"]))).ToString("###,##0"), Text(Nation + "lbl_Score"));

            // The ranking by the league's wins, of all teams, then of the team and its friends: a
            // request still pending is no friend.
            long serialTeam = (long)World.FirstAccount["m_serialTeam"];
            // An offer entry for another team is added to the developer's team's friends; the
            // friends' ranking below must still leave it out.
            JsonObject pending = Locked(() => World.FriendEntry(TeamSerial("Daegu Rovers"), eFriendJoinType.eFriendJoinType_Offer));
            lock (World)
                World.Friends(serialTeam).Add(pending);
            try
            {
                Tab(player, History + "/obj_Navi/Total");
                Until(player, () => Text(History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_0006/lbl_TeamName") != null, "no wins ranking");
                // Every team, up to the 20 rows the client asks for.
                Assert.Equal(Locked(() => Math.Min(20, World.Records("T_stTeamInfoBasic").Count)), Wins(History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_").Count);
                Click(player, History + "/obj_Total/obj_Tap/pnl_Tap/grd_Tap/000000");
                Until(player, () => Text(History + "/obj_Total/obj_Friend/pnl_Scroll/grd_List/item_0001/lbl_TeamName") != null, "no friends' wins ranking");
                // The friends' ranking holds the team and its accepted friends only, compared as
                // sorted names.
                Assert.Equal(Locked(() => new[] { serialTeam }.Concat(World.AcceptedFriends(serialTeam)).Select(x => (string)World.TeamOf(x)["m_strTeamName"]).OrderBy(x => x).ToList()), Wins(History + "/obj_Total/obj_Friend/pnl_Scroll/grd_List/item_").OrderBy(x => x));
            }
            finally
            {
                lock (World)
                    World.Friends(serialTeam).Remove(pending);
            }

            Tab(player, History + "/obj_Navi/FameHall");
            // The hall of fame's first row names the team the world records for it.
            Until(player, () => Text(History + "/obj_FameHall/obj_Top/pnl_Scroll/grd_List/item_0000000001/lbl_TeamName") == "Busan United", "no hall of fame");
        }

        // The teams of a wins ranking shown, each with its wins in the league's played matches,
        // most first.
        List<string> Wins(string items)
        {
            var teams = new List<string>();
            // Rows are read from 0001; each score must equal the team's wins in league game 5001.
            for (int i = 1; Text(items + i.ToString("0000") + "/lbl_TeamName") != null; i++)
            {
                teams.Add(Text(items + i.ToString("0000") + "/lbl_TeamName"));
                Assert.Equal(Row(5001, TeamSerial(teams.Last()))[1], Text(items + i.ToString("0000") + "/lbl_Score"));
            }
            List<int> wins = teams.Select(x => int.Parse(Row(5001, TeamSerial(x))[1])).ToList();
            // Wins must not rise down the list.
            Assert.Equal(wins.OrderByDescending(x => x), wins);
            return teams;
        }

        [Fact]
        public void RankHistoryRanksATeamFoundedWhileTheServerRuns()
        {
            const string History = "root_UI/pfb_RankHistory(Clone)";
            // The team is created under the world's lock, since the server may be answering
            // another request at the same moment.
            lock (World)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, World.CreateTeam(World.AddAccount("rank01", "rank01"), new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Yeosu FC", byNationId = 41 }));
            // The team count includes the new team; it sizes the row searches below.
            int nTeams = Locked(() => World.Records("T_stTeamInfoBasic").Count);
            Player player = m_start.AtIntro();
            Assert.True(player.Execute("type " + StartFixture.InputID + " rank01"));
            Assert.True(player.Execute("type " + StartFixture.InputPassword + " rank01"));
            Assert.True(player.Execute("click " + StartFixture.LoginButton));
            Until(player, () => Text(Lobby + "/lbl_TeamName") == "Yeosu FC", "no lobby of the new team");
            player.Wait(1);
            if (Player.Find(Lobby + "/obj_More") == null)
                Click(player, Lobby + "/btn_More");
            Until(player, () => Player.Find(Lobby + "/obj_More/Item11") != null, "no more tiles");
            Click(player, Lobby + "/obj_More/Item11");

            // By fame among every team, and alone among its friends.
            const string Fame = History + "/obj_Fame/obj_MyRank/pnl_Scroll/grd_List/item_";
            // The fame list holds one row per team; the row numbered nTeams (for example 12 gives
            // item_0000000012) existing means it is complete.
            Until(player, () => Text(Fame + nTeams.ToString("D10") + "/lbl_TeamName") != null, "no fame ranking");
            // Single requires exactly one row showing the new team.
            string row = Enumerable.Range(1, nTeams).Select(i => Fame + i.ToString("D10")).Single(x => Text(x + "/lbl_TeamName") == "Yeosu FC");
            // The my-rank label equals the rank on the team's own row.
            Assert.Equal(Text(row + "/lbl_Rank"), Text(History + "/obj_Fame/obj_MyRank/lbl_MyRank"));
            Tab(player, History + "/obj_Fame/obj_Tap/pnl_Tap/grd_Tap/000000");
            // The new team has no friends, so it is alone in its friends' fame list.
            Until(player, () => Text(History + "/obj_Fame/obj_Friend/pnl_Scroll/grd_List/item_0000000001/lbl_TeamName") == "Yeosu FC", "no fame among friends");

            // By wins among every team (the top 20 rows the client asks for, the team's own rank above
            // them), and alone among its friends, with no template row shown.
            Tab(player, History + "/obj_Navi/Total");
            const string Top = History + "/obj_Total/obj_Top/pnl_Scroll/grd_List/item_";
            // The total ranking is full once its last row, min(20, nTeams), is shown.
            Until(player, () => Text(Top + Math.Min(20, nTeams).ToString("D4") + "/lbl_TeamName") != null, "no wins ranking");
            // The team's own rank may lie below the 20 rows shown, so only its range is checked.
            Assert.InRange(int.Parse(Text(History + "/obj_Total/obj_Top/lbl_MyRank")), 1, nTeams);
            Click(player, History + "/obj_Total/obj_Tap/pnl_Tap/grd_Tap/000000");
            const string Friends = History + "/obj_Total/obj_Friend";
            Until(player, () => Text(Friends + "/pnl_Scroll/grd_List/item_0001/lbl_TeamName") == "Yeosu FC", "no wins among friends");
            Assert.Equal("1", Text(Friends + "/lbl_MyRank"));
            Assert.Null(Player.Find(Friends + "/lbl_NotInfo"));
            // Neither the no-info label nor the grid's template row is shown.
            Assert.Null(Player.Find(Friends + "/pnl_Scroll/obj_Item"));

            // The day's attendance popup, closed last: without a sponsor the team is then offered
            // the sponsors.
            StartFixture.CloseAttendance(player);
        }

        [Fact]
        public void FriendsPlayAMatchAndAskATeamFound()
        {
            const string Friend = "root_UI/pnl_Friend(Clone)";
            const string Search = Friend + "/pnl_FriendSearchPopup(Clone)";
            const string Busan = Friend + "/obj_List/pnl_List/grd_List/A_00000/obj_Disable/";
            Player player = More(m_start, "Item09");
            // The first friend row is the team the world lists as friend, and the count shows one
            // friend out of 30.
            Until(player, () => Text(Busan + "lbl_TeamName") == "Busan United", "no friends");
            Assert.Equal("1/30", Text(Friend + "/obj_List/lbl_Count"));

            // The friend row's action button asks for a friendly match, and the popup names the
            // opponent.
            Click(player, Busan + "btn_Action");
            Assert.Equal("A friendly match against Busan United is set.", PopupText(player));

            // A search without a name is not sent.
            Click(player, Friend + "/btn_Search");
            Until(player, () => Player.Find(Search) != null, "no search");
            Click(player, Search + "/btn_Search");
            // An empty name gives a popup and no search request.
            Assert.Equal("$KeyString:UI_Friend_pop_1", PopupText(player));

            // A name no team has finds nothing.
            Assert.True(player.Execute("type " + Search + "/inp_Name Nowhere FC"));
            Click(player, Search + "/btn_Search");
            // A name no team has shows the notice instead of a result.
            Until(player, () => Player.Find(Search + "/obj_Notice") != null, "no notice of none found");

            Assert.True(player.Execute("type " + Search + "/inp_Name Incheon City"));
            Click(player, Search + "/btn_Search");
            const string Found = Search + "/obj_Item/obj_FriendItem(Clone)/obj_Disable/";
            Until(player, () => Text(Found + "lbl_TeamName") == "Incheon City", "nothing found");
            Click(player, Found + "btn_Action");
            // The found team's action sends a friend request; the popup confirms it.
            Assert.Equal("$KeyString:UI_Friend_pop_4", PopupText(player));

            Tab(player, Friend + "/obj_Navi/Requests");
            Until(player, () => FriendRow(Friend + "/obj_Request/pnl_Send/grd_List", "Incheon City") != null, "no request sent");
            // The request sent shows under the sent requests, and the sent count is 1.
            Assert.Equal("1", Text(Friend + "/obj_Request/lbl_SendCount"));
        }

        [Fact]
        public void FriendRequestsAnsweredAndAFriendDeletedStaySoWhenReopened()
        {
            const string Friend = "root_UI/pnl_Friend(Clone)";
            const string List = Friend + "/obj_List/pnl_List/grd_List";
            const string Received = Friend + "/obj_Request/pnl_Recv/grd_List";
            const string Sent = Friend + "/obj_Request/pnl_Send/grd_List";
            long serialTeam = (long)World.FirstAccount["m_serialTeam"];
            long busan = TeamSerial("Busan United"), gwangju = TeamSerial("Gwangju Athletic"), suwon = TeamSerial("Suwon Stars"), daegu = TeamSerial("Daegu Rovers");
            // The teams' entries are put back afterwards; the team has sent Daegu Rovers a request.
            var saved = Locked(() => new[] { serialTeam, busan, gwangju, suwon, daegu }.ToDictionary(x => x, x => World.Friends(x).Select(y => (JsonObject)y.DeepClone()).ToList()));
            lock (World)
            {
                // The offer sits in the developer's team's list and the accept-type entry in the
                // other team's list, one entry on each side.
                World.Friends(serialTeam).Add(World.FriendEntry(daegu, eFriendJoinType.eFriendJoinType_Offer));
                World.Friends(daegu).Add(World.FriendEntry(serialTeam, eFriendJoinType.eFriendJoinType_Accept));
            }
            try
            {
                // Gwangju's request accepted, Suwon's declined, the one sent to Daegu cancelled.
                Player player = More(m_start, "Item09");
                Until(player, () => FriendRow(List, "Busan United") != null, "no friends");
                Tab(player, Friend + "/obj_Navi/Requests");
                Until(player, () => FriendRow(Sent, "Daegu Rovers") != null, "no requests");
                // Each click targets the row found by team name, and each Until waits for that row
                // to leave, so the next click meets a list already updated.
                Click(player, FriendRow(Received, "Gwangju Athletic") + "/obj_Disable/btn_Accept");
                Until(player, () => FriendRow(Received, "Gwangju Athletic") == null, "the accepted request stays");
                Click(player, FriendRow(Received, "Suwon Stars") + "/obj_Disable/btn_Decline");
                Until(player, () => FriendRow(Received, "Suwon Stars") == null, "the declined request stays");
                Click(player, FriendRow(Sent, "Daegu Rovers") + "/obj_Disable/btn_Action");
                // Cancelling the sent request answers with a popup, read and closed here.
                Assert.Equal("$KeyString:UI_Friend_pop_5", PopupText(player));

                // Busan deleted, after its popup's OK.
                Tab(player, Friend + "/obj_Navi/Friends");
                Until(player, () => FriendRow(List, "Gwangju Athletic") != null, "no new friend");
                Click(player, FriendRow(List, "Busan United") + "/obj_Disable/btn_Delete");
                // Deleting asks first with one popup key; its OK gives a second popup confirming
                // the deletion.
                Until(player, () => Text(Popup + "/lbl_Description") == "$KeyString:UI_Coach_pop_8", "no delete popup");
                Click(player, Popup + "/btn_Okay");
                Until(player, () => Text(Popup + "/lbl_Description") == "$KeyString:UI_TEXT_pop_63", "no deleted popup");
                Click(player, Popup + "/btn_Okay");

                // Reopened: Gwangju is the only friend and no request is left, on both teams' sides.
                Click(player, Friend + "/btn_Back");
                Until(player, () => Player.Find(Friend) == null, "the friends stay");
                Click(player, Lobby + "/obj_More/Item09");
                Until(player, () => Text(Friend + "/obj_List/lbl_Count") == "1/30", "not one friend");
                Assert.NotNull(FriendRow(List, "Gwangju Athletic"));
                Tab(player, Friend + "/obj_Navi/Requests");
                Until(player, () => Text(Friend + "/obj_Request/lbl_RecvCount") == "0", "requests received left");
                Assert.Null(FriendRow(Sent, "Daegu Rovers"));
                // The world holds the accepted team as a normal friend of the developer's team.
                Assert.True(Locked(() => World.IsFriendOf(gwangju, serialTeam, eFriendJoinType.eFriendJoinType_Normal)));
                // None of the other three teams holds an entry for the developer's team any more.
                Assert.All(new[] { busan, suwon, daegu }, x => Assert.Null(Locked(() => World.FriendOf(x, serialTeam))));
            }
            finally
            {
                lock (World)
                    foreach (KeyValuePair<long, List<JsonObject>> team in saved)
                    {
                        // The same lists are cleared and refilled, so anything holding a reference
                        // to them still sees them.
                        World.Friends(team.Key).Clear();
                        World.Friends(team.Key).AddRange(team.Value);
                    }
            }
        }

        [Fact]
        public void FriendlyMatchAgainstTeamsTheServerPicks()
        {
            const string Request = "root_UI/pfb_PopupFriendlyMatchRequest/pfb_PopupFriendlyMatchRequest(Clone)";
            Player player = m_start.AtLobby();
            // Opens the request popup and returns the day's remaining friendlies, the number
            // before the slash in the count label.
            Func<int> left = () =>
            {
                Click(player, Lobby + "/btn_FriendlyMatch");
                Until(player, () => Text(Request + "/lbl_Count") != null, "no request popup");
                return int.Parse(Text(Request + "/lbl_Count").Split('/')[0]);
            };

            // No asks for nothing.
            int before = left();
            Click(player, Request + "/btn_No");
            Until(player, () => Player.Find(Request) == null, "the popup stays");
            // Refusing leaves the count unchanged.
            Assert.Equal(before, left());

            Click(player, Request + "/btn_Yes");
            string first = PopupText(player);
            // Accepting spends one of the day's matches.
            Assert.Equal(before - 1, left());
            Click(player, Request + "/btn_Yes");
            string second = PopupText(player);
            Assert.StartsWith("A friendly match against ", first);
            // A doubled space would mean a blank team name in the sentence.
            Assert.DoesNotContain("against  is", first);
            Assert.DoesNotContain("Seoul FC", first + second);
            // The picked team is never the team's own, and two picks in a row differ.
            Assert.NotEqual(first, second);
        }

        // A team founded while the server runs plays a friendly against a league team (whose seed
        // its own would have been): the result opens with both teams.
        [Fact]
        public void ANewTeamsFriendlyIsPlayedAndItsResultOpens()
        {
            const string Request = "root_UI/pfb_PopupFriendlyMatchRequest/pfb_PopupFriendlyMatchRequest(Clone)";
            const string Result = "root_UI/pfb_MatchResult(Clone)/";
            // The new account and team are made under the lock, before the client logs in as them.
            JsonObject account = Locked(() => World.AddAccount("fr01", "fr01"));
            lock (World)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, World.CreateTeam(account, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Naju FC", byNationId = 41 }));
            Player player = m_start.AtIntro();
            Assert.True(player.Execute("type " + StartFixture.InputID + " fr01"));
            Assert.True(player.Execute("type " + StartFixture.InputPassword + " fr01"));
            Click(player, StartFixture.LoginButton);
            Until(player, () => Text(Lobby + "/lbl_TeamName") == "Naju FC", "no lobby of the new team");
            player.Wait(1);
            Click(player, Lobby + "/btn_FriendlyMatch");
            Until(player, () => Player.Find(Request + "/btn_Yes") != null, "no request popup");
            Click(player, Request + "/btn_Yes");
            string against = PopupText(player);

            // Its start put back past its 90 minutes, it has been played.
            lock (World)
                World.FriendliesToday((long)account["m_serialTeam"]).Single()["m_timeMatchStart"] = DateTime.Now.AddSeconds(-100 * World.MatchMinuteSeconds).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // If the More panel is open it is closed first, so the main view's tiles can be
            // clicked.
            if (Player.Find(Lobby + "/obj_More") != null)
                Click(player, Lobby + "/btn_More");
            Until(player, () => Player.Find(Lobby + "/obj_MainTop/Item03") != null, "no main view");
            Click(player, Lobby + "/obj_MainTop/Item03");
            const string Row = "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Matches/pnl_Scroll/grd_Matches/item_0000/";
            // A score label that is no longer empty on the first match row means the friendly has
            // been played.
            Until(player, () => !string.IsNullOrEmpty(Text(Row + "lbl_HomeScore1")), "not played");
            Click(player, Row + "btn_Before");
            Until(player, () => !string.IsNullOrEmpty(Text(Result + "obj_MOM/lbl_PlayerName")), "no result");
            // The result's away team, put back into the popup's sentence, must give the popup's
            // text exactly.
            Assert.Equal(("Naju FC", against), (Text(Result + "obj_TopInfo_League/lbl_HomeTeamName"), "A friendly match against " + Text(Result + "obj_TopInfo_League/lbl_AwayTeamName") + " is set."));
            StartFixture.CloseAttendance(player);
            StartFixture.ReadSeasonNews(player);
        }

        [Fact]
        public void TheDaysFriendlyMatchesStopAtTheLimit()
        {
            const string Request = "root_UI/pfb_PopupFriendlyMatchRequest/pfb_PopupFriendlyMatchRequest(Clone)";
            long serialTeam = (long)World.FirstAccount["m_serialTeam"];
            // The live schedule list: the finally block removes matches from it directly.
            List<JsonObject> schedule = World.Records("T_stMatchInfoSchedule");
            // The highest match serial before the test; only friendlies numbered above it are
            // removed afterwards, so the world's own matches stay.
            long lastMatch = Locked(() => schedule.Max(x => Long(x["m_serialMatch"])));
            Player player = m_start.AtLobby();
            Func<string> count = () =>
            {
                Click(player, Lobby + "/btn_FriendlyMatch");
                Until(player, () => Text(Request + "/lbl_Count") != null, "no request popup");
                return Text(Request + "/lbl_Count");
            };
            // The day's limit, the number after the slash in the count label.
            string limit = count().Split('/')[1];
            Click(player, Request + "/btn_No");
            try
            {
                // All but one of the day's matches played, the lobby's notice tells the count.
                lock (World)
                    while (World.FriendliesToday(serialTeam).Count < int.Parse(limit) - 1)
                        World.AddFriendly(serialTeam, TeamSerial("Busan United"));
                // Returning to the lobby makes the client read the count again.
                player = m_start.AtLobby();
                Assert.Equal("1/" + limit, count());
                Click(player, Request + "/btn_Yes");
                Assert.StartsWith("A friendly match against ", PopupText(player));
                Assert.Equal("0/" + limit, count());
                Click(player, Request + "/btn_Yes");
                // Past the limit the popup shows the count-limit error code.
                Assert.Contains("ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT", PopupText(player));
                // The refused request added nothing: the day holds exactly the limit.
                Assert.Equal(int.Parse(limit), Locked(() => World.FriendliesToday(serialTeam).Count));
            }
            finally
            {
                lock (World)
                    schedule.RemoveAll(x => Long(x["m_serialMatch"]) > lastMatch && Long(x["m_indexCompetition"]) == (long)eGameType.eGameType_Friendly);
            }
        }

        [Fact]
        public void SeasonNewsGoesThroughItsPagesAndCloses()
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)";
            const string Card = Season + "/obj_ContractRetire/obj_Detail/obj_Groups/obj_Contract/btn_Contract/lbl_Description";
            // A player whose contract ends this season is on the contracts' page with its button.
            JsonObject contract = Locked(() => World.Records("T_stPlayerInfo").First(x => Long(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)World.FirstAccount["m_serialTeam"] && x["m_nContractEndSeason"] != null));
            JsonNode end = contract["m_nContractEndSeason"].DeepClone();
            lock (World)
                contract["m_nContractEndSeason"] = World.CurrentSeason();
            try
            {
                Player player = More(m_start, "Item12");
                Until(player, () => Player.Find(Season + "/obj_Begin") != null, "no season news");
                SeasonInfoUI news = Player.Find(Season).GetComponent<SeasonInfoUI>();

                // Next while the page plays is not taken.
                Click(player, Season + "/btn_Next");
                Assert.NotNull(Player.Find(Season + "/obj_Begin"));

                // Each Next in turn shows finance, the contract and retirement page twice
                // (contracts, then retirements), the outlook, and last closes the news (null).
                string[] pages = { "obj_Finance", "obj_ContractRetire", "obj_ContractRetire", "obj_SeasonOutlook", null };
                for (int i = 0; i < pages.Length; i++)
                {
                    // Each Next waits until the page's animation has ended, since Next is not
                    // taken during it.
                    Until(player, () => !news.IsAnimation, "the page plays on");
                    Click(player, Season + "/btn_Next");
                    if (pages[i] != null)
                        Until(player, () => Player.Find(Season + "/" + pages[i]) != null, "no " + pages[i]);
                    if (i == 0)
                        Until(player, () => Text(Season + "/obj_Finance/obj_Income/lbl_Money") == "$ 5,000", "not the last rank's prize as the expected income");
                    if (i == 1)
                        Assert.Equal(("$KeyString:UI_NewSeason_63", "$KeyString:UI_PlyerList_menu_19"), (Text(Season + "/obj_ContractRetire/lbl_Title"), Text(Card)));
                    if (i == 3)
                        Assert.Equal(string.Format("[007DFF]DF[FFFFFF] {0}", SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.DC)), Text(Season + "/obj_SeasonOutlook/lbl_DF"));
                }
                Until(player, () => Player.Find(Season) == null, "the news stay");

                // Once closed, the news reopens from the lobby button and btn_Close shuts it.
                Click(player, Lobby + "/btn_SeasonInfo");
                Until(player, () => Player.Find(Season + "/btn_Close") != null, "no season news again");
                player.Wait(0.5);
                Click(player, Season + "/btn_Close");
                Until(player, () => Player.Find(Season) == null, "close leaves them open");
            }
            finally
            {
                lock (World)
                    contract["m_nContractEndSeason"] = end;
            }
        }

        // A founded team's player of 37, past his retirement age of 36 as his card tells it, is
        // the one on the season news' page of retiring players, with that age.
        [Fact]
        public void SeasonNewsListTheTeamsPlayerAtHisRetirementAge()
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)", Retire = Season + "/obj_ContractRetire";
            // The fixture logs in as a new account with a team of its own, so that team's players
            // hold no record from other tests.
            Player player = m_start.AtNewTeam("t1old");
            JsonObject old = Locked(() => World.Records("T_stPlayerInfo").First(x => Long(x["m_stPlayerInfoBasic"]["m_serialTeam"]) == (long)World.FindAccount("t1old")["m_serialTeam"]));
            lock (World)
                (old["m_stPlayerInfoBasic"]["m_byAge"], old["m_stPlayerInfoBasic"]["m_nSerialSeason"], old["m_byRetirementAge"]) = (37, World.CurrentSeason(), 36);
            Click(player, Lobby + "/btn_More");
            Until(player, () => Player.Find(Lobby + "/obj_More/Item12") != null, "no more tiles");
            Click(player, Lobby + "/obj_More/Item12");
            Until(player, () => Player.Find(Season + "/obj_Begin") != null, "no season news");
            SeasonInfoUI news = Player.Find(Season).GetComponent<SeasonInfoUI>();
            // Three Nexts, each after its page's animation, reach the retiring page.
            for (int i = 0; i < 3; i++)
            {
                Until(player, () => !news.IsAnimation, "the page plays on");
                Click(player, Season + "/btn_Next");
            }
            Until(player, () => Text(Retire + "/lbl_Title") == "$KeyString:UI_NewSeason_65", "no retiring page");
            // The count label shows 1 and the card shows the retirement age, 36, not his age, 37.
            Assert.Equal(("[FF0000]1", "Age 36"), (Text(Retire + "/lbl_Count"), Text(Retire + "/obj_Detail/obj_Card/lbl_Age")));
            Assert.EndsWith((string)old["m_stPlayerInfoBasic"]["m_strPlayerName"], Text(Retire + "/obj_Detail/obj_Card/lbl_Name"));
            // Two more Nexts close the news.
            for (int i = 0; i < 2; i++)
            {
                Until(player, () => !news.IsAnimation, "the page plays on");
                Click(player, Season + "/btn_Next");
            }
            Until(player, () => Player.Find(Season) == null, "the news stay");
        }

        // The retiring page shows a player's one record over the season: Kim Minjun, at his
        // retirement age, with his matches of every competition.
        [Fact]
        public void SeasonNewsRetiringPageCountsEveryCompetition()
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)", Retire = Season + "/obj_ContractRetire";
            JsonObject kim = Locked(() => World.Records("T_stPlayerInfo").First(x => Long(x["m_stPlayerInfoBasic"]["m_serialPlayer"]) == 100001));
            // The three values are saved before the change; the retirement age may be absent, in
            // which case null is saved and restored.
            JsonNode[] was = { kim["m_stPlayerInfoBasic"]["m_byAge"].DeepClone(), kim["m_stPlayerInfoBasic"]["m_nSerialSeason"].DeepClone(), kim["m_byRetirementAge"]?.DeepClone() };
            lock (World)
                (kim["m_stPlayerInfoBasic"]["m_byAge"], kim["m_stPlayerInfoBasic"]["m_nSerialSeason"], kim["m_byRetirementAge"]) = (37, World.CurrentSeason(), 36);
            try
            {
                // Player 100001's match count summed over his records of every competition, read
                // before the screen asks.
                int matches = Locked(() => World.PlayerRecords(new[] { 100001L }).Sum(x => x.m_usMatchs));
                Player player = More(m_start, "Item12");
                Until(player, () => Player.Find(Season + "/obj_Begin") != null, "no season news");
                SeasonInfoUI news = Player.Find(Season).GetComponent<SeasonInfoUI>();
                for (int i = 0; i < 5; i++)
                {
                    Until(player, () => !news.IsAnimation, "the page plays on");
                    // The fourth page is the retiring page; its matches label must show that sum,
                    // not the count of a single competition.
                    if (i == 3)
                        Assert.Equal((true, matches.ToString()), (Text(Retire + "/obj_Detail/obj_Card/lbl_Name").EndsWith("Kim Minjun"), Text(Retire + "/obj_Detail/lbl_Matchs")));
                    Click(player, Season + "/btn_Next");
                }
                Until(player, () => Player.Find(Season) == null, "the news stay");
            }
            finally
            {
                lock (World)
                    (kim["m_stPlayerInfoBasic"]["m_byAge"], kim["m_stPlayerInfoBasic"]["m_nSerialSeason"], kim["m_byRetirementAge"]) = (was[0], was[1], was[2]);
            }
        }

        // A friend's last play is his account's last login at the list's reply: an entry made
        // before the developer's login reads "long ago" no more once he has logged in.
        [Fact]
        public void AFriendsLastPlayIsHisLastLogin()
        {
            const string Grid = "root_UI/pnl_Friend(Clone)/obj_List/pnl_List/grd_List";
            Player player = m_start.AtNewTeam("last_t1");
            long serialTeam = TeamSerial("last_t1");
            lock (World)
            {
                // Befriending adds the developer's team 1001 as a friend. Removing the entry's
                // m_dateLastJoined leaves only the account's login to give a last play time.
                World.Befriend(serialTeam, 1001);
                ((JsonObject)World.FriendOf(serialTeam, 1001)["m_infoFriend"]).Remove("m_dateLastJoined");
            }
            try
            {
                // Logs in the developer's account first, so its last login time is now.
                m_start.AtLobby();
                player = m_start.AtLobby("last_t1");
                Click(player, Lobby + "/btn_More");
                Until(player, () => Player.Find(Lobby + "/obj_More/Item09") != null, "no more tiles");
                Click(player, Lobby + "/obj_More/Item09");
                string row = null;
                Until(player, () => (row = FriendRow(Grid, "Seoul FC")) != null, "no friend");
                // The last play label holds that key string, showing the friend's account login
                // and not the removed entry date.
                Assert.Contains("$KeyString:UI_Friend_menu_17", Text(row + "/obj_Disable/lbl_LastPlayTime"));
            }
            finally
            {
                lock (World)
                    World.Unfriend(serialTeam, 1001);
            }
        }

        [Fact]
        public void TheSeasonNewsOpenAtLoginUntilReadToTheEnd()
        {
            const string Season = "root_UI/pfb_SeasonInfo(Clone)";
            // 0 marks the season news as unread for the developer's account.
            lock (World)
                World.FirstAccount["m_eNewSeasonViewCheck"] = 0;
            try
            {
                // Not read yet: the login opens them; read to the end, the account keeps them read.
                Player player = m_start.AtLobby();
                StartFixture.ReadSeasonNews(player);
                // Reading to the end sets the account's flag to 1 on the server.
                Assert.Equal(1, Locked(() => (int)World.FirstAccount["m_eNewSeasonViewCheck"]));

                player = m_start.AtLobby();
                // Three seconds after the second login no news has opened.
                player.Wait(3);
                Assert.Null(Player.Find(Season));
            }
            finally
            {
                lock (World)
                    World.FirstAccount["m_eNewSeasonViewCheck"] = 1;
            }
        }

        // A played match's ratings (its result's record, Btn_1) show each starter's back number,
        // as the match's line-up had it.
        [Fact]
        public void AResultsRatingsShowThePlayersBackNumbers()
        {
            const string All = "root_UI/pfb_LeagueSchedule(Clone)/obj_All", Result = "root_UI/pfb_MatchResult(Clone)", Rows = Result + "/obj_Record/obj_Position/obj_Players/itm_";
            JsonObject played = ScheduleMatch(6001);
            // The match's start converted as in the schedule test, to find its day in the date
            // bar.
            var time = Locked(() => (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), played["m_timeMatchStart"]));
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainTop/Item03");
            Until(player, () => Player.Find(All + "/obj_Dates/pnl_Scroll/grd_Dates/item_0013") != null, "no schedule");
            Click(player, Enumerable.Range(0, 14).Select(i => All + "/obj_Dates/pnl_Scroll/grd_Dates/item_" + i.ToString("D4")).First(x => Text(x + "/lbl_Date") == time.nYear + "-" + time.nMonth + "-" + time.nDay));
            Until(player, () => Text(All + "/obj_Matches/pnl_Scroll/grd_Matches/item_0000/lbl_AwayTeamName") == "Suwon Stars", "no match");
            // btn_After on a played match opens its result.
            Click(player, All + "/obj_Matches/pnl_Scroll/grd_Matches/item_0000/btn_After");
            Until(player, () => Text(Result + "/obj_MOM/lbl_PlayerName") != string.Empty, "no result");
            Tab(player, Result + "/obj_Navi5/Record");
            Tab(player, Result + "/obj_Record/obj_List/Btn_1");
            // The ratings hold 11 rows, itm_00 to itm_10; the last one existing means they are
            // filled.
            Until(player, () => Player.Find(Rows + "10") != null, "no ratings");
            // Lineups[0] is compared with the rows shown; its first 11 players are the starters.
            List<World.MatchPlayer> lineup = Locked(() => World.FindMatch(Long(played["m_serialGame"]), 6001).Lineups[0]);
            // Compared as sorted "name number" strings, so the order of rows does not matter.
            Assert.Equal(lineup.Take(11).Select(x => x.Name + " " + x.BackNumber).OrderBy(x => x), Enumerable.Range(0, 11).Select(i => Text(Rows + i.ToString("00") + "/lbl_Name") + " " + Text(Rows + i.ToString("00") + "/lbl_BackNumber")).OrderBy(x => x));
            // No starter has back number 0, so every back number comes from the line-up.
            Assert.DoesNotContain(lineup, x => x.BackNumber == 0);
        }
    }
}
