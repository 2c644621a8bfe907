using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The match engine server; a match names its engine by id. Reached through the session server
    /// (appDataServerInfoRelay).
    /// </summary>
    public class appDataServerInfoMatchEngine : appDataServerInfoRelay
    {
        public appDataServerInfoMatchEngine(int nTable, long n64Key)
            : base(nTable, n64Key, null)
        {
            m_eServerType = SERVER_TYPE.SERVER_MatchEngine;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_MatchEngine;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoMatchEngine(nTable, n64Key);
        }
    }
}
