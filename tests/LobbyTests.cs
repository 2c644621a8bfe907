using System;
using System.Linq;
using System.Threading;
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
    /// opened from the lobby's buttons, and the megaphone the server pushes on an offer for a free
    /// agent.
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

        class ClientSocket : PacketSocket4Client
        {
            readonly netPacketDispatcher m_dispatcher = new netPacketDispatcher();

            public ClientSocket()
            {
                // The socket encodes through the process-wide dispatcher, as in the client.
                if (theManagerThirdParty.Instance.Dispatcher == null)
                    theManagerThirdParty.Instance.SetMethodDispatcher(new netPacketDispatcher());
                m_dispatcher.Initialize();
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

        // An offer for an FA player the world lacks is told of by nobody.
        [Fact]
        public void OfferForAnUnknownFreeAgentIsToldOfByNobody()
        {
            var socket = new ClientSocket();
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_start.m_nPort, 1, "LobbyTests"));
            Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
            socket.SendPacket(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby });
            Assert.IsType<CPT_HELLO_COMM_RS_HI>(socket.Receive());

            socket.SendPacket(new CPT_FA_UB_RQ_OFFER { m_keyRoute = 1, m_serialFA = 1, m_serialFAPlayer = 99, m_n64BettingMoney = 130000 });
            Assert.IsType<CPT_FA_UB_RS_OFFER>(socket.Receive());
            socket.Disconnect_777("LobbyTests");
        }
    }
}
