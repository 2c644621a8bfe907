using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using appMgr;
using contentsBase;
using netCommon;
using player;
using UnityEngine;
using Xunit;
using static Tests.StartFixture;

namespace Tests
{
    /// <summary>
    /// The lobby's entries: the "more" view with its tiles, the help and the megaphone history
    /// opened from the lobby's buttons, the megaphone the server pushes on an offer for a free
    /// agent (only once taken), the mailbox's items, a back button that adds its scene change, the
    /// attendance counted once a day with its reward by mail, its week started again after its
    /// last day, and the team experience's tooltip.
    /// </summary>
    [Collection("GameServer")]
    public class LobbyTests
    {
        const string Lobby = StartFixture.Lobby;
        const string History = "root_UI/pfb_MegaPhoneHistory(Clone)";

        readonly StartFixture m_start;

        public LobbyTests(StartFixture start)
        {
            m_start = start;
        }

        [Fact]
        public void MoreShowsTheMoreTilesAndClosesThem()
        {
            Player player = m_start.AtLobby();
            Assert.Null(Player.Find(Lobby + "/obj_More"));
            Assert.True(new[] { "btn_Option", "btn_Help", "btn_MegaPhone", "btn_MyInfo", "btn_SeasonInfo", "btn_FriendlyMatch", "btn_MailBox" }.All(x => Player.Find(Lobby + "/" + x) != null), Dump());

            // The more view replaces the top tiles; its tiles go by their rows' order.
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item14") != null, 5), "no more tiles:\n" + Dump());
            Assert.Equal(("Back Numbers", "Kick Off", "Friendly Match"), (Text(Lobby + "/obj_More/Item01/lbl_Name"), Text(Lobby + "/obj_More/Item13/lbl_Name"), Text(Lobby + "/obj_More/Item14/lbl_Name")));
            Assert.Equal("Btn_Close", Player.Find(Lobby + "/btn_More").GetComponent<UISprite>().spriteName);
            Assert.Null(Player.Find(Lobby + "/obj_MainTop"));

            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More") == null && Player.Find(Lobby + "/obj_MainTop/Item01") != null, 5), "the more view stays:\n" + Dump());
            Assert.Equal("Btn_SeeMore", Player.Find(Lobby + "/btn_More").GetComponent<UISprite>().spriteName);
        }

        [Fact]
        public void HelpAndMegaphoneHistoryOpenAndClose()
        {
            Player player = m_start.AtLobby();

            // The lobby's help is the web page of a device: the overlay builds no page and closes.
            Assert.True(player.Execute("click " + Lobby + "/btn_Help"));
            Assert.NotNull(Player.Find("root_UI/pfb_Help(Clone)/obj_Help"));
            Assert.True(player.WaitUntil(() => Player.Find("root_UI/pfb_Help(Clone)") == null, 5), "the help stays:\n" + Dump());

            // An offer for the third free agent: the server tells it with the megaphone, which
            // shows the player, and the history keeps it.
            const string FA = "root_UI/pfb_FAMarket(Clone)";
            Assert.True(player.Execute("click " + Lobby + "/obj_MainBottom/Item04"));
            Assert.True(player.WaitUntil(() => Player.Find(FA + "/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_02") != null, 10), "no FA market:\n" + Dump());
            player.Wait(1);
            GameObject card = Player.Find(FA + "/obj_List/pnl_List/obj_Group").GetComponentsInChildren<UILabel>().First(x => x.name == "lbl_YearName" && x.text.Contains("Kim Younggwon")).gameObject;
            foreach (string line in new[] { "click " + FA + "/obj_List/pnl_List/obj_Group/" + card.transform.parent.parent.name + "/obj_Card", "wait 2",
                "click root_UI/pnl_PlayerInfo(Clone)/pnl_Button/grd_Button/btn_01", "wait 1",
                "click root_UI/pfb_Popup_Input(Clone)/grp_Buttons/btn_Button1", "wait 2" })
                Assert.True(player.Execute(line));
            const string Shown = "root_UI/pfb_MegaPhoneIstance(Clone)/obj_Item";
            Assert.True(player.WaitUntil(() => Player.Find(Shown) != null && Player.Find(Shown).GetComponentsInChildren<UILabel>().Any(x => x.text.Contains("Kim Younggwon")), 30), "no megaphone:\n" + Dump());
            foreach (string line in new[] { "key Escape", "wait 1", "click " + FA + "/btn_Back", "wait 3" })
                Assert.True(player.Execute(line));

            Assert.True(player.Execute("click " + Lobby + "/btn_MegaPhone"));
            Assert.True(player.WaitUntil(() => Player.Find(History) != null, 5), "no megaphone history:\n" + Dump());
            Assert.Contains(Player.Find(History + "/grd_History").GetComponentsInChildren<UILabel>(), x => x.text.Contains("Kim Younggwon"));
            Assert.Null(Player.Find(Lobby + "/obj_MegaphoneNew"));

            Assert.True(player.Execute("click " + History + "/btn_Close"));
            Assert.True(player.WaitUntil(() => Player.Find(History) == null, 5), "the history stays:\n" + Dump());
        }

        // A connection of the lobby's own, as the developer account (user serial 1), to send a
        // request as the client would and read the packets the server sends back.
        internal class ClientSocket : PacketSocket4Client
        {
            readonly netPacketDispatcher m_dispatcher = new netPacketDispatcher();

            public ClientSocket()
            {
                // The socket encodes through the process-wide dispatcher, as in the client.
                if (theManagerThirdParty.Instance.Dispatcher == null)
                    theManagerThirdParty.Instance.SetMethodDispatcher(new netPacketDispatcher());
                m_dispatcher.Initialize();
            }

            public static ClientSocket Connect(StartFixture start)
            {
                var socket = new ClientSocket();
                Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", start.m_nPort, 1, "LobbyTests"));
                Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
                socket.SendPacket(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby });
                Assert.IsType<CPT_HELLO_COMM_RS_HI>(socket.Receive());
                return socket;
            }

            public netPacketBase Receive()
            {
                for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(10))
                {
                    netPacketBase packet;
                    if (m_dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0)
                        return packet;
                }
                return null;
            }
        }

        // An offer for an FA player the world lacks, or one refused (below the player's price), is
        // told of by nobody: the reply comes with no megaphone before it.
        [Fact]
        public void RefusedOfferIsToldOfByNobody()
        {
            ClientSocket socket = ClientSocket.Connect(m_start);
            socket.SendPacket(new CPT_FA_UB_RQ_OFFER { m_keyRoute = 1, m_serialFA = 1, m_serialFAPlayer = 99, m_n64BettingMoney = 130000 });
            Assert.IsType<CPT_FA_UB_RS_OFFER>(socket.Receive());
            socket.SendPacket(new CPT_FA_UB_RQ_OFFER { m_keyRoute = 1, m_serialFA = 1, m_serialFAPlayer = 1, m_n64BettingMoney = 1 });
            Assert.NotEqual(ERRORCODE_PACKET.ERRORCODE_SUCCESS, Assert.IsType<CPT_FA_UB_RS_OFFER>(socket.Receive()).m_eErrorCode);
            socket.Disconnect_777("LobbyTests");
        }

        // The mailbox's Items tab lists the team's items, each with the amount the world gives it.
        [Fact]
        public void MailBoxItemsTabListsTheTeamsItems()
        {
            const string MailBox = "root_UI/pfb_MailBox(Clone)";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/btn_MailBox", MailBox + "/obj_Navi/Items");
            player.Wait(1);
            Click(player, MailBox + "/obj_Navi/Items", MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/ReusableItem_00000");
            string[] amounts = m_start.m_world.Records("T_stItem").Select(x => x["m_usAmounts"].ToString()).OrderBy(x => x).ToArray();
            Assert.True(player.WaitUntil(() => Enumerable.Range(0, amounts.Length).Select(i => Text(MailBox + "/obj_Inventory/pnl_Scroll/grd_Items/ReusableItem_" + i.ToString("00000") + "/lbl_Count")).OrderBy(x => x).SequenceEqual(amounts), 5), Dump());
        }

        // The client in the lobby of the account (its id its password), freshly logged in.
        internal static Player LogIn(StartFixture start, string strID)
        {
            Player player = start.AtIntro();
            Assert.True(player.Execute("type " + InputID + " " + strID));
            Assert.True(player.Execute("type " + InputPassword + " " + strID));
            Assert.True(player.Execute("click " + LoginButton));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/lbl_TeamName") != null, 60), "no lobby:\n" + Dump());
            return player;
        }

        // A team's first login of the day counts its attendance, which the popup stamps, and mails
        // the day's reward; its next login that day is answered as already checked: no popup.
        [Fact]
        public void AttendanceIsCountedOnceADayWithItsRewardByMail()
        {
            const string Attendance = "root_UI/pfb_LoginCheck(Clone)";
            JsonObject account = m_start.m_world.AddAccount("att01", "att01");
            m_start.m_world.CreateTeam(account, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Attend FC" });
            Player player = LogIn(m_start, "att01");
            Assert.True(player.WaitUntil(() => Player.Find(Attendance + "/grd_Days/obj_Item(Clone)007") != null, 10), "no attendance popup:\n" + Dump());
            player.Wait(1);
            Assert.NotNull(Player.Find(Attendance + "/grd_Days/obj_Item(Clone)001/spr_Success"));
            Assert.Null(Player.Find(Attendance + "/grd_Days/obj_Item(Clone)002/spr_Success"));
            JsonObject mail = m_start.m_world.Records("T_stPostInfo").Single(x => (long)x["m_serialTeam"] == (long)account["m_serialTeam"]);
            Assert.Equal(("eRewardReason_Attendance", "eRewardType_Money"), ((string)mail["m_eRewardReason"], (string)mail["m_eRewardType"]));
            Assert.Contains("fund=\"10000\"", (string)mail["m_xmlString"]);
            CloseAttendance(player);

            player = LogIn(m_start, "att01");
            Assert.True(player.WaitUntil(() => appUIMgr.Instance.m_flagSendAttendanceOnce, 10), "no attendance reply:\n" + Dump());
            player.Wait(1);
            Assert.Null(Player.Find(Attendance));
        }

        // The day after the week's last day (hdRewardAttendance's seventh row) starts a new week:
        // the popup stamps day 1 alone, and day 1's reward is mailed.
        [Fact]
        public void AttendanceStartsANewWeekAfterItsLastDay()
        {
            const string Attendance = "root_UI/pfb_LoginCheck(Clone)";
            JsonObject account;
            lock (m_start.m_world)
            {
                account = m_start.m_world.AddAccount("att02", "att02");
                m_start.m_world.CreateTeam(account, new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Week FC" });
                account["attendance"] = 7;
                account["attendanceDay"] = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            }
            Player player = LogIn(m_start, "att02");
            Assert.True(player.WaitUntil(() => Player.Find(Attendance + "/grd_Days/obj_Item(Clone)007") != null, 10), "no attendance popup:\n" + Dump());
            player.Wait(1);
            Assert.NotNull(Player.Find(Attendance + "/grd_Days/obj_Item(Clone)001/spr_Success"));
            Assert.Null(Player.Find(Attendance + "/grd_Days/obj_Item(Clone)002/spr_Success"));
            lock (m_start.m_world)
                Assert.Contains("fund=\"10000\"", (string)m_start.m_world.Records("T_stPostInfo").Single(x => (long)x["m_serialTeam"] == (long)account["m_serialTeam"])["m_xmlString"]);
            CloseAttendance(player);
        }

        // The team experience bar's tooltip shows its text, and a click on it closes it.
        [Fact]
        public void TeamExpBarShowsItsTooltip()
        {
            const string Tooltip = "root_UI/pfb_Tooltip";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/spr_ExpBG", Tooltip + "/lbl_Description");
            Assert.Equal(Player.Find(Lobby + "/spr_ExpBG").GetComponent<UIToolTip>().m_strToolTipText, Text(Tooltip + "/lbl_Description"));
            Assert.True(player.Execute("click " + Tooltip));
            Assert.True(player.WaitUntil(() => Player.Find(Tooltip) == null, 5), "the tooltip stays:\n" + Dump());
        }

        // A back button that adds the scene change on its tap (the training's) changes the scene then.
        [Fact]
        public void TrainingBackButtonReturnsToTheLobbyOnItsFirstTap()
        {
            const string Training = "root_UI/pfb_Training(Clone)";
            Player player = m_start.AtLobby();
            Click(player, Lobby + "/obj_MainBottom/Item01", Training + "/btn_Back");
            player.Wait(1);
            Click(player, Training + "/btn_Back", Lobby + "/obj_MainTop/Item01");
            Assert.Null(Player.Find(Training));
        }

        // The lobby's new-result badge shows while the team has a settled match whose result it
        // has not opened, and no longer once the schedule's btn_AllResult has received them.
        [Fact]
        public void TheNewResultBadgeShowsTheTeamsUnopenedResults()
        {
            Player player = m_start.AtNewTeam("t4badge");
            Assert.Null(Player.Find(Lobby + "/obj_NewMatchGame"));
            lock (m_start.m_world)
                m_start.m_world.AddTourMatch((long)m_start.m_world.FindAccount("t4badge")["m_serialTeam"], 1004, new JsonObject());
            player.Wait(92 * gameServer.World.MatchMinuteSeconds + 1);
            player = m_start.AtLobby("t4badge");
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_NewMatchGame") != null, 10), "no badge:\n" + Dump());
            Click(player, Lobby + "/obj_MainTop/Item03", "root_UI/pfb_LeagueSchedule(Clone)/btn_AllResult");
            Click(player, "root_UI/pfb_LeagueSchedule(Clone)/btn_AllResult", "root_UI/pfb_PopupScheduleAllPopup(Clone)/btn_Yes");
            player = m_start.AtLobby("t4badge");
            player.Wait(1);
            Assert.Null(Player.Find(Lobby + "/obj_NewMatchGame"));
        }

        // The megaphone of a team's offer for a free agent names him; a tap on his name opens his
        // card.
        [Fact]
        public void TheMegaphonesPlayerNameOpensHisCard()
        {
            const string FA = "root_UI/pfb_FAMarket(Clone)";
            const string Card = "root_UI/pnl_PlayerInfo(Clone)";
            Player player = m_start.AtNewTeam("t4mega");
            Click(player, Lobby + "/obj_MainBottom/Item04", FA + "/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_02/obj_Card");
            player.Wait(1);
            Click(player, FA + "/obj_List/pnl_List/obj_Group/itm_PlayerCard_FA_02/obj_Card", Card + "/pnl_Button/grd_Button/btn_01");
            Click(player, Card + "/pnl_Button/grd_Button/btn_01", "root_UI/pfb_Popup_Input(Clone)/grp_Buttons/btn_Button1");
            Click(player, "root_UI/pfb_Popup_Input(Clone)/grp_Buttons/btn_Button1", "root_UI/pfb_MegaPhoneIstance(Clone)/obj_Item");
            player.Wait(1);
            Assert.True(player.Execute("key Escape"));
            Assert.True(player.WaitUntil(() => Player.Find(Card) == null, 5), "the card stays:\n" + Dump());
            UILabel name = Player.Find("root_UI/pfb_MegaPhoneIstance(Clone)/obj_Item").GetComponentsInChildren<UILabel>().First(x => x.text.Contains("Kim Younggwon"));
            Assert.True(UICamera.Click(name.gameObject));
            Assert.True(player.WaitUntil(() => Text(Card + "/obj_Card/lbl_YearName") != null, 10), "no card:\n" + Dump());
            Assert.Equal("2014 Kim Younggwon", Text(Card + "/obj_Card/lbl_YearName"));
        }
    }
}
