/*
 * Describes the session server, the entry reached over a direct connection, and drives the first
 * steps of the connection sequence from its callbacks. OnConnected checks that the connection
 * manager is in the session connect step and ends it. OnHelloRsHi ends the session hello step when
 * the answer succeeds. An unexpected step, a failed answer or a refused step change sends the
 * client to the fatal error step. SendToServer writes on the direct socket only while the client's
 * connected server is the session server.
 */
using System;
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The session server the client dials directly after login; every other game server is
    /// reached through it. Keyed by MAKE64(SERVER_Session, session server id).
    /// </summary>
    public class appDataServerInfoSession : appDataServerInfoDirect
    {
        public appDataServerInfoSession(int nTable, long n64Key)
            : base(nTable, n64Key)
        {
            m_eServerType = SERVER_TYPE.SERVER_Session;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Session;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoSession(nTable, n64Key);
        }

        public override void OnConnected(appUserSocket pUserSocket)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "[OnConnected] 세션서버에 접속 하였습니다\r\n");

            // These values only satisfy the declaration. GetStepInfo assigns the struct through
            // its out parameter, so the values never reach the check below.
            var stepInfo = new CONNECTION_STEP_INFO(CONNECTION_STEP.CONNSTEP_None,
                                                    CONNECTION_STEP_SUB.CONNSTEPSUB_Start,
                                                    0,
                                                    200000000,
                                                    "<N/A>",
                                                    0);

            theAppMain.Instance.m_client.GetConnectionMgr().GetStepInfo(out stepInfo);

            // Connecting to the session server ends the session connect sub-step; any other
            // current step is fatal.
            if (CONNECTION_STEP.CONNSTEP_WORK_Session_Connect != stepInfo.m_Step)
            {
                // The step is left as it was when this fatal path is taken.
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL(string.Format("appDataServerInfoSession.OnConnected - invalid step : {0}", stepInfo.m_Step));
                return;
            }

            if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Session_Connect,
                                                                               CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                               "appDataServerInfoSession.OnConnected - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                               0,
                                                                               200000000))
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoSession.OnConnected - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Connect / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                return;
            }

            // This line only logs. The hello is not sent here.
            theManagerLogger.Instance.Write(eLogType.INFO, "세션서버로 인사를 보낼 예정입니다\r\n");
        }

        public override void OnHelloRsHi(socketBase client, CPT_HELLO_COMM_RS_HI packet)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "세션서버 hello 수신\r\n");

            // No current-step check is made here. Only the packet's error code and the result of
            // ModifyStepSub decide success.
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode)
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL(string.Format("appDataServerInfoSession.OnHelloRsHi - ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode : {0} - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End", packet.m_eErrorCode));
                return;
            }

            if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Session_Hello,
                                                                                CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                                "appDataServerInfoSession.OnHelloRsHi - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                                0,
                                                                                200000000))
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoSession.OnHelloRsHi - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Session_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                return;
            }
        }

        /// <summary>
        /// usServerId appears only in the error log. Once the check passes, the packet goes over
        /// the direct socket whatever id is passed.
        /// </summary>
        public override bool SendToServer(netPacketBase sendPacket, ushort usServerId)
        {
            // Sends only while the shared socket is connected to the session server.
            if (m_eServerType != theAppMain.Instance.m_client.m_eConnectedServer)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, string.Format("접속중인 서버{0}와 보내려는 서버{1}가 다릅니다\n", m_eServerType.ToString(), usServerId));
                return false;
            }

            // After the server check passes, the result comes straight from SendDirect.
            return SendDirect(sendPacket);
        }
    }
}
