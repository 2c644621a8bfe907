/*
 * Describes the servers a client can reach and how packets get to them, all through the single
 * connection held in theAppMain.Instance.m_client, so connection state is shared by every entry.
 * Allocator picks an entry class from the server type stored in the key. Direct entries reconnect
 * to their own address and port. Relay entries reconnect to a route server and wrap each outgoing
 * packet in a route packet carrying the target type, target id, route key and token. The login
 * entry moves the shared connection-step state forward when the connection opens and when the
 * hello reply arrives; the file also holds small auction and scout data records.
 */
using System;
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// Plain record of one auction's state; the three date fields are allocated at construction so
    /// they are never null on a fresh instance.
    /// </summary>
    public class dataAuction
    {
        public long m_keyRoute;
        public T_MINIDATETIME m_dateAuctionBegin = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateAuctionEnd = new T_MINIDATETIME();
        public ERRORCODE_PACKET m_eErrorCode;
        public T_MINIDATETIME m_dateLastFind = new T_MINIDATETIME();
        /// <summary>
        /// Auction serial and index are kept as separate fields with different widths (uint versus
        /// ushort).
        /// </summary>
        public uint m_serialAuction;
        public ushort m_indexAuction;
        public eAuctionType m_eAuctionType;
        public int m_nNodeAuction;
        public int m_serialSeason;
        public byte m_bySeqSeason;
        public byte m_byMaxBettingCount;
    }
    /// <summary>
    /// Scout search state: the region index, the current information value and a 64-bit money
    /// amount.
    /// </summary>
    public class dataScoutFindInfo
    {
        public int m_indexScoutRegion;
        public int m_nCurrentInformation;
        public long m_n64CurrentMoney;
    }
    public class dataScoutFindPlayer
    {
        public T_stScout_PlayerAbil m_player = new T_stScout_PlayerAbil();
    }
    public class dataScoutFoundPlayer
    {
        public T_stScout_PlayerBasic m_player = new T_stScout_PlayerBasic();
    }

    /// <summary>
    /// Base entry for one remote server, created through the table system with a table number and a
    /// 64-bit key; the virtual members fail or do nothing until a subclass overrides them.
    /// </summary>
    public class IDataServerInfo : IObject
    {
        public string m_strServerName = string.Empty;
        /// <summary>
        /// Set by SetTocken and copied into every relay packet as m_uiTocken, so it must be set
        /// before SendToServer is used on a relay entry.
        /// </summary>
        public uint m_uiTocket = 0;
        public ACCEPTOR_CONNECTOR_TYPE m_eAcceptorConnectorType;
        public SERVER_TYPE m_eServerType;
        public ushort m_usAcceptorConnectorID = 0;
        public long m_keyRoute = 0; //routing 서버의 키
        public IDataServerInfo(int nTable, long n64Key)
            : base(nTable, n64Key)
        {
        }

        /// <summary>
        /// The key doubles as the server type, e.g. a key equal to SERVER_TYPE.SERVER_Login yields
        /// an appDataServerInfoLogin; any type not listed returns null, so callers must handle a
        /// null entry.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            SERVER_TYPE eServerType = (SERVER_TYPE)n64Key;
            switch (eServerType)
            {
                case SERVER_TYPE.SERVER_Login:
                    return appDataServerInfoLogin.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_Session:
                    return appDataServerInfoSession.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_Lobby:
                    return appDataServerInfoLobby.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_Center:
                    return appDataServerInfoCenter.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_MatchSchedule:
                    return appDataServerInfoMatchSchedule.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_MatchEngine:
                    return appDataServerInfoMatchEngine.Allocator(nTable, n64Key, param);
                case SERVER_TYPE.SERVER_Push:
                    return appDataServerInfoPush.Allocator(nTable, n64Key, param);
            }
            return null;
        }

        //서버/타입 아이디로 패킷보내기
        public virtual bool SendToServer(netPacketBase sendPacket, ushort usServerId)
        {
            // Base default: sends nothing and reports failure, so only overriding entries can
            // deliver packets.
            return false;
        }

        public virtual eReconnectResult Reconnect()
        {
            // Base default: entries that do not override this can never reconnect.
            return eReconnectResult.eReconnectResult_failed;
        }

        public virtual void OnConnected(appUserSocket sock)
        {

        }
        public virtual void OnHelloRsHi(socketBase client, CPT_HELLO_COMM_RS_HI packet)
        {

        }

        public void SetRouteKey(long keyRoute)
        {
            m_keyRoute = keyRoute;
        }

        public void SetTocken(uint uiTocken)
        {
            m_uiTocket = uiTocken;
        }

        public void SetServerId(ushort usAcceptorConnectorID)
        {
            m_usAcceptorConnectorID = usAcceptorConnectorID;
        }

        //무조건 보내기
        public bool SendDirect(netPacketBase sendPacket)
        {
            int err = theAppMain.Instance.m_client.SendPacket(sendPacket);
            return (0 == err);
        }

        /// <summary>
        /// Reflects the shared client, not this entry, so every entry reports the same state.
        /// </summary>
        public bool IsConnected()
        {
            return theAppMain.Instance.m_client.IsConnected();
        }
        public void Disconnect_777(string strInvoker, Action<string> pPrintLog_CallStack = null)
        {
            theAppMain.Instance.Disconnect_777(strInvoker, pPrintLog_CallStack);
        }
    }

    public class appDataServerInfoDirect : IDataServerInfo
    {
        public ushort m_usPort = 0;
        public string m_strAddress = string.Empty;

        public appDataServerInfoDirect(int nTable, long n64Key)
            : base(nTable, n64Key)
        {

        }

        /// <summary>
        /// Returns AlreadyConnected if the shared client is up, and AutoReconnectDisable while an
        /// earlier connection has not finished. Otherwise it drops the connection, waits 100 ms and
        /// starts a new attempt to this entry's own address and port. Connecting means the attempt
        /// began, not that it succeeded.
        /// </summary>
        public override eReconnectResult Reconnect()
        {
            if (IsConnected())
            {
                return eReconnectResult.eReconnectResult_AlreadyConnected;
            }

            if (!theAppMain.Instance.m_client.IsConnectionCompleted())
            {
                return eReconnectResult.eReconnectResult_AutoReconnectDisable;
            }

            // Closes the shared connection first, so a reconnect through one entry cuts traffic
            // for every other entry as well.
            theAppMain.Instance.m_client.Disconnect_777("appDataServerInfoDirect.Reconnect");

            LegacySystem.Threading.Thread.Sleep(100);

            if (!theAppMain.Instance.m_client.TryConnect_777(m_eServerType, m_strAddress, m_usPort, m_usAcceptorConnectorID, "appDataServerInfoDirect::Reconnect 1"))
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Reconnect::서버정보 m_eServerType={0}, m_eAcceptorConnectorType={1} 연결 실패\r\n", m_eServerType.ToString(), m_eAcceptorConnectorType.ToString()));
                return eReconnectResult.eReconnectResult_failed;
            }

            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Reconnect::서버정보 m_eServerType={0}, m_eAcceptorConnectorType={1} 연결 시도 중\r\n", m_eServerType.ToString(), m_eAcceptorConnectorType.ToString()));

            return eReconnectResult.eReconnectResult_Connecting;
        }
    }
    /// <summary>
    /// Entry for a server reached indirectly: the connection goes to m_pRouteServer and each packet
    /// is wrapped for forwarding.
    /// </summary>
    public class appDataServerInfoRelay : IDataServerInfo
    {
        /// <summary>
        /// The direct entry whose address is dialed on reconnect; it may be null until set through
        /// the constructor or SetRoute.
        /// </summary>
        appDataServerInfoDirect m_pRouteServer;

        public appDataServerInfoRelay(int nTable, long n64Key, appDataServerInfoDirect pRouteServer)
            : base(nTable, n64Key)
        {
            m_pRouteServer = pRouteServer;
        }

        /// <summary>
        /// Same sequence as the direct entry, but a missing route server fails before the
        /// completion check, and the address, port and id come from the route server. The log lines
        /// still show this entry's own type and id.
        /// </summary>
        public override eReconnectResult Reconnect()
        {
            if (IsConnected())
            {
                return eReconnectResult.eReconnectResult_AlreadyConnected;
            }

            if (null == m_pRouteServer)
            {
                return eReconnectResult.eReconnectResult_failed;
            }

            if (!theAppMain.Instance.m_client.IsConnectionCompleted())
            {
                return eReconnectResult.eReconnectResult_AutoReconnectDisable;
            }

            theAppMain.Instance.m_client.Disconnect_777("appDataServerInfoRelay.Reconnect");

            LegacySystem.Threading.Thread.Sleep(100);

            if (!theAppMain.Instance.m_client.TryConnect_777(m_pRouteServer.m_eServerType, m_pRouteServer.m_strAddress, m_pRouteServer.m_usPort, m_pRouteServer.m_usAcceptorConnectorID, "appDataServerInfoRelay::Reconnect 1"))
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Reconnect::서버정보 serverType={0:d}, serverId={1:d} 연결 실패\r\n", m_eServerType, m_usAcceptorConnectorID));
                return eReconnectResult.eReconnectResult_failed;
            }

            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Reconnect::서버정보 serverType={0:d}, serverId={1:d} 연결 시도 중\r\n", m_eServerType, m_usAcceptorConnectorID));

            return eReconnectResult.eReconnectResult_Connecting;
        }

        /// <summary>
        /// Encodes the packet type as an int followed by the packet body, then copies the bytes
        /// into a CPT_ROUTE_COMM_CLIENT2SERVER sent over the shared connection. The wrapper also
        /// carries the target type, server type, target id, route key and token.
        /// </summary>
        protected bool SendRelay(long keyRoute, netPacketBase sendPacket, ACCEPTOR_CONNECTOR_TYPE eAcceptorConnectorType, ushort usServerId)
        {
            CPT_ROUTE_COMM_CLIENT2SERVER packet = new CPT_ROUTE_COMM_CLIENT2SERVER();
            // The server type is the connector type's numeric value modulo 10; for example, a
            // connector value of 23 gives server type 3.
            SERVER_TYPE eServerType = (SERVER_TYPE)((int)eAcceptorConnectorType % 10);

            packet.m_bTargetType = (byte)eAcceptorConnectorType;
            packet.m_byServerType = (byte)eServerType;
            packet.m_usTargetId = usServerId;
            packet.m_keyRoute = keyRoute;
            packet.m_uiTocken = this.m_uiTocket;

            // Zero is passed as the starting size; the buffer is then filled by the encode calls
            // below.
            const int paramLength = 0;
            utilEncodeDecodeBuffer buffer = new utilEncodeDecodeBuffer(paramLength);

            if (null == buffer)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("new utilEncodeDecodeBuffer() failed\n"));
                return false;
            }

            buffer.Clear();

            int packetType = sendPacket.GetPacketType();
            buffer.EncodeDecode<int>(eEncodeDecode.eEncode, ref packetType);
            sendPacket.EncodeDecode(eEncodeDecode.eEncode, ref buffer);

            // Encoded data over 19980 bytes is refused before copying, so the route packet's
            // buffer never receives more than that.
            if (buffer.GetUsedSize() > 19980)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("buffer.GetUsedSize() > (INT)SOCKET_BUFFER_SIZE.MAX_RELAY_SIZE failed\n"));
                return false;
            }
            // Anything under two bytes is refused, even though the int packet type alone already
            // takes four bytes when encoded.
            if (buffer.GetUsedSize() < sizeof(ushort))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("buffer.GetUsedSize() < sizeof(WORD) failed\n"));
                return false;
            }

            byte[] tmpBuffe = buffer.GetBuffer();

            if (null == tmpBuffe)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("null==tmpBuffe\n"));
                return false;
            }

            // Copies only the used bytes; the buffer may be larger than the data written into it.
            for (int i = 0; i < buffer.GetUsedSize(); i++)
            {
                packet.m_buffer[i] = tmpBuffe[i];
            }

            return SendDirect(packet);
        }

        /// <summary>
        /// Wrapped for this entry's server; a server id of 0 means the one this entry was given.
        /// </summary>
        public override bool SendToServer(netPacketBase sendPacket, ushort usServerId)
        {
            // The route key and connector type always come from this entry; only the target id can
            // be overridden by the caller.
            return SendRelay(m_keyRoute, sendPacket, m_eAcceptorConnectorType, (0 == usServerId) ? m_usAcceptorConnectorID : usServerId);
        }

        /// <summary>
        /// Replaces the route server used by later Reconnect calls; it does not reconnect by
        /// itself.
        /// </summary>
        public void SetRoute(appDataServerInfoDirect route)
        {
            m_pRouteServer = route;
        }
    }

    /// <summary>
    /// Login server entry: sends straight over the shared connection rather than relaying, and
    /// drives the connection steps for the login phase.
    /// </summary>
    public class appDataServerInfoLogin : appDataServerInfoDirect
    {
        public appDataServerInfoLogin(int nTable, long n64Key)
            : base(nTable, n64Key)
        {
            m_eServerType = SERVER_TYPE.SERVER_Login;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Login;
        }

        /// <summary>
        /// Called from IDataServerInfo.Allocator for SERVER_Login; the key and table are stored but
        /// the param is not used.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoLogin(nTable, n64Key);
        }

        /// <summary>
        /// Runs when the shared socket connects to the login server. It reads the current step and
        /// closes the sub-step of the matching login-connect step; a failed update or any other
        /// step is reported as a fatal step error.
        /// </summary>
        public override void OnConnected(appUserSocket pUserSocket)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "[OnConnected] 로그인서버에 접속 하였습니다\r\n");

            // This initial value is always replaced, because an out parameter must be assigned by
            // GetStepInfo before it returns.
            var stepInfo = new CONNECTION_STEP_INFO(CONNECTION_STEP.CONNSTEP_None,
                                                    CONNECTION_STEP_SUB.CONNSTEPSUB_Start,
                                                    0,
                                                    200000000,
                                                    "<N/A>",
                                                    0);

            theAppMain.Instance.m_client.GetConnectionMgr().GetStepInfo(out stepInfo);

            switch (stepInfo.m_Step)
            {
                // Normal login path; the log notes that a hello to the login server is the next
                // thing expected.
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Connect:
                    {
                        if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Login_Connect,
                                                                                           CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                                           "appDataServerInfoLogin.OnConnected - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                                           0,
                                                                                           200000000))
                        {
                            theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoLogin.OnConnected - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                            return;
                        }

                        theManagerLogger.Instance.Write(eLogType.INFO, "로그인서버로 인사를 보낼 예정입니다\r\n");
                    }
                    break;

                // Developer-account path; the log notes that a developer account creation request
                // to the login server is expected next.
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect:
                    {
                        if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect,
                                                                                           CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                                           "appDataServerInfoLogin.OnConnected - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                                           0,
                                                                                           200000000))
                        {
                            // The fatal message names the WORK step even in this DEVACC branch.
                            theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoLogin.OnConnected - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                            return;
                        }

                        theManagerLogger.Instance.Write(eLogType.INFO, "로그인서버로 개발자 계정 생성을 요청할 예정입니다\r\n");
                    }
                    break;

                default:
                    theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL(string.Format("appDataServerInfoLogin.OnConnected - invalid step : {0}", stepInfo.m_Step));
                    break;
            }
        }

        /// <summary>
        /// Handles the login server's reply to hello. Any error code other than success is logged
        /// and then raised as a fatal step error. On success, version differences are only logged,
        /// and the Login_Hello step's sub-step is set to End.
        /// </summary>
        public override void OnHelloRsHi(socketBase client, CPT_HELLO_COMM_RS_HI packet)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "로그인서버 hello 수신\r\n");

            // This switch only logs; whether to stop is decided by the check after it.
            switch (packet.m_eErrorCode)
            {
                case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                    break;
                case ERRORCODE_PACKET.ERRORCODE_SESSION_SERVER_NOT_READY:
                    theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_HELLO_COMM_RS_HI] 세션 서버가 아직 준비되지 않았습니다.\r\n"));
                    break;
                case ERRORCODE_PACKET.ERRORCODE_BASEOBJECT_VERSION_MISMATCHED:
                    theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_HELLO_COMM_RS_HI] 패킷 버전이 서로 다릅니다. - 서버버전({0}), 클라버전({1})\r\n", packet.m_versionContents, (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseObject")));
                    break;
                case ERRORCODE_PACKET.ERRORCODE_HMD_VERSION_MISMATCHED:
                    theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_HELLO_COMM_RS_HI] HMD 버전이 서로 다릅니다. - 서버버전({0}), 클라버전({1})\r\n", packet.m_versionHMCD, (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseData")));
                    break;
                default:
                    theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[ON_PT_HELLO_COMM_RS_HI] 정의되지 않은 에러({0:d})\r\n", packet.m_eErrorCode));
                    break;
            }

            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode)
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL(string.Format("appDataServerInfoLogin.OnHelloRsHi - ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode : {0} - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End", packet.m_eErrorCode));
                return;
            }

            // A contents or base-data version mismatch here does not stop the login; it is logged
            // as an error and the step still advances.
            if (packet.m_versionContents != (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseObject"))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("패킷버전 = 서버버전({0}), 클라버전({1}) 다릅니다\r\n", packet.m_versionContents, (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseObject")));
            }

            if (packet.m_versionHMCD != (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseData"))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("HMD버전 = 서버버전({0}), 클라버전({1}) 다릅니다\r\n", packet.m_versionHMCD, (long)theManagerBaseData.Instance.Method.GetConfigValue("VersionBaseData")));
            }

            if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Login_Hello,
                                                                                CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                                "appDataServerInfoLogin.OnHelloRsHi - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                                0,
                                                                                200000000))
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoLogin.OnHelloRsHi - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Login_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                return;
            }
        }

        /// <summary>
        /// Sends only while the shared client reports the login server as the connected server; the
        /// server id is not used for routing and appears only in the error log.
        /// </summary>
        public override bool SendToServer(netPacketBase sendPacket, ushort usServerId)
        {
            if (m_eServerType != theAppMain.Instance.m_client.m_eConnectedServer)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("접속중인 서버{0}와 보내려는 서버{1}가 다릅니다\n", m_eServerType.ToString(), usServerId));
                return false;
            }

            return SendDirect(sendPacket);
        }
    }
}
