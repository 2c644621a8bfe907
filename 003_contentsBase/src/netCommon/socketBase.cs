/*
 * Abstract contract for the socket classes: sending a packet, sending toward a server type,
 * connect notification, and the run and watch steps of connection management, plus the error
 * categories reported to error callbacks.
 */
namespace netCommon
{
public abstract class socketBase
{
    public enum eErrorType_777
    {
        eErrorType_Connect = 0,
        eErrorType_Receive = 1,
        eErrorType_Send = 2,
    };

    public socketBase()
    {
    }

    public abstract int SendPacket(netPacketBase sendPacket);
    public abstract bool Send2Server(netPacketBase sendPacket, SERVER_TYPE eServerType, ushort usServerId = 0);

    protected abstract void OnConnected(socketBase client);
    protected abstract void DoConnectionMgrWork_Run(CONNECTION_STEP_INFO pStepInfo);
    protected abstract void DoConnectionMgrWork_Watch(CONNECTION_STEP_INFO pStepInfo);
}
}
