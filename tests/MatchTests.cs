using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using appMatch;
using contentsBase;
using gameServer;
using player;
using UnityEngine;
using utilCommon;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The match: the kick-off menu, a match opened from the schedule with the server's broadcast
    /// and a tactics change, a played match's result and its replay.
    /// </summary>
    [Collection("GameServer")]
    public class MatchTests
    {
        const string Lobby = StartFixture.Lobby;
        const string KickOff = "root_UI/pfb_KickOff/obj_List/";
        const string Dates = "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Dates/pnl_Scroll/grd_Dates/";
        const string Rows = "root_UI/pfb_LeagueSchedule(Clone)/obj_All/obj_Matches/pnl_Scroll/grd_Matches/";
        const string MatchUI = "root_UI/pfb_Match(Clone)/sc_MatchUI";
        const string Tactics = MatchUI + "/pnl_TopMenu/obj_Group/Page_04_Tactics/obj_Tactics";
        const string Result = "root_UI/pfb_MatchResult(Clone)";
        const string Replay = "root_UI/pfb_MatchReplay(Clone)/sc_MatchReplayUI";
        const string Popup = "root_UI/pfb_Popup_Confirm(Clone)";

        readonly StartFixture m_start;

        public MatchTests(StartFixture start)
        {
            m_start = start;
        }

        // A click once the object is shown and takes touches.
        static void Click(Player player, string path)
        {
            Until(player, () => UICamera.CanTouch(Player.Find(path)), "no " + path);
            Assert.True(player.Execute("click " + path));
        }

        static void Until(Player player, System.Func<bool> condition, string what)
        {
            Assert.True(player.WaitUntil(condition, 30), what + ":\n" + StartFixture.Dump());
        }

        // The popup's text, after which its button closes it.
        static string PopupText(Player player)
        {
            Until(player, () => Player.Find(Popup) != null, "no popup");
            string text = Text(Popup + "/lbl_Description");
            Click(player, Popup + "/btn_Okay");
            Until(player, () => Player.Find(Popup) == null, "the popup stays");
            return text;
        }

        // The schedule's date of a match's day: its dates run from the season's start as the client
        // has it, the match's day is the world's (its times fixed when it loaded, maybe the day
        // before the clock's).
        internal static string Date(StartFixture start, long serialMatch)
        {
            T_MINIDATETIME created = ((appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0)).GetCurrentSeasonInfo().m_timeCreated, time;
            lock (start.m_world)
                time = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), start.m_world.Records("T_stMatchInfoSchedule").First(x => (long)x["m_serialMatch"] == serialMatch)["m_timeMatchStart"]);
            DateTime day, first;
            T_MINIDATETIME.Minidate2Datetime(ref time, out day);
            T_MINIDATETIME.Minidate2Datetime(ref created, out first);
            return "item_" + (day.Date - first.Date).Days.ToString("D4");
        }

        // The day's first match against the team given, in the schedule opened from the lobby: the
        // day's rows run in kick-off order, with the matches the tests put at the clock's time,
        // which fall on the world's next day when the run crosses midnight.
        internal static string Row(Player player, string day, string away)
        {
            Click(player, Lobby + "/obj_MainTop/Item03");
            Until(player, () => Player.Find(Dates + "item_0013") != null, "no schedule");
            Click(player, Dates + day);
            player.Wait(1);
            string row = null;
            Until(player, () => (row = Enumerable.Range(0, 20).Select(i => Rows + "item_" + i.ToString("D4") + "/").FirstOrDefault(x => Text(x + "lbl_AwayTeamName") == away)) != null, "no match against " + away);
            return row;
        }

        // The events of a broadcast, read with the client's match classes: the setup's team names
        // and each record's type.
        static (string[] Teams, List<E_MatchRecordType> Records, List<E_MatchEventType> Types) Events(byte[] bytes)
        {
            return Events(MatchDataMgr.ReadEvents(bytes));
        }

        static (string[] Teams, List<E_MatchRecordType> Records, List<E_MatchEventType> Types) Events(List<MatchEventBase> events)
        {
            var setup = events.OfType<MatchEventSetupGameInfo>().FirstOrDefault();
            string[] teams = setup == null ? null : setup.m_Team.Select(x => Encoding.Unicode.GetString(x.m_szTeamName).TrimEnd('\0')).ToArray();
            var records = events.OfType<MatchEventRecord>().SelectMany(x => x.GetRecords()).Select(x => x.GetRecordType()).ToList();
            return (teams, records, events.Select(x => x.GetEventType()).ToList());
        }

        // The events of the match's broadcast the client has read.
        static List<MatchEventBase> Broadcast()
        {
            return utilSingleTon<MatchDataMgr>.Instance.m_listEvent.ToList();
        }

        [Fact]
        public void KickOffShowsItsTilesWhichOpenTheirScreens()
        {
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More");
            Click(player, Lobby + "/obj_More/Item13");
            Until(player, () => Player.Find(KickOff + "Item04") != null, "no kick-off menu");
            Assert.Equal(new[] { "Fixtures", "Standings", "Friendly Match", "World Tour" }, new[] { 1, 2, 3, 4 }.Select(i => Text(KickOff + "Item0" + i + "/lbl_Name")));

            Click(player, KickOff + "Item01");
            Click(player, "root_UI/pfb_LeagueSchedule(Clone)/btn_Back");
            Click(player, Lobby + "/obj_More/Item13");
            Click(player, KickOff + "Item02");
            Until(player, () => Player.Find("root_UI/pfb_Standing(Clone)") != null, "no standings");
        }

        [Fact]
        public void MatchReceivesTheBroadcastAndSendsTacticsChanges()
        {
            // The world's cup match is over at the fixture's match minute: a copy of it, started a
            // minute before it, is played in real time while the test runs.
            JsonObject live = NewCupMatch(m_start.m_world, cup => cup.AddMinutes(-1));
            using var realTime = new MatchMinute(60);
            Player player = m_start.AtLobby();

            // The lobby lists today's cup match as live; its card opens the match.
            const string Live = Lobby + "/obj_NextMatchGroup/obj_NextList/Item01";
            Until(player, () => Text(Live + "/lbl_AwayTeamName") == "Busan United", "no live match in the lobby");
            Assert.Equal("Main_Fixtures_Btn_Live", Player.Find(Live + "/spr_State").GetComponent<UISprite>().spriteName);
            Click(player, Live);
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Teams != null, "no broadcast");
            Assert.Equal(new[] { "Seoul FC", "Busan United" }, Events(Broadcast()).Teams);
            Click(player, MatchUI + "/btn_Back");
            Until(player, () => Player.Find(Lobby + "/obj_MainTop/Item03") != null, "no lobby");

            // Today's cup match, being played: the broadcast so far holds the two teams and the
            // kick-off, and a tactics change comes back as a broadcast of its own.
            string row = Row(player, Date(m_start, (long)live["m_serialMatch"]), "Busan United");
            Assert.Equal("Fixtures_Btn_Live", Player.Find(row + "btn_Before").GetComponent<UISprite>().spriteName);
            Click(player, row + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Types.Contains(E_MatchEventType.MatchState), "no broadcast");
            Assert.Equal(new[] { "Seoul FC", "Busan United" }, Events(Broadcast()).Teams);
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_04_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_AddList_40", PopupText(player));
            Assert.True(Events(Broadcast()).Types.Count(x => x == E_MatchEventType.TacticsOption) > 2, "no change broadcast");

            // Tomorrow's league match before its kick-off: its teams, and a change taken.
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, Date(m_start, 6003), "Daegu Rovers") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Teams != null, "no broadcast");
            Assert.Equal(new[] { "Seoul FC", "Daegu Rovers" }, Events(Broadcast()).Teams);
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_04_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_AddList_40", PopupText(player));

            // A match the engine has not got yet (in three days): no broadcast, and the change is
            // refused, back to the lobby.
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, Date(m_start, 6005), "Gwangju Athletic") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null, "no match");
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_04_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_TEXT_pop_31", PopupText(player));
            Until(player, () => Player.Find(Lobby + "/obj_MainTop/Item01") != null && Player.Find(MatchUI) == null, "no lobby");
            Assert.Empty(Broadcast());
        }

        [Fact]
        public void PlayedMatchShowsItsResultAndReward()
        {
            Player player = m_start.AtLobby();

            // Two days ago: Seoul FC against Suwon Stars, the score the engine played, its man of
            // the match and the team's reward.
            (string Home, string Away, string Mom, XElement Reward) played = Played(6001);
            Click(player, Row(player, Date(m_start, 6001), "Suwon Stars") + "btn_After");
            Until(player, () => Text(Result + "/obj_MOM/lbl_PlayerName") == played.Mom, "no result");
            Assert.Equal(("Seoul FC", played.Home, played.Away, "Suwon Stars"), (Text(Result + "/obj_TopInfo_League/lbl_HomeTeamName"), Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore"), Text(Result + "/obj_TopInfo_League/lbl_AwayTeamName")));
            Click(player, Result + "/obj_Navi5/Reward");
            XElement money = played.Reward.Element("eRewardType_Money"), first = money.Element("REASON");
            Until(player, () => Text(Result + "/obj_Reward/lbl_TotalFund") == ((long)money.Attribute("fund")).ToString("N0", CultureInfo.InvariantCulture), "no reward");
            Assert.Equal((new[] { "", "Win", "Lose", "Draw", "Admission" }[(int)first.Attribute("idexReward")], ((long)first.Attribute("fund")).ToString("N0", CultureInfo.InvariantCulture), (string)played.Reward.Element("eRewardType_TeamExp").Attribute("deltaTeamExp")),
                (Text(Result + "/obj_Reward/obj_List/itm_00/lbl_Title"), Text(Result + "/obj_Reward/obj_List/itm_00/lbl_Value"), Text(Result + "/obj_Reward/lbl_TeamExp")));

            // Yesterday's match away; three days ago, a friendly that was not played.
            Click(player, Result + "/btn_Back");
            Click(player, Dates + Date(m_start, 6002));
            Until(player, () => Text(Rows + "item_0000/lbl_AwayTeamName") == "Seoul FC", "no match yesterday");
            Click(player, Rows + "item_0000/btn_After");
            Until(player, () => Text(Result + "/obj_TopInfo_League/lbl_HomeTeamName") == "Incheon City", "no result");
            played = Played(6002);
            Assert.Equal((played.Home, played.Away), (Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore")));
            Click(player, Result + "/btn_Back");
            Click(player, Dates + Date(m_start, 6402));
            Until(player, () => Text(Rows + "item_0000/lbl_AwayTeamName") == "Incheon City", "no friendly three days ago");
            Click(player, Rows + "item_0000/btn_After");
            Assert.Equal("$KeyString:UI_POP_RESULTERROR_1", PopupText(player));
        }

        // The Result tab lists the match's goals the server recorded, with their minutes and
        // scorers, each side's as many as its score.
        [Fact]
        public void ResultTabListsTheMatchsGoals()
        {
            Player player = m_start.AtLobby();
            (string Home, string Away, string Mom, XElement Reward) played = Played(6002);
            string[] goals;
            lock (m_start.m_world)
            {
                m_start.m_world.MatchRecords(m_start.m_world.FindMatch(5001, 6002), out List<T_stMatchRecordTeam> teams, out List<T_stMatchRecordPlayer> players, out List<T_stMatchRecordGoals> records, out long serialMom);
                goals = records.Select(x => x.m_usPlaySeconds / 60 + "' " + players.Single(y => y.m_serialPlayer == x.m_serialPlayerGoal).m_strPlayerName).OrderBy(x => x).ToArray();
            }
            Click(player, Row(player, Date(m_start, 6002), "Seoul FC") + "btn_After");
            Until(player, () => Player.Find(Result + "/obj_Result/grd_HomeGoals/item_Goal(Clone)") != null, "no goals");
            string[] Side(string grid) => Player.Find(Result + "/obj_Result/" + grid).GetComponentsInChildren<UILabel>().Select(x => x.text).ToArray();
            Assert.Equal((played.Home, played.Away), (Side("grd_HomeGoals").Length.ToString(), Side("grd_AwayGoals").Length.ToString()));
            Assert.Equal(goals, Side("grd_HomeGoals").Concat(Side("grd_AwayGoals")).OrderBy(x => x));
            Click(player, Result + "/btn_Back");
        }

        [Fact]
        public void ReplayOfAPlayedMatchDownloadsAndPlays()
        {
            Player player = m_start.AtLobby();
            Click(player, Row(player, Date(m_start, 6001), "Suwon Stars") + "btn_After");
            Until(player, () => Text(Result + "/obj_TopInfo_League/lbl_AwayTeamName") == "Suwon Stars", "no result");
            string home = Text(Result + "/obj_Score/lbl_HomeScore"), away = Text(Result + "/obj_Score/lbl_AwayScore");
            Click(player, Result + "/btn_Replay");
            Download(player, Replay);

            // The file saved holds the match: its teams and the two home goals.
            var events = Events(File.ReadAllBytes(utilSingleTon<MatchDataMgr>.Instance.m_strReplayTxt));
            Assert.Equal(new[] { "Seoul FC", "Suwon Stars" }, events.Teams);
            Assert.Equal(2, events.Records.Count(x => x == E_MatchRecordType.Score));

            // Its clock runs until the pause.
            MatchReplay replay = Player.Find(Replay).GetComponent<MatchReplay>();
            float before = replay.GetReplayTime();
            player.Wait(1);
            Assert.True(replay.GetReplayTime() > before);
            Click(player, Replay + "/btn_PlayPause");
            Assert.Equal("Replay_Icon_Play", Player.Find(Replay + "/btn_PlayPause/spr_Icon").GetComponent<UISprite>().spriteName);
            float paused = replay.GetReplayTime();
            player.Wait(1);
            Assert.Equal(paused, replay.GetReplayTime());

            // Forward plays it on its pages to its end, with the result's score; rewind goes back
            // to the kick-off; the back key leaves it for the result.
            string pages = Replay + "/pnl_TopMenu/obj_Group/", time = pages + "Page_03_PlayerRecord/obj_PlayerRecord/obj_Detail/lbl_PlayTime";
            Open(player, Replay + "/pnl_TopMenu/obj_Menu/Button_03_PlayerRecord");
            Until(player, () => Text(time) == "Playing Time : 0'", "not at the kick-off");
            for (int i = 0; i < 200; i++)
                Click(player, Replay + "/btn_Forward");
            Until(player, () => Text(time) == "Playing Time : 90'", "not at the end");
            Open(player, Replay + "/pnl_TopMenu/obj_Menu/Button_02_TeamRecord");
            string score = pages + "Page_02_TeamRecord/obj_TeamRecord/obj_Compare/";
            Until(player, () => Text(score + "lbl_HomeName") == "Seoul FC", "no team record");
            Assert.Equal((home, away), (Text(score + "lbl_HomeScore"), Text(score + "lbl_AwayScore")));
            for (int i = 0; i < 400; i++)
                Click(player, Replay + "/btn_Rewind");
            Until(player, () => replay.GetReplayTime() == 0, "not back at the kick-off");
            Open(player, Replay + "/pnl_TopMenu/obj_Menu/Button_03_PlayerRecord");
            Open(player, Replay + "/pnl_TopMenu/obj_Menu/Button_02_TeamRecord");
            Until(player, () => Text(score + "lbl_HomeScore") == "0" && Text(score + "lbl_AwayScore") == "0", "the score stays");
            Assert.True(player.Execute("key Escape"));
            Until(player, () => Player.Find(Replay) == null && UICamera.CanTouch(Player.Find(Result + "/btn_Replay")), "the replay stays");
        }

        // A tab of the result, or a page of the match or replay screen's top menu, opened as a
        // person does (the tabs take no touch while one turns, a page starts as it is shown).
        static void Open(Player player, string path)
        {
            Click(player, path);
            player.Wait(1);
        }

        // The replay download's question (unless an earlier test saved the replay), then what it opens.
        static void Download(Player player, string opened)
        {
            const string Ask = "root_UI/pfb_Popup_Alert(Clone)/btn_Yes";
            Until(player, () => Player.Find(Ask) != null || Player.Find(opened) != null, "no download");
            if (Player.Find(Ask) != null)
                Click(player, Ask);
            Until(player, () => Player.Find(opened) != null, "no " + opened);
        }

        [Fact]
        public void ResultShowsTheMatchRecordsAndTheirAnalysis()
        {
            Player player = m_start.AtLobby();
            Click(player, Row(player, Date(m_start, 6001), "Suwon Stars") + "btn_After");
            Until(player, () => Text(Result + "/obj_TopInfo_League/lbl_AwayTeamName") == "Suwon Stars" && Text(Result + "/obj_MOM/lbl_PlayerName") != string.Empty, "no result");
            string home = Text(Result + "/obj_Score/lbl_HomeScore"), away = Text(Result + "/obj_Score/lbl_AwayScore");
            string mom = Text(Result + "/obj_MOM/lbl_PlayerName"), rating = Text(Result + "/obj_MOM/lbl_Rating");

            // The record tab: both teams with the score of the match's records, and each player's
            // rating, the man of the match's the best and his card's.
            string record = Result + "/obj_Record/";
            Open(player, Result + "/obj_Navi5/Record");
            Until(player, () => Text(record + "obj_Compare/lbl_AwayName") == "Suwon Stars", "no record");
            Assert.Equal(("Seoul FC", home, away), (Text(record + "obj_Compare/lbl_HomeName"), Text(record + "obj_Compare/lbl_HomeScore"), Text(record + "obj_Compare/lbl_AwayScore")));
            string shots = Text(record + "obj_Compare/obj_Items/itm_02/lbl_Home");
            Click(player, record + "obj_List/Btn_1");
            Until(player, () => Player.Find(record + "obj_Position/obj_Players/itm_00") != null, "no ratings");
            var ratings = Enumerable.Range(0, 11).Select(i => record + "obj_Position/obj_Players/itm_" + i.ToString("00") + "/").ToDictionary(x => Text(x + "lbl_Name"), x => Text(x + "lbl_Record"));
            Assert.Equal(rating, ratings[mom]);
            Assert.Equal(ratings.Values.Max(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)), float.Parse(rating, System.Globalization.CultureInfo.InvariantCulture));

            // The team analysis of the replay: the home team's shots by zone add up to its shots.
            string zones = Result + "/obj_TeamAnalysis/obj_Field/obj_ShotZone/objLableZone_0:";
            Open(player, Result + "/obj_Navi5/Team Analysis");
            Download(player, zones + "0");
            Until(player, () => Enumerable.Range(0, 3).Sum(i => int.Parse(Text(zones + i + "/lbl_Shots") ?? "-1")).ToString() == shots, "no shots by zone");

            // The player analysis: the home squad by place with the team's shots, then the away team.
            string analysis = Result + "/obj_PlayerAnalysis/";
            Open(player, Result + "/obj_Navi5/Player Analysis");
            Until(player, () => Text(analysis + "obj_SideList/obj_ListRoot/ListItem:17/lbl_Position") == "SUB", "no player analysis");
            Assert.Equal(("GK", "Seoul FC", shots), (Text(analysis + "obj_SideList/obj_ListRoot/ListItem:0/lbl_Position"), Text(analysis + "obj_Pies/obj_PiePanel/lbl_TeamName"), Text(analysis + "obj_Pies/obj_PiePanel/obj_Summary/lbl_Value")));
            Click(player, analysis + "btn_Away");
            Until(player, () => Text(analysis + "obj_Pies/obj_PiePanel/lbl_TeamName") == "Suwon Stars", "no away team");
        }

        // The Record tab's player records are the home team's; the list under them (obj_Btm,
        // "Home") chooses Away, and they are the away team's players'.
        [Fact]
        public void ResultRecordShowsTheAwayTeamsPlayersWhenAwayIsChosen()
        {
            Player player = m_start.AtLobby();
            string[] away;
            lock (m_start.m_world)
            {
                m_start.m_world.MatchRecords(m_start.m_world.FindMatch(5001, 6001), out List<T_stMatchRecordTeam> teams, out List<T_stMatchRecordPlayer> players, out _, out _);
                away = players.Where(x => x.m_usTeamSeed == teams[1].m_usTeamSeed).Select(x => x.m_strPlayerName).ToArray();
            }
            Click(player, Row(player, Date(m_start, 6001), "Suwon Stars") + "btn_After");
            string record = Result + "/obj_Record/";
            string[] Names() => Enumerable.Range(0, 11).Select(i => Text(record + "obj_Position/obj_Players/itm_" + i.ToString("00") + "/lbl_Name")).ToArray();
            Open(player, Result + "/obj_Navi5/Record");
            Click(player, record + "obj_List/Btn_1");
            Until(player, () => Player.Find(record + "obj_Position/obj_Players/itm_00") != null, "no ratings");
            Assert.Empty(Names().Intersect(away));
            Click(player, record + "obj_Btm");
            Click(player, record + "obj_Btm/Drop-down List/Item1");
            Until(player, () => Names().All(away.Contains), "no away players");
            Assert.Equal("$KeyString:UI_BoradCasting_BA_31", Text(record + "obj_Btm/lbl_List"));
            Click(player, Result + "/btn_Back");
        }

        [Fact]
        public void MatchScreenShowsBothTeamsAndKeepsATacticsChange()
        {
            // A friendly against Busan United (a copy of the cup match) started a moment ago, at the
            // fixture's match minute: the lobby's live card opens it with both line-ups and their
            // stamina; its time moves between two looks, and at full time its team record has the
            // score the engine played, the distance run and the interceptions the result counts.
            JsonObject cup = NewCupMatch(m_start.m_world, start => DateTime.Now.AddSeconds(-1));
            lock (m_start.m_world)
                cup["m_indexCompetition"] = (long)eGameType.eGameType_Friendly;
            Player player = m_start.AtLobby();
            const string Live = Lobby + "/obj_NextMatchGroup/obj_NextList/Item01";
            Until(player, () => Text(Live + "/lbl_AwayTeamName") == "Busan United", "no live match");
            Click(player, Live);
            string pages = MatchUI + "/pnl_TopMenu/obj_Group/";
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Teams != null, "no broadcast");
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_01_LineUp");
            string[] goalkeepers = Broadcast().OfType<MatchEventSetupGameInfo>().First().m_Team.Select(x => Encoding.Unicode.GetString(x.m_stPlayerInfo[0].m_szPlayerName).TrimEnd('\0')).ToArray();
            string lineUp = pages + "Page_01_LineUp/obj_LineUp/";
            Assert.Equal((goalkeepers[0], "GK", goalkeepers[1], "GK"), (Text(lineUp + "obj_HomeList/itm_00/lbl_Name"), Text(lineUp + "obj_HomeList/itm_00/lbl_Position"), Text(lineUp + "obj_AwayList/itm_00/lbl_Name"), Text(lineUp + "obj_AwayList/itm_00/lbl_Position")));
            Assert.NotEqual("0%", Text(lineUp + "obj_AwayList/itm_10/lbl_Stamina"));
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_03_PlayerRecord");
            string time = pages + "Page_03_PlayerRecord/obj_PlayerRecord/obj_Detail/lbl_PlayTime", first = Text(time);
            Until(player, () => Text(time) != first, "the time stays");
            Until(player, () => Text(time) == "Playing Time : 90'", "no full time");
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_02_TeamRecord");
            string compare = pages + "Page_02_TeamRecord/obj_TeamRecord/obj_Compare/";
            string[] score, intercepts;
            lock (m_start.m_world)
            {
                World.Match played = m_start.m_world.FindMatch(5401, (long)cup["m_serialMatch"]);
                score = new[] { played.Score(0).ToString(), played.Score(1).ToString() };
                List<T_stMatchRecordPlayer> players;
                m_start.m_world.MatchRecords(played, out _, out players, out _, out _);
                intercepts = new[] { players.Take(played.Lineups[0].Count), players.Skip(played.Lineups[0].Count) }.Select(x => x.Sum(p => p.m_usIntercept).ToString()).ToArray();
            }
            Assert.Equal(("Seoul FC", score[0], score[1], "Busan United"), (Text(compare + "lbl_HomeName"), Text(compare + "lbl_HomeScore"), Text(compare + "lbl_AwayScore"), Text(compare + "lbl_AwayName")));
            Assert.Equal(intercepts, new[] { Text(compare + "obj_Items/itm_08/lbl_Home"), Text(compare + "obj_Items/itm_08/lbl_Away") });
            Assert.NotEqual(new[] { "0", "0" }, intercepts);
            Assert.NotEqual("0Km", Text(compare + "obj_Items/itm_00/lbl_Home"));
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, Date(m_start, 6003), "Daegu Rovers") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Teams != null, "no broadcast");

            // Tomorrow's match: the tactics page opens with the team's kept tactics; a change to the
            // tempo is sent, answered, and kept by the match when it is opened again, with the
            // tactics left untouched as they were.
            string strategy = pages + "Page_04_Tactics/obj_Tactics/obj_MainTeam/obj_TeamStrategy_";
            Func<string, float> slider = name => Player.Find(strategy + name + "/sld_Value").GetComponent<UISlider>().sliderValue;
            float tempo, line;
            lock (m_start.m_world)
            {
                var kept = (JsonObject)m_start.m_world.Records("T_stTacticsTeam").First(x => (long)WorldValues.Number(x["m_serialTeam"]) == 1001)["m_stTacticsTeamDetail"];
                (tempo, line) = ((float)WorldValues.Number(kept["byTempo"]) / 100, (float)WorldValues.Number(kept["byDefenceLine"]) / 100);
            }
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_04_Tactics");
            Until(player, () => Player.Find(strategy + "Tempo/sld_Value") != null, "no tactics");
            Assert.Equal((tempo, line), (slider("Tempo"), slider("DefenceLine")));
            Assert.True(player.Execute("drag " + strategy + "Tempo/sld_Value " + strategy + "Tempo/lbl_Max"));
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_AddList_40", PopupText(player));
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, Date(m_start, 6003), "Daegu Rovers") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Types.Count(x => x == E_MatchEventType.TacticsOption) > 2, "no tactics change broadcast");
            Open(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_04_Tactics");
            Until(player, () => Player.Find(strategy + "Tempo/sld_Value") != null, "no tactics");
            Assert.Equal((1f, line), (slider("Tempo"), slider("DefenceLine")));
        }

        // A match minute of the seconds given until the end of the test.
        sealed class MatchMinute : IDisposable
        {
            readonly double m_fBefore = World.MatchMinuteSeconds;

            public MatchMinute(double seconds)
            {
                World.MatchMinuteSeconds = seconds;
            }

            public void Dispose()
            {
                World.MatchMinuteSeconds = m_fBefore;
            }
        }

        // A copy of the world's cup match against Busan United put on the schedule as a new match,
        // starting when the function of the cup match's start says.
        static JsonObject NewCupMatch(World world, Func<DateTime, DateTime> start)
        {
            lock (world)
            {
                List<JsonObject> schedule = world.Records("T_stMatchInfoSchedule");
                JsonObject cup = schedule.First(x => (long)x["m_serialMatch"] == 6401);
                var match = (JsonObject)cup.DeepClone();
                var cupStart = (T_MINIDATETIME)WorldValues.FromJson(typeof(T_MINIDATETIME), cup["m_timeMatchStart"]);
                DateTime time;
                T_MINIDATETIME.Minidate2Datetime(ref cupStart, out time);
                match["m_serialMatch"] = schedule.Max(x => (long)x["m_serialMatch"]) + 1;
                match["m_eMatchResultType"] = "eMatchResult_Invalid";
                match["m_eRewardMatchReceiveType"] = "eRewardMatchReceive_Invalid";
                match.Remove("m_usGoals_Home");
                match.Remove("m_usGoals_Away");
                match["m_timeMatchStart"] = start(time).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                schedule.Add(match);
                return match;
            }
        }

        // A played match of the world: its score, its man of the match and the team's reward.
        (string Home, string Away, string Mom, XElement Reward) Played(long serialMatch)
        {
            World world = m_start.m_world;
            lock (world)
            {
                JsonObject match = world.Records("T_stMatchInfoSchedule").Single(x => (long)x["m_serialMatch"] == serialMatch);
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> players;
                List<T_stMatchRecordGoals> goals;
                long serialMom;
                world.MatchRecords(world.FindMatch(5001, serialMatch), out teams, out players, out goals, out serialMom);
                JsonObject reward = world.Records("T_stMatchReward").Single(x => (long)x["m_serialMatch"] == serialMatch && (long)x["m_serialTeam"] == 1001);
                return (match["m_usGoals_Home"].ToString(), match["m_usGoals_Away"].ToString(), players.Single(x => x.m_serialPlayer == serialMom).m_strPlayerName, XElement.Parse((string)reward["m_rewardXml"]));
            }
        }

        // The money of the team's reward for a match, by the reward row the engine wrote.
        static long Reward(World world, JsonObject match, long serialTeam)
        {
            JsonObject row = world.Records("T_stMatchReward").Single(x => (long)x["m_serialMatch"] == (long)match["m_serialMatch"] && (long)x["m_serialTeam"] == serialTeam);
            return (long)XElement.Parse((string)row["m_rewardXml"]).Element("eRewardType_Money").Attribute("fund");
        }

        [Fact]
        public void MatchIsPlayedToItsEndAndItsResultWritten()
        {
            // A cup match about to start against Busan United is the team's next match.
            World world = m_start.m_world;
            JsonObject match = NewCupMatch(world, cup => DateTime.Now.AddSeconds(5));
            const string Next = Lobby + "/obj_NextMatchGroup";
            Player player = m_start.AtLobby();
            Until(player, () => Text(Next + "/obj_Away/lbl_TeamName") == "Busan United", "not the next match");
            long fund = Money(Lobby + "/lbl_GameMoney");

            // After its 90 minutes it has its result and the team its reward, and the lobby's next
            // match is tomorrow's.
            player.Wait((DateTime.ParseExact((string)match["m_timeMatchStart"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now).TotalSeconds + 90 * World.MatchMinuteSeconds + 0.5);
            player = m_start.AtLobby();
            Until(player, () => Text(Next + "/obj_Away/lbl_TeamName") == "Daegu Rovers", "the next match stays");
            long reward;
            string[] score;
            lock (world)
            {
                Assert.Equal("eMatchResult_Normal", (string)match["m_eMatchResultType"]);
                reward = Reward(world, match, 1001);
                score = new[] { match["m_usGoals_Home"].ToString(), match["m_usGoals_Away"].ToString() };
            }
            Assert.True(reward > 0);
            Assert.Equal(fund + reward, Money(Lobby + "/lbl_GameMoney"));

            // Its row of today (the cup's at its time) shows the result written.
            Row(player, Date(m_start, (long)match["m_serialMatch"]), "Busan United");
            string time = ((string)match["m_timeMatchStart"]).Substring(11, 5);
            string row = Enumerable.Range(0, 20).Select(i => Rows + "item_" + i.ToString("D4") + "/")
                .First(x => Text(x + "lbl_GameTime") == time && Player.Find(x + "spr_LeagueIcon").GetComponent<UISprite>().spriteName == "Fixtures_Icon_FA");
            Assert.Equal(score, new[] { Text(row + "lbl_HomeScore1"), Text(row + "lbl_AwayScore1") });
        }

        // A founded team's first friendly of the day pays the friendly table's money for its result
        // (3,000, 2,000 or 1,000), a world tour stage's match the tour's money: each result's Reward
        // tab shows it, and the lobby's money after another login holds both.
        [Fact]
        public void FriendlyAndTourMatchRewardsShowWhatTheyPay()
        {
            const string Request = "root_UI/pfb_PopupFriendlyMatchRequest/pfb_PopupFriendlyMatchRequest(Clone)/btn_Yes";
            Player player = m_start.AtNewTeam("rwd_t3");
            long fund = Money(Lobby + "/lbl_GameMoney");
            Click(player, Lobby + "/btn_FriendlyMatch");
            Click(player, Request);
            PopupText(player);
            World world = m_start.m_world;
            var stage = new JsonObject { ["m_nDifficultyOption"] = 1, ["m_nLeagueIndex"] = 2, ["m_nTeamIndex"] = 1 };
            lock (world)
            {
                long serialTeam = (long)world.FindAccount("rwd_t3")["m_serialTeam"];
                world.FriendliesToday(serialTeam).Single()["m_timeMatchStart"] = DateTime.Now.AddSeconds(-100 * World.MatchMinuteSeconds).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                world.TeamRecords("T_stSingleTourPlayTeamInfo", serialTeam).Add(stage);
                world.AddTourMatch(serialTeam, 1004, stage);
            }
            player.Wait(92 * World.MatchMinuteSeconds + 1);
            Func<string, string> reward = row =>
            {
                Until(player, () => !string.IsNullOrEmpty(Text(Rows + row + "/lbl_HomeScore1")), "not played");
                Click(player, Rows + row + "/btn_Before");
                Until(player, () => !string.IsNullOrEmpty(Text(Result + "/obj_MOM/lbl_PlayerName")), "no result");
                int difference = Math.Sign(int.Parse(Text(Result + "/obj_Score/lbl_HomeScore")) - int.Parse(Text(Result + "/obj_Score/lbl_AwayScore")));
                Open(player, Result + "/obj_Navi5/Reward");
                Until(player, () => Text(Result + "/obj_Reward/lbl_TotalFund") != "0", "no reward");
                string total = Text(Result + "/obj_Reward/lbl_TotalFund");
                Click(player, Result + "/btn_Back");
                return row == "item_0000" ? total + "/" + difference : total;
            };
            Click(player, Lobby + "/obj_MainTop/Item03");
            string friendly = reward("item_0000");
            Assert.Contains(friendly, new[] { "3,000/1", "2,000/0", "1,000/-1" });
            Until(player, () => Text(Rows + "item_0001/lbl_AwayTeamName") == "Daegu Rovers", "no tour match");
            long tour = long.Parse(reward("item_0001"), NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
            player = m_start.AtLobby("rwd_t3");
            Assert.Equal(fund + long.Parse(friendly.Split('/')[0], NumberStyles.AllowThousands, CultureInfo.InvariantCulture) + tour, Money(Lobby + "/lbl_GameMoney"));
        }

        // Another team's cards are its players: the world tour's Europe League stage, against Daegu
        // Rovers, shows a card for each of its placed players, and a card's tap his price and
        // goalkeeping.
        [Fact]
        public void ATourTeamsCardsAreItsPlayers()
        {
            const string Main = "root_UI/pfb_WorldTour(Clone)/obj_Main";
            const string Cards = Main + "/obj_PopupFormation/obj_List/obj_Card_";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More");
            Click(player, Lobby + "/obj_More/Item07");
            Until(player, () => Player.Find(Main + "/obj_SideWindow/obj_List/pnl_List/obj_Group/item_1") != null, "no tour");
            player.Wait(1);
            Click(player, Main + "/obj_SideWindow/obj_List/pnl_List/obj_Group/item_1");
            player.Wait(0.5);
            Click(player, Main + "/btn_OK");
            Click(player, Main + "/obj_PopupTeamInfo/btn_Detail");
            List<T_stPlayerInfo> placed = Locked(() => m_start.m_world.TeamPlayers(1004)).Where(x => x.m_stPlayerInfoBasic.m_eLocationPlayer != eLocationPlayer.LOC_NONE && x.m_stPlayerInfoBasic.m_eLocationPlayer < eLocationPlayer.LOC_END).ToList();
            Until(player, () => Text(Cards + "00/obj_Player/lbl_Name") != null, "no cards");
            Assert.Equal(placed.Select(x => x.m_stPlayerInfoBasic.m_strPlayerName), Enumerable.Range(0, placed.Count).Select(i => Text(Cards + i.ToString("00") + "/obj_Player/lbl_Name")));
            Click(player, Cards + "00");
            Until(player, () => Text("root_UI/pnl_PlayerInfo(Clone)/obj_Card/lbl_YearName")?.Contains(placed[0].m_stPlayerInfoBasic.m_strPlayerName) == true, "no card");
            Assert.Equal((UIDefineInfo.GetUIMoney(placed[0].m_nPrice), placed[0].m_stAbility.ab_gk_Reflex.ToString()), (Text("root_UI/pnl_PlayerInfo(Clone)/obj_Card/lbl_Price"), Text("root_UI/pnl_PlayerInfo(Clone)/obj_Card/lbl_GK")));
        }

        // The nation ranking is of the teams' nations: a team founded in England ranks England,
        // each nation with its teams' fame summed.
        [Fact]
        public void NationRankingSumsEachNationsTeams()
        {
            const string Rows = "root_UI/pfb_RankHistory(Clone)/obj_Nation/pnl_Scroll/grd_List/item_";
            World world = m_start.m_world;
            lock (world)
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, world.CreateTeam(world.AddAccount("nat_t3", "nat_t3"), new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Bristol Vale", byNationId = 82 }));
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_More");
            Click(player, Lobby + "/obj_More/Item11");
            player.Wait(1);
            Click(player, "root_UI/pfb_RankHistory(Clone)/obj_Navi/Nation");
            Until(player, () => Text(Rows + "0000000002/lbl_Nation") != null, "no nations");
            var shown = Enumerable.Range(1, 9).Select(i => Rows + i.ToString("D10") + "/").Where(x => Text(x + "lbl_Nation") != null).ToDictionary(x => Text(x + "lbl_Nation"), x => Text(x + "lbl_Score"));
            foreach (var (name, nation) in new[] { ("Korea Republic", 41m), ("England", 82m) })
                Assert.Equal(Locked(() => world.Records("T_stTeamInfoBasic").Where(x => WorldValues.Number(x["m_indexNation"]) == nation).Sum(x => WorldValues.Number(x["m_nFame"]))).ToString("###,##0"), shown[name]);
        }

        T Locked<T>(Func<T> use)
        {
            lock (m_start.m_world)
                return use();
        }

        // A world of its own whose matches of the day after tomorrow and of five days ago (the
        // same teams) have been played.
        static World PlayedWorld()
        {
            World world = World.Load(StartFixture.WorldPath);
            foreach (JsonObject match in world.Records("T_stMatchInfoSchedule").Where(x => (long)x["m_serialMatch"] == 6003 || (long)x["m_serialMatch"] == 6503))
                match["m_timeMatchStart"] = "now-1d";
            world.SettleMatches();
            return world;
        }

        static byte[] Whole(World world, long serialGame, long serialMatch)
        {
            float end = World.MatchSeconds;
            return world.MatchEvents(world.FindMatch(serialGame, serialMatch), 0, ref end, int.MaxValue);
        }

        [Fact]
        public void EngineGivesTheSameMatchForTheSameSeedsAndAnotherMatchDiffers()
        {
            World first = PlayedWorld(), second = PlayedWorld();
            Assert.Equal(Whole(first, 5001, 6001), Whole(second, 5001, 6001));
            Assert.Equal(Whole(first, 5003, 6503), Whole(second, 5003, 6503));
            Assert.NotEqual(Whole(first, 5001, 6003), Whole(first, 5003, 6503));
            Assert.Equal(2, Events(Whole(first, 5001, 6003)).Types.Count(x => x == E_MatchEventType.Formation));

            // The broadcast asked for in parts, as a reply carries it, holds every event once.
            World.Match match = first.FindMatch(5001, 6003);
            var parts = new List<byte>();
            for (float from = 0, end = 0; end < World.MatchSeconds; from = end)
            {
                end = World.MatchSeconds;
                parts.AddRange(first.MatchEvents(match, from, ref end, 3000));
            }
            Assert.Equal(Whole(first, 5001, 6003), parts.ToArray());
        }

        [Fact]
        public void FullTimeWritesTheResultAndPaysTheRewardOnce()
        {
            World world = World.Load(StartFixture.WorldPath);
            JsonObject team = world.Team(world.FirstAccount);
            List<JsonObject> schedule = world.Records("T_stMatchInfoSchedule");
            long fund = (long)team["m_n64Fund"];

            // The world's past matches get their scores and reward rows but were paid before; its
            // cup match of ten minutes ago is over at this match minute, and paid.
            world.SettleMatches();
            JsonObject played = schedule.First(x => (long)x["m_serialMatch"] == 6001), cup = schedule.First(x => (long)x["m_serialMatch"] == 6401);
            Assert.NotNull(played["m_usGoals_Home"]);
            Assert.Equal("eMatchResult_Normal", (string)cup["m_eMatchResultType"]);
            Assert.Equal(fund + Reward(world, cup, 1001), (long)team["m_n64Fund"]);

            // Tomorrow's match, once over, is played as the engine has it and paid once; its
            // experience raises the team's level by the level table, as the training's does.
            JsonObject match = schedule.First(x => (long)x["m_serialMatch"] == 6003);
            match["m_timeMatchStart"] = "2000-01-01 00:00:00";
            fund = (long)team["m_n64Fund"];
            team["m_nTeamLevelExp"] = 99;
            world.SettleMatches();
            world.SettleMatches();
            World.Match engine = world.FindMatch(5001, 6003);
            Assert.Equal((engine.Score(0), engine.Score(1)), ((int)match["m_usGoals_Home"], (int)match["m_usGoals_Away"]));
            Assert.Equal("eRewardMatchReceive_Create", (string)match["m_eRewardMatchReceiveType"]);
            Assert.Equal(fund + Reward(world, match, 1001), (long)team["m_n64Fund"]);
            long exp = (long)XElement.Parse((string)world.Records("T_stMatchReward").Single(x => (long)x["m_serialMatch"] == 6003 && (long)x["m_serialTeam"] == 1001)["m_rewardXml"]).Element("eRewardType_TeamExp").Attribute("deltaTeamExp");
            Assert.Equal((2m, 99m + exp - 100, 2m), (WorldValues.Number(team["m_byTeamLevel"]), WorldValues.Number(team["m_nTeamLevelExp"]), WorldValues.Number(team["m_bySkillPoint"])));
        }
    }
}
