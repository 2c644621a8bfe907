namespace contentsBase
{
	// base
	public enum eOSType
	{
		/// <summary>
		/// OS codes are explicit and likely exchanged with other components, so keep the numbers
		/// fixed when adding or reordering members.
		/// </summary>
		eOSType_Invalid = 0,					//!< invalid
		eOSType_Android = 1,					//!< Android
		eOSType_IOS = 2,						//!< IOS
	};

	/// <summary>
	/// This uses the same numbers as eOSType, but it is a separate type, so an explicit cast is
	/// needed to convert between them.
	/// </summary>
	public enum ePushType
	{
		ePushType_Invalid = 0,					//!< invalid
		ePushType_Android = 1,					//!< Android
		ePushType_IOS = 2,						//!< IOS
	};

	/// <summary>
	/// Market codes are explicit. Add new markets with new numbers and never reuse or shift an
	/// existing value.
	/// </summary>
	public enum eMarket
	{
		eMarket_Invalid = 0,					//!< invalid
		eMarket_AppStore = 1,					//!< AppStore
		eMarket_Tstore = 2,						//!< Tstore
		eMarket_Olleh = 3,						//!< Olleh
		eMarket_Uplus = 4,						//!< Uplus
		eMarket_GooglePlay = 5,					//!< GooglePlay
		eMarket_SamsungApps = 6,                //!< SamsungApps
        eMarket_NaverApps = 7,                  //!< NaverApps
        eMarket_AfricaTv = 8,                   //!< AfricaTV
	};

	public enum eSnsVender
	{
		/// <summary>
		/// Invalid is 999 here, not 0, so default(eSnsVender) is Developer. Test for an unset
		/// vendor against eSns_Invalid rather than zero.
		/// </summary>
		eSns_Invalid = 999,						//!< invalid
		/// <summary>
		/// C# has no octal literals, so 00 and 01 are plain decimal 0 and 1. The leading zeros only
		/// line the codes up.
		/// </summary>
		eSns_Developer = 00,					//!< developer
		eSns_Guest = 01,						//!< guest
		/// <summary>
		/// The gaps (0-1, 11-12, 101) group vendors by kind. A new vendor should take a free number
		/// inside its group.
		/// </summary>
		eSns_Facebook = 11,						//!< facebook type vender
		eSns_GooglePlus = 12,					//!< googleplus type
		eSns_Fenvirio = 101,						//!< fenvirio type
	};

	public enum ePlatformType
	{
		/// <summary>
		/// There is no Invalid member, so default(ePlatformType) is ePlatformType_1411.
		/// </summary>
		ePlatformType_1411 = 0,					//!< 1411
		ePlatformType_Fenvirio = 1,				//!< Fenvirio
		ePlatformType_Cacao = 2,				//!< Cacao
		ePlatformType_Line = 3,					//!< Line
	};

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

	public enum eGamecode
	{
		/// <summary>
		/// This is the only member and it is not zero, so default(eGamecode) is a value with no
		/// name.
		/// </summary>
		eGamecode_1411 = 32,					//!< 1411
	};
}
