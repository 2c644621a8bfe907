/*
 * Client socket that turns the byte stream from TcpClientSocket into packets. DoPacket decodes one
 * packet from the receive ring buffer and passes it to the shared dispatcher. SendPacket encodes a
 * packet into the send ring buffer and starts an asynchronous send of the queued bytes. Encoding,
 * decoding and dispatch all go through theManagerThirdParty's Dispatcher.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;


using utilCommon;

namespace netCommon
{
    // R E Q U E S T
    public class PacketSocket4Client : TcpClientSocket
    {
        public PacketSocket4Client()
        {
        }

        public void DoPacket()
        {
            netPacketBase packet = null;

            // Handles at most one packet per call, and only when DecodePacket returns 0; any other
            // result means nothing is dispatched.
            if ( theManagerThirdParty.Instance.Dispatcher.DecodePacket(out packet, ref m_recvRingBuffer) == 0 )
            {
                theManagerThirdParty.Instance.Dispatcher.DoPacket(this, packet);
            }
        }

        /// <summary>
        /// Returns 0 once the send has started, -99 when there is no connected socket, -1 when
        /// encoding fails and -2 when BeginSendServer fails.
        /// </summary>
        public override int SendPacket(netPacketBase sendPacket)
        {
            if ((null == m_ClientSocket) || (false == m_ClientSocket.Connected))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("socket is null or not connected\r\n"));
                return -99;
            }

            // encode/write packet
            if (theManagerThirdParty.Instance.Dispatcher.EncodePacket(sendPacket, ref m_sendRingBuffer) != 0)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EncodePacket failed\r\n"));
                return -1;
            }

            // The send is capped at one temp buffer; with 30000 bytes queued, 20480 go out now.
            int nSendableSize = GetSendableSize();

            // dequeue into buffer & send
            m_sendRingBuffer.Get(ref m_byTempStreamBuffer, nSendableSize);

            // The send ring buffer is trimmed by the byte count the socket reports in EndSend.
            if (null == BeginSendServer(m_byTempStreamBuffer, nSendableSize))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("BeginSendServer failed\r\n"));
                return -2;
            }

            theManagerLogger.Instance.Write(eLogType.WARN, string.Format("SendPacket({0}:{1}) success\r\n", m_eTryConnectServer.ToString(), sendPacket.GetPacketType()));

            return 0;
        }
    }
}
