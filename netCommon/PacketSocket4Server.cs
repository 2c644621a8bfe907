/*
 * Decodes received bytes into packets for the shared dispatcher and encodes outgoing packets for
 * sending. RunProcess reads the receive ring buffer, while SendPacket fills the send ring buffer,
 * copies its sendable bytes into a temporary buffer and starts the send.
 */
using System.Net.Sockets;
using utilCommon;

namespace netCommon
{
    class PacketSocket4Server : netTcpSessionSocket
    {
        public PacketSocket4Server()
        {
        }

        public PacketSocket4Server(Socket pSocket)
            : base(pSocket)
        {
        }

        public void RunProcess()
        {
            netPacketBase _packet = null;

            // Only a DecodePacket result of 0 logs and dispatches the packet; any other result
            // does nothing here.
            if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DecodePacket(out _packet, ref m_recvRingBuffer) == 0)
            {
                theManagerLogger.Instance.Write(utilCommon.eLogType.DEBUG, string.Format("패킷도착: {0:d}\r\n", _packet.GetPacketType()));
                utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DoPacket(this, _packet);
            }
        }

        /// <summary>
        /// Returns -99 when the socket is disconnected, -1 when encoding fails, -2 when the send
        /// cannot start, and 0 otherwise.
        /// </summary>
        public override int SendPacket(netPacketBase sendPacket)
        {
            if (!m_ClientSocket.Connected)
            {
                return -99;
            }
            if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.EncodePacket(sendPacket, ref m_sendRingBuffer) != 0)
            {
                return -1;
            }

            int nSendSize = GetSendableSize();
            m_sendRingBuffer.Get(ref m_byTempStreamBuffer, nSendSize);

            if (BeginSendClient(m_byTempStreamBuffer, nSendSize) == null)
            {
                return -2;
            }

            return 0;
        }
    }
}
