/*
 * Status codes for client setup and the result of a reconnect attempt; reconnect results count up
 * from 1.
 */
namespace appCommon
{
	public enum eClientInitializeStatus
	{
		eStatus_Invalid = 0,
		eStatus_PrevInitialized = 1,
		eStatus_Initialized = 10,
		eStatus_UnInitialized = 99
	}

	public enum eReconnectResult
	{
		eReconnectResult_AlreadyConnected = 1,
		eReconnectResult_Connecting,
		eReconnectResult_failed,
		eReconnectResult_AutoReconnectDisable
	}
}
