/*
 * Starts a GameServer for each test on a free loopback port and checks its replies to hello,
 * developer login, lobby relays, world cup coaching and match cheering. Requests go out through
 * SendPacket on a ClientSocket. Replies are decoded from that socket's receive ring buffer by a
 * dispatcher owned by the test, polled until a deadline. Lobby requests are wrapped by ToLobby
 * into a route packet whose buffer carries the inner packet's type and then its body. The
 * constructor installs the process-wide dispatcher once, under a lock, before any socket encodes;
 * some tests also change the server's World directly between requests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using contentsBase;
using gameServer;
using netCommon;
using utilCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game server stand-in, reached through the client's own socket (PacketSocket4Client) and
    /// the project's dispatcher, on a free loopback port.
    /// </summary>
    [Collection("GameServer")]
    public class GameServerTests : IDisposable
    {
        /// <summary>
        /// Static so that every test instance shares it: two constructors running at once cannot
        /// both see a null Dispatcher and install two different ones.
        /// </summary>
        static readonly object s_setup = new object();
        /// <summary>
        /// Bounds both the wait for a connection and the wait for each reply; once it has passed,
        /// Receive returns null, which Ask then rejects with Assert.IsType.
        /// </summary>
        static readonly TimeSpan s_wait = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Each test instance loads its own World from the world.json beside the test binaries.
        /// Changes a test makes (a coach bid, a betting period's end, new accounts) therefore reach
        /// only the server built on it in the constructor.
        /// </summary>
        readonly World m_world = World.Load(Path.Combine(AppContext.BaseDirectory, "world.json"));
        readonly GameServer m_server;
        readonly int m_nPort;
        /// <summary>
        /// Decodes the replies on the test's side. It is separate from the process-wide dispatcher
        /// that PacketSocket4Client encodes through.
        /// </summary>
        readonly netPacketDispatcher m_client = new netPacketDispatcher();

        public GameServerTests()
        {
            // PacketSocket4Client encodes through the process-wide dispatcher, as in the client.
            lock (s_setup)
                if (theManagerThirdParty.Instance.Dispatcher == null)
                    theManagerThirdParty.Instance.SetMethodDispatcher(new netPacketDispatcher());
            // Must run before Receive decodes with this dispatcher.
            m_client.Initialize();

            m_server = new GameServer(m_world, TextWriter.Null);
            // Port 0 lets the server bind any free port; Start returns the port it actually bound,
            // and Connect dials that one.
            m_nPort = m_server.Start(0);
        }

        public void Dispose()
        {
            // xUnit creates one instance per test and disposes it afterwards, so each test's
            // server is stopped when that test ends.
            m_server.Stop();
        }

        /// <summary>
        /// Adds a blocking receive over the socket's own ring buffer m_recvRingBuffer, so a test
        /// can wait for one reply at a time.
        /// </summary>
        class ClientSocket : PacketSocket4Client
        {
            public netPacketBase Receive(netPacketDispatcher dispatcher)
            {
                // The deadline is taken per call, so each reply gets the full s_wait of its own.
                DateTime deadline = DateTime.Now + s_wait;
                while (DateTime.Now < deadline)
                {
                    netPacketBase packet;
                    // A result of 0 is taken as a whole packet decoded into packet. Any other
                    // result means not yet, so the loop retries every 10 ms until the deadline and
                    // then returns null.
                    if (dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0)
                        return packet;
                    Thread.Sleep(10);
                }
                return null;
            }
        }

        ClientSocket Connect()
        {
            var socket = new ClientSocket();
            // TryConnect_777 must report success; the loop after it waits up to s_wait for
            // IsConnected, so no test sends on a socket that is still connecting.
            Assert.True(socket.TryConnect_777(SERVER_TYPE.SERVER_Login, "127.0.0.1", m_nPort, 1, "GameServerTests"));
            DateTime deadline = DateTime.Now + s_wait;
            while (!socket.IsConnected() && DateTime.Now < deadline)
                Thread.Sleep(10);
            Assert.True(socket.IsConnected());
            return socket;
        }

        /// <summary>
        /// Sends one request and takes the next decoded packet as its reply. SendPacket must return
        /// 0 and the reply must be exactly of type T, so a missing, late or out-of-order reply
        /// fails the test here.
        /// </summary>
        T Ask<T>(ClientSocket socket, netPacketBase request)
        {
            Assert.Equal(0, socket.SendPacket(request));
            return Assert.IsType<T>(socket.Receive(m_client));
        }

        /// <summary>
        /// Builds a hello from a user-type server with acceptor/connector id 1. A zero keyRoute is
        /// used for the login server; the lobby tests pass the session's route key. The two
        /// versions are fixed so that the reply's echo of them can be checked.
        /// </summary>
        static CPT_HELLO_COMM_RQ_HI Hello(ACCEPTOR_CONNECTOR_TYPE connector, long keyRoute)
        {
            return new CPT_HELLO_COMM_RQ_HI
            {
                m_keyRoute = keyRoute, m_byAcceptorConnectorType = (byte)connector, m_usAcceptorConnectorID = 1,
                m_eServerType = SERVER_TYPE.SERVER_User, m_versionContents = 201404111844, m_versionHMCD = 7,
            };
        }

        static CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER Login(string id, string password)
        {
            // The device id and nation are fixed; only the id and password decide whether the
            // world's account matches.
            return new CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER { m_strLoginId = id, m_strPassword = password, m_strDeviceId = "device-1", m_strNationAhpha3 = "KOR" };
        }

        /// <summary>
        /// Wraps a request as the client's relay to the lobby does: the inner type, then its body.
        /// </summary>
        static CPT_ROUTE_COMM_CLIENT2SERVER ToLobby(netPacketBase inner, long keyRoute)
        {
            // One encoder holds the packet type first and the inner packet's fields after it. The
            // receiving side can therefore read the type before choosing how to decode the body.
            var body = new utilEncodeDecodeBuffer(0);
            int nType = inner.GetPacketType();
            body.EncodeDecode(eEncodeDecode.eEncode, ref nType);
            inner.EncodeDecode(eEncodeDecode.eEncode, ref body);
            // The route header names the lobby as target type and server type, with target id 1
            // and the same route key as the inner packet.
            var relay = new CPT_ROUTE_COMM_CLIENT2SERVER
            {
                m_bTargetType = (byte)ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby, m_byServerType = (byte)SERVER_TYPE.SERVER_Lobby,
                m_usTargetId = 1, m_keyRoute = keyRoute,
            };
            // Only the used prefix of the encoder's buffer is copied. The route packet's m_buffer
            // must be at least that long, or the indexing throws.
            byte[] bytes = body.GetBuffer();
            for (int i = 0; i < body.GetUsedSize(); i++)
                relay.m_buffer[i] = bytes[i];
            return relay;
        }

        [Fact]
        public void LoginHelloIsAnsweredAsTheLoginServer()
        {
            ClientSocket socket = Connect();

            // A zero route key with the user-to-login connector type makes the server answer as
            // the login acceptor.
            var reply = Ask<CPT_HELLO_COMM_RS_HI>(socket, Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Login, 0));

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, reply.m_eErrorCode);
            Assert.Equal((byte)ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_Login_From_User, reply.m_byAcceptorConnectorType);
            // The versions sent in Hello come back unchanged in the reply.
            Assert.Equal((201404111844L, 7L), (reply.m_versionContents, reply.m_versionHMCD));
            socket.Disconnect_777("GameServerTests");
        }

        [Fact]
        public void DeveloperLoginGivesTheWorldsAccountAndServers()
        {
            ClientSocket socket = Connect();
            Ask<CPT_HELLO_COMM_RS_HI>(socket, Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Login, 0));

            // dev01/dev01 matches the loaded world's account. The reply carries user serial 1,
            // session and lobby server ids of 1, and a nonzero token.
            var reply = Ask<CPT_LOGIN_UL_RS_LOGIN_BY_COMMON>(socket, Login("dev01", "dev01"));

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, reply.m_eErrorCode);
            Assert.Equal((1L, (ushort)1, (ushort)1), (reply.m_serialUser, reply.m_usSessionServerId, reply.m_usLobbyServerId));
            Assert.NotEqual(0u, reply.m_uiTocken);
            socket.Disconnect_777("GameServerTests");
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            ClientSocket socket = Connect();
            Ask<CPT_HELLO_COMM_RS_HI>(socket, Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Login, 0));

            // Same account with another password: the server answers with a failure code rather
            // than closing the connection, since a reply of the login type still arrives.
            var reply = Ask<CPT_LOGIN_UL_RS_LOGIN_BY_COMMON>(socket, Login("dev01", "wrong"));

            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_LOGIN_FAILED, reply.m_eErrorCode);
            socket.Disconnect_777("GameServerTests");
        }

        [Fact]
        public void ClientSendingWhileRepliesArriveGetsEachReplyOnce()
        {
            ClientSocket socket = Connect();
            // All 500 requests are sent before any reply is read, so replies arrive while the
            // client is still writing. Each request carries its index in m_versionContents, which
            // the server echoes back.
            const int count = 500;
            for (int i = 1; i <= count; i++)
            {
                CPT_HELLO_COMM_RQ_HI hello = Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Login, 0);
                hello.m_versionContents = i;
                Assert.Equal(0, socket.SendPacket(hello));
            }

            // Each reply carries back its request's version: 1 to count, in order, nothing between.
            for (int i = 1; i <= count; i++)
                Assert.Equal(i, Assert.IsType<CPT_HELLO_COMM_RS_HI>(socket.Receive(m_client)).m_versionContents);
            socket.Disconnect_777("GameServerTests");
        }

        [Fact]
        public void ListsHoldTheAskingTeamsRecordsAndStandingsEveryTeam()
        {
            // A World of its own rather than the server's, since this test calls the World's
            // methods directly and uses no socket.
            World world = World.Load(Path.Combine(AppContext.BaseDirectory, "world.json"));
            JsonObject other = world.AddAccount("new01", "new01");
            var create = new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Jeju FC" };
            // The new team is created from one license player index, 1.
            create.m_vecIndexLicensePlayer.Add(1);
            world.CreateTeam(other, create);

            // Both the world's first account and the new one are checked: each player list must be
            // non-empty and hold only players of the asking account's own team.
            foreach (JsonObject account in new[] { world.FirstAccount, other })
            {
                var squad = new CPT_PLAYER_UB_RS_LIST();
                world.FillReply(squad, new CPT_PLAYER_UB_RQ_LIST(), account);
                Assert.NotEqual(0, squad.vecPlayerInfo.Length());
                for (int i = 0; i < squad.vecPlayerInfo.Length(); i++)
                    Assert.Equal((long)account["m_serialTeam"], ((T_stPlayerInfo)squad.vecPlayerInfo[i]).m_stPlayerInfoBasic.m_serialTeam);
            }
            var standings = new CPT_MATCH_UM_RS_GAME_RANK();
            world.FillReply(standings, new CPT_MATCH_UM_RQ_GAME_RANK(), other);
            // Standings hold one row per stored team rank record, whichever account asks.
            Assert.Equal(world.Records("T_stMatchInfoRank_Team").Count, standings.m_vecTeam.Length());

            // An account without a team yet: its team creation's list holds the players offered for
            // the asked nation and formation (4-4-2's 21 of England), none of a team.
            var offered = world.OfferPlayers(world.AddAccount("new02", "new02"), new CPT_TEAMCREATE_UB_RQ_PLAYERS { m_indexFormation = 1, m_nProtoNation = 82 });
            Assert.Equal(21, offered.Count);
            // Every offered player belongs to nation 82 and has team serial 0, so none of them
            // belongs to a team yet.
            Assert.All(offered, x => Assert.Equal((82L, 0L), ((long)x["m_nProtoNation"], (long)x["m_stPlayerInfoBasic"]["m_serialTeam"])));
        }

        [Fact]
        public void ChangeSentThroughTheSessionShowsInTheNextReply()
        {
            ClientSocket socket = Connect();
            // The route key is 1 both in the hello and in the route header. The lobby then answers
            // as its acceptor for sessions, which shows the relay reached the lobby.
            var hello = Ask<CPT_HELLO_COMM_RS_HI>(socket, ToLobby(Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby, 1), 1));
            Assert.Equal((byte)ACCEPTOR_CONNECTOR_TYPE.ACCEPTOR_Lobby_From_Session, hello.m_byAcceptorConnectorType);

            // A rename and then an info request for the same player: the info reply must show the
            // new name, so the change is stored and not only echoed.
            var renamed = Ask<CPT_PLAYER_UB_RS_NAME_CHANGE>(socket, ToLobby(new CPT_PLAYER_UB_RQ_NAME_CHANGE { m_keyRoute = 1, m_serialPlayer = 100002, m_strPlayerName = "New Name" }, 1));
            var info = Ask<CPT_PLAYER_UB_RS_INFO>(socket, ToLobby(new CPT_PLAYER_UB_RQ_INFO { m_keyRoute = 1, m_serialPlayer = 100002, m_serialTeam = 1001 }, 1));

            Assert.Equal((ERRORCODE_PACKET.ERRORCODE_SUCCESS, "New Name"), (renamed.m_eErrorCode, renamed.m_strPlayerName));
            Assert.Equal((100002L, "New Name"), (info.m_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, info.m_stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName));
            socket.Disconnect_777("GameServerTests");
        }

        // A nation's coach searches its players and takes two, which its national squad then
        // holds; before the team coaches the nation, and for a player of no nation, it is refused.
        [Fact]
        public void ANationsCoachTakesItsPlayersIntoTheNationalSquad()
        {
            ClientSocket socket = Connect();
            Ask<CPT_HELLO_COMM_RS_HI>(socket, ToLobby(Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby, 1), 1));
            // The search asks as team 1001 for world cup team 3041 and nation index 41, with
            // goalkeepers only (m_POS_GK set) and the full ability range 0 to 100.
            var search = new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH { m_keyRoute = 1, m_serialTeamCoach = 1001, m_serialTeamWorldcup = 3041, m_indexNation = 41, m_fMinAvgAbility = 0, m_fMaxAvgAbility = 100 };
            search.m_stPlayerPosition.m_POS_GK = 1;
            // Builds the chosen-players XML from a space-separated list of serials, one
            // ChoicedPlayer element per serial, each marked isPool 1; "100001 102001" gives two
            // elements.
            Func<string, CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE> take = serials => Ask<CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE>(socket, ToLobby(new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE { m_keyRoute = 1, m_serialTeamOrder = 1001, m_serialTeamTo = 3041, m_xmlChoicedPlayer = "<root>" + string.Concat(serials.Split(' ').Select(x => "<ChoicedPlayer serialPlayer=\"" + x + "\" isPool=\"1\"/>")) + "</root>" }, 1));
            // Before any bid the team is not the nation's coach, so both search and take are
            // refused with the same code.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_CANNOT_PLAYER_COACH, Ask<CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH>(socket, ToLobby(search, 1)).m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_CANNOT_PLAYER_COACH, take("100001").m_eErrorCode);

            // The bidding over, the team's bid makes it Korea's coach: the keepers of Korea.
            m_world.SetCoachBid(1001, 41, 500000);
            m_world.Records("T_stWorldcupDate").Single(x => (string)x["m_eWorldcupTimeType"] == "eWorldcupTimeType_Coach_Betting")["m_dateEnd"] = "now-1m";
            var found = Ask<CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH>(socket, ToLobby(search, 1));
            var keepers = Enumerable.Range(0, found.m_vecSearchedPlayer.Length()).Select(i => (T_stWorldcupSearchedPlayer)found.m_vecSearchedPlayer[i]).ToList();
            Assert.Contains(keepers, x => x.m_serialPlayer == 100001 && x.m_strTeamName == "Seoul FC");
            Assert.Contains(keepers, x => x.m_serialPlayer == 102001 && x.m_strTeamName == "Busan United");
            // The GK filter holds: every player returned has a nonzero goalkeeper position.
            Assert.All(keepers, x => Assert.NotEqual(0, x.m_stPlayerPosition.m_POS_GK));

            // One unknown serial fails the whole take and takes nothing, since 100001 is accepted
            // by the next take.
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_NO_COACHPLAYER_BY_DB, take("100001 999999").m_eErrorCode);
            Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, take("100001 102001").m_eErrorCode);
            found = Ask<CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH>(socket, ToLobby(search, 1));
            // The two taken keepers drop out of the search results.
            Assert.Equal(keepers.Count - 2, found.m_vecSearchedPlayer.Length());
            var squad = Ask<CPT_WORLDCUP_UB_RS_SQUAD>(socket, ToLobby(new CPT_WORLDCUP_UB_RQ_SQUAD { m_keyRoute = 1, m_nTacticIdx = 1, m_serialTeamWorldCup = 3041 }, 1));
            // The squad holds exactly the two taken players, each now listed under the world cup
            // team 3041.
            Assert.Equal(new[] { "100001:3041", "102001:3041" }, Enumerable.Range(0, squad.m_vecPlayerInfo.Length()).Select(i => (T_stPlayerInfo)squad.m_vecPlayerInfo[i]).Select(x => x.m_stPlayerInfoBasic.m_serialPlayer + ":" + x.m_stPlayerInfoBasic.m_serialTeam));
            socket.Disconnect_777("GameServerTests");
        }

        // Two teams cheer the same world cup match: each once, each seeing its own cheer, the
        // match's sums holding both.
        [Fact]
        public void EachTeamCheersAMatchOnceAndSeesItsOwnCheer()
        {
            JsonObject other = m_world.AddAccount("wnc01", "wnc01");
            var create = new CPT_TEAMCREATE_UB_RQ_TEAMCREAT { strTeamName = "Jeju FC" };
            create.m_vecIndexLicensePlayer.Add(1);
            // A second account with its own team, so two different teams cheer the same match.
            m_world.CreateTeam(other, create);
            // One bet on game 5101, match 7002, with a fixed fund; {0} is the team picked to win
            // and {1} is modeWhere.
            const string Cheer = "<root><bet serialGame=\"5101\" serialMatch=\"7002\" serialTeamWin=\"{0}\" bettingFund=\"100000\" modeWhere=\"{1}\"/></root>";
            // The first account (user 1) picks one side with mode 1, and the new account picks the
            // other side with mode 3. Each connects on its own socket with its user serial as
            // route key.
            foreach (var team in new[] { new { User = 1L, Win = 3057L, Where = 1 }, new { User = (long)other["m_serialUser"], Win = 3082L, Where = 3 } })
            {
                ClientSocket socket = Connect();
                Ask<CPT_HELLO_COMM_RS_HI>(socket, ToLobby(Hello(ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby, team.User), team.User));
                var bet = new CPT_MATCH_UB_RQ_MATCH_BETTING { m_keyRoute = team.User, m_xmlBetting = string.Format(Cheer, team.Win, team.Where) };
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_SUCCESS, Ask<CPT_MATCH_UB_RS_MATCH_BETTING>(socket, ToLobby(bet, team.User)).m_eErrorCode);
                // The same bet sent again is refused with the invalid-state code, so each team
                // cheers a match only once.
                Assert.Equal(ERRORCODE_PACKET.ERRORCODE_PACKET_WORLDCUP_INVALID_STATE, Ask<CPT_MATCH_UB_RS_MATCH_BETTING>(socket, ToLobby(bet, team.User)).m_eErrorCode);

                var info = Ask<CPT_MATCH_UB_RS_MATCH_BETTING_INFO>(socket, ToLobby(new CPT_MATCH_UB_RQ_MATCH_BETTING_INFO { m_keyRoute = team.User, m_xmlBettingMatchs = "<root><b g=\"5101\" m=\"7002\"/></root>" }, team.User));
                // The info request for that one match returns exactly one entry, holding the
                // asking team's own pick rather than the other team's.
                Assert.Equal((1, team.Win), (info.m_vecBettingInfo.Length(), ((T_stMatchBettingInfo)info.m_vecBettingInfo[0]).m_serialTeamWin));
                socket.Disconnect_777("GameServerTests");
            }
            var sums = m_world.Records("T_stMatchBettingInfoMatchs").Single(x => (long)x["m_keyMatch"]["m_serialMatch"] == 7002);
            // Both cheers add to the match's totals: 100000 on the home side and 100000 on the
            // away side, one from each team.
            Assert.Equal((100000m, 100000m), (WorldValues.Number(sums["m_n64SumFundWinHome"]), WorldValues.Number(sums["m_n64SumFundWinAway"])));
        }
    }
}
