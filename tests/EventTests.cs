/*
 * Drives the game client through its UI, as a player would, against the shared game server
 * fixture, and checks the world nations cup, the world tour, the sponsor missions and nearby
 * screens end to end. Each test reaches a screen through OpenTile or the fixture's lobby, acts
 * with Execute commands on UI paths, and waits on label text or on records of the fixture's world.
 * Tests that change that world (schedule rows, coach bids, period ends, national squads, player
 * records) do it under the world's lock and put the changes back in a finally block, because later
 * tests in the collection share the same world and client singletons. The tests of server rules
 * load their own copy of the world file instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using appMgr;
using gameServer;
using player;
using UnityEngine;
using utilCommon;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The events of the lobby's more view, end to end: the world nations cup's coach bids, the
    /// world tour's stages and rewards, and the sponsor chosen with its missions.
    /// </summary>
    [Collection("GameServer")]
    public class EventTests
    {
        /// <summary>
        /// Root of the lobby's UI paths, taken from the fixture so every path built here matches
        /// the one the fixture uses; Confirm is the shared confirm popup whose description Close
        /// matches.
        /// </summary>
        const string Lobby = StartFixture.Lobby;
        const string Confirm = "root_UI/pfb_Popup_Confirm(Clone)";

        /// <summary>
        /// The collection's single fixture. Its m_world is the live world whose records the
        /// client's screens show, so every read or edit of it here takes its lock, and anything a
        /// test changes must be restored for the tests that run after it.
        /// </summary>
        readonly StartFixture m_start;

        /// <summary>
        /// xUnit hands every test instance the one fixture of the GameServer collection, so state
        /// set on it outlives the test.
        /// </summary>
        public EventTests(StartFixture start)
        {
            m_start = start;
        }

        // The lobby's more view and one of its tiles.
        Player OpenTile(string item, string screen)
        {
            // Starts from the fixture's lobby for its default account, the developer's team, so a
            // test can call this again to get back to a known screen; Item06, Item07 and Item08 of
            // the more view are the cup, the tour and the sponsor tiles the tests open.
            Player player = m_start.AtLobby();
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            // Gives the more view time to open before its tile is clicked.
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Lobby + "/obj_More/" + item));
            // Waits up to 20 seconds for the screen's path; on failure the message carries the
            // whole UI dump, which shows where the client stopped.
            Assert.True(player.WaitUntil(() => Player.Find(screen) != null, 20), "no " + screen + ":\n" + StartFixture.Dump());
            // One more second lets the screen finish filling its labels before the caller reads or
            // clicks them.
            player.Wait(1);
            return player;
        }

        // Closes the popup that shows the text.
        static void Close(Player player, string text)
        {
            // Matches the popup by its description text and not only by its presence, so a popup
            // with a different text, such as a refusal where a success is expected, fails the test
            // here with the dump.
            Assert.True(player.WaitUntil(() => Text(Confirm + "/lbl_Description") == text, 10), "no popup " + text + ":\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
            // Waiting for the popup to disappear keeps the next step from finding this same popup
            // again, which matters when Close is called several times in a row with different
            // texts.
            Assert.True(player.WaitUntil(() => Player.Find(Confirm) == null, 10));
        }

        // The cup schedule's date button of a world cup match's day, as the world fixed its time
        // when it loaded (not the clock's, which may have passed midnight since).
        string CupDay(long serialMatch)
        {
            // The match's start is read from its T_stWorldcupSchedule row and converted to
            // T_MINIDATETIME under the world's lock; Single throws if the serial is missing or
            // repeated.
            T_MINIDATETIME time;
            lock (m_start.m_world)
                time = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), m_start.m_world.Records("T_stWorldcupSchedule").Single(x => (long)x["m_keyMatch"]["m_serialMatch"] == serialMatch)["m_timeMatchStart"]);
            // Scans the eleven date buttons flag_000 to flag_010 and returns the first whose label
            // reads year-month-day as the fields print, with no zero padding, so a seventh day of
            // a third month ends in "-3-7". First throws when the match's day is not among the
            // eleven buttons.
            return Enumerable.Range(0, 11).Select(i => "root_UI/pfb_WncSchedule(Clone)/obj_DateList/pnl_Dates/flag_" + i.ToString("000")).First(x => Text(x + "/lbl_Date") == time.nYear + "-" + time.nMonth + "-" + time.nDay);
        }

        // A world cup match's score, as the engine played it into the world's schedule.
        (long Home, long Away) CupScore(long serialMatch)
        {
            // The score is read from the schedule row the engine writes, so tests compare the UI
            // with whatever the engine played and never with a fixed score.
            lock (m_start.m_world)
            {
                JsonObject match = m_start.m_world.Records("T_stWorldcupSchedule").Single(x => (long)x["m_keyMatch"]["m_serialMatch"] == serialMatch);
                // WorldValues.Number yields a decimal, which is cast to long for each side of the
                // tuple.
                return ((long)WorldValues.Number(match["m_usGoalsHome"]), (long)WorldValues.Number(match["m_usGoalsAway"]));
            }
        }

        // The national team's players, counted under the world's lock, as the server takes them in.
        int NationalCount(long serialTeamWorldcup)
        {
            // Counts the national team's players as the world hands them over, so tests can
            // compare the squad label's "n/50" and the squad's size before and after a take.
            lock (m_start.m_world)
                return m_start.m_world.NationalPlayers(serialTeamWorldcup).Count();
        }

        // A cup match of group 2 still to be played (home and away seeds, its kick-off seconds from
        // now), added to the world's schedule for a test, which takes it out again.
        JsonObject AddCupMatch(long serialMatch, int seedHome, int seedAway, double seconds)
        {
            // Builds a group 2 match of stage 6, round 1, under games serial 5101, the one
            // FindMatch uses for the cup elsewhere here, with result type eMatchResult_Unearned so
            // that it counts as not yet played. Kick-off is local now plus the seconds, written in
            // the invariant culture's yyyy-MM-dd HH:mm:ss form; a negative count puts it in the
            // past, so -100 match minutes is past full time and -300 seconds is a match under way.
            var match = new JsonObject { ["m_keyMatch"] = new JsonObject { ["m_serialGames"] = 5101, ["m_serialMatch"] = serialMatch }, ["m_usStageIdx"] = 6, ["m_usRoundNumber"] = 1, ["m_usGroupNumber"] = 2, ["m_usSeedHome"] = seedHome, ["m_usSeedAway"] = seedAway,
                ["m_timeMatchStart"] = DateTime.Now.AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), ["m_eMatchResultType"] = "eMatchResult_Unearned", ["m_usMatchServerId"] = 1, ["m_usMatchEngineId"] = 1 };
            lock (m_start.m_world)
                m_start.m_world.Records("T_stWorldcupSchedule").Add(match);
            // The same object that went into the schedule is returned, so the caller's finally can
            // Remove it by reference.
            return match;
        }

        // The cup schedule opened on a cup match's day, and the match's row (by its away nation).
        string CupRow(Player player, long serialMatch, string awayNation)
        {
            const string Schedule = "root_UI/pfb_WncSchedule(Clone)";
            // Waiting for flag_010, the last of the eleven date buttons CupDay scans, makes sure
            // the whole date list is built before the day is looked up.
            Click(player, "root_UI/pfb_WorldNationsCup(Clone)/btn_Schedule", Schedule + "/obj_DateList/pnl_Dates/flag_010");
            Assert.True(player.Execute("click " + CupDay(serialMatch)));
            string row = null;
            // The lambda stores the row it finds in row while WaitUntil polls, scanning the six
            // schedule rows flag_000 to flag_005 for the away nation; the test fails if none
            // matches within ten seconds.
            Assert.True(player.WaitUntil(() => (row = Enumerable.Range(0, 6).Select(i => Schedule + "/obj_ScheduleList/pnl_Schedule/flag_" + i.ToString("000")).FirstOrDefault(x => Text(x + "/lbl_AwayNation") == awayNation)) != null, 10), "no match:\n" + StartFixture.Dump());
            // A second's pause before the caller clicks the row's result or live button.
            player.Wait(1);
            return row;
        }

        [Fact]
        public void CoachBidsRaiseTheNationsBidsAndLowerTheFund()
        {
            const string Apply = "root_UI/pfb_WncApplyCoach(Clone)";
            // ReusableItem_00002 is the nation row the test expects to show England with no bids
            // yet, and Input is the bid popup that opens inside the apply screen.
            const string Row = Apply + "/obj_NationList/pnl_List/ReusableItem_00002";
            const string Input = Apply + "/pfb_Popup_Input(Clone)";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            Assert.True(player.Execute("click root_UI/pfb_WorldNationsCup(Clone)/btn_ApplyCoach"));
            Assert.True(player.WaitUntil(() => Text(Row + "/lbl_NationName") == "England", 20), "no nations:\n" + StartFixture.Dump());
            Assert.Equal("0", Text(Row + "/lbl_BidCount"));
            // The pause lets the fund label settle before it is read as the baseline for the
            // charges.
            player.Wait(1.5);
            long fund = Money(Apply + "/obj_Money/lbl_GameMoney");

            // A bid under 500,000 is refused by the client; the first bid and its raise are paid.
            string[] bids = { "400000", "500000", "600000" };
            // Trace: 400,000 is under the 500,000 floor and brings only the refusal popup; 500,000
            // is the first bid, typed in grp_First; 600,000 is a raise, typed in grp_Over. The
            // fund then ends 600,000 lower, the first bid plus a raise of 100,000, and the
            // nation's bid count stays at 1 because the raise comes from the same team.
            foreach (string bid in bids)
            {
                Assert.True(player.Execute("click " + Row + "/btn_Support"));
                Assert.True(player.WaitUntil(() => Player.Find(Input) != null, 10));
                player.Wait(0.5);
                // The first bid and the raise use different input groups of the popup, so the
                // typed field is chosen by the bid.
                Assert.True(player.Execute("type " + Input + "/grp_WncBidCoach/" + (bid == "600000" ? "grp_Over" : "grp_First") + "/input_Bid " + bid));
                Assert.True(player.Execute("click " + Input + "/grp_Buttons/btn_Button1"));
                Close(player, bid == "400000" ? "$KeyString:UI_World_pop_5" : "$KeyString:UI_World_pop_4");
            }
            // The fund label may change after the popups close, so the lower amount is awaited for
            // up to five seconds.
            Assert.True(player.WaitUntil(() => Money(Apply + "/obj_Money/lbl_GameMoney") == fund - 600000, 5), "the fund: " + Text(Apply + "/obj_Money/lbl_GameMoney"));
            Assert.Equal("1", Text(Row + "/lbl_BidCount"));
        }

        // A founded team's bid for its nation (England), which the developer's team outbids, comes
        // back when the bidding closes, less 20 %, by the coach bid's mail.
        [Fact]
        public void ALosingCoachBidComesBackByMailLessAFifth()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)";
            const string Apply = "root_UI/pfb_WncApplyCoach(Clone)";
            const string Input = Apply + "/pfb_Popup_Input(Clone)";
            const string Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails";
            World world = m_start.m_world;
            // A new team is founded for this test and its nation set in the world, so its bid
            // competes with team 1001 for one nation without touching the developer's own bid.
            m_start.AtNewTeam("cup_t1");
            lock (world)
                world.Team(world.FindAccount("cup_t1"))["m_indexNation"] = 82;
            Player player = m_start.AtLobby("cup_t1");
            // Clearing the flag makes the client ask for the cup's base info again when the hub
            // opens, so it sees the new team's nation.
            utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            Click(player, Lobby + "/btn_More", Lobby + "/obj_More/Item06");
            Click(player, Lobby + "/obj_More/Item06", Hub + "/btn_ApplyCoach");
            player.Wait(1);
            Assert.True(player.Execute("click " + Hub + "/btn_ApplyCoach"));
            Assert.True(player.WaitUntil(() => Text(Apply + "/obj_MyNationInfo/lbl_NationName") == "England", 20), "no bids:\n" + Dump());
            player.Wait(1.5);
            Click(player, Apply + "/obj_MyNationInfo/btn_Apply", Input);
            player.Wait(0.5);
            // 1,200,000 is the stake whose return the mail later shows: 1,200,000 less a fifth is
            // 960,000.
            Assert.True(player.Execute("type " + Input + "/grp_WncBidCoach/grp_First/input_Bid 1200000"));
            Assert.True(player.Execute("click " + Input + "/grp_Buttons/btn_Button1"));
            Close(player, "$KeyString:UI_World_pop_4");

            // The coach betting period is edited in place, so its end is deep-cloned here for the
            // finally block to put back.
            JsonObject period = world.Records("T_stWorldcupDate").Single(x => (string)x["m_eWorldcupTimeType"] == "eWorldcupTimeType_Coach_Betting");
            JsonNode end = period["m_dateEnd"].DeepClone();
            // Team 1001's current bid, kept as its nation key and amount for the restore.
            var bid = world.CoachBid(1001);
            lock (world)
            {
                // Team 1001 bids 2,000,000 for the same nation, above the new team's 1,200,000,
                // and the period is made to have ended a minute ago; both changes happen under one
                // lock, so no request sees one without the other.
                world.SetCoachBid(1001, 82, 2000000);
                period["m_dateEnd"] = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            try
            {
                // The next request closes the bidding; the mailbox then holds the bid's return.
                player = m_start.AtLobby("cup_t1");
                // The mailbox is awaited until its first item exists; the return need not be
                // first, so its title is then searched among all the labels.
                Click(player, Lobby + "/btn_MailBox", Mails + "/Item_00000");
                Assert.True(player.WaitUntil(() => Player.Find(Mails).GetComponentsInChildren<UILabel>().Any(x => x.name == "lbl_Title" && x.text == "$KeyString:UI_REWARD_world_5"), 10), "no mail:\n" + Dump());
                // The mail's row is the title label's parent, whose lbl_Count holds the amount
                // returned.
                Transform mail = Player.Find(Mails).GetComponentsInChildren<UILabel>().Single(x => x.name == "lbl_Title" && x.text == "$KeyString:UI_REWARD_world_5").transform.parent;
                Assert.Equal("960,000", mail.Find("lbl_Count").GetComponent<UILabel>().text);
            }
            finally
            {
                lock (world)
                {
                    // Restores the period's end and team 1001's bid, and removes any coach record
                    // naming team 1001, so later tests start from the world file's coaches.
                    period["m_dateEnd"] = end;
                    world.SetCoachBid(1001, bid.Key, bid.Value);
                    world.CoachTeams().RemoveAll(x => (long)x["m_serialTeamCoach"] == 1001);
                }
                // Cleared again so the next test's client asks for the cup's base info afresh.
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        [Fact]
        public void AMatchCheeredIsPaidFromTheFundAndShown()
        {
            const string Schedule = "root_UI/pfb_WncSchedule(Clone)";
            const string Betting = "root_UI/obj_WncScheduleBettingPopup(Clone)/obj_Main";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            Click(player, "root_UI/pfb_WorldNationsCup(Clone)/btn_Schedule", Schedule + "/obj_DateList/pnl_Dates/flag_010");
            // The fund baseline comes from the client's own team data, read before the cheer.
            long fund = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;

            // Germany v England, an hour from now, on its day's list.
            Assert.True(player.Execute("click " + CupDay(7002)));
            string row = null;
            // Scans the day's three rows for the one with Germany at home.
            Assert.True(player.WaitUntil(() => (row = Enumerable.Range(0, 3).Select(i => Schedule + "/obj_ScheduleList/pnl_Schedule/flag_" + i.ToString("000")).FirstOrDefault(x => Text(x + "/lbl_HomeNation") == "Germany")) != null, 10), "no match:\n" + StartFixture.Dump());
            // Copied into Row so that the lambdas below capture a value that no longer changes.
            string Row = row;

            // Nothing chosen yet; then the home win for 500,000.
            player.Wait(1);
            // Cheering from the schedule with no match chosen brings only a popup, which is closed
            // before the row's own cheer opens the betting popup.
            Click(player, Schedule + "/btn_Cheer", Confirm);
            Close(player, "$KeyString:UI_tutorial_world_19");
            Click(player, Row + "/btn_Cheer", Betting + "/btn_OK");
            // btn_Expect0 picks the home win and btn_Bet1 the 500,000 stake, as the check below
            // expects: the row's cheer label and support money change and the fund drops by
            // exactly 500,000.
            Assert.True(player.Execute("click " + Betting + "/btn_Expect0"));
            Assert.True(player.Execute("click " + Betting + "/btn_Bet1"));
            Assert.True(player.Execute("click " + Betting + "/btn_OK"));
            Assert.True(player.WaitUntil(() => Text(Row + "/btn_Cheer/lbl_Cheer") == "$KeyString:UI_news_menu_7" && Text(Row + "/lbl_SupportMoney") == "$ 500,000"
                && Money(Schedule + "/obj_Money/lbl_GameMoney") == fund - 500000, 10), "no cheer:\n" + StartFixture.Dump());
        }

        // A played match's row opens its result from the server's records: its score and goals.
        [Fact]
        public void APlayedMatchsResultOpensFromTheSchedule()
        {
            const string Schedule = "root_UI/pfb_WncSchedule(Clone)";
            const string Result = "root_UI/pfb_MatchResult(Clone)";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            Click(player, "root_UI/pfb_WorldNationsCup(Clone)/btn_Schedule", Schedule + "/obj_DateList/pnl_Dates/flag_010");

            // Korea Republic v Brazil, an hour ago, on its day's list.
            Assert.True(player.Execute("click " + CupDay(7001)));
            string row = null;
            Assert.True(player.WaitUntil(() => (row = Enumerable.Range(0, 3).Select(i => Schedule + "/obj_ScheduleList/pnl_Schedule/flag_" + i.ToString("000")).FirstOrDefault(x => Text(x + "/lbl_AwayNation") == "Brazil")) != null, 10), "no match:\n" + StartFixture.Dump());
            player.Wait(1);
            (long Home, long Away) played = CupScore(7001);
            // The result screen counts as open once its home score label exists; the nation name
            // is then awaited, since the labels fill after the screen appears.
            Click(player, row + "/obj_Result", Result + "/obj_Score/lbl_HomeScore");
            Assert.True(player.WaitUntil(() => Text(Result + "/obj_TopInfo_Wnc/lbl_HomeNationName") == "Korea Republic", 10), "no teams:\n" + Player.Dump(Result));
            // Names and scores are compared as one tuple, so a failure shows all four values at
            // once.
            Assert.Equal(("Korea Republic", played.Home.ToString(), played.Away.ToString(), "Brazil"), (Text(Result + "/obj_TopInfo_Wnc/lbl_HomeNationName"), Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore"), Text(Result + "/obj_TopInfo_Wnc/lbl_AwayNationName")));
            // Each goal is one item_Goal(Clone) line in the result's dump, so a 2-1 match must
            // list three such lines.
            Assert.Equal(played.Home + played.Away, Player.Dump(Result + "/obj_Result").Split('\n').Count(x => x.Contains("item_Goal(Clone)")));
        }

        // A cup match still to be played is played once its full time passes: its row shows its
        // score.
        [Fact]
        public void ACupMatchStillToBePlayedIsPlayedAtItsFullTime()
        {
            // Kick-off 100 match minutes ago, so the match is past its full time when the schedule
            // is asked for it.
            JsonObject match = AddCupMatch(7101, 2, 5, -100 * World.MatchMinuteSeconds);
            try
            {
                // The score is read only after the schedule has shown the match's row, so it is
                // the score of the match as played.
                string row = CupRow(OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)"), 7101, "Japan");
                (long Home, long Away) played = CupScore(7101);
                // The row's lbl_HomeScore1 and lbl_AwayScore1 must match the engine's score
                // exactly.
                Assert.Equal((played.Home.ToString(), played.Away.ToString()), (Text(row + "/obj_Result/lbl_HomeScore1"), Text(row + "/obj_Result/lbl_AwayScore1")));
            }
            finally
            {
                // Removed by reference, leaving the world's schedule as the file had it for later
                // tests.
                lock (m_start.m_world)
                    m_start.m_world.Records("T_stWorldcupSchedule").Remove(match);
            }
        }

        // A cup match kicked off five minutes ago (match minutes of a minute, so that it lasts the
        // test) shows btn_Live, which opens it on the match screen.
        [Fact]
        public void ACupMatchBeingPlayedOpensOnTheMatchScreen()
        {
            const string Compare = "root_UI/pfb_Match(Clone)/sc_MatchUI/pnl_TopMenu/obj_Group/Page_02_TeamRecord/obj_TeamRecord/obj_Compare";
            // World.MatchMinuteSeconds is static and shared by every test, so the old value is
            // kept for the finally. At 60 seconds a minute, a kick-off 300 seconds ago is in its
            // fifth minute and the match outlasts the test.
            double minute = World.MatchMinuteSeconds;
            World.MatchMinuteSeconds = 60;
            JsonObject match = AddCupMatch(7104, 4, 5, -5 * 60);
            try
            {
                Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
                Click(player, CupRow(player, 7104, "Japan") + "/btn_Live", "root_UI/pfb_Match(Clone)");
                // Three seconds let the match screen load before its team record tab is chosen.
                player.Wait(3);
                Assert.True(player.Execute("click root_UI/pfb_Match(Clone)/sc_MatchUI/pnl_TopMenu/obj_Menu/Button_02_TeamRecord"));
                // With seeds 4 and 5, the compare panel must name England at home and Japan away.
                Assert.True(player.WaitUntil(() => Text(Compare + "/lbl_HomeName") == "England" && Text(Compare + "/lbl_AwayName") == "Japan", 10), "no live match:\n" + StartFixture.Dump());
                // Leaving through btn_Back closes the live match before the finally restores the
                // minute's length.
                Assert.True(player.Execute("click root_UI/pfb_Match(Clone)/sc_MatchUI/btn_Back"));
            }
            finally
            {
                // Restored first so that no later test runs with one-minute match minutes.
                World.MatchMinuteSeconds = minute;
                lock (m_start.m_world)
                    m_start.m_world.Records("T_stWorldcupSchedule").Remove(match);
            }
        }

        // A cheer of the side that came out (Germany and Japan have no players: a draw) is paid its
        // stake by the side's rate (1.75, with others' 1,500,000 on the home win) by mail.
        [Fact]
        public void ACheerOfTheRightSideIsPaidByMail()
        {
            const string Mails = "root_UI/pfb_MailBox(Clone)/obj_MailBox/pnl_Scroll/grd_Mails/";
            // Kick-off 100 match minutes ago, so the match is played by the time the mailbox is
            // opened.
            JsonObject match = AddCupMatch(7102, 3, 5, -100 * World.MatchMinuteSeconds);
            lock (m_start.m_world)
            {
                // Team 1001's cheer of this match: m_serialTeamWin 0, the draw, with a stake of
                // 500,000.
                m_start.m_world.TeamRecords("T_stMatchBettingInfo", 1001).Add(new JsonObject { ["m_keyMatch"] = match["m_keyMatch"].DeepClone(), ["m_serialTeamWin"] = 0, ["m_nBettingFund"] = 500000 });
                // The match's betting pools: 1,500,000 on the home win, 500,000 on the draw and
                // none on the away win. At the draw's rate of 1.75 the stake pays 500,000 × 1.75 =
                // 875,000.
                m_start.m_world.Records("T_stMatchBettingInfoMatchs").Add(new JsonObject { ["m_keyMatch"] = match["m_keyMatch"].DeepClone(), ["m_n64SumFundWinHome"] = 1500000, ["m_n64SumFundDraw"] = 500000, ["m_n64SumFundWinAway"] = 0 });
            }
            try
            {
                Player player = m_start.AtLobby();
                Click(player, Lobby + "/btn_MailBox", Mails + "Item_00000");
                // The mailbox holds other mails too, so the first 30 items are searched for one
                // with the cheer's title and the amount 875,000.
                Assert.Contains(Enumerable.Range(0, 30), i => Text(Mails + "Item_" + i.ToString("00000") + "/lbl_Count") == "875,000" && Text(Mails + "Item_" + i.ToString("00000") + "/lbl_Title") == "$KeyString:UI_REWARD_batting_1");
            }
            finally
            {
                lock (m_start.m_world)
                    m_start.m_world.Records("T_stWorldcupSchedule").Remove(match);
            }
        }

        // A played cup match's result shows the home side's reward (by its result) and the man of
        // the match's card.
        [Fact]
        public void APlayedCupMatchsResultShowsItsRewardAndManOfTheMatch()
        {
            const string Result = "root_UI/pfb_MatchResult(Clone)";
            World world = m_start.m_world;
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            string mom;
            lock (world)
            {
                // MatchRecords returns, among its out values, the serial of the man of the match;
                // his name is then looked up across both sides' line-ups. Only serialMom is used
                // here.
                World.Match match = world.FindMatch(5101, 7001);
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> records;
                List<T_stMatchRecordGoals> goals;
                long serialMom;
                world.MatchRecords(match, out teams, out records, out goals, out serialMom);
                mom = match.Lineups.SelectMany(x => x).First(x => x.Serial == serialMom).Name;
            }
            (long Home, long Away) played = CupScore(7001);
            // The result is open once its MOM name label exists; the name itself is awaited, since
            // the label fills afterwards.
            Click(player, CupRow(player, 7001, "Brazil") + "/obj_Result", Result + "/obj_MOM/lbl_PlayerName");
            Assert.True(player.WaitUntil(() => Text(Result + "/obj_MOM/lbl_PlayerName") == mom, 10), "no man of the match " + mom + ":\n" + Player.Dump(Result + "/obj_MOM"));

            // The Reward tab, opened from another, shows the home side's reward.
            player.Wait(1);
            // The Reward tab is reached from the Record tab, as the test's comment has it opened
            // from another; each click waits a second for the tab to switch.
            Assert.True(player.Execute("click " + Result + "/obj_Navi4/Record"));
            player.Wait(1);
            Assert.True(player.Execute("click " + Result + "/obj_Navi4/Reward"));
            player.Wait(1);
            // Expected fund, fame and experience by the home side's result: a win gives 15,000, 3
            // and 20, a draw 10,000, 1 and 10, a loss 7,000, 0 and 5. A 2-1 score picks the first.
            string[] reward = played.Home > played.Away ? new[] { "15,000", "3", "20" } : played.Home == played.Away ? new[] { "10,000", "1", "10" } : new[] { "7,000", "0", "5" };
            Assert.Equal(reward, new[] { Text(Result + "/obj_Reward/lbl_TotalFund"), Text(Result + "/obj_Reward/lbl_TeamFame"), Text(Result + "/obj_Reward/lbl_TeamExp") });
        }

        // Brazil's coach took its goalkeeper, Yeon Sungjae (ML), here without a place at his club,
        // and Min Kyungho (MC): the nation fields eleven at one formation's places, the three at
        // places of their positions, Min beside the other centre midfielder, and fills the eleven
        // and the bench with its best, as its match with Japan (without players) shows in its
        // result's ratings.
        [Fact]
        public void ANationFieldsThePlayersItsCoachTook()
        {
            JsonObject match, yeon;
            JsonNode place;
            lock (m_start.m_world)
            {
                // The keeper's basic info is edited in place to LOC_NONE, leaving him no place at
                // his club, and his old location is kept to be put back.
                yeon = (JsonObject)m_start.m_world.Records("T_stPlayerInfo").Single(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"] == 106018)["m_stPlayerInfoBasic"];
                place = yeon["m_eLocationPlayer"];
                yeon["m_eLocationPlayer"] = eLocationPlayer.LOC_NONE.ToString();
                // Nation team 3012 takes three players, and the assertion requires the take to
                // report success.
                Assert.True(m_start.m_world.TakeNationalPlayers(3012, new List<long> { 106001, 106018, 106007 }));
                // Added inside the same lock, 100 match minutes in the past with seeds 2 and 5, so
                // the result is there when CupRatings opens it.
                match = AddCupMatch(7103, 2, 5, -100 * World.MatchMinuteSeconds);
            }
            try
            {
                string[] names = CupRatings(7103);
                // Eleven non-empty, distinct names: no one is rated twice and no rating row is
                // empty.
                Assert.Equal(11, names.Where(x => !string.IsNullOrEmpty(x)).Distinct().Count());
                Assert.Contains("Heo Jaewon", names);
                Assert.Contains("Yeon Sungjae", names);
                Assert.Contains("Min Kyungho", names);
                Assert.Contains("Sim Woojae", names);
                Assert.DoesNotContain("Jeon Hyukjin", names);
                // The bench is the line-up's players at SUB_1 and after; the nation must field
                // seven there beside its eleven.
                lock (m_start.m_world)
                    Assert.Equal(7, m_start.m_world.FindMatch(5101, 7103).Lineups[0].Count(x => x.Location >= eLocationPlayer.SUB_1));
            }
            finally
            {
                lock (m_start.m_world)
                {
                    // Puts the schedule and the keeper's location back as the world file had them.
                    m_start.m_world.Records("T_stWorldcupSchedule").Remove(match);
                    yeon["m_eLocationPlayer"] = place.DeepClone();
                }
            }
        }

        // Founded teams hold copies of one licence player: here Ko Minhyuk has a better copy and
        // Ju Taekyung a worse one Brazil's coach took. The nation fields each once, the taken copy,
        // else the best, and its result's ratings name no one twice.
        [Fact]
        public void ANationFieldsALicencePlayerOnce()
        {
            var copies = new List<JsonObject>();
            JsonObject match;
            lock (m_start.m_world)
            {
                // For each of two players: its serial, the licence index it is given, and the
                // ability of the copy made of it, 90 for the better copy and 40 for the worse.
                foreach (var (serial, license, ability) in new[] { (106011L, 9011, 90), (106009L, 9009, 40) })
                {
                    var basic = (JsonObject)m_start.m_world.Records("T_stPlayerInfo").Single(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"] == serial)["m_stPlayerInfoBasic"];
                    basic["m_indexLicensePlayer"] = license;
                    // The copy is the whole player record, cloned from the basic info's parent,
                    // with its serial raised by 900 (106011 becomes 106911 and 106009 becomes
                    // 106909), the new ability and no place.
                    var copy = (JsonObject)basic.Parent.DeepClone();
                    (copy["m_stPlayerInfoBasic"]["m_serialPlayer"], copy["m_stPlayerInfoBasic"]["m_fAvgAbility"], copy["m_stPlayerInfoBasic"]["m_eLocationPlayer"]) = (serial + 900, ability, eLocationPlayer.LOC_NONE.ToString());
                    m_start.m_world.Records("T_stPlayerInfo").Add(copy);
                    copies.Add(copy);
                }
                // The coach takes only 106909, the worse copy of 106009.
                Assert.True(m_start.m_world.TakeNationalPlayers(3012, new List<long> { 106909 }));
                match = AddCupMatch(7106, 2, 5, -100 * World.MatchMinuteSeconds);
            }
            try
            {
                string[] names = CupRatings(7106);
                Assert.Equal(11, names.Where(x => !string.IsNullOrEmpty(x)).Distinct().Count());
                lock (m_start.m_world)
                    Assert.Equal(new long[] { 106909, 106911 }, m_start.m_world.FindMatch(5101, 7106).Lineups[0].Where(x => x.License != 0).Select(x => x.Serial).OrderBy(x => x));
            }
            finally
            {
                lock (m_start.m_world)
                {
                    m_start.m_world.Records("T_stWorldcupSchedule").Remove(match);
                    // Each copy is removed by reference, and its original, found by the copy's
                    // serial less 900, loses the licence index set above.
                    foreach (JsonObject copy in copies)
                    {
                        m_start.m_world.Records("T_stPlayerInfo").Remove(copy);
                        m_start.m_world.Records("T_stPlayerInfo").Single(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"] == (long)copy["m_stPlayerInfoBasic"]["m_serialPlayer"] - 900)["m_stPlayerInfoBasic"].AsObject().Remove("m_indexLicensePlayer");
                    }
                }
            }
        }

        // The names of the eleven rated in the result of the cup match (with Japan) of the serial.
        string[] CupRatings(long serialGame)
        {
            // Rows is the prefix of the rating rows itm_00 to itm_10 on the result's record tab.
            const string Result = "root_UI/pfb_MatchResult(Clone)", Rows = Result + "/obj_Record/obj_Position/obj_Players/itm_";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            Click(player, CupRow(player, serialGame, "Japan") + "/obj_Result", Result + "/obj_MOM/lbl_PlayerName");
            player.Wait(1);
            Assert.True(player.Execute("click " + Result + "/obj_Navi4/Record"));
            player.Wait(1);
            // Btn_1 of the record's list is chosen, then the rows are read once the first name is
            // filled.
            Assert.True(player.Execute("click " + Result + "/obj_Record/obj_List/Btn_1"));
            Assert.True(player.WaitUntil(() => !string.IsNullOrEmpty(Text(Rows + "00/lbl_Name")), 10), "no ratings:\n" + Player.Dump(Result + "/obj_Record"));
            // Always eleven entries; a row that is not filled reads as null or empty, which
            // callers filter out before counting.
            return Enumerable.Range(0, 11).Select(i => Text(Rows + i.ToString("00") + "/lbl_Name")).ToArray();
        }

        // Seoul FC made its nation's coach for a test, which takes the record out again.
        JsonObject AddKoreasCoach()
        {
            // A coach record for nation index 41 that names team 1001; the same object is returned
            // so that the caller removes it by reference.
            var coach = new JsonObject { ["m_indexNationWorldcup"] = 41, ["m_serialTeamCoach"] = 1001, ["m_strTeamNameCoach"] = "Seoul FC", ["m_indexNationCoach"] = 41, ["m_indexEmblemCoach"] = 1 };
            lock (m_start.m_world)
                m_start.m_world.CoachTeams().Add(coach);
            // Cleared so the client asks for the cup's base info again and sees team 1001 as the
            // nation's coach.
            utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            return coach;
        }

        // Seoul FC, Korea Republic's coach here, took its keeper Kim Minjun and Kang Yejun (ML),
        // swaps them in the national line-up and saves it: the national team keeps it as its own,
        // loads it again and its match fields it; the club's line-up stays as it was.
        [Fact]
        public void ACoachsNationalLineUpIsTheNationsOwnAndLeavesTheClubsWhole()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)", LineUp = "root_UI/pfb_TeamLineUp(Clone)", Rows = LineUp + "/obj_TeamMembers/pnl_List/grd_List/";
            World world = m_start.m_world;
            string club;
            JsonObject match;
            lock (world)
            {
                // Nation team 3041 takes the two players the test swaps.
                Assert.True(world.TakeNationalPlayers(3041, new List<long> { 100001, 100006 }));
                // The club's tactics record is kept as JSON text, so after the save the whole
                // record can be compared for any change.
                club = world.Records("T_stTacticsTeam").Single(x => (long)x["m_serialTeam"] == 1001).ToJsonString();
                // A match an hour ahead, still to be played, whose national line-up the saved one
                // must fill.
                match = AddCupMatch(7105, 1, 5, 3600);
            }
            JsonObject coach = AddKoreasCoach();
            try
            {
                Player player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                // The line-up is ready once the row 0_011 shows a name.
                Click(player, Hub + "/btn_PlayerList", Rows + "0_011/obj_Item/obj_Common/lbl_Name");
                // Their rows (kind_place), wherever the nation fields them beside keepers other tests took.
                Func<string, string> row = name => Enumerable.Range(0, 26).Select(i => "0_" + i.ToString("D3")).Concat(Enumerable.Range(101, 7).Select(i => "1_" + i)).First(x => StartFixture.Text(Rows + x + "/obj_Item/obj_Common/lbl_Name")?.EndsWith(name) == true);
                // Rows are named kind_place, 0_000 to 0_025 and 1_101 to 1_107, and the name label
                // may carry a prefix, hence EndsWith; First throws when a name is in none of those
                // rows.
                string kim = row("Kim Minjun"), kang = row("Kang Yejun");
                // Dragging one row onto the other swaps the two players' places in the client's
                // national line-up.
                Assert.True(player.Execute("drag " + Rows + kim + " " + Rows + kang));
                player.Wait(1);
                Click(player, LineUp + "/obj_BottomMenu/btn_Save", Confirm);
                Close(player, "$KeyString:UI_AddList_40");
                lock (world)
                {
                    // The club's tactics record has the same JSON text as before, so the save
                    // reached the national team alone.
                    Assert.Equal(club, world.Records("T_stTacticsTeam").Single(x => (long)x["m_serialTeam"] == 1001).ToJsonString());
                    List<World.MatchPlayer> fielded = world.FindMatch(5101, 7105).Lineups[0];
                    // The place number is the part of the row after the kind and underscore:
                    // "0_011" gives place 11, "1_103" gives 103. After the swap, 100006 must hold
                    // the first row's place and 100001 the second's in the match's first line-up.
                    Assert.Equal(((eLocationPlayer)int.Parse(kim.Substring(2)), (eLocationPlayer)int.Parse(kang.Substring(2))), (fielded.Single(x => x.Serial == 100006).Location, fielded.Single(x => x.Serial == 100001).Location));
                }
                Click(player, LineUp + "/obj_BottomMenu/btn_Back", Hub + "/btn_PlayerList");
                player.Wait(1);
                Click(player, Hub + "/btn_PlayerList", Rows + kim + "/obj_Item/obj_Common/lbl_Name");
                // Opening the line-up again must show the second name in the first name's old row,
                // loaded back from the nation's saved line-up.
                Assert.True(player.WaitUntil(() => Text(Rows + kim + "/obj_Item/obj_Common/lbl_Name")?.EndsWith("Kang Yejun") == true, 10), "no saved line-up:\n" + Player.Dump(LineUp));
            }
            finally
            {
                lock (world)
                {
                    // Drops every tactics record of team 3041, so the next test's national line-up
                    // starts without the one saved here.
                    world.Records("T_stTacticsTeam").RemoveAll(x => (long)x["m_serialTeam"] == 3041);
                    world.CoachTeams().Remove(coach);
                    world.Records("T_stWorldcupSchedule").Remove(match);
                }
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        // A player Korea Republic's coach took whose record is gone (released from his club) is left out of
        // the national squad, which the coach's line-up then opens with.
        [Fact]
        public void TheNationalSquadLeavesOutATakenPlayerWhoseRecordIsGone()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)", Count = "root_UI/pfb_TeamLineUp(Clone)/obj_TeamMembers/lbl_PlayerCount";
            World world = m_start.m_world;
            lock (world)
            {
                // A copy of player 100021 under serial 100099 exists only long enough to be taken;
                // its record is then removed, leaving the nation a taken serial that has no
                // record.
                var gone = (JsonObject)world.Records("T_stPlayerInfo").Single(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"] == 100021).DeepClone();
                gone["m_stPlayerInfoBasic"]["m_serialPlayer"] = 100099;
                world.Records("T_stPlayerInfo").Add(gone);
                Assert.True(world.TakeNationalPlayers(3041, new List<long> { 100099 }));
                world.Records("T_stPlayerInfo").Remove(gone);
            }
            JsonObject coach = AddKoreasCoach();
            try
            {
                Player player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                Click(player, Hub + "/btn_PlayerList", Count);
                // The label's count must equal the world's count of national players, which leaves
                // 100099 out, over the limit of 50.
                Assert.True(player.WaitUntil(() => Text(Count) == NationalCount(3041) + "/50", 10), "no squad:\n" + Player.Dump(Count));
                Assert.DoesNotContain(world.NationalPlayers(3041), x => x.m_stPlayerInfoBasic.m_serialPlayer == 100099);
            }
            finally
            {
                lock (world)
                    world.CoachTeams().Remove(coach);
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        // Korea Republic's coach takes Kim Minjun and Busan United's keepers Go Taeho and Yeon Jaeho,
        // whose computer team's records have no kind: the national line-up lists and counts all three.
        [Fact]
        public void TheNationalLineUpListsThePlayersTakenFromAComputerTeam()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)", Members = "root_UI/pfb_TeamLineUp(Clone)/obj_TeamMembers";
            lock (m_start.m_world)
                Assert.True(m_start.m_world.TakeNationalPlayers(3041, new List<long> { 100001, 102001, 102012 }));
            JsonObject coach = AddKoreasCoach();
            try
            {
                Player player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                Click(player, Hub + "/btn_PlayerList", Members + "/lbl_PlayerCount");
                // All three are counted once the label equals the world's count over 50.
                Assert.True(player.WaitUntil(() => Text(Members + "/lbl_PlayerCount") == NationalCount(3041) + "/50", 10), "not all counted:\n" + Player.Dump(Members));
                // Every label text in the list is collected, and each name must end one of them,
                // since list labels may carry a prefix.
                string[] names = Player.Find(Members + "/pnl_List").GetComponentsInChildren<UILabel>().Select(x => x.text).ToArray();
                Assert.All(new[] { "Kim Minjun", "Go Taeho", "Yeon Jaeho" }, x => Assert.Contains(names, y => y.EndsWith(x)));
            }
            finally
            {
                lock (m_start.m_world)
                    m_start.m_world.CoachTeams().Remove(coach);
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        [Fact]
        public void TheRankingsGroupStandsByItsResults()
        {
            // The nation ranking's group panel: obj_GroupItem_00 is its first row and
            // obj_GroupItem_03 its fourth and last.
            const string Group = "root_UI/pfb_WncRanking(Clone)/obj_Main/obj_NationRanking/pnl_Group";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)");
            Assert.True(player.Execute("click root_UI/pfb_WorldNationsCup(Clone)/btn_Rank"));
            // Waiting for the last row's name means the whole group has been filled.
            Assert.True(player.WaitUntil(() => !string.IsNullOrEmpty(Text(Group + "/obj_GroupItem_03/lbl_NationName")), 20), "no group:\n" + StartFixture.Dump());

            // Korea Republic against Brazil, as the engine played it: the winner first, the loser last.
            (long Home, long Away) played = CupScore(7001);
            // Worked: a 2-1 home win puts Korea Republic first with 3 points and a goal difference
            // of 1, and Brazil last with 0 and -1; a 0-2 loss puts Brazil first with 3 and 2, and
            // Korea Republic last with 0 and -2.
            long nDifference = Math.Abs(played.Home - played.Away);
            Assert.Equal(new[] { played.Home > played.Away ? "Korea Republic" : "Brazil", "3", nDifference.ToString() }, new[] { Text(Group + "/obj_GroupItem_00/lbl_NationName"), Text(Group + "/obj_GroupItem_00/lbl_PTs"), Text(Group + "/obj_GroupItem_00/lbl_GD") });
            Assert.Equal(new[] { played.Home > played.Away ? "Brazil" : "Korea Republic", "0", (-nDifference).ToString() }, new[] { Text(Group + "/obj_GroupItem_03/lbl_NationName"), Text(Group + "/obj_GroupItem_03/lbl_PTs"), Text(Group + "/obj_GroupItem_03/lbl_GD") });
        }

        [Fact]
        public void ALeaguesRewardIsPaidAndAStagesMatchPlayedToItsResult()
        {
            const string Tour = "root_UI/pfb_WorldTour(Clone)";
            const string Main = Tour + "/obj_Main";
            const string Leagues = Main + "/obj_SideWindow/obj_List/pnl_List/obj_Group";
            const string Review = Tour + "/obj_Animation";
            Player player = OpenTile("Item07", Tour);
            // The client's fund before the tour, the baseline for the lobby's final amount.
            long n64Fund = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;

            // A charge while the tickets are full is refused by the client.
            string tickets = Text(Main + "/obj_Ticket/lbl_TicketCount");
            // The ticket label reads "left/max" and is kept to check that a kick-off takes one;
            // charging while the tickets are full brings only the popup Close matches.
            Assert.True(player.Execute("click " + Main + "/obj_Ticket/btn_TicketCharge"));
            Close(player, "Your World Tour Tickets are full.");

            // The first league, its two stages cleared, pays its rank's reward.
            Assert.True(player.Execute("click " + Leagues + "/item_0"));
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Main + "/btn_OK"));
            player.Wait(1.5);
            // The reward popup's Yes takes the reward; the 30,000 it adds is checked only at the
            // end, in the lobby.
            Click(player, Main + "/obj_SideWindow/btn_Reward", "root_UI/pfb_Popup_WorldTourUIReward(Clone)/btn_Yes");
            Assert.True(player.Execute("click root_UI/pfb_Popup_WorldTourUIReward(Clone)/btn_Yes"));
            Close(player, "$KeyString:UI_WorldTour_Main_61");

            // A stage against its tour team, whose popup shows the money of a win, a draw and a
            // loss; the kick-off takes a ticket and shows the match preview.
            Click(player, Main + "/btn_OK", Main + "/obj_PopupTeamInfo/lbl_WinMoney");
            // Each money label is parsed by dropping its first two characters and its commas, so
            // "$ 12,000" gives 12000; index 0 is a win, 1 a draw and 2 a loss.
            long[] money = new[] { "lbl_WinMoney", "lbl_DrawMoney", "lbl_LoseMoney" }.Select(x => long.Parse(Text(Main + "/obj_PopupTeamInfo/" + x).Substring(2).Replace(",", ""))).ToArray();
            Assert.True(player.Execute("click " + Main + "/btn_OK"));
            // The kick-off plays a preview that can run long, so its close button is awaited for
            // up to 30 seconds.
            Assert.True(player.WaitUntil(() => Player.Find(Review + "/btn_Close") != null, 30), "the preview does not end:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Review + "/btn_Close"));
            Close(player, "$KeyString:UI_WorldTour_Main_76\n$KeyString:UI_WorldTour_Main_77");
            // Worked: "5/5" before the kick-off must read "4/5" after it; only the count left
            // drops.
            Assert.Equal(int.Parse(tickets.Split('/')[0]) - 1 + "/" + tickets.Split('/')[1], Text(Main + "/obj_Ticket/lbl_TicketCount"));

            // Past its full time, the tour opened again reviews the match: its score, and the points
            // its goal difference gives the stage and its league.
            player.Wait(92 * World.MatchMinuteSeconds + 1);
            // Three Escapes step back from the tour to the lobby's more view, whose tile then
            // opens the tour again.
            for (int i = 0; i < 3; i++)
            {
                Assert.True(player.Execute("key Escape"));
                player.Wait(1);
            }
            Click(player, Lobby + "/obj_More/Item07", Review + "/obj_Basic/lbl_Score");
            string[] score = null;
            // The score label reads "home : away" and is awaited until both parts are digits,
            // because it holds other text before the review loads.
            Assert.True(player.WaitUntil(() => (score = Text(Review + "/obj_Basic/lbl_Score").Split(" : ")).All(x => x.All(char.IsDigit)), 30), "no score:\n" + StartFixture.Dump());
            int nDifference = int.Parse(score[0]) - int.Parse(score[1]);
            // Points are the goal difference held between 0 and 3: 2-0 gives 2, 5-1 gives 3, and
            // 1-1 or 0-2 gives 0.
            int nPoints = Math.Max(0, Math.Min(3, nDifference));
            Assert.True(player.WaitUntil(() => Player.Find(Review + "/btn_Close") != null, 30), "the review does not end:\n" + StartFixture.Dump());
            Assert.Equal(nPoints + "Pts", Text(Review + "/obj_Review/obj_RewardBar/obj_Bar/lbl_ArrowPoint"));
            Click(player, Review + "/btn_Close", Leagues + "/item_0/lbl_Point");
            // The league's row must show the same points, followed by "Pts.".
            Assert.Equal(nPoints + "Pts.", Text(Leagues + "/item_0/lbl_Point"));

            // Back in the lobby, the fund holds the league's reward and the result's money.
            Assert.True(player.Execute("key Escape"));
            // Worked: after a 2-0 win the lobby must read the old fund plus 30,000 plus money[0],
            // printed with group separators by N0.
            Assert.True(player.WaitUntil(() => Text(Lobby + "/lbl_GameMoney") == (n64Fund + 30000 + money[nDifference > 0 ? 0 : nDifference == 0 ? 1 : 2]).ToString("N0"), 20), "the lobby's fund:\n" + StartFixture.Dump());
        }

        [Fact]
        public void ASponsorIsChosenAndADoneMissionsRewardTaken()
        {
            const string Foundation = "root_UI/pfb_Foundation(Clone)";
            const string Attendance = "root_UI/pfb_LoginCheck(Clone)";
            const string Select = "root_UI/pfb_SponsorSelect(Clone)";
            const string Item = Select + "/obj_SponsorSelectList/pnl_SponsorList/obj_SponsorItem(Clone)";
            const string Sponsor = "root_UI/pfb_Sponsor(Clone)";
            const string List = Sponsor + "/obj_SponsorMission/obj_MissionList";
            const string Popup = "root_UI/pfb_Popup_SponsorMission(Clone)";

            // A new account founds its team, which has no sponsor.
            Player player = m_start.AtIntro();
            // A new account: id and password are typed on the intro, the account's creation
            // confirmed, three Next clicks lead through the foundation pages to the coach page,
            // and the team name is typed and created.
            Assert.True(player.Execute("type " + StartFixture.InputID + " spo01"));
            Assert.True(player.Execute("type " + StartFixture.InputPassword + " spo01"));
            Assert.True(player.Execute("click " + StartFixture.Intro + "/pnl_Develop/btn_CreateAccount"));
            Assert.True(player.WaitUntil(() => Player.Find(Confirm) != null, 30), "no account popup:\n" + StartFixture.Dump());
            player.Wait(0.5);
            Assert.True(player.Execute("click " + Confirm + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation) != null, 60), "no team creation:\n" + StartFixture.Dump());
            player.Wait(0.5);
            for (int i = 0; i < 3; i++)
                Assert.True(player.Execute("click " + Foundation + "/btn_Next"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation + "/pnl_CoachSetting") != null, 10), "no coach page:\n" + StartFixture.Dump());
            Assert.True(player.Execute("type " + Foundation + "/pnl_CoachSetting/inp_TeamName Ulsan FC"));
            Assert.True(player.Execute("click " + Foundation + "/pnl_CoachSetting/btn_Create"));
            Assert.True(player.WaitUntil(() => Player.Find(Foundation + "/pfb_Popup_Confirm(Clone)") != null, 30), "no team popup:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click " + Foundation + "/pfb_Popup_Confirm(Clone)/btn_Okay"));

            // In the lobby, once the attendance popup is closed and the season news read, the
            // sponsor choice opens: a sponsor's card, the contract, then the sponsor's season goal
            // and no missions yet.
            Assert.True(player.WaitUntil(() => Player.Find(Attendance) != null, 60), "no attendance popup:\n" + StartFixture.Dump());
            // For a new team the attendance popup comes first; the sponsor list appears only after
            // it is closed and the season news has been read.
            player.Wait(1);
            Assert.True(player.Execute("click " + Attendance + "/btn_Close"));
            StartFixture.ReadSeasonNews(player);
            Assert.True(player.WaitUntil(() => Player.Find(Item) != null, 20), "no sponsors:\n" + StartFixture.Dump());
            player.Wait(1);
            // The first sponsor card is chosen by its background collider, then the contract is
            // confirmed.
            Assert.True(player.Execute("click " + Item + "/col_BgBox"));
            player.Wait(1);
            Assert.True(player.Execute("click " + Select + "/btn_Contract"));
            Assert.True(player.WaitUntil(() => Player.Find("root_UI/obj_SponsorContractPopup(Clone)") != null, 10), "no contract:\n" + StartFixture.Dump());
            Assert.True(player.Execute("click root_UI/obj_SponsorContractPopup(Clone)/btn_OK"));
            Assert.True(player.WaitUntil(() => Text(Sponsor + "/obj_SponsorMission/obj_Info/obj_SeasonMissionList/obj_SeasonMissionItem_00/lbl_Desc") == "Finish in the top 3 of the league.", 10), "no missions:\n" + StartFixture.Dump());

            // The new team has the ordinary missions too, with no progress from its own results.
            Assert.True(player.WaitUntil(() => Text(List + "/pnl_List/ReusableItem_00002/lbl_Content") == "Play 2 league matches. (0/2)", 10), "no ordinary missions:\n" + StartFixture.Dump());
            // The new team lists three missions.
            Assert.Equal("3", Text(List + "/lbl_ListCount"));

            // The developer's team has its sponsor and missions, shown by the more view's tile, their
            // progress counted from the league's results: the done one first, its reward taken; a
            // mission not done only shows its details.
            player = OpenTile("Item08", List + "/pnl_List/ReusableItem_00002/lbl_Title");
            // OpenTile returns to the developer's team, whose sponsor screen opens from the more
            // view's Item08 tile; its fund is the baseline for the reward.
            long n64Fund = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund;
            Assert.Equal("3", Text(List + "/lbl_ListCount"));
            // The wins mission is found by its title among the first three rows, because its place
            // depends on which missions are done.
            string wins = Enumerable.Range(0, 3).Select(i => List + "/pnl_List/ReusableItem_0000" + i).First(x => Text(x + "/lbl_Title") == "Three wins");
            Assert.Equal(new[] { "Regular starts", "Play 2 league matches. (2/2)" }, new[] { Text(List + "/pnl_List/ReusableItem_00000/lbl_Title"), Text(List + "/pnl_List/ReusableItem_00000/lbl_Content") });
            // Its progress is the league wins LeagueWins counts from the world file, out of 3.
            Assert.Equal("Win 3 league matches. (" + LeagueWins() + "/3)", Text(wins + "/lbl_Content"));
            // A mission that is not done opens only its details popup, closed with btn_OK.
            Assert.True(player.Execute("click " + wins + "/btn_Active"));
            Assert.True(player.WaitUntil(() => Text(Popup + "/lbl_MissionTitle") == "Three wins", 10));
            player.Wait(0.6);
            Assert.True(player.Execute("click " + Popup + "/btn_OK"));
            player.Wait(0.6);
            // The done mission in row 0 opens the reward popup instead.
            Assert.True(player.Execute("click " + List + "/pnl_List/ReusableItem_00000/btn_Active"));
            Assert.True(player.WaitUntil(() => Text(Popup + "/lbl_MissionTitle") == "$KeyString:UI_Sponsor_Reward_1", 10), "no reward:\n" + StartFixture.Dump());
            player.Wait(0.6);
            Assert.True(player.Execute("click " + Popup + "/btn_CompleteOK"));
            // Once its reward is taken, the mission moves to the third row and shows spr_Success.
            Assert.True(player.WaitUntil(() => Player.Find(List + "/pnl_List/ReusableItem_00002/spr_Success") != null, 10), "the reward is not shown:\n" + StartFixture.Dump());
            Assert.Equal("Regular starts", Text(List + "/pnl_List/ReusableItem_00002/lbl_Title"));

            // Back in the lobby, the fund holds the mission's reward and its reward group's money.
            Assert.True(player.Execute("click " + Sponsor + "/btn_Back"));
            // Worked: the fund rises by 20,000 from the mission's reward and 5,000 from its reward
            // group, 25,000 in all.
            Assert.True(player.WaitUntil(() => Text(Lobby + "/lbl_GameMoney") == (n64Fund + 20000 + 5000).ToString("N0"), 20), "the lobby's fund:\n" + StartFixture.Dump());
        }

        [Fact]
        public void WorldTourTicketsBoughtWithCashAreAddedAndPaid()
        {
            const string Ticket = "root_UI/pfb_WorldTour(Clone)/obj_Main/obj_Ticket";
            const string CashUse = "root_UI/pfb_Popup_CashUse(Clone)";
            World world = m_start.m_world;
            lock (world)
                (world.TourTickets(1001)["m_byMatchedCountOnToday"], world.TourTickets(1001)["m_UpdateTime"]) = (0, "now");
            // The first account's cash before the charge.
            long n64Cash = (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Cash"]);

            // Out of tickets: the charge's price is the cash use row's, and its tickets are kept.
            Player player = OpenTile("Item07", Ticket + "/lbl_TicketCount");
            Assert.Equal("0/5", Text(Ticket + "/lbl_TicketCount"));
            Click(player, Ticket + "/btn_TicketCharge", CashUse + "/btn_Okay");
            // The cash use popup shows the charge's price of 10.
            Assert.Equal("10", Text(CashUse + "/lbl_UseCash"));
            player.Wait(1);
            Assert.True(player.Execute("click " + CashUse + "/btn_Okay"));
            Assert.True(player.WaitUntil(() => Text(Ticket + "/lbl_TicketCount") == "5/5", 10), "no tickets:\n" + StartFixture.Dump());
            // Both the world's count, 5 as a decimal from WorldValues.Number, and the cash, now 10
            // lower, must match.
            Assert.Equal((5m, n64Cash - 10), (WorldValues.Number(world.TourTickets(1001)["m_byMatchedCountOnToday"]), (long)WorldValues.Number(world.Team(world.FirstAccount)["m_n64Cash"])));
        }

        [Fact]
        public void TheHighestBidCoachesItsNationOnceTheBiddingClosesAndOpensItsLineUp()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)";
            const string LineUp = "root_UI/pfb_TeamLineUp(Clone)";
            const string Apply = "root_UI/pfb_WncApplyCoach(Clone)";
            const string Found = LineUp + "/obj_SelectPlayer/obj_WncSelectPlayer(Clone)/obj_Result/obj_SearchedList/pnl_List/";
            World world = m_start.m_world;
            // The coach betting period, its end and team 1001's bid are kept for the finally, and
            // the national squad's size is kept for the counts below.
            JsonObject period = world.Records("T_stWorldcupDate").Single(x => (string)x["m_eWorldcupTimeType"] == "eWorldcupTimeType_Coach_Betting");
            JsonNode end = period["m_dateEnd"].DeepClone();
            var bid = world.CoachBid(1001);
            int taken = NationalCount(3041);
            lock (world)
            {
                // Team 1001 bids 1,000,000 above its own bid for nation 41 and the bidding is made
                // to have closed a minute ago, so the next request finds team 1001 that nation's
                // coach.
                world.SetCoachBid(1001, 41, bid.Value + 1000000);
                period["m_dateEnd"] = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            try
            {
                // The client asks for the cup's base info again, whose coaches now hold the team;
                // the national line-up's last tab searches the nation's players, two chosen are
                // taken, and the line-up then lists them.
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
                Player player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                Click(player, Hub + "/btn_PlayerList", LineUp + "/obj_TeamMembers/lbl_PlayerCount");
                // The title key and "n/50" show the national line-up, with n the squad's size
                // before any take.
                Assert.Equal(("$KeyString:UI_TeamInformation_info_34", taken + "/50"), (Text(LineUp + "/lbl_Title"), Text(LineUp + "/obj_TeamMembers/lbl_PlayerCount")));
                // The last tab's search lists the nation's players; two results are selected and
                // then confirmed with OK and with Yes on the alert.
                Click(player, LineUp + "/obj_WncTopNavi/SelectPlayer", Found + "ReusableItem_00001/btn_Select");
                player.Wait(1);
                Click(player, Found + "ReusableItem_00000/btn_Select", Found + "ReusableItem_00001/btn_Select");
                Click(player, Found + "ReusableItem_00001/btn_Select", LineUp + "/obj_BottomMenu/btn_OK");
                Click(player, LineUp + "/obj_BottomMenu/btn_OK", "root_UI/pfb_Popup_Alert(Clone)/btn_Yes");
                Click(player, "root_UI/pfb_Popup_Alert(Clone)/btn_Yes", LineUp + "/obj_WncTopNavi/Players");
                // Both are taken: the world's count is two higher and the client's list of serials
                // still to send is empty.
                Assert.True(player.WaitUntil(() => NationalCount(3041) == taken + 2 && utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_lLstSerialPlayerForSend.Count == 0, 10), "none taken:\n" + Player.Dump(LineUp));
                Click(player, LineUp + "/obj_WncTopNavi/Players", LineUp + "/obj_TeamMembers/lbl_PlayerCount");
                Assert.True(player.WaitUntil(() => Text(LineUp + "/obj_TeamMembers/lbl_PlayerCount") == taken + 2 + "/50", 10), "no players:\n" + Player.Dump(LineUp));

                // A third chosen but not confirmed: leaving asks, and No leaves him out.
                player.Wait(1);
                // A third is selected but Back is pressed; No on the alert leaves without the
                // take, so the count stays two above.
                Click(player, LineUp + "/obj_WncTopNavi/SelectPlayer", Found + "ReusableItem_00000/btn_Select");
                player.Wait(1);
                Click(player, Found + "ReusableItem_00000/btn_Select", LineUp + "/obj_BottomMenu/btn_Back");
                Click(player, LineUp + "/obj_BottomMenu/btn_Back", "root_UI/pfb_Popup_Alert(Clone)/btn_No");
                Click(player, "root_UI/pfb_Popup_Alert(Clone)/btn_No", Hub + "/btn_PlayerList");
                Assert.Equal(taken + 2, NationalCount(3041));

                // The bid screen shows the team as its nation's coach (the nation's top bid).
                player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                // The bid screen names the team as its nation's coach, and the world holds a coach
                // record for team 1001 and nation 41.
                Click(player, Hub + "/btn_ApplyCoach", Apply + "/obj_MyNationInfo/btn_Apply/tex_CoachEmblem");
                Assert.Equal("Seoul FC", Text(Apply + "/obj_MyNationInfo/btn_Apply/lbl_Apply"));
                Assert.Contains(world.CoachTeams(), x => (long)x["m_serialTeamCoach"] == 1001 && WorldValues.Number(x["m_indexNationWorldcup"]) == 41);
            }
            finally
            {
                lock (world)
                {
                    // Restores the period's end and team 1001's bid and drops the coach record the
                    // close created.
                    period["m_dateEnd"] = end;
                    world.SetCoachBid(1001, bid.Key, bid.Value);
                    world.CoachTeams().RemoveAll(x => (long)x["m_serialTeamCoach"] == 1001);
                }
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        [Fact]
        public void ATourMatchsResultOpensFromTheSchedule()
        {
            const string Rows = "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Matches/pnl_Scroll/grd_Matches/";
            const string Result = "root_UI/pfb_MatchResult(Clone)";
            World world = m_start.m_world;
            // AddTourMatch fills the empty stage object, m_nSerialGame among its values, which
            // then finds the match's schedule row.
            var stage = new JsonObject();
            lock (world)
                world.AddTourMatch(1001, 1004, stage);
            Player player = m_start.AtLobby();
            // Past full time, 92 match minutes and one second, so the schedule holds the result.
            player.Wait(92 * World.MatchMinuteSeconds + 1);
            JsonObject match;
            lock (world)
                match = world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialGame"] == (long)stage["m_nSerialGame"]);

            // Today's matches (the season's eighth day) list it, against the tour team.
            Click(player, Lobby + "/obj_MainTop/Item03", "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Dates/pnl_Scroll/grd_Dates/item_0007");
            // item_0007 is the eighth day button, counted from item_0000.
            Assert.True(player.Execute("click root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Dates/pnl_Scroll/grd_Dates/item_0007"));
            string row = null;
            // A row must name the tour team and show both scores as the world's schedule holds
            // them, so a row for another game is never taken.
            Assert.True(player.WaitUntil(() => (row = Enumerable.Range(0, 10).Select(i => Rows + "item_000" + i).FirstOrDefault(x => Text(x + "/lbl_AwayTeamName") == "Daegu Rovers"
                && Text(x + "/lbl_HomeScore1") == match["m_usGoals_Home"].ToString() && Text(x + "/lbl_AwayScore1") == match["m_usGoals_Away"].ToString())) != null, 10), "no tour match:\n" + StartFixture.Dump());
            Click(player, row + "/btn_Before", Result + "/obj_Score/lbl_HomeScore");
            Assert.True(player.WaitUntil(() => Text(Result + "/obj_TopInfo_League/lbl_AwayTeamName") == "Daegu Rovers", 10), "no teams:\n" + Player.Dump(Result));
            Assert.Equal(("Seoul FC", match["m_usGoals_Home"].ToString(), match["m_usGoals_Away"].ToString()), (Text(Result + "/obj_TopInfo_League/lbl_HomeTeamName"), Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore")));
            // The game type label holds a key, which must localize to "World Tour" for a tour
            // match.
            Assert.Equal("World Tour", UIDefineInfo.GetStringLocalizing(Text(Result + "/obj_Score/lbl_GameType")));
            // A tour result uses the five-tab navigation, whose Record tab must exist.
            Assert.NotNull(Player.Find(Result + "/obj_Navi5/Record"));
        }

        // A founded team's stage of the world tour (the second league's first, against Daegu
        // Rovers) played to its full time: the result's reward shows the team experience the
        // stage popup promises for its result (10 + 2 + 8 by the result's rate), which the team
        // has gained.
        [Fact]
        public void ATourStagesResultGivesItsTeamExperience()
        {
            const string Rows = "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Matches/pnl_Scroll/grd_Matches/";
            const string Result = "root_UI/pfb_MatchResult(Clone)";
            World world = m_start.m_world;
            Player player = m_start.AtNewTeam("t1tour");
            var stage = new JsonObject { ["m_nDifficultyOption"] = 1, ["m_nLeagueIndex"] = 2, ["m_nLeagueTeamIndex"] = 10201, ["m_nTeamIndex"] = 1, ["m_nBestRank"] = 0, ["m_nBestPoint"] = 0 };
            JsonObject team;
            decimal nExp;
            lock (world)
            {
                // The new team's experience is read first; its stage is then added to its tour
                // records and the stage's match is scheduled against team 1004.
                long serialTeam = (long)world.FindAccount("t1tour")["m_serialTeam"];
                team = world.TeamOf(serialTeam);
                nExp = WorldValues.Number(team["m_nTeamLevelExp"]);
                world.TeamRecords("T_stSingleTourPlayTeamInfo", serialTeam).Add(stage);
                world.AddTourMatch(serialTeam, 1004, stage);
            }
            // Past full time, so the stage's match has its result when the schedule is opened.
            player.Wait(92 * World.MatchMinuteSeconds + 1);

            Click(player, Lobby + "/obj_MainTop/Item03", "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Dates/pnl_Scroll/grd_Dates/item_0007");
            Assert.True(player.Execute("click root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Dates/pnl_Scroll/grd_Dates/item_0007"));
            string row = null;
            Assert.True(player.WaitUntil(() => (row = Enumerable.Range(0, 10).Select(i => Rows + "item_000" + i).FirstOrDefault(x => Text(x + "/lbl_AwayTeamName") == "Daegu Rovers")) != null, 10), "no tour match:\n" + StartFixture.Dump());
            Click(player, row + "/btn_Before", Result + "/obj_Navi5/Reward");
            Assert.True(player.Execute("click " + Result + "/obj_Navi5/Reward"));
            JsonObject match;
            lock (world)
                match = world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialGame"] == (long)stage["m_nSerialGame"]);
            // Worked: a win gives 20 experience (10 + 2 + 8), a draw 10 and a loss 4, so a 1-0 win
            // expects "20".
            int nDifference = (int)WorldValues.Number(match["m_usGoals_Home"]) - (int)WorldValues.Number(match["m_usGoals_Away"]);
            int nGained = nDifference > 0 ? 20 : nDifference == 0 ? 10 : 4;
            Assert.True(player.WaitUntil(() => Text(Result + "/obj_Reward/lbl_TeamExp") == nGained.ToString(), 10), "not the stage's experience:\n" + Player.Dump(Result));
            lock (world)
                Assert.Equal(nExp + nGained, WorldValues.Number(team["m_nTeamLevelExp"]));
        }

        [Fact]
        public void TheTourTeamsFormationShowsItsPlayersAndAPlayersCard()
        {
            const string Main = "root_UI/pfb_WorldTour(Clone)/obj_Main";
            const string Formation = Main + "/obj_PopupFormation";
            // The tour counts as open once item_1, the second league in the list, exists.
            Player player = OpenTile("Item07", Main + "/obj_SideWindow/obj_List/pnl_List/obj_Group/item_1");

            // The Europe League's stage against Daegu Rovers: its popup's details show the tour
            // team's formation, and a player's tap his card.
            Assert.True(player.Execute("click " + Main + "/obj_SideWindow/obj_List/pnl_List/obj_Group/item_1"));
            player.Wait(0.5);
            Click(player, Main + "/btn_OK", Main + "/obj_PopupTeamInfo/btn_Detail");
            Click(player, Main + "/obj_PopupTeamInfo/btn_Detail", Formation + "/obj_List/obj_Card_01");
            // The first two cards' names and the tactics name "Normal" are checked together.
            Assert.Equal(new[] { "Pyo Jinwoo", "Gil Sangmin", "Normal" }, new[] { Text(Formation + "/obj_List/obj_Card_00/obj_Player/lbl_Name"), Text(Formation + "/obj_List/obj_Card_01/obj_Player/lbl_Name"), Text(Formation + "/lbl_TacticsName") });
            // Tapping the second card opens the player's card, whose year-name label must contain
            // his name.
            Click(player, Formation + "/obj_List/obj_Card_01", "root_UI/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName");
            Assert.True(player.WaitUntil(() => Text("root_UI/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName").Contains("Gil Sangmin"), 10), "no card:\n" + Player.Dump("root_UI/pnl_PlayerInfo(Clone)"));
        }

        [Fact]
        public void TheLoginShowsNoAdvertisement()
        {
            Player player = m_start.AtLobby();
            player.Wait(2);
            // Neither the advertisement popup nor the client's advertisement flag appears after
            // two seconds in the lobby.
            Assert.Null(Player.Find("root_UI/pfb_Popup_Advertisement(Clone)"));
            Assert.False(utilSingleTon<appDataMgr>.Instance.m_bAdvertisementPacket);
        }

        // The server's rules of the world tour and the sponsor missions: a team's tickets and tour
        // records are its own; a stage's match, once the schedule has its result, gives the stage's
        // best rank and points once, its league's sum and clears and the result's money, and the
        // cleared league's rank its reward group; a mission counts the team's results of its kind.
        [Fact]
        public void ServerCountsEachTeamsStagesAndMissionsFromItsResults()
        {
            // A fresh copy of the world file rather than the fixture's, so no lock is needed and
            // nothing done here reaches other tests.
            World world = World.Load(StartFixture.WorldPath);
            // A second account creates a team with one licence player, to check that tour records
            // belong to each team.
            JsonObject account = world.FirstAccount, other = world.AddAccount("tour01", "tour01");
            var create = new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Jeju FC" };
            create.m_vecIndexLicensePlayer.Add(1);
            world.CreateTeam(other, create);
            JsonObject tickets = world.TourTickets(1001);
            (tickets["m_byMatchedCountOnToday"], tickets["m_UpdateTime"]) = (0, "now-61m");
            // With the count set to 0 and the update time "now-61m", the world must report 2 for
            // team 1001 and 5 for the new team, which has no tour records yet.
            Assert.Equal((2m, 5m), (WorldValues.Number(world.TourTickets(1001)["m_byMatchedCountOnToday"]), WorldValues.Number(world.TourTickets((long)other["m_serialTeam"])["m_byMatchedCountOnToday"])));
            Assert.Empty(world.TeamRecords("T_stSingleTourPlayTeamInfo", (long)other["m_serialTeam"]));

            // The second league's stage won by two goals.
            decimal n64Fund = WorldValues.Number(world.Team(account)["m_n64Fund"]);
            // A stage of league 2 with best rank and best points 0 is added for team 1001 and its
            // match is scheduled.
            var stage = new JsonObject { ["m_nDifficultyOption"] = 1, ["m_nLeagueIndex"] = 2, ["m_nLeagueTeamIndex"] = 10201, ["m_nTeamIndex"] = 1, ["m_nBestRank"] = 0, ["m_nBestPoint"] = 0 };
            world.TeamRecords("T_stSingleTourPlayTeamInfo", 1001).Add(stage);
            world.AddTourMatch(1001, 1004, stage);
            JsonObject match = world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialGame"] == (long)stage["m_nSerialGame"]);
            // The match is a competition-7 game, and TourMatchSerial maps the stage's game serial
            // back to its match serial.
            Assert.Equal((7m, WorldValues.Number(match["m_serialMatch"])), (WorldValues.Number(match["m_indexCompetition"]), world.TourMatchSerial((long)stage["m_nSerialGame"])));
            // The result is written as the engine writes one: a normal result, 2-0.
            match["m_eMatchResultType"] = "eMatchResult_Normal";
            (match["m_usGoals_Home"], match["m_usGoals_Away"]) = (2, 0);
            // Settled twice: the sums below are those of a single settling, so the second call
            // must add nothing.
            world.SettleTour();
            world.SettleTour();
            JsonObject league = world.TeamRecords("T_stSingleTourPlayLeagueInfo", 1001).Single(x => WorldValues.Number(x["m_nLeagueIndex"]) == 2);
            // Best rank 2 and best points 2 for a two-goal win; the league's sum is 2, with one
            // achievement and one target completion.
            Assert.Equal(new[] { 2m, 2m, 2m, 1m, 1m }, new[] { stage["m_nBestRank"], stage["m_nBestPoint"], league["m_nSumPoint"], league["m_nAchievementCount"], league["m_nTagetCompletionCount"] }.Select(WorldValues.Number));
            // Worked: the fund rises by 10,000 + 2,000 × 1 + 8,000 = 20,000.
            Assert.Equal(n64Fund + (10000 + 2000 * 1 + 8000), WorldValues.Number(world.Team(account)["m_n64Fund"]));
            // The cleared league's rank maps to reward group 1702.
            Assert.Equal(1702, world.TourRewardGroup(league));

            // The league's matches as the engine writes them: a 2-0 win and a 1-1 draw.
            foreach (var (serialMatch, nHome, nAway) in new[] { (6001L, 2, 0), (6002L, 1, 1) })
            {
                // Two league matches of the world file are rewritten with the engine's results, a
                // 2-0 and a 1-1.
                JsonObject played = world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialMatch"] == serialMatch);
                (played["m_eMatchResultType"], played["m_usGoals_Home"], played["m_usGoals_Away"]) = ("eMatchResult_Normal", nHome, nAway);
            }
            // Each sponsor-0 mission reads index:value:complete; missions 3 and 4 count 1 and are
            // not complete, and mission 5 counts 2 and is.
            world.CountMissions(account);
            Assert.Equal(new[] { "3:1:0", "4:1:0", "5:2:1" }, world.SponsorMissions(1001).Where(x => WorldValues.Number(x["m_indexSponsor"]) == 0).Select(x => x["m_indexMission"] + ":" + x["m_nValues1"] + ":" + x["m_isComplete"]));
        }

        // The developer's team's league wins, as the world's schedule has them played.
        static int LeagueWins()
        {
            // Loads its own copy of the world and settles it, so the count follows the matches the
            // file's schedule has played by now.
            World world = World.Load(StartFixture.WorldPath);
            world.SettleMatches();
            // Math.Sign of home minus away must be 1 when team 1001 is at home and -1 when it is
            // away; for any other match the wanted 2 is never a sign, so it never counts. A 1-0
            // home win counts, a 0-0 draw does not.
            return world.Records("T_stMatchInfoSchedule").Count(x => WorldValues.Number(x["m_indexCompetition"]) == 1 && (string)x["m_eMatchResultType"] == "eMatchResult_Normal"
                && Math.Sign(WorldValues.Number(x["m_usGoals_Home"]) - WorldValues.Number(x["m_usGoals_Away"])) == (WorldValues.Number(x["m_serialTeam_Home"]) == 1001 ? 1 : WorldValues.Number(x["m_serialTeam_Away"]) == 1001 ? -1 : 2));
        }

        // Once the entry closes, the coach's take on leaving the choice is refused and none joins;
        // the bid screen names Brazil's coach, the world file's.
        [Fact]
        public void AClosedEntryRefusesTheCoachsTakeAndTheBidsShowTheWorldsCoach()
        {
            const string Hub = "root_UI/pfb_WorldNationsCup(Clone)";
            const string LineUp = "root_UI/pfb_TeamLineUp(Clone)";
            const string Found = LineUp + "/obj_SelectPlayer/obj_WncSelectPlayer(Clone)/obj_Result/obj_SearchedList/pnl_List/";
            const string Brazil = "root_UI/pfb_WncApplyCoach(Clone)/obj_NationList/pnl_List/ReusableItem_00000";
            World world = m_start.m_world;
            // Every world cup period except match betting is closed, with each end kept in the
            // same order for the restore.
            JsonObject[] periods = world.Records("T_stWorldcupDate").Where(x => (string)x["m_eWorldcupTimeType"] != "eWorldcupTimeType_Match_Betting").ToArray();
            JsonNode[] ends = periods.Select(x => x["m_dateEnd"].DeepClone()).ToArray();
            var bid = world.CoachBid(1001);
            int taken = NationalCount(3041);
            lock (world)
            {
                // Team 1001's bid would make it nation 41's coach, but the entry is now closed
                // too.
                world.SetCoachBid(1001, 41, bid.Value + 1000000);
                foreach (JsonObject period in periods)
                    period["m_dateEnd"] = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            try
            {
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
                Player player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                Click(player, Hub + "/btn_PlayerList", LineUp + "/obj_TeamMembers/lbl_PlayerCount");
                // A search result is selected, then Back and Yes on the alert try to take him,
                // which the server refuses with the popup below.
                Click(player, LineUp + "/obj_WncTopNavi/SelectPlayer", Found + "ReusableItem_00000/btn_Select");
                player.Wait(1);
                Click(player, Found + "ReusableItem_00000/btn_Select", LineUp + "/obj_BottomMenu/btn_Back");
                Click(player, LineUp + "/obj_BottomMenu/btn_Back", "root_UI/pfb_Popup_Alert(Clone)/btn_Yes");
                Click(player, "root_UI/pfb_Popup_Alert(Clone)/btn_Yes", Confirm);
                Close(player, "Fail : ERRORCODE_PACKET_WORLDCUP_INVALID_STATE");
                // The squad's size is unchanged.
                Assert.Equal(taken, NationalCount(3041));

                player = OpenTile("Item06", Hub + "/obj_PlayersOpen");
                // Row 0 of the bid list must be Brazil with the world file's coach team.
                Click(player, Hub + "/btn_ApplyCoach", Brazil + "/obj_CoachTeam/lbl_CoachName");
                Assert.Equal(("Brazil", "Busan United"), (Text(Brazil + "/lbl_NationName"), Text(Brazil + "/obj_CoachTeam/lbl_CoachName")));
            }
            finally
            {
                lock (world)
                {
                    // Each period gets back its own saved end, by index.
                    for (int i = 0; i < periods.Length; i++)
                        periods[i]["m_dateEnd"] = ends[i];
                    world.SetCoachBid(1001, bid.Key, bid.Value);
                    world.CoachTeams().RemoveAll(x => (long)x["m_serialTeamCoach"] == 1001);
                }
                utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst = false;
            }
        }

        // The cup ranking's selector lists its views: Player Rank opens the players' ranking in
        // place of the nations', and Nation Rank brings the group back.
        [Fact]
        public void TheRankingsSelectorSwitchesItsViews()
        {
            const string Ranking = "root_UI/pfb_WncRanking(Clone)";
            const string List = Ranking + "/list_btn_SelectRank_Group";
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)/btn_Rank");
            Click(player, "root_UI/pfb_WorldNationsCup(Clone)/btn_Rank", Ranking + "/obj_Main/obj_NationRanking/pnl_Group");
            // The selector must list its three views in order.
            Click(player, Ranking + "/btn_SelectRank", List + "/list_item_01");
            Assert.Equal(new[] { "Nation Rank", "Player Rank", "Prize Money" }, Enumerable.Range(0, 3).Select(i => Text(List + "/list_item_0" + i + "/lbl_Name")));
            // Player Rank replaces the nation ranking with the player record view and closes the
            // list.
            Click(player, List + "/list_item_01", Ranking + "/obj_StandingPlayerRecord(Clone)");
            Assert.True(player.WaitUntil(() => Player.Find(List) == null, 5), "the list stays:\n" + Player.Dump(Ranking));
            Assert.Equal("Player Rank", Text(Ranking + "/btn_SelectRank/lbl_Name"));
            Assert.Null(Player.Find(Ranking + "/obj_Main/obj_NationRanking"));
            // Nation Rank brings the group back and removes the player view.
            Click(player, Ranking + "/btn_SelectRank", List + "/list_item_00");
            Click(player, List + "/list_item_00", Ranking + "/obj_Main/obj_NationRanking/pnl_Group");
            Assert.Null(Player.Find(Ranking + "/obj_StandingPlayerRecord(Clone)"));
        }

        // The cup's players are ranked from its played matches' records (the man of the match of
        // Korea Republic v Brazil first), and its prizes are the final's.
        [Fact]
        public void TheRankingsPlayersAndPrizesAreTheCups()
        {
            const string Ranking = "root_UI/pfb_WncRanking(Clone)";
            const string List = Ranking + "/list_btn_SelectRank_Group";
            const string Players = Ranking + "/obj_StandingPlayerRecord(Clone)";
            World world = m_start.m_world;
            string mom;
            lock (world)
            {
                World.Match match = world.FindMatch(5101, 7001);
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> records;
                List<T_stMatchRecordGoals> goals;
                long serialMom;
                // MatchRecords returns the serial of the man of the match, whose name is then
                // looked up across both line-ups.
                world.MatchRecords(match, out teams, out records, out goals, out serialMom);
                mom = match.Lineups.SelectMany(x => x).First(x => x.Serial == serialMom).Name;
            }
            Player player = OpenTile("Item06", "root_UI/pfb_WorldNationsCup(Clone)/btn_Rank");
            Click(player, "root_UI/pfb_WorldNationsCup(Clone)/btn_Rank", Ranking + "/obj_Main/obj_NationRanking/pnl_Group");
            Click(player, Ranking + "/btn_SelectRank", List + "/list_item_01");
            // The players' ranking is ready once its grid has a second item.
            Click(player, List + "/list_item_01", Players + "/pnl_List/obj_Grid/obj_Item(Clone)0001");
            // The card's name carries the player's year where he has one (a club's "2014 Son Minho").
            Assert.Equal(("Man of the Match", "1"), (UIDefineInfo.GetStringLocalizing(Text(Players + "/lbl_ValueTitle")), Text(Players + "/obj_Left/lbl_Rank")));
            // Rank 1's card must end with the man of the match's name.
            Assert.EndsWith(mom, Text(Players + "/obj_Left/obj_Card/obj_PlayerInfo(Clone)/obj_Card/lbl_YearName"));
            Click(player, Ranking + "/btn_SelectRank", List + "/list_item_02");
            // The prize grid's items 00003 and 00004 hold the winner's and the runner-up's prizes.
            Click(player, List + "/list_item_02", Ranking + "/obj_Main/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00004");
            Assert.Equal(("Winner", "$500,000", "Runner-up", "$300,000"), (Text(Ranking + "/obj_Main/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00003/lbl_Rank"), Text(Ranking + "/obj_Main/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00003/lbl_Money"),
                Text(Ranking + "/obj_Main/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00004/lbl_Rank"), Text(Ranking + "/obj_Main/obj_StandingReward(Clone)/obj_Grid/obj_Prize(Clone)00004/lbl_Money")));
        }
    }
}
