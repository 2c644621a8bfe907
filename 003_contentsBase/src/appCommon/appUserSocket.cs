/*
 * Drives the client's user connection to the game servers and sends its packets.
 * DoConnectionMgrWork_Run advances a step machine along a login chain: connect to the login
 * server, hello, authenticate, connect to the session server, session hello, lobby hello,
 * complete. Each step runs through Start, Run and End substeps, and DoConnectionMgrWork_Watch
 * turns stalled or disconnected steps into fatal errors or a forced reset. Send2Server resolves
 * the target server's info from the shared DataHouse and may reconnect it, parking the packet in
 * the theManagerReSend queue; OnConnected pops that queue at most three times in a row before
 * falling back to a relogin. Update pumps packets, enforces a three-minute send-idle limit and
 * then runs the step machine.
 */
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Threading;
using utilCommon;

namespace appCommon
{
    /// <summary>
    /// Client socket for the user connection; it overrides the connect, disconnect, send and
    /// step-machine hooks of PacketSocket4Client and keeps the send-idle timestamp, the
    /// reconnect-pop counter and a record of the last sent packet.
    /// </summary>
    public class appUserSocket : PacketSocket4Client
    {
        /// <summary>
        /// Time of the last successful Send2Server or idle reset, in DateTime ticks (100 ns units)
        /// stored as a double; it starts at construction time, so the first idle window counts from
        /// object creation.
        /// </summary>
        double m_tickLastSend = System.DateTime.Now.Ticks;

        /// <summary>
        /// UserSocket을 연결하는 도중에 서버로 패킷을 보내는 경우 재연결이 될때까지 추가로 패킷을 보내지 않고 모아놓는 개수를 MaxCount개 만큼으로 제한한다.
        /// </summary>
        private const int m_PopReconnectablePacketMaxCount = 3;
        /// <summary>
        /// Set by Start and cleared by End; only IsStart reads it, and Update runs whether or not
        /// it is set.
        /// </summary>
        private bool m_bStarted = false;
        /// <summary>
        /// Number of consecutive OnConnected calls that were consumed by popping a queued packet;
        /// OnConnected resets it to 0 whenever it falls through to normal handling or hits the
        /// limit of m_PopReconnectablePacketMaxCount.
        /// </summary>
        private int m_PopReconnectablePacketCurCount = 0;

        /// <summary>
        /// Adds no state of its own; the initializers above set the idle timestamp to now, the
        /// started flag to false and the pop counter to 0.
        /// </summary>
        public appUserSocket()
            : base()
        {
        }

        /// <summary>
        /// Last packet recorded by the four-argument Send2Server when the caller marks it reusable;
        /// null after ClearPacketLast.
        /// </summary>
        private netCommon.netPacketBase m_sendPacketLast;
        private netCommon.SERVER_TYPE m_eServerTypeLast;
        private ushort m_usServerIdLast;
        /// <summary>
        /// Public read/write access to the recorded last packet, its server type and its server id;
        /// nothing in this class reads them back, so the recording only matters to outside callers.
        /// </summary>
        public netCommon.netPacketBase LastPacketData { get { return m_sendPacketLast; } set { m_sendPacketLast = value; } }
        public netCommon.SERVER_TYPE LastPacketServerType { get { return m_eServerTypeLast; } set { m_eServerTypeLast = value; } }
        public ushort LastPacketServerID { get { return m_usServerIdLast; } set { m_usServerIdLast = value; } }
        /// <summary>
        /// Resets the record to its empty state: null packet, SERVER_INVALID and server id 0.
        /// </summary>
        public void ClearPacketLast() { SetPacketLast(null, netCommon.SERVER_TYPE.SERVER_INVALID, 0); }
        /// <summary>
        /// Stores the three values together so the packet, its target type and its server id always
        /// describe the same send.
        /// </summary>
        public void SetPacketLast(netCommon.netPacketBase sendPacket, netCommon.SERVER_TYPE eServerType, ushort usServerId) { m_sendPacketLast = sendPacket; m_eServerTypeLast = eServerType; m_usServerIdLast = usServerId; }

        /// <summary>
        /// Runs when a connection is made; it either replays a queued packet, forces a relogin
        /// after too many replays in a row, or hands the socket to the matching server-info object.
        /// </summary>
        protected override void OnConnected(socketBase sock)
        {
            utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::OnConnected\n");

            // The base handler runs first, before any replay or hand-off below.
            base.OnConnected(sock);

            // Casts the notified socket back to this type so its m_eConnectedServer can be read
            // when the server key is built below.
            var pUserSocket = (appUserSocket)sock; if (null == pUserSocket) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::null == pUserSocket\r\n"); return; }

            // Replay guard: with a limit of 3, a counter of 0, 1 or 2 still allows a pop; at 3 the
            // else branch runs instead.
            if (appUserSocket.m_PopReconnectablePacketMaxCount > m_PopReconnectablePacketCurCount)
            {
                // When a packet waits in the reconnect queue (filled by Send2Server while a server
                // was down), popping it counts as the handling of this connect and the server-info
                // hand-off is skipped.
                if (utilCommon.utilSingleTon<theManagerReSend>.Instance.PopReconnectablePacket())
                {
                    // Trace: three connects in a row that each pop a packet raise the counter
                    // 0→1→2→3; the fourth connect sees 3 > 3 as false and triggers a relogin.
                    ++m_PopReconnectablePacketCurCount;
                    utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "패킷예약풀이 있어서 OnConnected 무시\n");
                    return;
                }
            }
            else
            {
                // The limit is reached, so the counter restarts at 0 and the whole login chain is
                // rerun through CONNSTEP_RELOGIN instead of replaying more packets.
                m_PopReconnectablePacketCurCount = 0;
                ModifyStep_RELOGIN("appUserSocket.OnConnected - m_PopReconnectablePacketMaxCount <= m_PopReconnectablePacketCurCount");

                return;
            }

            // Nothing was waiting in the queue, so the run of replays is over and the counter
            // starts again from 0.
            m_PopReconnectablePacketCurCount = 0;

            // Login data lives in the DataHouse login table under key 0; without it the session
            // server id needed for the key below is unknown, so the method stops.
            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (null == infoLogin) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::OnConnected appDataLogin failed\n"); return; }

            // Session servers are stored under a combined key of the session type and the session
            // server id from the login data, because more than one may exist; every other server
            // type uses its enum value, cast to uint and widened to long.
            long lServerKindBridgeKey = pUserSocket.m_eConnectedServer == netCommon.SERVER_TYPE.SERVER_Session ?
                                        utilCommon.utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, infoLogin.m_usSessionServerId) :
                                        (uint)pUserSocket.m_eConnectedServer;

            // Finds the server-info record for the server this socket just reached; a missing
            // record ends the method after logging.
            var infoServer = (IDataServerInfo)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, lServerKindBridgeKey);
            if (null == infoServer) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::OnConnected null == pServerInfo\r\n"); return; }

            // Hands the connected socket to the server-info record, which owns the work that
            // follows a connect for that server.
            infoServer.OnConnected(pUserSocket);
        }
        /// <summary>
        /// Disconnects while dropping any queued reconnect packets if the connection sequence has
        /// not completed.
        /// </summary>
        public override void Disconnect_777(string strInvoker, System.Action<System.String> pPrintLog_CallStack = null)
        {
            // While the login chain is still in progress, packets parked for a reconnect would be
            // replayed into a half-built session, so the queue is emptied before the socket
            // closes; after completion the queue is kept.
            if (false == IsConnectionCompleted())
            {
                utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::Disconnect_777 - theManagerReSend.Instance.ClearReconnectablePacket()\r\n");
                utilCommon.utilSingleTon<theManagerReSend>.Instance.ClearReconnectablePacket();
            }

            // The actual socket teardown is left to the base class, with the invoker text and the
            // optional call-stack logger passed through.
            base.Disconnect_777(strInvoker, pPrintLog_CallStack);
        }
        //--------------------------------------
        /// @brief 서버 패킷을 보낸다.
        public bool Send2Server(netCommon.netPacketBase sendPacket, netCommon.SERVER_TYPE eServerType, bool bLastPacketUsable, ushort usServerId = 0)
        {
            // Records the packet as the last reusable one when asked, otherwise wipes the record,
            // so the record never points at an older packet once a non-reusable send is made.
            if (bLastPacketUsable) SetPacketLast(sendPacket, eServerType, usServerId);
            else ClearPacketLast();

            // Passes usServerId, a ushort, in the third position, which cannot convert to bool, so
            // this resolves to the three-argument override rather than recursing into itself.
            return Send2Server(sendPacket, eServerType, usServerId);
        }
        //--------------------------------------
        /// @brief 서버 패킷을 보낸다.
        public override bool Send2Server(netCommon.netPacketBase sendPacket, netCommon.SERVER_TYPE eServerType, ushort usServerId = 0)
        {
            // Every send starts from the login data, because the session server key depends on its
            // m_usSessionServerId; without it the send returns false.
            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (null == infoLogin) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "appUserSocket::Send2Server appDataLogin failed\n"); return false; }

            // Same key rule as in OnConnected: a session-type target uses the combined session
            // key, and any other type uses its enum value.
            long lServerKindBridgeKey = eServerType == netCommon.SERVER_TYPE.SERVER_Session ?
                                        utilCommon.utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, infoLogin.m_usSessionServerId) :
                                        (uint)eServerType;

            // The server-info record does the send and the reconnect; if the table has no entry
            // for the key, the send fails with false.
            var infoServer = (IDataServerInfo)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, lServerKindBridgeKey);
            if (null == infoServer) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, "OnDisconnected::세션서버 정보 얻어오기 실패\n"); return false; }


            //------------------------------------------------------------------//
            if (IsConnectionCompleted())
            {
                // Once the sequence is complete, a send to a server that is not currently
                // connected is parked in the reconnect queue; OnConnected pops it after the
                // reconnect succeeds, and Disconnect_777 or a fresh login start clears it.
                if (false == infoServer.IsConnected())
                {
                    /// 재연결 패킷 예약 : 재연결이 진행 되었을 때, 무조건 연결되는 것을 판정하였기 때문에, 해당 예약 패킷을 보낸다고 잘못된 것은 아님 
                    utilCommon.utilSingleTon<theManagerReSend>.Instance.PushReconnectablePacket(infoServer, sendPacket);
                }

                // Reconnect is requested on every send after completion, even when the server
                // reports itself connected; the result decides whether the send goes ahead.
                theManagerLogger.Instance.Write(eLogType.INFO, "Send2Server Reconnect()\n");

                // Outcomes: AlreadyConnected and AutoReconnectDisable fall through to the send
                // below, Connecting returns true with the packet left in the queue, failed returns
                // false, and any other value is logged and also falls through.
                var eResult = infoServer.Reconnect();
                switch (eResult)
                {
                    case eReconnectResult.eReconnectResult_AlreadyConnected: theManagerLogger.Instance.Write(eLogType.INFO, "eReconnectResult_AlreadyConnected\n"); break;
                    case eReconnectResult.eReconnectResult_Connecting: theManagerLogger.Instance.Write(eLogType.INFO, "eReconnectResult_Connecting\n"); return true;// 재접속 시도 중이다. 
                    case eReconnectResult.eReconnectResult_failed: theManagerLogger.Instance.Write(eLogType.INFO, "eReconnectResult_failed\n"); return false;// 재접속 실패 
                    case eReconnectResult.eReconnectResult_AutoReconnectDisable: theManagerLogger.Instance.Write(eLogType.INFO, "eReconnectResult_AutoReconnectDisable\n"); break;// 자동 재접속 비활성화 중 
                    default: theManagerLogger.Instance.Write(eLogType.INFO, string.Format("Send2Server::알수 없는 타입eReconnectResult={0:d}\n", eResult)); break;
                }
            }
            else
            {
                // Before completion no reconnect is attempted; a disconnected target instead
                // steers the step machine toward a relogin or a restart.
                if (false == infoServer.IsConnected())
                {
                    // When the connection manager reports its login sequence counters as equal,
                    // the counters are reset, a relogin is scheduled and true is returned without
                    // sending the packet.
                    if (m_ConnectionMgr.IsSeqConnectionLoginEqual()) { m_ConnectionMgr.ResetSeqConnectionLogin(); ModifyStep_RELOGIN("appUserSocket.Send2Server - m_ConnectionMgr.IsSeqConnectionLoginEqual()"); return true; }
                    // If a new connection cannot be started now, a restart is scheduled, but
                    // execution still goes on to attempt the send below; if one can be started,
                    // the case is only logged.
                    if (false == IsConnectionStartable()) { ModifyStep_RESTART("appUserSocket.Send2Server - m_ConnectionMgr.IsSeqConnectionLoginEqual() && false == IsConnectionStartable()", 0, null, true); }
                    else { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, string.Format("appUserSocket::Send2Server - false == infoServer.IsConnected() && false != infoServer.IsConnected() && true == IsConnectionStartable() ★\n")); }
                }
            }
            //------------------------------------------------------------------//

            if (false == infoServer.SendToServer(sendPacket, usServerId)) { utilCommon.theManagerLogger.Instance.Write(eLogType.INFO, string.Format("SendToServer failed\n")); return false; }

            // Only a successful send refreshes the idle timestamp that IsTimeOverSessionDisConnect
            // measures.
            m_tickLastSend = DateTime.Now.Ticks;

            // True means the server-info record accepted the packet; it does not mean a reply has
            // arrived.
            return true;
        }
        //--------------------------------------
        /// @brief 오랬동안 패킷 보내지 못할시 강제 세션 종료
        public void IsTimeOverSessionDisConnect(double msTimeOver)
        {
            // Disconnects a completed session when nothing has been sent for longer than
            // msTimeOver milliseconds; Update calls it every tick with 180000.
            if (IsConnectionCompleted())
            {
                // Tick difference divided by 10000 gives milliseconds: a gap of 1,900,000,000
                // ticks becomes 190,000 ms, which exceeds the 180,000 ms limit, so the socket is
                // disconnected.
                if ((DateTime.Now.Ticks - m_tickLastSend) / 10000d > msTimeOver)
                {
                    // Disconnect_777 goes through this class's override, so the reconnect queue is
                    // kept here because the sequence is complete.
                    Disconnect_777("appUserSocket.IsTimeOverSessionDisConnect");
                    // Restarting the timestamp stops the same idle gap from firing a disconnect on
                    // every later tick.
                    m_tickLastSend = DateTime.Now.Ticks;
                }
            }
            else
            {
                // While the sequence is not complete the timestamp keeps moving, so idle time only
                // builds up after completion.
                m_tickLastSend = DateTime.Now.Ticks;
            }
        }

        /// <summary>
        /// Runs one pass of the step machine for the current step and substep. Start substeps do
        /// the work and move to Run; Run substeps wait; End substeps move on to the next step.
        /// Nothing in this method moves a step from Run to End; it only reacts once the step info
        /// reports End. Any failure moves the machine to CONNSTEP_ERROR_FATAL through
        /// ModifyStep_ERROR_FATAL.
        /// </summary>
        protected override void DoConnectionMgrWork_Run(CONNECTION_STEP_INFO pStepInfo)
        {
            // Each outer case is a step of the login chain, a recovery step, or a
            // developer-account step; an unknown step is treated as fatal at the bottom.
            switch (pStepInfo.m_Step)
            {
                // An idle machine does nothing.
                case CONNECTION_STEP.CONNSTEP_None: break;

                #region ***** appUserSocket LOGIN *****
                // 로그인 서버 작업
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Connect:
                    // First link: open a new connection to the login server.
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // Marks the start of a login sequence in the connection manager;
                            // Send2Server compares these sequence counters to decide between
                            // relogin and restart.
                            m_ConnectionMgr.IncSeqConnectionLoginStart();

                            // Any existing connection is closed first, so the login connect always
                            // starts from a closed socket.
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()));
                            // The queue is cleared explicitly because the Disconnect_777 call
                            // above keeps it when the previous sequence had completed.
                            utilCommon.utilSingleTon<theManagerReSend>.Instance.ClearReconnectablePacket();

                            // The login server's info is stored under its plain enum value as the
                            // key, not under a combined key.
                            var infoLS = (appDataServerInfoLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, ((long)(SERVER_TYPE.SERVER_Login)));
                            if (null == infoLS) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == pLoginServer - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("CONNSTEP_WORK_Login_Connect CONNSTEPSUB_Start 로그인 서버로 접속 중입니다. - IpAddr : {0} / Port : {1} / AcceptorConnectorID : {2}\r\n", infoLS.m_strAddress, infoLS.m_usPort, (uint)infoLS.m_usAcceptorConnectorID));

                            // The substep moves to Run before TryConnect_777, so the Run checks in
                            // DoConnectionMgrWork_Watch already cover the connect attempt.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Login_Connect, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // The connect is made through the application's shared client
                            // instance; a false result ends the chain with a fatal error.
                            if (false == utilSingleTon<theAppMain>.Instance.m_client.TryConnect_777(SERVER_TYPE.SERVER_Login, infoLS.m_strAddress, infoLS.m_usPort, infoLS.m_usAcceptorConnectorID, "buttonLoginGuest_Click")) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - TryConnect_777 fail - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        // Waiting for the connection; the watch method turns a stall into a fatal
                        // error.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        // The login connection is up, so the machine moves to the login hello
                        // step.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // A failed step change is treated as fatal, like every other failed
                            // transition in this method.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Login_Hello, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        // A substep outside Start, Run and End is reported as fatal and logged.
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Hello:
                    switch (pStepInfo.m_StepSub)
                    {
                        // Sends the hello greeting straight on the raw socket with SendPacket, not
                        // through Send2Server, so no server-info lookup or reconnect is involved.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // Before authentication no user identity or token exists yet, so the
                            // peer key, route key and token below are all 0.
                            var helloRQ = new CPT_HELLO_COMM_RQ_HI();

                            // The fixed values below identify this end of the connection as a user
                            // client; the acceptor/connector type byte is a protocol constant used
                            // as written.
                            helloRQ.m_keyPeer = 0;
                            helloRQ.m_keyRoute = 0;
                            helloRQ.m_eServerType = SERVER_TYPE.SERVER_User;
                            helloRQ.m_byAcceptorConnectorType = 0x47;
                            helloRQ.m_usAcceptorConnectorID = 1;
                            // Both version fields come from configuration values read through
                            // theManagerBaseData and are cast to long.
                            helloRQ.m_versionContents = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseObject");
                            helloRQ.m_versionHMCD = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseData");
                            helloRQ.m_uiTocken = 0;

                            // SendPacket reports success with 0; any other value is treated as a
                            // send failure.
                            if (0 != SendPacket(helloRQ)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - SendPacket failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // After the greeting is sent, the step waits in Run for the End that
                            // moves it forward.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Login_Hello, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        // Greeting accepted, so the next step is authentication.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Login_Auth, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                // Third link: send a login request that matches the stored login type.
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Auth:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // The login data decides both the packet type and some of its fields;
                            // without it the chain stops with a fatal error.
                            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                            if (null == infoLogin) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == pLoginData - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            // Stays false unless one of the known login types below sends
                            // successfully, so an unknown type also fails the check after the
                            // switch.
                            bool bSendResult = false;
                            appLog.Log("여기로 들어왔다~ 왜 로그인이 안되었다고 나오는거냐!! " + infoLogin.m_eLoginType);
                            // Each case builds its own login packet, fills device OS, market,
                            // nation code and device id from appConfig, and sends it to the login
                            // server.
                            switch (infoLogin.m_eLoginType)
                            {
                                #region LOGIN
                                // Developer login sends the stored id and password and a zero
                                // super key.
                                case E_LoginTypeByFenvirio.Developer:
                                {
                                    var pPacket = new CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER();

                                    pPacket.m_strLoginId = infoLogin.m_strId;
                                    pPacket.m_strPassword = infoLogin.m_strPassword;
                                    pPacket.m_eOSType = appConfig.GetDeviceOSType();
                                    pPacket.m_eMarket = appConfig.GetMarketType();
                                    pPacket.m_strNationAhpha3 = appConfig.GetDeviceNationISOAlpha1();
                                    pPacket.m_strDeviceId = appConfig.GetDeviceID();
                                    pPacket.m_n64UniqueKeySuper = 0;
                                    appLog.Log("CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER send");
                                    appLog.LogWarning(pPacket.m_n64UniqueKeySuper + " " + pPacket.m_eOSType + " " + pPacket.m_strDeviceId + " " + pPacket.m_eMarket + " " + pPacket.m_strNationAhpha3 + " " + pPacket.m_strLoginId);
                                    // The two-argument call resolves to the three-argument
                                    // Send2Server, so login packets never touch the last-packet
                                    // record.
                                    bSendResult = Send2Server(pPacket, SERVER_TYPE.SERVER_Login);
                                }break;
                                // Member login sends the account number and the session token held
                                // in appDataMgr; the account number is cast to long for the super
                                // key.
                                case E_LoginTypeByFenvirio.Member:
                                {
                                    var pPacket = new CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO();

                                    // The super key comes from the user info in appDataMgr, so
                                    // that info must already be filled before this step runs.
                                    pPacket.m_n64UniqueKeySuper = (long)utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.no;
                                    pPacket.m_strFenvirioToken = utilSingleTon<appDataMgr>.Instance.SessionTokenByFenvirio.st;
                                    pPacket.m_eOSType = appConfig.GetDeviceOSType();
                                    pPacket.m_strNationAhpha3 = appConfig.GetDeviceNationISOAlpha1();
                                    pPacket.m_strDeviceId = appConfig.GetDeviceID();
                                    pPacket.m_eMarket = appConfig.GetMarketType();
                                    pPacket.m_strSnsUnique = utilSingleTon<appDataMgr>.Instance.MyFacebookID;

                                    appLog.Log("CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO send");
                                    appLog.LogWarning(pPacket.m_n64UniqueKeySuper + " " + pPacket.m_eOSType + " " + pPacket.m_strDeviceId + " " + pPacket.m_eMarket + " " + pPacket.m_strNationAhpha3 + " " + pPacket.m_strSnsUnique);
                                    // Like every case here, the send result goes into bSendResult
                                    // and is checked once after the switch.
                                    bSendResult = Send2Server(pPacket, SERVER_TYPE.SERVER_Login);
                                }break;
                                // Facebook login sends the stored Facebook token together with the
                                // user's Facebook id.
                                case E_LoginTypeByFenvirio.Facebook:
                                {
                                    var pPacket = new CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK();

                                    pPacket.m_n64UniqueKeySuper = (long)utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.no;
                                    pPacket.m_eVender = eSnsVender.eSns_Facebook;
                                    // The token is read from appDataMgr at send time, so an
                                    // expired or empty token is sent as it is.
                                    pPacket.m_strSnsToken = utilSingleTon<appDataMgr>.Instance.FacebookToken;
                                    pPacket.m_strDeviceId = appConfig.GetDeviceID();
                                    pPacket.m_eMarket = appConfig.GetMarketType();
                                    pPacket.m_eOSType = appConfig.GetDeviceOSType();
                                    pPacket.m_strSnsUnique = utilSingleTon<appDataMgr>.Instance.MyFacebookID;
                                    pPacket.m_strNationAhpha3 = appConfig.GetDeviceNationISOAlpha1();
                                    appLog.LogWarning(pPacket.m_n64UniqueKeySuper + " " + pPacket.m_eVender + " " + pPacket.m_eOSType + " " + pPacket.m_strDeviceId + " " + pPacket.m_eMarket + " " + pPacket.m_strNationAhpha3 + " " + pPacket.m_strSnsUnique);

                                    appLog.Log("CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK send");
                                    bSendResult = Send2Server(pPacket, SERVER_TYPE.SERVER_Login);
                                }break;
                                // Google login takes its token from appDataMgr, while its unique
                                // id comes from the Android auth manager rather than from
                                // appDataMgr.
                                case E_LoginTypeByFenvirio.Google:
                                {
                                    var pPacket = new CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS();

                                    pPacket.m_n64UniqueKeySuper = (long)utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.no;
                                    pPacket.m_eVender = eSnsVender.eSns_GooglePlus;
                                    pPacket.m_strSnsToken = utilSingleTon<appDataMgr>.Instance.GooglePlusToken;
                                    pPacket.m_eOSType = appConfig.GetDeviceOSType();
                                    pPacket.m_strDeviceId = appConfig.GetDeviceID();
                                    pPacket.m_eMarket = appConfig.GetMarketType();
                                    pPacket.m_strNationAhpha3 = appConfig.GetDeviceNationISOAlpha1();
                                    // Unlike the Facebook case, the SNS unique id here is read
                                    // from AndroidAuthManager.
                                    pPacket.m_strSnsUnique = AndroidAuthManager.getInstance().GetMyGooglePlusID();
                                    appLog.LogWarning(pPacket.m_n64UniqueKeySuper + " " + pPacket.m_eVender + " " + pPacket.m_eOSType + " " + pPacket.m_strDeviceId + " " + pPacket.m_eMarket + " " + pPacket.m_strNationAhpha3 + " " + pPacket.m_strSnsUnique);

                                    appLog.Log("CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS send");
                                    bSendResult = Send2Server(pPacket, SERVER_TYPE.SERVER_Login);
                                }break;
                                // Guest login identifies the player only by super key, device id
                                // and the device fields.
                                case E_LoginTypeByFenvirio.Guest:
                                {
                                    var pPacket = new CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST();

                                    pPacket.m_n64UniqueKeySuper = (long)utilSingleTon<appDataMgr>.Instance.UserInfoByFenvirio.no;
                                    pPacket.m_strDeviceId = appConfig.GetDeviceID();
                                    pPacket.m_eOSType = appConfig.GetDeviceOSType();
                                    pPacket.m_eMarket = appConfig.GetMarketType();
                                    pPacket.m_strNationAhpha3 = appConfig.GetDeviceNationISOAlpha1();
                                    appLog.LogWarning(pPacket.m_n64UniqueKeySuper + " " + pPacket.m_eOSType + " " + pPacket.m_strDeviceId + " " + pPacket.m_eMarket + " " + pPacket.m_strNationAhpha3);

                                    appLog.Log("CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST send");
                                    bSendResult = Send2Server(pPacket, SERVER_TYPE.SERVER_Login);
                                }break;
                                #endregion

                                // A login type without a case is fatal; bSendResult stays false.
                                default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - unknown login type : {3} - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker, (infoLogin.m_eLoginType))); break;
                            }
                            
                            // A failed or missing login send stops the chain here, before the
                            // substep moves to Run.
                            if (false == bSendResult) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Send2Server failed - login type : {3} - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker, (infoLogin.m_eLoginType))); break; }
                            // The request is out, so the step waits in Run for the authentication
                            // result.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Login_Auth, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // Authentication done, so the machine moves to the session server
                            // connect.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Session_Connect, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                #endregion
                #region ***** appUserSocket GAME *****
                // 세션 서버 작업
                case CONNECTION_STEP.CONNSTEP_WORK_Session_Connect:
                    switch (pStepInfo.m_StepSub)
                    {
                        // Fourth link: drop the login server connection and connect to the session
                        // server named in the login result.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // The login connection is closed first, since the same socket is
                            // reused for the session server.
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()));
                            // Blocks the calling thread for 200 ms between closing the old
                            // connection and opening the new one; Update and packet handling pause
                            // for that time.
                            Thread.Sleep(200);
                            // The login data must exist and report success before a session
                            // connect is attempted; either failure is fatal.
                            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                            if (null == infoLogin) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == infoLogin - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // m_bIsSucceed false means authentication did not succeed, so a
                            // session connect would be pointless.
                            if (false == infoLogin.m_bIsSucceed) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - false == infoLogin.m_bIsSucceed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            // Looks up the session server with the same combined key as in
                            // Send2Server, using the session server id from the login data.
                            var infoSS = (appDataServerInfoSession)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, infoLogin.m_usSessionServerId));
                            if (null == infoSS) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == infoSessionServer - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("세션 서버로 접속 중입니다. - IpAddr : {0} / Port : {1} / AcceptorConnectorID : {2}\r\n", infoSS.m_strAddress, infoSS.m_usPort, (uint)infoSS.m_usAcceptorConnectorID));

                            // As with the login connect, Run is set before connecting so the watch
                            // checks cover the attempt.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Session_Connect, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // The server type passed in comes from the session server's own record
                            // rather than a constant.
                            if (false == utilSingleTon<theAppMain>.Instance.m_client.TryConnect_777(infoSS.m_eServerType, infoSS.m_strAddress, infoSS.m_usPort, infoSS.m_usAcceptorConnectorID, "appUserSocket.DoConnectionMgrWork_Run - CONNECTION_STEP.CONNSTEP_WORK_Session_Connect")) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - TryConnect_777 fail - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // Session connected, so the next step is the session hello.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Session_Hello, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                case CONNECTION_STEP.CONNSTEP_WORK_Session_Hello:
                    switch (pStepInfo.m_StepSub)
                    {
                        // Fifth link: greet the session server with the identity and token from
                        // the login result.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                            if (null == infoLogin) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == pLoginData - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            // Unlike the login hello, this greeting carries the user serial, the
                            // session server id and the login token.
                            var helloRQ = new CPT_HELLO_COMM_RQ_HI();

                            helloRQ.m_keyPeer = 0;
                            // The route key is the user serial from the login data, replacing the
                            // 0 used in the login hello.
                            helloRQ.m_keyRoute = infoLogin.m_serialUser;
                            helloRQ.m_eServerType = SERVER_TYPE.SERVER_User;
                            // A different acceptor/connector type from the login hello; the value
                            // is used as given.
                            helloRQ.m_byAcceptorConnectorType = 79;
                            helloRQ.m_usAcceptorConnectorID = infoLogin.m_usSessionServerId;
                            helloRQ.m_versionContents = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseObject");
                            helloRQ.m_versionHMCD = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseData");
                            // The token from the login result is passed on here; the login hello
                            // sent 0.
                            helloRQ.m_uiTocken = infoLogin.m_uiTocken;

                            // Sent on the raw socket, like the login hello; a nonzero result is a
                            // failure.
                            if (0 != SendPacket(helloRQ)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - SendPacket failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // After sending, the step waits in Run until it is moved to End.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Session_Hello, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // Session greeted, so the next step is the lobby hello.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                case CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello:
                    switch (pStepInfo.m_StepSub)
                    {
                        // Last link: greet the lobby through the already open session connection.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                            if (null == infoLogin) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == pLoginData - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            var helloRQ = new CPT_HELLO_COMM_RQ_HI();

                            helloRQ.m_keyPeer = 0;
                            // Same user serial and token as in the session hello, with its own
                            // type byte and connector id 1.
                            helloRQ.m_keyRoute = infoLogin.m_serialUser;
                            helloRQ.m_eServerType = SERVER_TYPE.SERVER_User;
                            helloRQ.m_byAcceptorConnectorType = 72;
                            helloRQ.m_usAcceptorConnectorID = 1;
                            helloRQ.m_versionContents = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseObject");
                            helloRQ.m_versionHMCD = (long)utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("VersionBaseData");
                            helloRQ.m_uiTocken = infoLogin.m_uiTocken;

                            // Sent with Send2Server to SERVER_Lobby, so it passes through the
                            // server-info lookup and, before completion, the relogin or restart
                            // rules there.
                            if (false == Send2Server(helloRQ, SERVER_TYPE.SERVER_Lobby)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Send2Server failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // Lobby greeted, so the chain is complete.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_Complete, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                #endregion
                // 서버 연결 완료
                case CONNECTION_STEP.CONNSTEP_Complete:
                    switch (pStepInfo.m_StepSub)
                    {
                        // Completion is announced once, in Start; Run and End do nothing
                        // afterwards.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // The notify callback is optional and receives the current step info;
                            // it is called before the substep changes.
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_Complete, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            // The login sequence is marked complete only after the move to Run
                            // succeeds; on failure the fatal path runs and the marker is left
                            // unset.
                            m_ConnectionMgr.SetSeqConnectionLoginComplete();
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : default : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(eLogType.INFO, "CHECK !!! - 20140326"); break;
                    }
                    break;
                #region *** 처리 **************
                // RESTART, ERROR_FATAL and ERROR_COMMON share one pattern: notify, disconnect,
                // then clear the step so the machine returns to idle.
                case CONNECTION_STEP.CONNSTEP_RESTART:
                    switch (pStepInfo.m_StepSub)
                    {
                        // The notify callback runs before the disconnect, so listeners see the
                        // step while the socket is still up.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            // A failed ClearStep is only logged; the watch method forces a reset
                            // if the step then stays for 15000.
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString())); if (false == m_ConnectionMgr.ClearStep(string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), null)) { theManagerLogger.Instance.Write(eLogType.INFO, string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: break;
                    }
                    break;
                // Relogin notifies and then sends the machine back to the first login link.
                case CONNECTION_STEP.CONNSTEP_RELOGIN:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            // A failed step change here is logged, not made fatal, so the watch
                            // reset is the fallback.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Login_Connect, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { theManagerLogger.Instance.Write(eLogType.INFO, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: break;
                    }
                    break;
                // Fatal error: same teardown as RESTART.
                case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            // Same order as RESTART: disconnect, then clear the step; a ClearStep
                            // failure is only logged.
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString())); if (false == m_ConnectionMgr.ClearStep(string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), null)) { theManagerLogger.Instance.Write(eLogType.INFO, string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: break;
                    }
                    break;
                // Common error: same teardown as the fatal case.
                case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString())); if (false == m_ConnectionMgr.ClearStep(string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), null)) { theManagerLogger.Instance.Write(eLogType.INFO, string.Format("appUserSocket.DoConnectionMgrWork_Run - ClearStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: break;
                    }
                    break;
                #endregion
                #region ***** 개발자 계정 처리 *****
                // Developer account creation: connect to the login server, create an account, then
                // restart.
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // Unlike the normal login connect, this path neither counts a login
                            // sequence nor clears the reconnect queue explicitly.
                            Disconnect_777(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()));

                            var infoLS = (appDataServerInfoLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_ServerInfo, ((long)(SERVER_TYPE.SERVER_Login)));
                            if (null == infoLS) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - null == pLoginServer - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }

                            theManagerLogger.Instance.Write(eLogType.INFO, string.Format("CONNSTEP_DEVACC_Login_Connect CONNSTEPSUB_Start 로그인 서버로 접속 중입니다. - IpAddr : {0} / Port : {1} / AcceptorConnectorID : {2}\r\n", infoLS.m_strAddress, infoLS.m_usPort, (uint)infoLS.m_usAcceptorConnectorID));

                            // Run is set before connecting so the developer-account watch covers
                            // the connect attempt.
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            if (false == utilSingleTon<theAppMain>.Instance.m_client.TryConnect_777(SERVER_TYPE.SERVER_Login, infoLS.m_strAddress, infoLS.m_usPort, infoLS.m_usAcceptorConnectorID, "buttonLoginGuest_Click")) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - TryConnect_777 fail - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // Connected, so the next step sends the create-account request.
                            if (false == m_ConnectionMgr.ModifyStep(CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()))) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        default: break;
                    }
                    break;
                // Sends a create-account request with the stored developer id and password.
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount:
                    switch (pStepInfo.m_StepSub)
                    {
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start:
                            // Without login data the id and password are unknown, so the machine
                            // goes fatal.
                            var infoLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                            // This branch goes fatal through the application client's
                            // ModifyStep_ERROR_FATAL instead of calling it on this socket
                            // directly.
                            if (null == infoLogin) { theManagerLogger.Instance.Write(eLogType.INFO, string.Format("[appUserSocket.DoConnectionMgrWork_Run] DWH에서 eTable_DataHouse.eTable_Login 데이타 얻어오기 실패\r\n")); utilSingleTon<theAppMain>.Instance.m_client.ModifyStep_ERROR_FATAL("appUserSocket.DoConnectionMgrWork_Run - null == pLoginData"); break; }

                            // The request carries only the stored id and password.
                            var createAccountByDeveloperRQ = new CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER();

                            createAccountByDeveloperRQ.m_strLoginId = infoLogin.m_strId;
                            createAccountByDeveloperRQ.m_strPassword = infoLogin.m_strPassword;

                            // Sent through Send2Server to the login server; a false result is
                            // fatal.
                            if (false == Send2Server(createAccountByDeveloperRQ, SERVER_TYPE.SERVER_Login)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Send2Server failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            if (false == m_ConnectionMgr.ModifyStepSub(CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount, CONNECTION_STEP_SUB.CONNSTEPSUB_Run, string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub - Step : {0} / StepSub : {1}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString()), 0)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStepSub failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                            break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End:
                            // When account creation ends, listeners are notified and the machine
                            // restarts.
                            if (null != ConnectionMgr_NotifyProc) ConnectionMgr_NotifyProc(pStepInfo);
                            // Restarts so a normal login can follow; the last argument is false
                            // here, while Send2Server passes true.
                            ModifyStep_RESTART(string.Format("appUserSocket.DoConnectionMgrWork_Run - ModifyStep failed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker), 0, null, false);
                            break;
                        default: break;
                    }
                    break;
                #endregion
                // Any step this switch does not know is treated as fatal.
                default: ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Run - Step : default : {0} / Invoker : {1}", pStepInfo.m_Step, pStepInfo.m_Invoker)); theManagerLogger.Instance.Write(utilCommon.eLogType.INFO, "CHECK !!! - 20140326"); break;
            }
        }
        /// <summary>
        /// Runs the timeout checks for the current step. During Run substeps of the login chain,
        /// and in any substep of the developer steps, a lost connection or an expired step timer
        /// becomes a fatal error; recovery steps stuck for too long force a full reset.
        /// </summary>
        protected override void DoConnectionMgrWork_Watch(CONNECTION_STEP_INFO pStepInfo)
        {
            // Steps not listed in this switch, and CONNSTEP_None, are never checked.
            switch (pStepInfo.m_Step)
            {
                case CONNECTION_STEP.CONNSTEP_None: break;
                #region ***** appUserSocket *****
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Connect:
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Hello:
                case CONNECTION_STEP.CONNSTEP_WORK_Login_Auth:
                case CONNECTION_STEP.CONNSTEP_WORK_Session_Connect:
                case CONNECTION_STEP.CONNSTEP_WORK_Session_Hello:
                case CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello:
                    // Only Run substeps are checked; Start and End are expected to move on within
                    // one pass.
                    switch (pStepInfo.m_StepSub)
                    {
                        // A socket that is down for IsTimeOut(5000) counts as a closed connection;
                        // otherwise the step's own timeout is checked, and the term, divided by
                        // 10000, is logged with its ms label.
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Run: if (!IsConnected() && pStepInfo.IsTimeOut(5000)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Watch - connection closed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; } else if (pStepInfo.IsTimeOut()) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Watch - TimeOut - Step : {0} / StepSub : {1} / Invoker : {2} / Term (ms) : {3}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker, pStepInfo.m_StepTimeOutTerm / 10000), 1); break; } break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_Start: break;
                        case CONNECTION_STEP_SUB.CONNSTEPSUB_End: break;
                        default: break;
                    }
                    break;
                case CONNECTION_STEP.CONNSTEP_Complete: break;

                #region *** 처리 **************
                // Recovery and error steps are expected to clear themselves; if one stays for
                // IsTimeOut(15000), the socket is dropped and the connection manager is reset
                // outright.
                case CONNECTION_STEP.CONNSTEP_RESTART:
                case CONNECTION_STEP.CONNSTEP_RELOGIN:
                case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                    // GetConnectionMgr().Reset() is the last resort when ClearStep or ModifyStep
                    // failed and left the machine stuck in a recovery step.
                    if (pStepInfo.IsTimeOut(15000)) { Disconnect_777(string.Format("DoConnectionMgrWork_Watch - force to reset - Step : {0} / StepSub : {1} / Invoker : {2} / Term (ms) : {3}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker, pStepInfo.m_StepTimeOutTerm / 10000)); GetConnectionMgr().Reset(); }
                    break;
                #endregion
                #endregion

                #region ***** 개발자 계정 처리 *****
                // Developer steps are checked in every substep, not only Run, with the same
                // disconnect and timeout rules.
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect:
                case CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount:
                    // The first check wins: a lost connection is reported as closed even if the
                    // step timer has also expired.
                    if (!IsConnected() && pStepInfo.IsTimeOut(5000)) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Watch - connection closed - Step : {0} / StepSub : {1} / Invoker : {2}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker)); break; }
                    else if (pStepInfo.IsTimeOut()) { ModifyStep_ERROR_FATAL(string.Format("appUserSocket.DoConnectionMgrWork_Watch - TimeOut - Step : {0} / StepSub : {1} / Invoker : {2} / Term (ms) : {3}", pStepInfo.m_Step.ToString(), pStepInfo.m_StepSub.ToString(), pStepInfo.m_Invoker, pStepInfo.m_StepTimeOutTerm / 10000), 1); break; }
                    break;
                #endregion

                default: break;
            }
        }

        //--------------------------------------
        /// @brief
        public void Start() { m_bStarted = true; }
        //--------------------------------------
        /// @brief
        public void End() { m_bStarted = false; }
        //--------------------------------------
        /// @brief
        public void Update()
        {
            // Each tick: packets are handled only while connected, then the 180000 ms (3 × 60 ×
            // 1000) idle check runs, then the step machine advances, all on the caller's thread.
            if (IsConnected()) { DoPacket(); }
            // 3 * 60 * 1000 = 180000 ms, so a completed session with no successful send for three
            // minutes is disconnected.
            IsTimeOverSessionDisConnect(3 * 60 * 1000);
            // The step machine runs on every tick, connected or not, so connect attempts and
            // timeouts are handled while the socket is down.
            DoConnectionMgrWork();
        }
        //--------------------------------------
        /// @brief
        public bool IsStart() { return m_bStarted; }
    }
}
