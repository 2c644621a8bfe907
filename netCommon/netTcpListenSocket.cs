using System;
using System.Net;
using System.Net.Sockets;
using utilCommon;

namespace netCommon
{	
	/// <summary>
	/// Listens for IPv4 TCP clients, keeps each accepted session in m_TcpClientList and receives
	/// from every client asynchronously; packets are handled by RunProcess through ProcessPacket.
	/// </summary>
	public class netTcpListenSocket
	{		
		public static int s_nStreamBufferSize = 1024 * 10;
		public static int s_nTempStreamBufferSize = 1024;
		public static int s_nStreamBufferCurrentPoint = 0;
		public static int s_nStreamBufferCurrentSize = 0;

		private bool m_bStarted;					// 서버의 시작 여부
		private Socket m_ListenSocket;				// 서버 Listen
		private bool m_bIsAsyncMode;				// Async, Sync

		private int m_nServerPort = 41642;				// Server's Port
		private int m_nOnceListen = 10;					// Once Listen

		protected byte[] m_byStreamBuffer;						// Listen Socket 받은 스트림 버퍼		
		private TcpClientSocketManager m_TcpClientList;	// 서버에 접속된 Client List
				
		utilThread m_ProcessThread;						// Client로 부터 받은 패킷을 처리하는 건.
	
		public netTcpListenSocket(bool bAsyncMode)
		{	
			m_bIsAsyncMode = bAsyncMode;
			m_ListenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			m_byStreamBuffer = new byte[s_nStreamBufferSize];
			m_TcpClientList = new TcpClientSocketManager();				
		}

		~netTcpListenSocket()
		{			
		}

		// Server Start
		public void Start()
		{
			Bind();
			// Bind and Listen must both come before BeginAccept, because Socket rejects accepting
			// on a socket that is not listening.
			Listen();

			m_ProcessThread = new ProcessThread(new Object[]{this});
			m_ProcessThread.Start();

			BeginAcceptClientManager();

			// Set last, so IsStartedServer is true only once an accept is pending.
			m_bStarted = true;
		}

		// Server End
		public void End()
		{
			m_ProcessThread.Stop();
			m_ProcessThread.WaitFor();
			m_ProcessThread.End();

			// The field is nulled before the socket is closed, so EndAcceptClient and EndRecvClient
			// return early when closing completes their pending calls.
			Socket sockListen = m_ListenSocket;
			m_ListenSocket = null;
			sockListen.Close();

			CloseAll();
			m_bStarted = false;			
		}

		// 현재 서버가 시작중인가?
		public bool IsStartedServer()
		{
			return m_bStarted;
		}
		
		// Client List 를 넘겨준다.
		public TcpClientSocketManager GetClientSocketManager()
		{
			return m_TcpClientList;
		}

		// 동작 모드를 설정한다.
		public void SetAsyncMode(bool bAsyncMode)
		{
			m_bIsAsyncMode = bAsyncMode;
		}

		// 현재 동작 모드가 Async 인가? 아닌가?
		public bool GetAsyncMode()
		{
			return m_bIsAsyncMode;
		}

		// Begin Accept
		public void BeginAcceptClientManager()
		{
			if(m_ListenSocket == null) return;
			m_ListenSocket.BeginAccept(new AsyncCallback(EndAcceptClient), m_ListenSocket);
		}

		public void EndAcceptClient(IAsyncResult ar)
		{
			// Closing the listen socket completes the pending accept; this return skips EndAccept
			// on the closed socket.
			if(m_ListenSocket == null) return;

			Socket sock;
			Socket clntSock;

			lock(this)
			{
				sock = (Socket)ar.AsyncState;
				clntSock = sock.EndAccept(ar);

				netTcpSessionSocket socketClient = new PacketSocket4Server(clntSock);
				socketClient.SetClientManager(m_TcpClientList);
				// Manager and server are set before the first receive, so receive handling can
				// already reach them.
				socketClient.SetServerSocket(this);

				// Process Receive
				socketClient.GetSocket().BeginReceive(socketClient.GetTempStreamBuffer(), 0, socketClient.GetAvailableTempBufferSize(), SocketFlags.None, new AsyncCallback(EndRecvClient), socketClient);
							
				m_TcpClientList.Add(socketClient);

				// The next accept is posted only after this one is handled.
				m_ListenSocket.BeginAccept(new AsyncCallback(EndAcceptClient), m_ListenSocket);
			}
		}

		// 서버가 받아들인 클라이언트의 Begin Receive
		public void BeginRecvClientManager()
		{
			lock(m_TcpClientList)
			{
				PacketSocket4Server		socketClient	= null;

				for(int i=0; i<m_TcpClientList.GetCount(); i++)
				{
					socketClient = (PacketSocket4Server)m_TcpClientList.Get(i);
					if(socketClient.GetSocket() != null)
					{
						socketClient.GetSocket().BeginReceive(socketClient.GetTempStreamBuffer(), 0, socketClient.GetAvailableTempBufferSize(), SocketFlags.None, new AsyncCallback(EndRecvClient), socketClient);
					}
				}
			}
		}

		// 클라이언트의 처리가 끝났을 때 
		public void EndRecvClient(IAsyncResult ar)
		{
			if(m_ListenSocket == null) return;	

			PacketSocket4Server		socketClient	= (PacketSocket4Server)ar.AsyncState;

			try
			{
				int nRead = socketClient.GetSocket().EndReceive(ar);
		
				// Zero bytes means the peer closed its side.
				if(nRead <= 0) 
				{
					socketClient.GetSocket().Shutdown(SocketShutdown.Send);
					socketClient.GetSocket().Close();
				}
				else
				{
					// The received bytes are moved out of the temp buffer before the next
					// BeginReceive reuses it.
					socketClient.RecvToStreamBufferForAsync(nRead);
					socketClient.GetSocket().BeginReceive(socketClient.GetTempStreamBuffer(), 0, socketClient.GetAvailableTempBufferSize(), SocketFlags.None, new AsyncCallback(EndRecvClient), socketClient);
				}
			}
			catch(Exception e)
			{
				// A receive failure is handled the same way as a peer close. The socket may be reset or
				// disposed already, so a failed shutdown is only logged and the socket still closed.
				theManagerLogger.Instance.Write(eLogType.ERR, string.Format("Exception EndRecvClient : {0}", e.Message.ToString()) );
				try
				{
					socketClient.GetSocket().Shutdown(SocketShutdown.Send);
				}
				catch(Exception ee)
				{
					theManagerLogger.Instance.Write(eLogType.ERR, string.Format("Exception EndRecvClient Shutdown : {0}", ee.Message.ToString()) );
				}
				socketClient.GetSocket().Close();
			}
		}

		// 패킷 처리
		public void ProcessPacket()
		{
			lock(m_TcpClientList)
			{
				for(int i=0; i<m_TcpClientList.GetCount(); i++)
				{
					PacketSocket4Server socketClient	= (PacketSocket4Server)m_TcpClientList.Get(i);
					if(socketClient != null)
					{
						socketClient.RunProcess();
					}
				}
			}
		}

		// Update
		public void Update()
		{
			// In sync mode, Update processes no packets.
			if(m_bIsAsyncMode)			
			{
				ProcessPacket();
			}
		}

		// 소켓 얻기
		public Socket GetSocket()
		{
			return m_ListenSocket;
		}

		// Bind
		public void Bind()
		{			
			if(m_ListenSocket == null) return;
			// IPAddress.Any binds port 41642 on every local IPv4 interface.
			IPEndPoint ipe = new IPEndPoint(IPAddress.Any, m_nServerPort);
			try
			{
				m_ListenSocket.Bind(ipe);
			}
			catch(Exception e)
			{				
				theManagerLogger.Instance.Write(eLogType.ERR, string.Format("Bind error({0})\r\rn", e.ToString()));
			}			
		}

		// Listen
		public void Listen()
		{
			// m_nOnceListen (10) is the backlog: the number of connections queued while waiting
			// for accept.
			m_ListenSocket.Listen(m_nOnceListen);			
		}

		// 서버에 접속된 모든 Client 에게 정해진 크기 만큼 Send 한다.
		public void BroadCast(byte[] buffer, int size)
		{
			// A size of zero or less sends nothing.
			if(size <= 0) return;
			lock(m_TcpClientList)
			{				
				PacketSocket4Server	socketClient;

				for(int i=0; i<m_TcpClientList.GetCount(); i++)
				{
					socketClient = (PacketSocket4Server)m_TcpClientList.Get(i);
					if(socketClient != null)
					{
						socketClient.Send(buffer, size);
						
					}
				}
			}
		}

		// Close All
		public void CloseAll()
		{
			lock(m_TcpClientList)
			{
				PacketSocket4Server	socketClient;

				for(int i=0; i<m_TcpClientList.GetCount(); i++)
				{
					socketClient = (PacketSocket4Server)m_TcpClientList.Get(i);
					if(socketClient != null)
					{
						// Each client has its own try, so one failed shutdown does not stop the
						// rest from closing.
						try
						{
							socketClient.GetSocket().Shutdown(SocketShutdown.Send);
							socketClient.CloseSocket();
						}
						catch(Exception e)
						{
							theManagerLogger.Instance.Write(eLogType.ERR, string.Format("CloseAll error({0})\r\rn", e.ToString()));
						}						
					}
				}
			}
		}
	}
}
