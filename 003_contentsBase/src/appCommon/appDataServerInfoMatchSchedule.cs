/*
 * Describes the match schedule server, reached through the relay base with no extra parameter.
 * Allocator creates one for a data table by table and key and ignores its param.
 */
using contentsBase;
using netCommon;
using utilCommon;
using utilDataHouse;

namespace appCommon
{
    /// <summary>
    /// The match schedule server. Reached through the session server
    /// (appDataServerInfoRelay).
    /// </summary>
    public class appDataServerInfoMatchSchedule : appDataServerInfoRelay
    {
        public appDataServerInfoMatchSchedule(int nTable, long n64Key)
            : base(nTable, n64Key, null)
        {
            m_eServerType = SERVER_TYPE.SERVER_MatchSchedule;
            m_eAcceptorConnectorType = ACCEPTOR_CONNECTOR_TYPE.CONNECTOR_User_To_MatchSchedule;
        }

        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataServerInfoMatchSchedule(nTable, n64Key);
        }
    }
}
