/*
 * Asynchronous TCP client built on the Socket Begin/End calls. TryConnect_777 leads to
 * BeginConnectServer, which creates the socket if needed, resolves the host and starts
 * BeginConnect. EndConnected then starts a receive loop: each EndReceived copies the bytes from
 * m_byTempStreamBuffer into m_recvRingBuffer and starts the next receive. Subclasses queue
 * outgoing bytes in m_sendRingBuffer and call BeginSendServer, and EndSend discards what was sent.
 * CloseSocket_777 empties both ring buffers, closes the socket and clears the connect-in-progress
 * flag. A netConnectionMgr holds the connection step state, and DoConnectionMgrWork drives it
 * through two overridable hooks.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;


using utilCommon;

namespace netCommon
{
    public class TcpClientSocket : socketBase
    {
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        public delegate void LogFunction(int type, string msg);
        public delegate void OnError(eErrorType_777 errorType, int errorCode);

        /// <summary>
        /// Created only in BeginConnectServer and set back to null by CloseSocket_777, so every
        /// callback checks it for null before use.
        /// </summary>
        protected Socket m_ClientSocket;

        /// <summary>
        /// Fixed 20480-byte array that BeginReceive writes into; subclasses also copy outgoing
        /// bytes into it before BeginSendServer.
        /// </summary>
        public byte[] m_byTempStreamBuffer;
        /// <summary>
        /// Both ring buffers hold 10 * 20480 = 204800 bytes, as set in the constructor.
        /// </summary>
        protected utilRingBuffer m_sendRingBuffer;
        protected utilRingBuffer m_recvRingBuffer;

        /// <summary>
        /// Caps the size of each receive and each send chunk.
        /// </summary>
        protected int m_nTempStreamBufferSize = 20480;

        /// <summary>
        /// Set at every connect attempt, even a failed one; OnConnected copies it into
        /// m_eConnectedServer only after a successful connect.
        /// </summary>
        public SERVER_TYPE m_eTryConnectServer = SERVER_TYPE.SERVER_NONE;     //server type
        public SERVER_TYPE m_eConnectedServer = SERVER_TYPE.SERVER_NONE;      //server type
        public int m_nServerId = 0;
        /// <summary>
        /// True from a started BeginConnect until EndConnected or CloseSocket_777 runs; while it is
        /// set, TryConnect_777 refuses a second attempt.
        /// </summary>
        protected bool m_bIsBeginConnect = false;

        protected netConnectionMgr m_ConnectionMgr = null;

        /// <summary>
        /// Each Begin call increments its counter, and a successful completion resets it to 0
        /// rather than decrementing it, so each counts attempts since the last success.
        /// </summary>
        protected int m_PendingCount_Connect = 0;
        protected int m_PendingCount_Receive = 0;
        protected int m_PendingCount_Send = 0;

        /// <summary>
        /// Only called from EndConnected, for the two socket error codes handled there.
        /// </summary>
        protected OnError m_OnError = null;

        public TcpClientSocket()
        {
            m_sendRingBuffer = new utilRingBuffer(10 * 20480);
            m_recvRingBuffer = new utilRingBuffer(10 * 20480);

            m_byTempStreamBuffer = new byte[m_nTempStreamBufferSize];

            m_ConnectionMgr = new netConnectionMgr(this, (long)(5000)); // 5 초
        }

        /// <summary>
        /// Closing has to come before the ring buffers are nulled, because CloseSocket_777 clears
        /// them.
        /// </summary>
        ~TcpClientSocket()
        {
            //1
            CloseSocket_777();

            //2
            m_byTempStreamBuffer = null;
            m_recvRingBuffer = null;
            m_sendRingBuffer = null;

            //3
            m_ClientSocket = null;
        }

        /// <summary>
        /// Records the server type and id first, then returns true only if BeginConnect started. It
        /// returns false for a duplicate call, a refused start or an exception.
        /// </summary>
        public virtual bool TryConnect_777(SERVER_TYPE eServerType, string host, int port, int serverId, string strInvoker)
        {
            if (m_bIsBeginConnect)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("DupConnect :eServerType={0},host={1},port={2},strInvoker={3}\r\n", eServerType.ToString(), host, port, strInvoker));
                return false;
            }

            try
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("TryConnect : eServerType={0}, host={1}, port={2}, strInvoker={3}\r\n", eServerType.ToString(), host, port, strInvoker));

                m_eTryConnectServer = eServerType;
                m_nServerId = serverId;

                if (true == BeginConnectServer(host, port))
                {
                    m_bIsBeginConnect = true;
                    return true;
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception TryConnect : {0},  strInvoker={1} \r\n", e.Message.ToString(), strInvoker));
            }
            return false;
        }

        public virtual void OnReceived()
        {
        }

        public void SetOnError(OnError pOnError)
        {
            this.m_OnError = pOnError;
        }

        /// <summary>
        /// Stub for the base type; packet-level subclasses such as PacketSocket4Client override it.
        /// </summary>
        public override int SendPacket(netPacketBase sendPacket)
        {
            return -999;
        }

        public override bool Send2Server(netPacketBase sendPacket, SERVER_TYPE eServerType, ushort usServerId = 0)
        {
            return false;
        }

        /// <summary>
        /// Called from EndConnected once the receive loop has started.
        /// </summary>
        protected override void OnConnected(socketBase client)
        {
            m_eConnectedServer = m_eTryConnectServer;
        }

        protected override void DoConnectionMgrWork_Run(CONNECTION_STEP_INFO pStepInfo)
        {
        }

        protected override void DoConnectionMgrWork_Watch(CONNECTION_STEP_INFO pStepInfo)
        {
        }

        /// <summary>
        /// Example: with 500 bytes queued this returns 500; with 50000 queued it returns 20480.
        /// </summary>
        public int GetSendableSize()
        {
            return Math.Min(m_sendRingBuffer.UsedSize(), m_nTempStreamBufferSize);
        }

        public bool IsConnected()
        {
            if (null == m_ClientSocket)
                return false;
            return m_ClientSocket.Connected;
        }

        /// <summary>
        /// Always ends in CloseSocket_777, which also works when the socket is already null or
        /// disconnected; the check above only logs that case.
        /// </summary>
        public virtual void Disconnect_777(string strInvoker, Action<string> pPrintLog_CallStack = null)
        {
            theManagerLogger.Instance.Write(eLogType.WARN, string.Format("TcpClientSocket.Disconnect_777 Called : strInvoker={0}\r\n", strInvoker));

            if (null != pPrintLog_CallStack)
                utilStackTrace.Trace(pPrintLog_CallStack);

            if ((null == this.m_ClientSocket) || (false == this.m_ClientSocket.Connected))
                theManagerLogger.Instance.Write(eLogType.WARN, "TcpClientSocket.Disconnect_777 Check : null == m_ClientSocket || false == m_ClientSocket.Connected\r\n");

            CloseSocket_777();
        }

        public bool IsConnectionStartable()
        {
            return this.m_ConnectionMgr.CompareStep(CONNECTION_STEP.CONNSTEP_None);
        }

        public bool IsConnectionCompleted()
        {
            return this.m_ConnectionMgr.CompareStep(CONNECTION_STEP.CONNSTEP_Complete);
        }

        /// <summary>
        /// Starts only when the manager is in CONNSTEP_None. Otherwise it returns false and, if a
        /// logger is given, prints the call stack between STX/ETX marker lines.
        /// </summary>
        public bool StartConnection(string pInvoker, long pStepTimeOutTerm = (long)200 * 1000 * 1000, Action<string> pPrintLog_CallStack = null)
        {
            if (false == IsConnectionStartable())
            {
                if (null != pPrintLog_CallStack)
                {
                    pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : StartConnection - !IsConnectionStartable() / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                    utilStackTrace.Trace(pPrintLog_CallStack);
                    pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : StartConnection - !IsConnectionStartable() / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                }

                return false;
            }

            return this.m_ConnectionMgr.StartStep(pInvoker, pStepTimeOutTerm, pPrintLog_CallStack);
        }

        /// <summary>
        /// The four ModifyStep_ wrappers pass the same 200 * 1000 * 1000 term as StartConnection.
        /// Only RESTART and RELOGIN forward the do-not-restart flag; the error steps always pass
        /// false.
        /// </summary>
        public bool ModifyStep_RESTART(string pInvoker, int pParam, Action<string> pPrintLog_CallStack = null, bool pIsSetDoNotRestartTick = false)
        {
            return this.m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_RESTART, pInvoker, pParam, (long)200 * 1000 * 1000, pPrintLog_CallStack, pIsSetDoNotRestartTick);
        }

        public bool ModifyStep_RELOGIN(string pInvoker, int pParam, Action<string> pPrintLog_CallStack = null, bool pIsSetDoNotRestartTick = false)
        {
            return this.m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_RELOGIN, pInvoker, pParam, (long)200 * 1000 * 1000, pPrintLog_CallStack, pIsSetDoNotRestartTick);
        }

        public bool ModifyStep_ERROR_FATAL(string pInvoker, int pParam, Action<string> pPrintLog_CallStack = null)
        {
            return this.m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_ERROR_FATAL, pInvoker, pParam, (long)200 * 1000 * 1000, pPrintLog_CallStack, false);
        }

        public bool ModifyStep_ERROR_COMMON(string pInvoker, int pParam, Action<string> pPrintLog_CallStack = null)
        {
            return this.m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_ERROR_COMMON, pInvoker, pParam, (long)200 * 1000 * 1000, pPrintLog_CallStack, false);
        }

        public netConnectionMgr GetConnectionMgr()
        {
            return this.m_ConnectionMgr;
        }

        [DefaultValue(null)]
        public Action<CONNECTION_STEP_INFO> ConnectionMgr_NotifyProc { get; set; }

        public void DoConnectionMgrWork()
        {
            // This initial value is replaced by the GetStepInfo out parameter before use.
            CONNECTION_STEP_INFO stepInfo = new CONNECTION_STEP_INFO(CONNECTION_STEP.CONNSTEP_None, CONNECTION_STEP_SUB.CONNSTEPSUB_Start, (long)0, (long)200 * 1000 * 1000, "<N/A>", 0);

            // ㄱ. 지연된 루틴 작업
            this.m_ConnectionMgr.GetStepInfo(out stepInfo);
            DoConnectionMgrWork_Run(stepInfo);

            // ㄴ. 지연된 루틴 작업 후에 조치해야 하는 로직 루틴
            this.m_ConnectionMgr.GetStepInfo(out stepInfo);
            DoConnectionMgrWork_Watch(stepInfo);
        }

        /// <summary>
        /// Reuses an existing socket object and refuses to start when it is already connected.
        /// </summary>
        private bool BeginConnectServer(string host, int port)
        {
            // Counted before the lock and before any check, so refused attempts are counted too.
            Interlocked.Increment(ref m_PendingCount_Connect);

            lock (this)
            {
                if (null == m_ClientSocket)
                    m_ClientSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                if (m_ClientSocket.Connected)
                {
                    theManagerLogger.Instance.Write(eLogType.WARN, string.Format("BeginConnectServer : true == m_ClientSocket.Connected host={0}, port={1}\r\n", host, port));
                    return false;
                }

                try
                {
                    // Host resolution or BeginConnect may throw. The catch then calls
                    // Disconnect_777, which nulls the socket so the next attempt creates a new
                    // one. Its nested lock(this) is allowed because Monitor locks are reentrant.
                    IPAddress[] addresses = Dns.GetHostAddresses(host);

                    // The overload taking an address array tries the resolved addresses for the
                    // given port; `this` travels as AsyncState to EndConnected.
                    m_ClientSocket.BeginConnect(addresses, port, new AsyncCallback(this.EndConnected), this);

                    return true;
                }
                catch (Exception e)
                {
                    theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception BeginConnectServer : {0}\r\n", e.Message.ToString()));
                    Disconnect_777("TcpClientSocket.BeginConnectServer");
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null instead of throwing. That includes a null socket, since the resulting
        /// exception is caught here.
        /// </summary>
        public IAsyncResult BeginSendServer(byte[] o, int size)
        {
            Interlocked.Increment(ref m_PendingCount_Send);

            try
            {
                return m_ClientSocket.BeginSend(o, 0, size, SocketFlags.None,
                    new AsyncCallback(this.EndSend), this);
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception BeginSendServer : {0}\r\n", e.Message.ToString()));
            }

            return null;
        }

        /// <summary>
        /// Limits a receive to the free space in the receive ring buffer. Example: with 5000 bytes
        /// free, at most 5000 are read, so the following Write has room for all of them.
        /// </summary>
        private int GetAvailableTempBufferSize()
        {
            // 가용한 임시버퍼 사이즈
            return Math.Min(m_recvRingBuffer.EmptySize(), m_nTempStreamBufferSize);
        }

        public SERVER_TYPE GetConnectedServerType()
        {
            return m_eConnectedServer;
        }

        /// <summary>
        /// Returns -1 when the socket is gone or the ring buffer rejects the bytes; otherwise it
        /// returns the count it was given.
        /// </summary>
        private int RecvToStreamBufferForAsync(int nReceviedSize)
        {
            if ((null == m_ClientSocket) || (false == m_ClientSocket.Connected))
                return -1;

            if (false == m_recvRingBuffer.Write(ref m_byTempStreamBuffer, nReceviedSize))
                return -1;

            return nReceviedSize;
        }

        /// <summary>
        /// Both ring buffers are emptied, so bytes queued or received but not yet decoded are lost
        /// on close.
        /// </summary>
        private void CloseSocket_777()
        {
            lock (this)
            {
                if (null != m_ClientSocket)
                {
                    try
                    {
                        m_sendRingBuffer.Clear(Int32.MaxValue);
                        m_recvRingBuffer.Clear(Int32.MaxValue);

                        m_ClientSocket.LingerState.Enabled = true;
                        m_ClientSocket.LingerState.LingerTime = 0;

                        m_ClientSocket.Close();

                        m_ClientSocket = null;
                    }
                    catch (Exception e)
                    {
                        theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception CloseSocket : {0}\r\n", e.Message.ToString()));
                    }
                }

                // Cleared even when no socket existed, so a new TryConnect_777 can proceed.
                m_bIsBeginConnect = false;
            }
        }

        private IAsyncResult BeginReceiveServer()
        {
            Interlocked.Increment(ref m_PendingCount_Receive);

            try
            {
                lock (this)
                {
                    // The lock keeps CloseSocket_777 from nulling the socket between the field
                    // read and BeginReceive.
                    return m_ClientSocket.BeginReceive(
                        m_byTempStreamBuffer
                        , 0
                        , GetAvailableTempBufferSize()
                        , SocketFlags.None
                        , new AsyncCallback(this.EndReceived), this);
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception BeginReceiveServer : {0}\r\n", e.Message.ToString()));
            }

            return null;
        }

        private void EndConnected(IAsyncResult ar)
        {
            // Cleared before any check, so a failed connect does not block the next
            // TryConnect_777.
            m_bIsBeginConnect = false;

            TcpClientSocket client = (TcpClientSocket)ar.AsyncState;
            if (client == null || client.m_ClientSocket == null)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndConnected::null == client || null == client.m_ClientSocket\r\n"));
                return;
            }

            try
            {
                // EndConnect throws when the connect failed, which sends control to the catch
                // below.
                client.m_ClientSocket.EndConnect(ar);

                if (null == client.BeginReceiveServer())
                {
                    theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndConnected::BeginReceiveServer failed\r\n"));
                    Disconnect_777("TcpClientSocket.EndConnected - Exception");
                    return;
                }

                // The pending-connect counter is reset only after the receive loop has started.
                Interlocked.Exchange(ref m_PendingCount_Connect, 0);

                OnConnected(client);
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception EndConnected : {0}\r\n", e.Message.ToString()));
                // The exact-type comparison matches SocketException itself, not subclasses; only
                // the two listed codes reach m_OnError as eErrorType_Connect.
                if (e.GetType().Equals(typeof(System.Net.Sockets.SocketException)))
                {
                    System.Net.Sockets.SocketException socketException = (System.Net.Sockets.SocketException)e;
                    switch (socketException.ErrorCode)
                    {
                        case 10060: // Connection timed out.				A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond
                        case 10061: // Connection refused.				No connection could be made because the target machine actively refused it
                            {
                                if (null != m_OnError)
                                    m_OnError(eErrorType_777.eErrorType_Connect, ((System.Net.Sockets.SocketException)e).ErrorCode);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// EndReceive returns 0 when the peer closes its side. In that case, and after an
        /// exception, no new receive is started, so the loop stops without closing the socket.
        /// </summary>
        private void EndReceived(IAsyncResult ar)
        {
            TcpClientSocket client = (TcpClientSocket)ar.AsyncState;
            if (client == null || client.m_ClientSocket == null)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndReceived::null == client || null == client.m_ClientSocket\r\n"));
                return;
            }

            try
            {
                int recv = client.m_ClientSocket.EndReceive(ar);
                if (recv > 0)
                {
                    client.RecvToStreamBufferForAsync(recv);

                    // The next receive starts only after the bytes are copied out, so it cannot
                    // overwrite data not yet saved.
                    client.m_ClientSocket.BeginReceive(client.m_byTempStreamBuffer, 0, client.GetAvailableTempBufferSize(), SocketFlags.None, new AsyncCallback(this.EndReceived), client);

                    Interlocked.Exchange(ref m_PendingCount_Receive, 0);
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception EndReceived : {0}\r\n", e.Message.ToString()));
            }
        }

        /// <summary>
        /// On success, the number of bytes actually sent is discarded from the send ring buffer. On
        /// a socket error the connection is closed through Disconnect_777.
        /// </summary>
        private void EndSend(IAsyncResult ar)
        {
            TcpClientSocket client = (TcpClientSocket)ar.AsyncState;
            if (client == null || client.m_ClientSocket == null)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndSend::null == client || null == client.m_ClientSocket\r\n"));
                return;
            }

            try
            {
                SocketError errorCode;

                int bytes = client.m_ClientSocket.EndSend(ar, out errorCode);
                if (SocketError.Success != errorCode)
                {
                    theManagerLogger.Instance.Write(eLogType.WARN, string.Format("EndSend::errorCode {0} \r\n", errorCode.ToString()));
                    Disconnect_777(string.Format("TcpClientSocket.EndReceived - Socket.EndSend failed : {0}", errorCode), null);
                    return;
                }
                else
                {
                    client.m_sendRingBuffer.Clear(bytes);

                    Interlocked.Exchange(ref m_PendingCount_Send, 0);
                }
            }
            catch (Exception e)
            {
                theManagerLogger.Instance.Write(eLogType.WARN, string.Format("Exception EndSend : {0}\r\n", e.Message.ToString()));
            }
        }
    }
}
