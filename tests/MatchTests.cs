using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using appMatch;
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
        const string Tactics = MatchUI + "/pnl_TopMenu/obj_Group/Page_01_Tactics/obj_Tactics";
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

        // The day's first match (against the team given), in the schedule opened from the lobby.
        static string Row(Player player, string day, string away)
        {
            Click(player, Lobby + "/obj_MainTop/Item03");
            Until(player, () => Player.Find(Dates + "item_0013") != null, "no schedule");
            Click(player, Dates + day);
            player.Wait(1);
            Until(player, () => Text(Rows + "item_0000/lbl_AwayTeamName") == away, "no match against " + away);
            return Rows + "item_0000/";
        }

        // The events of a broadcast, read with the client's match classes: the setup's team names
        // and each record's type.
        static (string[] Teams, List<E_MatchRecordType> Records, List<E_MatchEventType> Types) Events(byte[] bytes)
        {
            var stream = new MemoryStream(bytes);
            string[] teams = null;
            var records = new List<E_MatchRecordType>();
            var types = new List<E_MatchEventType>();
            while (stream.Position < stream.Length)
            {
                long at = stream.Position;
                var header = new MatchEventHeader(stream);
                types.Add(header.GetEventType());
                stream.Position = at;
                if (header.GetEventType() == E_MatchEventType.SetupGameInfo)
                    teams = new MatchEventSetupGameInfo(stream).m_Team.Select(x => Encoding.Unicode.GetString(x.m_szTeamName).TrimEnd('\0')).ToArray();
                else if (header.GetEventType() == E_MatchEventType.Record)
                    for (var record = new MatchEventRecord(stream); ; )
                    {
                        S_Record one = record.GetRecord();
                        if (one == null)
                            break;
                        records.Add(one.GetRecordType());
                    }
                stream.Position = at + 12 + header.GetPayloadSize();
            }
            return (teams, records, types);
        }

        static byte[] Broadcast()
        {
            utilRingBuffer ring = utilSingleTon<MatchDataMgr>.Instance.m_ringBuffer;
            var bytes = new byte[ring.UsedSize()];
            ring.Get(ref bytes, bytes.Length);
            return bytes;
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
            string row = Row(player, "item_0007", "Busan United");
            Assert.Equal("Fixtures_Btn_Live", Player.Find(row + "btn_Before").GetComponent<UISprite>().spriteName);
            Click(player, row + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Types.Contains(E_MatchEventType.MatchState), "no broadcast");
            Assert.Equal(new[] { "Seoul FC", "Busan United" }, Events(Broadcast()).Teams);
            Click(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_01_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_AddList_40", PopupText(player));
            Assert.Contains(E_MatchEventType.TacticsOption, Events(Broadcast()).Types);

            // Tomorrow's league match before its kick-off: its teams, and a change taken.
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, "item_0008", "Daegu Rovers") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null && Events(Broadcast()).Teams != null, "no broadcast");
            Assert.Equal(new[] { "Seoul FC", "Daegu Rovers" }, Events(Broadcast()).Teams);
            Click(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_01_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_AddList_40", PopupText(player));

            // A match the engine has not got yet (in three days): no broadcast, and the change is
            // refused, back to the lobby.
            Click(player, MatchUI + "/btn_Back");
            Click(player, Row(player, "item_0010", "Gwangju Athletic") + "btn_Before");
            Until(player, () => Player.Find(MatchUI) != null, "no match");
            Click(player, MatchUI + "/pnl_TopMenu/obj_Menu/Button_01_Tactics");
            Click(player, Tactics + "/btn_Save");
            Assert.Equal("$KeyString:UI_TEXT_pop_31", PopupText(player));
            Until(player, () => Player.Find(Lobby + "/obj_MainTop/Item01") != null && Player.Find(MatchUI) == null, "no lobby");
            Assert.Equal(0, Broadcast().Length);
        }

        [Fact]
        public void PlayedMatchShowsItsResultAndReward()
        {
            Player player = m_start.AtLobby();

            // Two days ago: Seoul FC 2, Suwon Stars 0, the man of the match and the win's reward.
            Click(player, Row(player, "item_0005", "Suwon Stars") + "btn_After");
            Until(player, () => Text(Result + "/obj_MOM/lbl_PlayerName") == "Lim Jihun", "no result");
            Assert.Equal(("Seoul FC", "2", "0", "Suwon Stars"), (Text(Result + "/obj_TopInfo_League/lbl_HomeTeamName"), Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore"), Text(Result + "/obj_TopInfo_League/lbl_AwayTeamName")));
            Click(player, Result + "/obj_Navi5/Reward");
            Until(player, () => Text(Result + "/obj_Reward/lbl_TotalFund") == "15,000", "no reward");
            Assert.Equal(("Win", "10,000", "20"), (Text(Result + "/obj_Reward/obj_List/itm_00/lbl_Title"), Text(Result + "/obj_Reward/obj_List/itm_00/lbl_Value"), Text(Result + "/obj_Reward/lbl_TeamExp")));

            // Yesterday's draw away; three days ago, a friendly that was not played.
            Click(player, Result + "/btn_Back");
            Click(player, Dates + "item_0006");
            Until(player, () => Text(Rows + "item_0000/lbl_AwayTeamName") == "Seoul FC", "no match yesterday");
            Click(player, Rows + "item_0000/btn_After");
            Until(player, () => Text(Result + "/obj_TopInfo_League/lbl_HomeTeamName") == "Incheon City", "no result");
            Assert.Equal(("1", "1"), (Text(Result + "/obj_Score/lbl_HomeScore"), Text(Result + "/obj_Score/lbl_AwayScore")));
            Click(player, Result + "/btn_Back");
            Click(player, Dates + "item_0004");
            Until(player, () => Text(Rows + "item_0000/lbl_AwayTeamName") == "Incheon City", "no friendly three days ago");
            Click(player, Rows + "item_0000/btn_After");
            Assert.Equal("$KeyString:UI_POP_RESULTERROR_1", PopupText(player));
        }

        [Fact]
        public void ReplayOfAPlayedMatchDownloadsAndPlays()
        {
            Player player = m_start.AtLobby();
            Click(player, Row(player, "item_0005", "Suwon Stars") + "btn_After");
            Click(player, Result + "/btn_Replay");
            Click(player, "root_UI/pfb_Popup_Alert(Clone)/btn_Yes");
            Until(player, () => Player.Find(Replay) != null, "no replay");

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
        }
    }
}
