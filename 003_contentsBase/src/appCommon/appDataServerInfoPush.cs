/*
 * Describes the push server, reached through the relay base with no extra parameter. Allocator
 * creates one by table and key and ignores param.
 */
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The push server. Reached through the session server
    /// (appDataServerInfoRelay).
    /// </summary>
    public class appDataServerInfoPush : appDataServerInfoRelay
    {
        public appDataServerInfoPush(int nTable, long n64Key)
            : base(nTable, n64Key, null)
        {
            m_eServerType = SERVER_TYPE.SERVER_Push;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Push;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoPush(nTable, n64Key);
        }
    }
}
