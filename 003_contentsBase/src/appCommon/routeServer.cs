using netCommon;
using utilCommon;

namespace appCommon
{
    /// <summary>
    /// Points every relayed server entry (lobby, center, match schedule, match engine, push) at the
    /// session server the login server assigned, so that a reconnect dials that session server.
    /// </summary>
    public static class routeServer
    {
        static readonly SERVER_TYPE[] m_arrRelayServer = new SERVER_TYPE[]
        {
            SERVER_TYPE.SERVER_Lobby,
            SERVER_TYPE.SERVER_Center,
            SERVER_TYPE.SERVER_MatchSchedule,
            SERVER_TYPE.SERVER_MatchEngine,
            SERVER_TYPE.SERVER_Push,
        };

        public static bool SetRoute(ushort usSessionServerId)
        {
            utilDataHouse.utilDataWareHouse dataHouse = utilSingleTon<theManagerThirdParty>.Instance.DataHouse;

            appDataServerInfoSession pSession = dataHouse.GetObject((int)eTableData.eTable_ServerInfo, utilMacro.MAKE64((int)SERVER_TYPE.SERVER_Session, usSessionServerId)) as appDataServerInfoSession;
            if (null == pSession)
            {
                theManagerLogger.Instance.Write(eLogType.INFO, string.Format("routeServer.SetRoute - 세션서버{0} 정보 없음\r\n", usSessionServerId));
                return false;
            }

            foreach (SERVER_TYPE eServerType in m_arrRelayServer)
            {
                appDataServerInfoRelay pRelay = dataHouse.GetObject((int)eTableData.eTable_ServerInfo, (long)eServerType) as appDataServerInfoRelay;
                if (null != pRelay)
                {
                    pRelay.SetRoute(pSession);
                }
            }
            return true;
        }
    }
}
