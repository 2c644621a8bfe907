/*
 * Wraps a TCP Socket as a session with a fixed temp buffer and separate send and receive ring
 * buffers. TcpClientSocketManager keeps a shared list of sessions. Received bytes go from the temp
 * buffer into the receive ring through RecvToStreamBufferForAsync. Sends go either straight to the
 * socket or through BeginSendClient, whose callback removes the sent count from the send ring.
 * Socket calls take lock(this), and exceptions are logged and turned into -1, false, null or 0.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using utilCommon;

namespace netCommon
{
    /// <summary>
    /// Every access locks the list itself, so sessions can be added, removed and counted from
    /// different threads.
    /// </summary>
    public class TcpClientSocketManager
    {
        private List<netTcpSessionSocket> m_ClientList;
        /// <summary>
        /// This sets only the starting capacity of the list, not a limit on how many sessions it
        /// holds.
        /// </summary>
        private int m_nClientInitialNum = 1000;

        public TcpClientSocketManager()
        {
            m_ClientList = new List<netTcpSessionSocket>(m_nClientInitialNum);
        }

        public void Add(netTcpSessionSocket s)
        {
            try
            {
                lock (m_ClientList)
                {
                    m_ClientList.Add(s);
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception TcpClientSocketManager::Add : {0}\r\n", e.Message.ToString()));
            }
        }

        public void Remove(netTcpSessionSocket s)
        {
            try
            {
                lock (m_ClientList)
                { 
                    // Only the first matching entry is removed. A session that is not in the list
                    // leaves it unchanged.
                    m_ClientList.Remove(s);
                }
            }
            catch (Exception e)
            {                
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception TcpClientSocketManager::Remove : {0}\r\n", e.Message.ToString()));
            }
        }

        public netTcpSessionSocket Get(int num)
        {
            try
            {
                lock (m_ClientList)
                {
                    // An out-of-range index throws here, is logged below and ends in a null
                    // return.
                    return m_ClientList[num];
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception TcpClientSocketManager::Get : {0}\r\n", e.Message.ToString()));
            }
            return null;
        }

        public int GetCount()
        {
            try
            {
                lock (m_ClientList)
                {
                    return m_ClientList.Count;
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception TcpClientSocketManager::GetCount : {0}\r\n", e.Message.ToString()));
            }
            return 0;
        }
    }

    public class netTcpSessionSocket:socketBase
    {
        /// <summary>
        /// The size is static, so it is shared by every session. Changing it later alters the caps
        /// in GetSendableSize and GetAvailableTempBufferSize, but not buffers already allocated.
        /// </summary>
        public static int m_nTempStreamBufferSize = 20480;
        public byte[] m_byTempStreamBuffer = null;
        protected Socket m_ClientSocket = null;
        protected netTcpListenSocket m_ServerSocket = null;
        protected TcpClientSocketManager m_ClientMgr = null;

        protected utilRingBuffer m_sendRingBuffer = null;
        protected utilRingBuffer m_recvRingBuffer = null;

        public netTcpSessionSocket()
        {
            m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_byTempStreamBuffer = new byte[m_nTempStreamBufferSize];
            // Each ring holds ten temp-buffer sizes, which is 204800 bytes at the default.
            m_sendRingBuffer = new utilRingBuffer(m_nTempStreamBufferSize*10);
            m_recvRingBuffer = new utilRingBuffer(m_nTempStreamBufferSize*10);
        }

        /// <summary>
        /// This constructor wraps a socket created elsewhere instead of opening a new IPv4 TCP
        /// socket.
        /// </summary>
        public netTcpSessionSocket(Socket pSocket)
        {
            m_ClientSocket = pSocket;
            m_byTempStreamBuffer = new byte[m_nTempStreamBufferSize];
            m_sendRingBuffer = new utilRingBuffer(m_nTempStreamBufferSize * 10);
            m_recvRingBuffer = new utilRingBuffer(m_nTempStreamBufferSize * 10);
        }

        ~netTcpSessionSocket()
        {
        }

        /// <summary>
        /// Caps one send at a temp buffer's size. For example, 50000 queued bytes gives 20480.
        /// </summary>
        protected int GetSendableSize()
        {
            return Math.Min(m_sendRingBuffer.UsedSize(), m_nTempStreamBufferSize);
        }

        /// <summary>
        /// Passes the temp buffer and nSize to the receive ring's Write. It returns -1 if the
        /// socket is not connected or the ring refuses the write, and nSize otherwise.
        /// </summary>
        public int RecvToStreamBufferForAsync(int nSize)
        {
            if (m_ClientSocket.Connected == false)
            {
                return -1;
            }

            if(!m_recvRingBuffer.Write(ref m_byTempStreamBuffer ,nSize))
            {
                return -1;
            }

            return nSize;
        }

        public void SetClientManager(TcpClientSocketManager pClientMgr)
        {
            m_ClientMgr = pClientMgr;
        }

        public void SetServerSocket(netTcpListenSocket pServerSocket)
        {
            m_ServerSocket = pServerSocket;
        }

        /// <summary>
        /// Uses the same lock as Connect, CloseSocket and Send, so the socket is not read while one
        /// of those is running.
        /// </summary>
        public Socket GetSocket()
        {
            lock (this)
            {
                return m_ClientSocket;
            }
        }

        public byte[] GetTempStreamBuffer()
        {
            return m_byTempStreamBuffer;
        }

        public bool Connect(string host, int port)
        {
            try
            {
                lock (this)
                {
                    if (m_ClientSocket == null)
                    {
                        return false;
                    }
                    // This call blocks until the connection succeeds or throws. A throw is logged
                    // and the method returns false.
                    m_ClientSocket.Connect(host, port);

                    if (m_ClientSocket.Connected)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception EndSendClient : {0}\r\n", e.Message.ToString()));
            }
            return false;
        }

        public void CloseSocket()
        {
            try
            {
                lock (this)
                {
                    m_ClientSocket.Close();
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception CloseSocket : {0}", e.Message.ToString()));
            }
        }

        public int Send(byte[] o, int size)
        {
            try
            {
                lock (this)
                {
                    // Returns the byte count reported by the socket, or -1 after a logged
                    // exception.
                    return m_ClientSocket.Send(o, size, SocketFlags.None);
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception Send : {0}", e.Message.ToString()));
                return -1;
            }
        }

        public IAsyncResult BeginSendClient(byte[] o, int size)
        {
            try
            {
                // Passes this session as the state so that EndSendClient can find it. The send
                // starts at offset 0, and a null result means BeginSend threw.
                return m_ClientSocket.BeginSend(o, 0, size, SocketFlags.None, EndSendClient, this);
            }
            catch (Exception ee)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception BeginSendClient : {0}", ee.Message.ToString()));
                return null;
            }
        }

        public void EndSendClient(IAsyncResult ar)
        {   
            try
            {
                netTcpSessionSocket client = ar.AsyncState as netTcpSessionSocket;

                if (client == null)
                {
                    return;
                }
  
                SocketError lastError;
                // The SocketError overload reports failure through lastError instead of throwing
                // for socket errors.
                int nSendLen = client.GetSocket().EndSend(ar, out lastError);
                if (lastError != SocketError.Success)
                {
                    return;
                }

                // Only the count actually sent is cleared from the send ring. On a socket error
                // the method returns above and the ring is left as it was.
                client.m_sendRingBuffer.Clear(nSendLen);                
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception EndSendClient : {0}\r\n", e.Message.ToString()));
            }
        }

        /// <summary>
        /// SetServerSocket must have been called first, because the broadcast goes through
        /// m_ServerSocket.
        /// </summary>
        public void BroadCast(byte[] o, int size)
        {
            m_ServerSocket.BroadCast(o, size);
        }

        public int GetAvailableTempBufferSize()
        {
            // Example: with 5000 bytes free this returns 5000, and with 100000 free it returns
            // 20480.
            return Math.Min(m_recvRingBuffer.EmptySize(), m_nTempStreamBufferSize);
        }

        #region Implement<socketBase>

        public override int SendPacket(netPacketBase sendPacket)
        {
            // Always returns -999 without sending anything.
            return -999;
        }

        public override bool Send2Server(netPacketBase sendPacket, SERVER_TYPE eServerType, UInt16 usServerId = 0)
        {
            return false;
        }

        protected override void OnConnected(socketBase client)
        {
        }

        protected override void DoConnectionMgrWork_Run(CONNECTION_STEP_INFO pStepInfo)
        {
        }

        protected override void DoConnectionMgrWork_Watch(CONNECTION_STEP_INFO pStepInfo)
        {
        }
        #endregion
    }

}
