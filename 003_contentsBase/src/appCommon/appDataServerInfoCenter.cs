/*
 * Describes the center server, reached through the relay base with no extra parameter. Allocator
 * lets a data table create one by table and key and ignores param.
 */
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The center server. Reached through the session server
    /// (appDataServerInfoRelay).
    /// </summary>
    public class appDataServerInfoCenter : appDataServerInfoRelay
    {
        public appDataServerInfoCenter(int nTable, long n64Key)
            : base(nTable, n64Key, null)
        {
            m_eServerType = SERVER_TYPE.SERVER_Center;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_Center;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoCenter(nTable, n64Key);
        }
    }
}
