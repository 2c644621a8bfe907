/*
 * Abstract base for sockets, leaving subclasses to implement packet sending, sending to a server
 * chosen by type and id (the id defaults to 0), connect handling, and the run and watch steps of
 * connection management.
 */
using System.Net.Sockets;
using utilCommon;

namespace netCommon
{
    public abstract class socketBase
    {
        public enum eErrorType_777
        {
            eErrorType_Connect = 0,
            eErrorType_Receive,
            eErrorType_Send,
        };

        public abstract int SendPacket(netPacketBase sendPacket);
        public abstract bool Send2Server(netPacketBase sendPacket, SERVER_TYPE eServerType, ushort usServerId=0);
        protected abstract void OnConnected(socketBase client);
        protected abstract void DoConnectionMgrWork_Run(CONNECTION_STEP_INFO pStepInfo);
        protected abstract void DoConnectionMgrWork_Watch(CONNECTION_STEP_INFO pStepInfo);
    }
}
