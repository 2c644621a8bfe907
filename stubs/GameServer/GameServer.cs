// A plain stand-in for the game's servers: listens on loopback only and answers the client's
// packets on each connection (the login, session and lobby servers are all this one port).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using netCommon;

namespace gameServer
{
    /// <summary>
    /// Accepts the client's connections on 127.0.0.1 and answers their packets as they arrive, one
    /// packet at a time across all connections, so the world sees one change after another.
    /// (netTcpListenSocket binds every interface on a fixed port and polls in a busy loop, so the
    /// accepting is done here; each session is the project's netTcpSessionSocket.)
    /// </summary>
    public class GameServer
    {
        /// <summary>
        /// The port the project's listen socket (netTcpListenSocket) sets.
        /// </summary>
        public const int DefaultPort = 41642;

        readonly World m_world;
        readonly GameDispatcher m_dispatcher;
        readonly TextWriter m_log;
        readonly TcpClientSocketManager m_sessions = new TcpClientSocketManager();
        Socket m_listenSocket;
        int m_nLastId;
        volatile bool m_bStopped;

        public GameServer(World world, TextWriter log)
        {
            m_world = world;
            m_log = log;
            m_dispatcher = new GameDispatcher(world, Log);
            m_dispatcher.Initialize();
        }

        public int Port { get; private set; }

        void Log(string line)
        {
            lock (m_log)
                m_log.WriteLine(line);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at the port (0 takes a free one) and returns the port.
        /// </summary>
        public int Start(int nPort)
        {
            m_listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_listenSocket.Bind(new IPEndPoint(IPAddress.Loopback, nPort));
            m_listenSocket.Listen(10);
            Port = ((IPEndPoint)m_listenSocket.LocalEndPoint).Port;
            m_listenSocket.BeginAccept(OnAccept, null);
            Log("game server stand-in listening on 127.0.0.1:" + Port);
            return Port;
        }

        public void Stop()
        {
            m_bStopped = true;
            m_listenSocket.Close();
            // A closing session also leaves the list from its receive callback, so take the first
            // one until none is left.
            while (m_sessions.GetCount() > 0)
            {
                netTcpSessionSocket session = m_sessions.Get(0);
                if (session == null)
                    break;
                m_sessions.Remove(session);
                session.CloseSocket();
            }
        }

        void OnAccept(IAsyncResult ar)
        {
            Socket socket;
            try
            {
                socket = m_listenSocket.EndAccept(ar);
            }
            catch (Exception)
            {
                // The listen socket was closed by Stop.
                return;
            }
            if (m_bStopped)
            {
                socket.Close();
                return;
            }

            var session = new GameSession(socket, ++m_nLastId, m_dispatcher);
            m_sessions.Add(session);
            Log("   " + session.Name + " connected");
            Receive(session);
            try
            {
                m_listenSocket.BeginAccept(OnAccept, null);
            }
            catch (ObjectDisposedException)
            {
                // Stopped meanwhile.
            }
        }

        void Receive(GameSession session)
        {
            try
            {
                session.GetSocket().BeginReceive(session.m_byRecvBuffer, 0, session.GetAvailableTempBufferSize(), SocketFlags.None, OnReceive, session);
            }
            catch (Exception e)
            {
                Close(session, e.Message);
            }
        }

        void OnReceive(IAsyncResult ar)
        {
            var session = (GameSession)ar.AsyncState;
            try
            {
                int nRead = session.GetSocket().EndReceive(ar);
                if (nRead <= 0)
                {
                    Close(session, "closed by the client");
                    return;
                }
                if (!session.Received(nRead))
                {
                    Close(session, "receive buffer full");
                    return;
                }
                lock (m_world)
                {
                    for (netPacketBase packet = session.NextPacket(); packet != null; packet = session.NextPacket())
                    {
                        try
                        {
                            m_dispatcher.Answer(session, packet);
                        }
                        catch (Exception e)
                        {
                            // The packet was read whole, so the connection goes on with the next one.
                            Log("   " + session.Name + " " + packet.GetType().Name + " not answered: " + e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A client that closes its socket resets the connection (SocketException).
                Close(session, m_bStopped ? "server stopped" : e is SocketException || e is ObjectDisposedException ? e.Message : e.ToString());
                return;
            }
            Receive(session);
        }

        void Close(GameSession session, string reason)
        {
            m_sessions.Remove(session);
            session.CloseSocket();
            if (!m_bStopped)
                Log("   " + session.Name + " disconnected: " + reason);
        }
    }
}
