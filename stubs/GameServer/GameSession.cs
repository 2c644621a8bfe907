// A plain stand-in for the game's servers: one client connection, on the project's server-side
// session socket (netTcpSessionSocket).
using System;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using netCommon;
using utilCommon;

namespace gameServer
{
    /// <summary>
    /// A connection from the client. netTcpSessionSocket keeps the socket and the receive and send
    /// rings. Like PacketSocket4Server this class decodes and encodes packets, but through the
    /// stand-in's own dispatcher rather than the process-wide one in theManagerThirdParty (which is
    /// the client's when both run in one process); it also receives into a buffer of its own (the
    /// session's temp buffer is shared with sending) and sends a whole reply before it returns
    /// (PacketSocket4Server sends at most one temp buffer per packet).
    /// </summary>
    internal class GameSession : netTcpSessionSocket
    {
        readonly netPacketDispatcherBase m_dispatcher;
        readonly byte[] m_sendBuffer = new byte[m_nTempStreamBufferSize];

        public readonly int m_nId;
        public readonly byte[] m_byRecvBuffer = new byte[m_nTempStreamBufferSize];

        /// <summary>
        /// Which server the client took this connection for ("login", "session"), set by its hello.
        /// </summary>
        public string m_strRole = "new";

        /// <summary>
        /// The account the connection speaks for, known from the login or the session hello.
        /// </summary>
        public JsonObject m_account;

        public GameSession(Socket socket, int nId, netPacketDispatcherBase dispatcher)
            : base(socket)
        {
            m_nId = nId;
            m_dispatcher = dispatcher;
        }

        public string Name { get { return "#" + m_nId + " " + m_strRole; } }

        /// <summary>
        /// Moves received bytes into the receive ring; false if they do not fit.
        /// </summary>
        public bool Received(int nSize)
        {
            byte[] buffer = m_byRecvBuffer;
            return m_recvRingBuffer.Write(ref buffer, nSize);
        }

        /// <summary>
        /// The next whole packet in the receive ring, or null when none has fully arrived. A packet
        /// the dispatcher cannot read throws, because the stream cannot be followed after it.
        /// </summary>
        public netPacketBase NextPacket()
        {
            netPacketBase packet;
            int nResult = m_dispatcher.DecodePacket(out packet, ref m_recvRingBuffer);
            if (nResult == 0)
                return packet;
            // -1 and -3: the packet has not fully arrived yet.
            if (nResult == -1 || nResult == -3)
                return null;
            throw new InvalidOperationException("undecodable packet, DecodePacket returned " + nResult);
        }

        public override int SendPacket(netPacketBase sendPacket)
        {
            lock (this)
            {
                if (m_ClientSocket == null || !m_ClientSocket.Connected)
                    return -99;
                if (m_dispatcher.EncodePacket(sendPacket, ref m_sendRingBuffer) != 0)
                    return -1;

                byte[] buffer = m_sendBuffer;
                while (m_sendRingBuffer.UsedSize() > 0)
                {
                    int nSize = GetSendableSize();
                    m_sendRingBuffer.Get(ref buffer, nSize);
                    int nSent = m_ClientSocket.Send(buffer, 0, nSize, SocketFlags.None);
                    m_sendRingBuffer.Clear(nSent);
                }
                return 0;
            }
        }
    }
}
