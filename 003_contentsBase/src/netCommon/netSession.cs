/*
 * Binds the shared dispatcher to two kinds of socket: PacketSocket4Server wraps an accepted
 * session socket, and PacketSocket4Client wraps an outgoing TcpClientSocket. Each decodes at most
 * one packet from its receive ring per call and hands it to the registered handler. Each send
 * encodes the packet into the send ring and starts an asynchronous send of up to 20480 queued
 * bytes.
 */
using System.Net.Sockets;

using utilCommon;

namespace netCommon
{
	internal class PacketSocket4Server : netTcpSessionSocket
	{
		public PacketSocket4Server()
			: base()
		{
		}

		public PacketSocket4Server(Socket pSocket)
			: base(pSocket)
		{
		}

		/// <summary>
		/// Handles at most one packet per call, so callers must call it repeatedly to drain the
		/// ring; any nonzero decode result, including one meaning more bytes are needed, does
		/// nothing.
		/// </summary>
		public void RunProcess()
		{
			netPacketBase recvPacket = null;

			if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DecodePacket(out recvPacket, ref m_recvRingBuffer) == 0)
			{
				theManagerLogger.Instance.Write(eLogType.INFO, string.Format("패킷도착: {0:d}\r\n", recvPacket.GetPacketType()));
				utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DoPacket(this, recvPacket);
			}
		}

		/// <summary>
		/// Returns -99 when not connected, -1 when encoding fails, -2 when the send could not
		/// start, otherwise 0.
		/// </summary>
		public override int SendPacket(netPacketBase sendPacket)
		{
			if (m_ClientSocket.Connected == false)
				return -99;

			if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.EncodePacket(sendPacket, ref m_sendRingBuffer) != 0)
				return -1;

			int nSendableSize = GetSendableSize();
			m_sendRingBuffer.Get(ref m_byTempStreamBuffer, nSendableSize);

			if (BeginSendClient(m_byTempStreamBuffer, nSendableSize) == null)
				return -2;

			return 0;
		}
	}


	public class PacketSocket4Client : TcpClientSocket
	{
		public PacketSocket4Client()
			: base()
		{
		}

		/// <summary>
		/// Same single-packet step as RunProcess on the server side, without the arrival log.
		/// </summary>
		public void DoPacket()
		{
			netPacketBase recvPacket = null;
			if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DecodePacket(out recvPacket, ref m_recvRingBuffer) == 0)
			{
				// game packet dispatching
				utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.DoPacket(this, recvPacket);
			}
		}

		public override int SendPacket(netPacketBase sendPacket)
		{
			if (m_ClientSocket == null || m_ClientSocket.Connected == false)
			{
				theManagerLogger.Instance.Write(eLogType.ERR, string.Format("socket is null or not connected\r\n"));
				return -99;
			}

			if (utilSingleTon<theManagerThirdParty>.Instance.Dispatcher.EncodePacket(sendPacket, ref m_sendRingBuffer) != 0)
			{
				theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EncodePacket failed\r\n"));
				return -1;
			}

			// At most 20480 bytes go out per send. They leave the ring buffer here, into a frame of
			// their own (the temp buffer is the pending receive's).
			int nSendableSize = GetSendableSize();
			byte[] bySendFrame = new byte[nSendableSize];
			m_sendRingBuffer.Read(ref bySendFrame, nSendableSize);

			// Bytes beyond the cap stay in the send ring and only go out with a later SendPacket
			// call.
			if (BeginSendServer(bySendFrame, nSendableSize) == null)
			{
				theManagerLogger.Instance.Write(eLogType.ERR, string.Format("BeginSendServer failed\r\n"));
				return -2;
			}

			theManagerLogger.Instance.Write(eLogType.INFO, string.Format("SendPacket({0}:{1}) success\r\n", m_eTryConnectServer.ToString(), sendPacket.GetPacketType()));
			return 0;
		}
	}

}
