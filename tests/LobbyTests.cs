using System;
using System.Linq;
using System.Threading;
using contentsBase;
using netCommon;
using player;
using UnityEngine;
using Xunit;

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

        static string Dump()
        {
            return StartFixture.Dump();
        }

        static string Text(string path)
        {
            return Player.Find(path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void MoreShowsTheMoreTilesAndClosesThem()
        {
            Player player = m_start.AtLobby();
            Assert.Null(Player.Find(Lobby + "/obj_More"));
            Assert.True(new[] { "btn_Option", "btn_Help", "btn_MegaPhone", "btn_MyInfo", "btn_SeasonInfo", "btn_FriendlyMatch", "btn_MailBox" }.All(x => Player.Find(Lobby + "/" + x) != null), Dump());

            // The more view replaces the top tiles; its tiles go by their rows' order.
            Assert.True(player.Execute("click " + Lobby + "/btn_More"));
            Assert.True(player.WaitUntil(() => Player.Find(Lobby + "/obj_More/Item15") != null, 5), "no more tiles:\n" + Dump());
            Assert.Equal(("Back Numbers", "Kick Off", "Friendly Match"), (Text(Lobby + "/obj_More/Item01/lbl_Name"), Text(Lobby + "/obj_More/Item14/lbl_Name"), Text(Lobby + "/obj_More/Item15/lbl_Name")));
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

            Assert.True(player.Execute("click " + Lobby + "/btn_MegaPhone"));
            Assert.True(player.WaitUntil(() => Player.Find(History) != null, 5), "no megaphone history:\n" + Dump());
            Assert.Equal(MegaPhoneData.Instance.m_listHistory.Count, Player.Find(History + "/grd_History").transform.childCount);
            Assert.NotNull(Player.Find(Lobby + "/obj_Megaphone"));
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

        // An offer for a free agent is told with the megaphone: the offering team and the FA
        // player's licence player; an FA player the world lacks is told of by nobody.
        [Fact]
        public void OfferForAFreeAgentIsToldWithTheMegaphone()
        {
            var socket = new ClientSocket();
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_start.m_nPort, 1, "LobbyTests"));
            Assert.True(SpinWait.SpinUntil(socket.IsConnected, 5000));
            socket.SendPacket(new CPT_HELLO_COMM_RQ_HI { m_keyRoute = 1, m_byAcceptorConnectorType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby });
            Assert.IsType<CPT_HELLO_COMM_RS_HI>(socket.Receive());

            socket.SendPacket(new CPT_FA_UB_RQ_OFFER { m_keyRoute = 1, m_serialFA = 1, m_serialFAPlayer = 2, m_n64BettingMoney = 130000 });
            var message = Assert.IsType<CPT_MEGAPHONE_BU_NT_MESSAGE>(socket.Receive());
            Assert.IsType<CPT_FA_UB_RS_OFFER>(socket.Receive());
            Assert.Equal(((byte)2, 1001L, (ushort)2), (message.m_byType, ((T_stTeamInfoBasic)message.m_vecTeam[0]).m_serialTeam, ((T_stPlayerInfoBasic)message.m_vecPlayer[0]).m_indexLicensePlayer));

            socket.SendPacket(new CPT_FA_UB_RQ_OFFER { m_keyRoute = 1, m_serialFA = 1, m_serialFAPlayer = 99, m_n64BettingMoney = 130000 });
            Assert.IsType<CPT_FA_UB_RS_OFFER>(socket.Receive());
            socket.Disconnect_777("LobbyTests");
        }
    }
}
