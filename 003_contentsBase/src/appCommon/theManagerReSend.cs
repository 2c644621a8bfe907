/*
 * Keeps outgoing packets in a locked queue so they can be sent again later, each tagged with its
 * target server and the time it was queued. PushReconnectablePacket wraps a packet and queues it.
 * PopReconnectablePacket drains the whole queue in one pass, dropping entries older than two
 * seconds and sending the rest. Entries that time out or fail to send are logged and discarded,
 * not queued again.
 */
using System;
using System.Collections.Generic;

using utilCommon;
using contentsBase;
using netCommon;    

namespace appCommon
{
	/** 
	 * 	리 커넥트 패킷 데이터
	 */
	public class reSendPacket
	{
		public netPacketBase m_packet = null;
		public IDataServerInfo m_server = null;
		/// <summary>
		/// Set when the wrapper is constructed, which in PushReconnectablePacket is just before it
		/// is queued.
		/// </summary>
		public long m_tickQueueIn = DateTime.Now.Ticks;	// 사용자 입력시간

		public bool IsTimeOut()
		{
			// Ticks are 100 ns units, so 20,000,000 ticks is 2 seconds; a packet stamped at tick 0
			// times out once the clock passes tick 20,000,000.
			if (DateTime.Now.Ticks - m_tickQueueIn > 20000000)
				return true;
			
			return false;
		}
	}

	/** 
	 * 	대기열
	 */
	public class appPacketPool
	{
		private Queue<reSendPacket> m_qPacket = new Queue<reSendPacket>();

		public void Push(reSendPacket packet)
		{
			// Every queue access locks the pool instance, so pushes and pops from different
			// threads do not interleave.
			lock (this)
			{
				m_qPacket.Enqueue(packet);
			}
		}

		public reSendPacket Pop()
		{
			lock (this)
			{
				// Returns null rather than throwing when empty, and PopReconnectablePacket relies
				// on that null to end its loop.
				if (0 == m_qPacket.Count)
					return null;
				
				return m_qPacket.Dequeue();
			}
		}

		public void Clear()
		{
			lock (this)
			{
				m_qPacket.Clear();
			}
		}

		public bool Empty()
		{
			lock (this)
			{
				return (0 == m_qPacket.Count);
			}
		}
	}


	public class theManagerReSend : utilSingleTon<theManagerReSend>
	{
		private appPacketPool m_PoolPacket = new appPacketPool();

		public void PushReconnectablePacket(IDataServerInfo toServer, netPacketBase reconnectPacket)
		{
			if (null == toServer || null == reconnectPacket || null == m_PoolPacket)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} :  null == toServer || null == reconnectPacket || null == m_PoolPacket\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name));

				return;
			}

			try
			{
				reSendPacket packet = new reSendPacket();
				
				if (null == packet)
					return;

				packet.m_server = toServer;
				packet.m_packet = reconnectPacket;

				m_PoolPacket.Push(packet); // 사용자 입력 대기열에 추가
			}
			catch (Exception oException)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : {1}\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name, oException.Message));
			}
		}

		public bool PopReconnectablePacket()
		{
			if (null == m_PoolPacket)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : m_PoolPacket is null\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name));

				return false;
			}

			try
			{
				if (true == m_PoolPacket.Empty())
					return false;

				int packetSendCount = 0;
				reSendPacket reconnectPacket = null;

				// Pops until the queue is empty, so one call handles everything queued so far.
				while ((reconnectPacket = m_PoolPacket.Pop()) != null)
				{
					if (reconnectPacket.IsTimeOut())
					{
						theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : send packet timeout\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name));
						
						continue;
					}

					if (!reconnectPacket.m_server.SendToServer(reconnectPacket.m_packet, reconnectPacket.m_server.m_usAcceptorConnectorID))
					{
						theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : send packet failed in resend pool\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name));
						
						continue;
					}

					packetSendCount += 1;
				}
				// With three packets queued, one stale, one failing and one sent, this returns
				// true and all three have left the queue.
				return (packetSendCount > 0);
			}
			catch (Exception oException)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : send {1}\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name, oException.Message));
			}
			return false;
		}

		public void ClearReconnectablePacket()
		{
			try
			{ 
				if (null == m_PoolPacket)
					return;
	
				m_PoolPacket.Clear();
			}
			catch (Exception oException)
			{
				theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("{0} : send {1}\r\n", System.Reflection.MethodBase.GetCurrentMethod().Name, oException.Message));
			}
		}
	}
}
