/*
 * Describes the lobby server, reached through the relay base, and finishes the connection sequence
 * when the lobby answers the hello. Allocator builds one for a table and key and ignores param. A
 * failed answer or a refused step change sends the client to the fatal error step.
 */
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The lobby server, which answers the game's requests. Reached through the session server
    /// (appDataServerInfoRelay).
    /// </summary>
    public class appDataServerInfoLobby : appDataServerInfoRelay
    {
        public appDataServerInfoLobby(int nTable, long n64Key)
            : base(nTable, n64Key, null)
        {
            m_eServerType = SERVER_TYPE.SERVER_Lobby;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Lobby;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoLobby(nTable, n64Key);
        }

        /// <summary>
        /// Unlike the session server's OnConnected, this makes no check of the current step. Only
        /// the packet's error code and the result of ModifyStepSub decide the outcome.
        /// </summary>
        public override void OnHelloRsHi(socketBase client, CPT_HELLO_COMM_RS_HI packet)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "로비서버 hello 수신\r\n");

            // A failed hello returns before ModifyStepSub, so the lobby hello step is never ended.
            if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode)
            {
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL(string.Format("appDataServerInfoLobby.OnHelloRsHi - ERRORCODE_PACKET.ERRORCODE_SUCCESS != packet.m_eErrorCode : {0} - Step : CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End", packet.m_eErrorCode));
                return;
            }

            // The lobby's answer ends the last hello; the connection sequence then completes.
            if (!theAppMain.Instance.m_client.GetConnectionMgr().ModifyStepSub(CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello,
                                                                                CONNECTION_STEP_SUB.CONNSTEPSUB_End,
                                                                                "appDataServerInfoLobby.OnHelloRsHi - ModifyStepSub - Step : CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End",
                                                                                0,
                                                                                200000000))
            {
                // A false result from ModifyStepSub is handled the same way as a failed hello.
                theAppMain.Instance.m_client.ModifyStep_ERROR_FATAL("appDataServerInfoLobby.OnHelloRsHi - ModifyStepSub failed - Step : CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello / StepSub : CONNECTION_STEP_SUB.CONNSTEPSUB_End");
                return;
            }
        }
    }
}
