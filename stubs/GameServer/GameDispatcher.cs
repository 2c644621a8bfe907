// A plain stand-in for the game's servers: answers each request the client sends with the reply it
// waits for. No game rules; the replies come from the world file and the changes requests made.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using contentsBase;
using netCommon;
using utilCommon;

namespace gameServer
{
    /// <summary>
    /// The project's dispatcher with every packet class the client can send (the project's one lacks
    /// the allocator of CPT_ROUTE_COMM_RQ_ECHO, found here by class name), and the answers:
    /// hellos, logins and team creation by hand, everything else generically, CPT_X_RQ_Y with
    /// CPT_X_RS_Y.
    /// </summary>
    public partial class GameDispatcher : netPacketDispatcher
    {
        /// <summary>
        /// A reply computed from the request and the world, where the generic answer (the request's
        /// change kept, the reply filled from the world) is not what the request means: money spent,
        /// a record removed, a choice made by the server. It fills the reply, which is then sent.
        /// </summary>
        delegate void Rule(GameSession session, netPacketBase request, netPacketBase reply, JsonObject account);

        readonly Dictionary<Type, Rule> m_rules = new Dictionary<Type, Rule>();
        readonly World m_world;
        readonly Action<string> m_log;
        readonly HashSet<int> m_clientTypes = new HashSet<int>();
        uint m_uiNextToken = 1000;

        public GameDispatcher(World world, Action<string> log)
        {
            m_world = world;
            m_log = log;
            AddLobbyRules();
            AddOptionRules();
            AddTeamRules();
            AddMarketRules();
            AddLeagueRules();
            AddEventRules();
            AddMatchRules();
            AddClubRules();
            AddTradeRules();
            AddNewsRules();
        }

        // Each part's rules, in GameRules.<part>.cs.
        partial void AddLobbyRules();
        partial void AddOptionRules();
        partial void AddTeamRules();
        partial void AddMarketRules();
        partial void AddLeagueRules();
        partial void AddEventRules();
        partial void AddMatchRules();
        partial void AddClubRules();
        partial void AddTradeRules();
        partial void AddNewsRules();

        /// <summary>
        /// A part's rule for the cash uses (CPT_CASH_UB_RQ_USE_COMM) of the types it handles; the
        /// other types keep the rule given before it, else the generic answer.
        /// </summary>
        void AddCashUseRule(Func<eCashUseType, bool> handles, Rule rule)
        {
            Rule other;
            m_rules.TryGetValue(typeof(CPT_CASH_UB_RQ_USE_COMM), out other);
            m_rules[typeof(CPT_CASH_UB_RQ_USE_COMM)] = (session, request, reply, account) =>
            {
                if (handles(((CPT_CASH_UB_RQ_USE_COMM)request).m_eCashUseType))
                    rule(session, request, reply, account);
                else if (other != null)
                    other(session, request, reply, account);
                else
                {
                    m_world.Change(request, account);
                    m_world.FillReply(reply, request, account);
                }
            };
        }

        public override void Initialize()
        {
            base.Initialize();
            foreach (PACKET_TYPE type in Enum.GetValues(typeof(PACKET_TYPE)))
            {
                // Only packets the client's own dispatcher reads are sent back to it.
                if (AllocPacket((int)type) != null)
                {
                    m_clientTypes.Add((int)type);
                    continue;
                }
                Type packetClass = typeof(netPacketDispatcher).Assembly.GetType("contentsBase.C" + type.ToString().Substring(1));
                if (packetClass == null || !typeof(netPacketBase).IsAssignableFrom(packetClass))
                    continue;
                var packet = (netPacketBase)Activator.CreateInstance(packetClass);
                if (packet.GetPacketType() == (int)type)
                    AddAllocFunction((int)type, () => (netPacketBase)Activator.CreateInstance(packetClass));
            }
        }

        /// <summary>
        /// Answers one packet received on a connection.
        /// </summary>
        internal void Answer(GameSession session, netPacketBase packet)
        {
            var relay = packet as CPT_ROUTE_COMM_CLIENT2SERVER;
            if (relay != null)
            {
                AnswerRelay(session, relay);
                return;
            }
            m_log("<- " + session.Name + " " + packet.GetType().Name + WorldValues.KeyText(packet));
            Answer(session, packet, null);
        }

        /// <summary>
        /// A packet the client sent through the session server to another server: m_buffer holds the
        /// inner packet's type (an int) and then its body. Its reply goes back as it is, unwrapped.
        /// </summary>
        void AnswerRelay(GameSession session, CPT_ROUTE_COMM_CLIENT2SERVER relay)
        {
            var payload = new byte[relay.m_buffer.Length()];
            for (int i = 0; i < payload.Length; i++)
                payload[i] = (byte)relay.m_buffer[i];
            var reader = new utilEncodeDecodeBuffer(ref payload);
            int nType = 0;
            reader.EncodeDecode(eEncodeDecode.eDecode, ref nType);

            string target = (TargetServer(relay.m_bTargetType) ?? relay.m_bTargetType.ToString()).ToLowerInvariant();
            netPacketBase inner = AllocPacket(nType);
            if (inner == null)
            {
                m_log("<- " + session.Name + " " + relay.GetType().Name + "(" + target + ") unknown packet type " + nType);
                return;
            }
            inner.EncodeDecode(eEncodeDecode.eDecode, ref reader);
            m_log("<- " + session.Name + " " + relay.GetType().Name + "(" + target + ") " + inner.GetType().Name + WorldValues.KeyText(inner));
            Answer(session, inner, relay);
        }

        void Answer(GameSession session, netPacketBase packet, CPT_ROUTE_COMM_CLIENT2SERVER relay)
        {
            if (packet is CPT_HELLO_COMM_RQ_HI)
                AnswerHello(session, (CPT_HELLO_COMM_RQ_HI)packet, relay != null);
            else if (packet is CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER)
                AnswerDeveloperLogin(session, (CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER)packet);
            else if (packet is CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER)
                AnswerCreateAccount(session, (CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER)packet);
            else if (packet is CPT_TEAMCREATE_UB_RQ_TEAMCREAT)
                AnswerCreateTeam(session, (CPT_TEAMCREATE_UB_RQ_TEAMCREAT)packet);
            else if (packet.GetType().Name.StartsWith("CPT_LOGIN_UB_RQ_LOGIN_BY_"))
                AnswerLogin(session, packet, m_world.FirstAccount);
            else
                AnswerRequest(session, packet);
        }

        /// <summary>
        /// The server a connector type leads to: "CONNECTOR_User_To_Lobby" -> "Lobby"; null for
        /// another value.
        /// </summary>
        static string TargetServer(byte byConnectorType)
        {
            string connector = ((ACCEPTOR_CONNECTOR_TYPE)byConnectorType).ToString();
            int nAt = connector.LastIndexOf("_To_");
            return connector.StartsWith("CONNECTOR_") && nAt >= 0 ? connector.Substring(nAt + 4) : null;
        }

        /// <summary>
        /// The hello of each server the client reaches (login and session directly, the lobby
        /// through the session): the request's fields back, success, and the acceptor type that
        /// answers the client's connector type (CONNECTOR_User_To_Login -> ACCEPTOR_Login_From_User,
        /// CONNECTOR_User_To_Lobby -> ACCEPTOR_Lobby_From_Session), which the client's handler
        /// uses to tell the servers apart.
        /// </summary>
        void AnswerHello(GameSession session, CPT_HELLO_COMM_RQ_HI hello, bool bRelayed)
        {
            string server = TargetServer(hello.m_byAcceptorConnectorType) ?? "";
            if (!bRelayed && server != "")
                session.m_strRole = server.ToLowerInvariant();
            if (hello.m_keyRoute != 0)
                session.m_account = m_world.FindAccount(hello.m_keyRoute);

            var reply = new CPT_HELLO_COMM_RS_HI();
            m_world.FillReply(reply, hello, null);
            ACCEPTOR_CONNECTOR_TYPE acceptor;
            if (Enum.TryParse("ACCEPTOR_" + server + "_From_User", out acceptor) || Enum.TryParse("ACCEPTOR_" + server + "_From_Session", out acceptor))
                reply.m_byAcceptorConnectorType = (byte)acceptor;
            SERVER_TYPE serverType;
            if (Enum.TryParse("SERVER_" + server, out serverType))
                reply.m_eServerType = serverType;
            DateTime now = DateTime.Now;
            T_MINIDATETIME.Datetime2Minidate(ref now, out reply.m_dateCurrent);
            Send(session, reply);
        }

        /// <summary>
        /// The developer login, checked against the world's accounts. The client's handler reads
        /// ERRORCODE_LOGIN_FAILED as a refused login, for an unknown id as for a wrong password.
        /// </summary>
        void AnswerDeveloperLogin(GameSession session, CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER login)
        {
            JsonObject account = m_world.FindAccount(login.m_strLoginId);
            if (account == null || (string)account["password"] != login.m_strPassword)
            {
                Send(session, new CPT_LOGIN_UL_RS_LOGIN_BY_COMMON { m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_LOGIN_FAILED });
                return;
            }
            AnswerLogin(session, login, account);
        }

        /// <summary>
        /// A login accepted for an account: the session and lobby server ids the client then looks
        /// up in its own server list, the user serial it sends as route key, and a token. The
        /// account keeps the login's time ("lastLogin"), its team's last login as friends see it.
        /// </summary>
        void AnswerLogin(GameSession session, netPacketBase login, JsonObject account)
        {
            session.m_account = account;
            account["m_uiTocken"] = ++m_uiNextToken;
            account["lastLogin"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now")));
            var reply = new CPT_LOGIN_UL_RS_LOGIN_BY_COMMON();
            m_world.FillReply(reply, login, account);
            Send(session, reply);
        }

        void AnswerCreateAccount(GameSession session, CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER create)
        {
            var reply = new CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER();
            if (m_world.FindAccount(create.m_strLoginId) != null)
                reply.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_LOGIN_CREATE_FAILED_DUP_ID;
            else
                m_world.FillReply(reply, create, m_world.AddAccount(create.m_strLoginId, create.m_strPassword));
            Send(session, reply);
        }

        /// <summary>
        /// The team of an account without one, made in the world from the request; the reply
        /// carries its serial (the account's team), or the error that refused it.
        /// </summary>
        void AnswerCreateTeam(GameSession session, CPT_TEAMCREATE_UB_RQ_TEAMCREAT create)
        {
            JsonObject account = session.m_account ?? m_world.FirstAccount;
            ERRORCODE_PACKET eErrorCode = m_world.CreateTeam(account, create);
            var reply = new CPT_TEAMCREATE_UB_RS_TEAMCREAT();
            m_world.FillReply(reply, create, account);
            reply.m_eErrorCode = eErrorCode;
            Send(session, reply);
        }

        /// <summary>
        /// Any other request: the change it makes is kept, then CPT_X_RQ_Y is answered with
        /// CPT_X_RS_Y filled from the request and the world (the asker's account).
        /// </summary>
        void AnswerRequest(GameSession session, netPacketBase request)
        {
            string name = ((PACKET_TYPE)request.GetPacketType()).ToString();
            PACKET_TYPE replyType;
            if (!name.Contains("_RQ_") || !Enum.TryParse(name.Replace("_RQ_", "_RS_"), out replyType) || !m_clientTypes.Contains((int)replyType))
            {
                m_log("   " + session.Name + " " + request.GetType().Name + ": no reply the client reads");
                return;
            }
            JsonObject account = session.m_account ?? m_world.FirstAccount;
            netPacketBase reply = AllocPacket((int)replyType);
            // Every match whose full time has passed has its result in the world, and every bidding
            // whose end has passed (the cup coaches' too) is settled, before a rule reads it.
            m_world.SettleMatches();
            m_world.SettleTour();
            m_world.SettleMarkets();
            m_world.CoachTeams();
            Rule rule;
            if (m_rules.TryGetValue(request.GetType(), out rule))
                rule(session, request, reply, account);
            else
            {
                m_world.Change(request, account);
                m_world.FillReply(reply, request, account);
            }
            Send(session, reply);
        }

        void Send(GameSession session, netPacketBase reply)
        {
            int nResult = session.SendPacket(reply);
            m_log("-> " + session.Name + " " + reply.GetType().Name + WorldValues.KeyText(reply) + (nResult == 0 ? "" : " (send failed: " + nResult + ")"));
        }
    }
}
