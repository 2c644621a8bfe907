/*
 * Defines shared integer codes for the networking layer: the server kinds, the identifiers of
 * links between them, and the numbered stages of a connection sequence together with the phases
 * within a stage.
 */
namespace netCommon
{
	/// <summary>
	/// Values run 1 to 7, then 9; no member has the value 8.
	/// </summary>
	public enum SERVER_TYPE
	{
		SERVER_INVALID		= 0	,

		SERVER_Login		= 1	,
		SERVER_Lobby		= 2	,
		SERVER_Center		= 3	,
		SERVER_MatchSchedule= 4	,
		SERVER_MatchEngine	= 5	,
		SERVER_Push			= 6	,
		SERVER_User			= 7	,

		SERVER_Session		= 9	,
	};

	/// <summary>
	/// Each code is two digits made of SERVER_TYPE values, the owning side first. For example,
	/// ACCEPTOR_Login_From_Session is Login(1) then Session(9), giving 19, and the matching
	/// connector reverses the digits to 91.
	/// </summary>
	public enum ACCEPTOR_CONNECTOR_TYPE
	{
		/// <summary>
		/// Implicitly 0; every other member sets its value explicitly, so none collides with it.
		/// </summary>
		INVALID_ACCEPTOR_CONNECTOR,

		ACCEPTOR_Login_From_Session  = 19,
		CONNECTOR_Session_To_Login   = 91,

		ACCEPTOR_Login_From_User     = 17,
		CONNECTOR_User_To_Login      = 71,

		ACCEPTOR_Login_From_Lobby    = 12,
		CONNECTOR_Lobby_To_Login     = 21,

		ACCEPTOR_Lobby_From_Session  = 29,
		CONNECTOR_Session_To_Lobby   = 92,

		ACCEPTOR_Center_From_Session	= 39,
		CONNECTOR_Session_To_Center		= 93,
		ACCEPTOR_Center_From_MatchSchedule	= 34,
		CONNECTOR_MatchSchedule_To_Center	= 43,
		ACCEPTOR_Center_From_Lobby		= 32,
		CONNECTOR_Lobby_To_Center		= 23,

		ACCEPTOR_MatchSchedule_From_Session		= 49,
		CONNECTOR_Session_To_MatchSchedule		= 94,

		ACCEPTOR_MatchSchedule_From_MatchEngine = 45,
		CONNECTOR_MatchEngine_To_MatchSchedule	= 54,

		ACCEPTOR_MatchEngine_From_Session		= 59,
		CONNECTOR_Session_To_MatchEngine		= 95,

		ACCEPTOR_Push_From_Session				= 69,
		CONNECTOR_Session_To_Push				= 96,

		CONNECTOR_User_To_Lobby					= 72,
		CONNECTOR_User_To_Center				= 73,
		CONNECTOR_User_To_MatchSchedule			= 74,
		CONNECTOR_User_To_MatchEngine			= 75,
		CONNECTOR_User_To_Push					= 76,
		
		ACCEPTOR_Session_From_User				= 97,
		CONNECTOR_User_To_Session				= 79,
	};

	public enum CONNECTION_STEP
	{
		CONNSTEP_None										= (0),

		// ... register input (1 ~ 100)
		CONNSTEP_WORK_Login_Connect							= (1),
		CONNSTEP_WORK_Login_Hello							= (2),
		CONNSTEP_WORK_Login_Auth							= (3),
		CONNSTEP_WORK_Session_Connect						= (4),
		CONNSTEP_WORK_Session_Hello							= (5),
		CONNSTEP_WORK_Lobby_Hello							= (6),
		CONNSTEP_Complete									= (7),

		/// <summary>
		/// Codes from 800 mark restart or relogin, 900 marks errors, and 2000 marks the DEVACC
		/// steps.
		/// </summary>
		CONNSTEP_RESTART									= (800),
		CONNSTEP_RELOGIN									= (801),
		CONNSTEP_ERROR_FATAL								= (900),
		CONNSTEP_ERROR_COMMON								= (901),
		CONNSTEP_DEVACC_Login_Connect						= (2000),
		CONNSTEP_DEVACC_Login_CreateAccount					= (2001),
	};

	public enum CONNECTION_STEP_SUB
	{
		/// <summary>
		/// Run and End follow implicitly as 1 and 2.
		/// </summary>
		CONNSTEPSUB_Start		= (0),
		CONNSTEPSUB_Run				,
		CONNSTEPSUB_End				,
	};
}
