namespace contentsBase
{
	// base





	public enum eStatusUser
	{
		eStatusUser_Normal = 0,					//!< normal
		eStatusUser_Block = 1,					//!< block
	};

	public enum eTeamType
	{
		eTeamType_Invalid = 0,					//!< invalid
		eTeamType_User = 1,						//!< User
		eTeamType_Computer = 2,					//!< Computer
		eTeamType_WorldCup = 3,					//!< World cup.
	};

}
