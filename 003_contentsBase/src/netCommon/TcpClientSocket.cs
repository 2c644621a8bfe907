/*
 * Runs an asynchronous IPv4 TCP client connection on top of socketBase. TryConnect_777 resolves
 * the host and starts a connect, and the connect callback starts a receive loop. In that loop each
 * completed read is copied from a 20480-byte temp buffer into a 1 MB receive ring buffer, and the
 * next read is then started. Subclasses encode packets into the 1 MB send ring buffer and pass
 * byte arrays to BeginSendServer, whose callback disconnects on a socket error. A netConnectionMgr
 * tracks connection steps, which DoConnectionMgrWork hands to the overridable Run and Watch hooks;
 * closing the socket empties both rings and allows a new connect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using utilCommon;

namespace netCommon
{
public class TcpClientSocket : socketBase
{
    public delegate void LogFunction(int type, string msg);
    /// <summary>
    /// Callback that receives a connect error category and the socket error code; it is set through
    /// SetOnError and invoked from EndConnected for the timeout and refusal codes.
    /// </summary>
    public delegate void OnError(eErrorType_777 errorType, int errorCode);

    /// <summary>
    /// Size of the temp buffer, which also caps each receive and each send chunk: 1024 * 20 = 20480
    /// bytes.
    /// </summary>
    protected int m_nTempStreamBufferSize = 1024 * 20;
    protected Socket m_ClientSocket;
    /// <summary>
    /// Landing area for BeginReceive; each completed read must be copied out into m_recvRingBuffer
    /// before the next read starts, because that read fills the same bytes.
    /// </summary>
    public byte[] m_byTempStreamBuffer;
    protected utilRingBuffer m_sendRingBuffer;
    protected utilRingBuffer m_recvRingBuffer;
    /// <summary>
    /// Target server type recorded by TryConnect_777; it becomes m_eConnectedServer only when
    /// OnConnected runs.
    /// </summary>
    public SERVER_TYPE m_eTryConnectServer;
    public SERVER_TYPE m_eConnectedServer;
    public int m_nServerId;
    
    /// <summary>
    /// Set between a started connect and its callback or a close; while it is set, TryConnect_777
    /// refuses a second connect.
    /// </summary>
    protected bool m_bIsBeginConnect;
    protected netConnectionMgr m_ConnectionMgr;
    /// <summary>
    /// Each Begin call increments one counter, and its successful completion resets that counter to
    /// zero. A nonzero value therefore means an operation was started with no success seen since;
    /// failures leave the counter raised.
    /// </summary>
    protected int m_PendingCount_Connect;
    protected int m_PendingCount_Receive;
    protected int m_PendingCount_Send;

    protected OnError m_OnError;

    public TcpClientSocket()
    {
        m_sendRingBuffer = new utilRingBuffer(1024 * 1024 * 1);		// buffer size 1MB
        m_recvRingBuffer = new utilRingBuffer(1024 * 1024 * 1);		// buffer size 1MB
        m_byTempStreamBuffer = new byte[m_nTempStreamBufferSize];
        m_ConnectionMgr = new netConnectionMgr(this, 5000);
    }

    public static ManualResetEvent allDone = new ManualResetEvent(false);

    /// <summary>
    /// Finalizer closes the socket, which also empties both ring buffers, and then drops the
    /// references.
    /// </summary>
    ~TcpClientSocket()
    {
        CloseSocket_777();

        m_byTempStreamBuffer = null;
        m_recvRingBuffer = null;
        m_sendRingBuffer = null;
        m_ClientSocket = null;
    }

    /// <summary>
    /// Returns true when an asynchronous connect was started, not when the link is up; the result
    /// arrives later in EndConnected. The server type and id are stored before the attempt so that
    /// the callback side can see them.
    /// </summary>
    public virtual bool TryConnect_777(SERVER_TYPE eServerType, string host, int port, int serverId, string strInvoker)
    {
        if (m_bIsBeginConnect)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("DupConnect :eServerType={0},host={1},port={2},strInvoker={3}\r\n",
                eServerType.ToString(), host, port, strInvoker));
            return false;
        }

        try
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("TryConnect : eServerType={0}, host={1}, port={2}, strInvoker={3}\r\n",
                eServerType.ToString(), host, port, strInvoker));

            m_eTryConnectServer = eServerType;
            m_nServerId = serverId;
            if (BeginConnectServer(host, port) == true)
            {
                m_bIsBeginConnect = true;
                return true;
            }
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception TryConnect : {0},  strInvoker={1} \r\n", fe.Message.ToString(), strInvoker));
        }
        return false;
    }

    public virtual void OnReceived()
    {
    }

    public void SetOnError(OnError pOnError)
    {
        m_OnError = pOnError;
    }

    /// <summary>
    /// Stubs that return -999 and false; packet sockets such as PacketSocket4Client override
    /// SendPacket.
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
    /// Promotes the attempted server type to the connected one once the connect callback has
    /// started the receive loop.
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
    /// Bytes for one send: the queued bytes capped at the temp buffer size. For example, 50000
    /// queued gives 20480, and 3000 queued gives 3000.
    /// </summary>
    public int GetSendableSize()
    {
        return Math.Min(m_sendRingBuffer.UsedSize(), m_nTempStreamBufferSize);
    }

    public bool IsConnected()
    {
        // Socket.Connected reflects the last completed operation, so a peer that dropped silently
        // can still read as connected.
        if (null == m_ClientSocket)
        {
            return false;
        }
        return m_ClientSocket.Connected;
    }

    /// <summary>
    /// Logs the caller and an optional stack trace, and notes when the socket is already gone or
    /// disconnected. It closes regardless, so a repeated call only logs again and resets the
    /// connect flag.
    /// </summary>
    public virtual void Disconnect_777(string strInvoker, Action<string> pPrintLog_CallStack = null)
    {
        theManagerLogger.Instance.Write(eLogType.INFO, string.Format("TcpClientSocket.Disconnect_777 Called : strInvoker={0}\r\n", strInvoker));

        if (pPrintLog_CallStack != null)
        {
            utilStackTrace.Trace(pPrintLog_CallStack);
        }

        if (null == m_ClientSocket || false == m_ClientSocket.Connected)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "TcpClientSocket.Disconnect_777 Check : null == m_ClientSocket || false == m_ClientSocket.Connected\r\n");
        }

        CloseSocket_777();
    }

    public bool IsConnectionStartable()
    {
        return m_ConnectionMgr.CompareStep(CONNECTION_STEP.CONNSTEP_None);
    }

    public bool IsConnectionCompleted()
    {
        return m_ConnectionMgr.CompareStep(CONNECTION_STEP.CONNSTEP_Complete);
    }

    /// <summary>
    /// Starts the connection manager only from CONNSTEP_None. Otherwise it returns false and, when
    /// a log action is given, prints a stack trace framed by STX and ETX lines naming the invoker.
    /// </summary>
    public bool StartConnection(string pInvoker, long pStepTimeOutTerm = 200000000, Action<string> pPrintLog_CallStack = null)
    {
        if (false == IsConnectionStartable())
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : StartConnection - !IsConnectionStartable() / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : StartConnection - !IsConnectionStartable() / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
            }
            return false;
        }

        return m_ConnectionMgr.StartStep(pInvoker, pStepTimeOutTerm, pPrintLog_CallStack);
    }

    /// <summary>
    /// Each ModifyStep_ wrapper moves the manager to one step with the same timeout term; only the
    /// RESTART and RELOGIN forms pass the do-not-restart flag.
    /// </summary>
    public bool ModifyStep_RESTART(string pInvoker, int pParam = 0, Action<string> pPrintLog_CallStack = null, bool pIsSetDoNotRestartTick = false)
    {
        return m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_RESTART, pInvoker, pParam, 200000000, pPrintLog_CallStack, pIsSetDoNotRestartTick);
    }

    public bool ModifyStep_RELOGIN(string pInvoker, int pParam = 0, Action<string> pPrintLog_CallStack = null, bool pIsSetDoNotRestartTick = false)
    {
        return m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_RELOGIN, pInvoker, pParam, 200000000, pPrintLog_CallStack, pIsSetDoNotRestartTick);
    }

    public bool ModifyStep_ERROR_FATAL(string pInvoker, int pParam = 0, Action<string> pPrintLog_CallStack = null)
    {
        return m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_ERROR_FATAL, pInvoker, pParam, 200000000, pPrintLog_CallStack);
    }

    public bool ModifyStep_ERROR_COMMON(string pInvoker, int pParam = 0, Action<string> pPrintLog_CallStack = null)
    {
        return m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_ERROR_COMMON, pInvoker, pParam, 200000000, pPrintLog_CallStack);
    }

    public netConnectionMgr GetConnectionMgr()
    {
        return m_ConnectionMgr;
    }

    [DefaultValue(null)]
    public Action<CONNECTION_STEP_INFO> ConnectionMgr_NotifyProc { get; set; } = null;
    /// <summary>
    /// Reads the step twice so that the Watch hook sees any step change the Run hook made; the
    /// value built first is overwritten by GetStepInfo's out parameter.
    /// </summary>
    public void DoConnectionMgrWork()
    {
        CONNECTION_STEP_INFO stepInfo = new CONNECTION_STEP_INFO(CONNECTION_STEP.CONNSTEP_None, CONNECTION_STEP_SUB.CONNSTEPSUB_Start, 0, 200000000, "<N/A>", 0);
        m_ConnectionMgr.GetStepInfo(out stepInfo);
        DoConnectionMgrWork_Run(stepInfo);

        m_ConnectionMgr.GetStepInfo(out stepInfo);
        DoConnectionMgrWork_Watch(stepInfo);
    }

    /// <summary>
    /// Counts the attempt, creates an IPv4 TCP socket if none exists, and refuses when that socket
    /// is already connected. A resolution or BeginConnect failure closes the socket through
    /// Disconnect_777 inside the lock; Monitor locks are reentrant, so CloseSocket_777's own
    /// lock(this) does not block.
    /// </summary>
    private bool BeginConnectServer(string host, int port)
    {
        Interlocked.Increment(ref m_PendingCount_Connect);

        lock (this)
        {
            if (null == m_ClientSocket)
            {
                m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            }

            if (m_ClientSocket.Connected == true)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("BeginConnectServer : true == m_ClientSocket.Connected host={0}, port={1}\r\n", host, port));
                return false;
            }

            try
            {
                IPAddress[] addresses = System.Net.Dns.GetHostAddresses(host);
                // With several resolved addresses, BeginConnect tries them in turn until one
                // connects.
                m_ClientSocket.BeginConnect(addresses, port, new AsyncCallback(EndConnected), this);
                return true;
            }
            catch (Exception fe)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception BeginConnectServer : {0}\r\n", fe.Message.ToString()));
                Disconnect_777("TcpClientSocket.BeginConnectServer");
            }
        }
        return false;
    }

    /// <summary>
    /// Starts sending the first size bytes of o. It returns null when starting throws, for example
    /// after the socket was closed and set to null, and callers treat null as failure.
    /// </summary>
    public IAsyncResult BeginSendServer(byte[] o, int size)
    {
        Interlocked.Increment(ref m_PendingCount_Send);
        try
        {
            return m_ClientSocket.BeginSend(o, 0, size, SocketFlags.None, new AsyncCallback(EndSend), this);
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception BeginSendServer : {0}\r\n", fe.Message.ToString()));
        }

        return null;
    }

    /// <summary>
    /// Caps each read by the free space in the receive ring so that a completed read fits into it:
    /// with 8000 bytes free, only 8000 are requested; with plenty free, 20480.
    /// </summary>
    private int GetAvailableTempBufferSize()
    {
        return Math.Min(m_recvRingBuffer.EmptySize(), m_nTempStreamBufferSize);
    }

    public SERVER_TYPE GetConnectedServerType()
    {
        return m_eConnectedServer;
    }

    /// <summary>
    /// Appends the first nReceviedSize bytes of the temp buffer to the receive ring; returns -1
    /// when disconnected or when the write fails, otherwise the count.
    /// </summary>
    private int RecvToStreamBufferForAsync(int nReceviedSize)
    {
        if (null == m_ClientSocket || false == m_ClientSocket.Connected)
        {
            return -1;
        }
        if (m_recvRingBuffer.Write(ref m_byTempStreamBuffer, nReceviedSize) == false)
        {
            return -1;
        }
        return nReceviedSize;
    }

    /// <summary>
    /// Empties both rings, then closes with zero linger, so queued outgoing data is discarded and
    /// the connection is reset rather than shut down gracefully. The connect flag is cleared even
    /// when there was no socket, so a new TryConnect_777 can proceed.
    /// </summary>
    private void CloseSocket_777()
    {
        lock (this)
        {
            if (null != m_ClientSocket)
            {
                try
                {
                    m_sendRingBuffer.Clear(int.MaxValue);
                    m_recvRingBuffer.Clear(int.MaxValue);
                    m_ClientSocket.LingerState = new LingerOption(true, 0);
                    m_ClientSocket.Close();
                    m_ClientSocket = null;
                }
                catch (Exception fe)
                {
                    theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception CloseSocket : {0}\r\n", fe.Message.ToString()));
                }
            }
            m_bIsBeginConnect = false;
        }
    }

    private IAsyncResult BeginReceiveServer()
    {
        Interlocked.Increment(ref m_PendingCount_Receive);
        try
        {
            // The lock keeps CloseSocket_777 from nulling the socket during the call; any
            // exception yields null, meaning no read was started.
            lock (this)
            {
                return m_ClientSocket.BeginReceive(
                    m_byTempStreamBuffer,
                    0,
                    GetAvailableTempBufferSize(),
                    SocketFlags.None,
                    new AsyncCallback(EndReceived),
                    this);
            }
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception BeginReceiveServer : {0}\r\n", fe.Message.ToString()));
        }

        return null;
    }

    // 비동기 접속에 대한 응답, 서버에 연결 완료되면 이게 호출된다.
    private void EndConnected(IAsyncResult ar)
    {
        // Cleared first so that a later TryConnect_777 is allowed whatever the outcome.
        m_bIsBeginConnect = false;

        // The state object is this same instance, as passed by BeginConnectServer.
        TcpClientSocket client = (TcpClientSocket)ar.AsyncState;

        if (null == client || null == client.m_ClientSocket)
        {
            theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndConnected::null == client || null == client.m_ClientSocket\r\n"));
            return;
        }

        try
        {
            // EndConnect throws when the attempt failed, which sends control to the catch below.
            client.m_ClientSocket.EndConnect(ar);

            // The receive loop starts before OnConnected so that data the server sends right after
            // accepting is read; if the loop cannot start, the connection is dropped.
            if (client.BeginReceiveServer() == null)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndConnected::BeginReceiveServer failed\r\n"));
                Disconnect_777("TcpClientSocket.EndConnected - Exception");
                return;
            }

            Interlocked.Exchange(ref m_PendingCount_Connect, 0);
            OnConnected(client);
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception EndConnected : {0}\r\n", fe.Message.ToString()));

            // Only an exact SocketException with code 10060 or 10061 reaches the error callback;
            // every other failure is only logged.
            if (fe.GetType().Equals(typeof(SocketException)))
            {
                switch (((SocketException)fe).ErrorCode)
                {
                    case 10060: // 연결 시간 초과
                    case 10061: // 원격 서버가 거부함으로 네트워크 연결에 실패했습니다
                        {
                            if (null != m_OnError)
                            {
                                m_OnError(eErrorType_777.eErrorType_Connect, ((SocketException)fe).ErrorCode);
                            }
                            break;
                        }
                }
            }
        }
    }

    // 수신이 되면 이 부분이 호출된다.
    private void EndReceived(IAsyncResult ar)
    {
        TcpClientSocket client = (TcpClientSocket)ar.AsyncState;

        if (null == client || null == client.m_ClientSocket)
        {
            theManagerLogger.Instance.Write(eLogType.ERR, string.Format("EndReceived::null == client || null == client.m_ClientSocket\r\n"));
            return;
        }

        try
        {
            int nReceviedSize = client.m_ClientSocket.EndReceive(ar);

            // Zero bytes means the peer closed its side; no new read is started, so the receive
            // loop ends here.
            if (nReceviedSize > 0)
            {
                client.RecvToStreamBufferForAsync(nReceviedSize);

                // 다시 수신 대기
                client.m_ClientSocket.BeginReceive(
                    client.m_byTempStreamBuffer,
                    0,
                    client.GetAvailableTempBufferSize(),
                    SocketFlags.None,
                    new AsyncCallback(EndReceived),
                    client);
                Interlocked.Exchange(ref m_PendingCount_Receive, 0);
            }
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception EndReceived : {0}\r\n", fe.Message.ToString()));
        }
    }

    // SendIOProcessing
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
            // This overload reports socket errors through errorCode instead of throwing them; any
            // non-success closes the connection.
            int sent = client.m_ClientSocket.EndSend(ar, out errorCode);

            if (errorCode != SocketError.Success)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("EndSend::errorCode {0} \r\n", errorCode.ToString()));
                Disconnect_777(string.Format("TcpClientSocket.EndReceived - Socket.EndSend failed : {0}", errorCode));
                return;
            }

            Interlocked.Exchange(ref m_PendingCount_Send, 0);
        }
        catch (Exception fe)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Exception EndSend : {0}\r\n", fe.Message.ToString()));
        }
    }

}

}
