/*
 * Defines request and response packet classes that all derive from netCommon.netPacketBase and
 * share one pattern: public fields hold the payload, GetPacketType returns a fixed numeric id, a
 * static Allocator builds an empty instance, and EncodeDecode walks the fields in a fixed order.
 * One EncodeDecode body serves both directions, because each field is passed by ref together with
 * the eEncodeDecode value, so the buffer either writes the field out or reads into it. Response
 * ids sit one above their request ids, such as 7910 and 7911. Every request here starts with
 * m_keyRoute, and every response starts with m_eErrorCode followed by m_keyRoute.
 */
using utilCommon;

namespace contentsBase
{
	/// <summary>
	/// Request packet 7910 carrying a route key, a team serial and three byte-wide values. The 7911
	/// response below repeats the same five fields after its error code.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_LIST : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;
		public byte	m_byIsOffer;
		public byte	m_byIsAccept;
		public byte	m_byIsNormal;

		public	CPT_FRIEND_UB_RQ_LIST()
		{
		}

		/// <summary>
		/// The constant returned here is what sets this class apart from the others in the file.
		/// Its paired response uses the next number, 7911.
		/// </summary>
		public override	int	GetPacketType()
		{
			return	7910;
		}

		/// <summary>
		/// Takes no arguments and returns a new instance with default field values, so a caller can
		/// create the object first and let EncodeDecode fill it during a read.
		/// </summary>
		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RQ_LIST();
		}

		/// <summary>
		/// The call order here is the wire order, not the declaration order: m_keyRoute,
		/// m_serialTeam, then the three bytes. Adding, removing or reordering a call shifts every
		/// later field, so the matching EncodeDecode on the other side must change the same way.
		/// </summary>
		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsOffer		);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsAccept	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsNormal	);
		}

	}

	/// <summary>
	/// Response 7911 to the friend list request. It repeats the request's route key, team serial
	/// and three byte values, then carries a vector of friend entries.
	/// </summary>
	public class CPT_FRIEND_UB_RS_LIST : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public long	m_serialTeam;
		public byte	m_byIsOffer;
		public byte	m_byIsAccept;
		public byte	m_byIsNormal;
		/// <summary>
		/// The vector is built with the element type name "T_stFriend_Skill". The SNS friend
		/// response uses the same name for its search results, so both lists carry elements of the
		/// same kind.
		/// </summary>
		public packetVector	m_vecFriend	=	new packetVector( "T_stFriend_Skill" );

		public	CPT_FRIEND_UB_RS_LIST()
		{
		}

		public override	int	GetPacketType()
		{
			return	7911;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RS_LIST();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode	);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsOffer		);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsAccept	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsNormal	);
			// The vector goes last and uses the non-generic EncodeDecode overload. Any fixed field
			// added after it would be read only after the whole list.
			netBuffer.EncodeDecode( type, ref	m_vecFriend		);
		}

	}

	/// <summary>
	/// Request 7912 carrying only the route key and a team serial.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;

		public	CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO()
		{
		}

		public override	int	GetPacketType()
		{
			return	7912;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
		}

	}

	/// <summary>
	/// Response 7913 with the error code, the route key and a vector of regular league entries. It
	/// does not repeat the team serial that the request sent.
	/// </summary>
	public class CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		/// <summary>
		/// The element type name is "T_stFriend_RegularLeague_Info". This is the only vector in the
		/// file built with that name.
		/// </summary>
		public packetVector	m_vecRegularLeagueInfo	=	new packetVector( "T_stFriend_RegularLeague_Info" );

		public	CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO()
		{
		}

		public override	int	GetPacketType()
		{
			return	7913;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode			);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute				);
			netBuffer.EncodeDecode( type, ref	m_vecRegularLeagueInfo	);
		}

	}

	/// <summary>
	/// Request 7914 carrying the route key, an eSnsVender value and a friend payload held as a
	/// string.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_SNS_FRIEND : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public eSnsVender	m_eSnsVender;
		/// <summary>
		/// The field starts as "&lt;root/&gt;" rather than null, so a newly allocated packet
		/// encodes a well-formed empty root element unless a caller assigns other text.
		/// </summary>
		public string	m_xmlFriend	=	"<root/>";

		public	CPT_FRIEND_UB_RQ_SNS_FRIEND()
		{
		}

		public override	int	GetPacketType()
		{
			return	7914;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RQ_SNS_FRIEND();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute	);
			netBuffer.EncodeDecode<eSnsVender>( type, ref	m_eSnsVender	);
			netBuffer.EncodeDecode<string>( type, ref	m_xmlFriend	);
		}

	}

	/// <summary>
	/// Response 7915 that repeats the route key and the eSnsVender value from the request, followed
	/// by a vector of found entries.
	/// </summary>
	public class CPT_FRIEND_UB_RS_SNS_FRIEND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public eSnsVender	m_eSnsVender;
		/// <summary>
		/// This vector uses the same element name as the friend list in response 7911.
		/// </summary>
		public packetVector	m_vecSearched	=	new packetVector( "T_stFriend_Skill" );

		public	CPT_FRIEND_UB_RS_SNS_FRIEND()
		{
		}

		public override	int	GetPacketType()
		{
			return	7915;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RS_SNS_FRIEND();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode	);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute	);
			netBuffer.EncodeDecode<eSnsVender>( type, ref	m_eSnsVender	);
			netBuffer.EncodeDecode( type, ref	m_vecSearched	);
		}

	}

	/// <summary>
	/// Request 7916 carrying the route key and a team serial.
	/// </summary>
	public class CPT_RECOMMAND_UB_RQ_MYINFO : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;

		public	CPT_RECOMMAND_UB_RQ_MYINFO()
		{
		}

		public override	int	GetPacketType()
		{
			return	7916;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_RECOMMAND_UB_RQ_MYINFO();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
		}

	}

	/// <summary>
	/// Response 7917 with two byte counters and a string code. Its wire order differs from its
	/// declaration order.
	/// </summary>
	public class CPT_RECOMMAND_UB_RS_MYINFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public byte	m_byRecommanderCount;
		public byte	m_byRecommandedCount;
		/// <summary>
		/// Starts as string.Empty, so a fresh packet encodes an empty string rather than passing
		/// null to the buffer.
		/// </summary>
		public string	m_strUniqueCodeString	=	string.Empty;

		public	CPT_RECOMMAND_UB_RS_MYINFO()
		{
		}

		public override	int	GetPacketType()
		{
			return	7917;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_RECOMMAND_UB_RS_MYINFO();
		}

		/// <summary>
		/// The string is encoded before the two counts even though it is declared after them. The
		/// wire order is error code, route key, string, recommander count, recommanded count, and
		/// the other side must read in that same order.
		/// </summary>
		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode			);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute				);
			netBuffer.EncodeDecode<string>( type, ref	m_strUniqueCodeString	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byRecommanderCount	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byRecommandedCount	);
		}

	}

	/// <summary>
	/// Request 7918 naming a recommander team serial and a string code. The string type matches
	/// m_strUniqueCodeString in response 7917.
	/// </summary>
	public class CPT_RECOMMAND_UB_RQ_RECOMMAND : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeamRecommander;
		/// <summary>
		/// Defaults to string.Empty, so an unset code is sent as an empty string.
		/// </summary>
		public string	m_strUniqueCodeString	=	string.Empty;

		public	CPT_RECOMMAND_UB_RQ_RECOMMAND()
		{
		}

		public override	int	GetPacketType()
		{
			return	7918;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_RECOMMAND_UB_RQ_RECOMMAND();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute					);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeamRecommander	);
			netBuffer.EncodeDecode<string>( type, ref	m_strUniqueCodeString	);
		}

	}

	/// <summary>
	/// Response 7919 with no payload beyond the error code and route key, so the result of the
	/// request is told only by m_eErrorCode.
	/// </summary>
	public class CPT_RECOMMAND_UB_RS_RECOMMAND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;

		public	CPT_RECOMMAND_UB_RS_RECOMMAND()
		{
		}

		public override	int	GetPacketType()
		{
			return	7919;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_RECOMMAND_UB_RS_RECOMMAND();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode	);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute	);
		}

	}

	/// <summary>
	/// Request 7920 carrying the route key and one string value.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_INVITE_FACEBOOK : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		/// <summary>
		/// Defaults to string.Empty, so a packet sent without setting this field carries an empty
		/// string.
		/// </summary>
		public string	m_strSnsUnique	=	string.Empty;

		public	CPT_FRIEND_UB_RQ_INVITE_FACEBOOK()
		{
		}

		public override	int	GetPacketType()
		{
			return	7920;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RQ_INVITE_FACEBOOK();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<string>( type, ref	m_strSnsUnique	);
		}

	}

	/// <summary>
	/// Response 7921 that adds a single int count after the error code and route key.
	/// </summary>
	public class CPT_FRIEND_UB_RS_INVITE_FACEBOOK : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public int	m_totalInvitedCount;

		public	CPT_FRIEND_UB_RS_INVITE_FACEBOOK()
		{
		}

		public override	int	GetPacketType()
		{
			return	7921;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_UB_RS_INVITE_FACEBOOK();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode		);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<int>( type, ref	m_totalInvitedCount	);
		}

	}

	/// <summary>
	/// Request 7700 naming a team and a player by serial, in the order route key, team, player.
	/// </summary>
	public class CPT_INTERVIEW_UB_RQ_HISTORY_LOAD : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;

		public	CPT_INTERVIEW_UB_RQ_HISTORY_LOAD()
		{
		}

		public override	int	GetPacketType()
		{
			return	7700;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RQ_HISTORY_LOAD();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer	);
		}

	}

	/// <summary>
	/// Response 7701 carrying the requested team and player serials back, followed by a byte count,
	/// a date, a nested detail struct and a history vector.
	/// </summary>
	public class CPT_INTERVIEW_UB_RS_HISTORY_LOAD : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public byte	m_byInterviewCount;
		/// <summary>
		/// Created at construction, as is the detail struct on the next line, so EncodeDecode
		/// always receives an instance to write from or fill, whichever direction it runs.
		/// </summary>
		public T_MINIDATETIME	m_dateLastUpdate	=	new T_MINIDATETIME();
		public T_stPlayerInfo_Interview_Detail	m_stPlayerInfo_Interview_Detail	=	new T_stPlayerInfo_Interview_Detail();
		/// <summary>
		/// The element type name "T_stInterview_History" matches the type of m_stAnswered in
		/// response 7707.
		/// </summary>
		public packetVector	m_vecHistory	=	new packetVector( "T_stInterview_History" );

		public	CPT_INTERVIEW_UB_RS_HISTORY_LOAD()
		{
		}

		public override	int	GetPacketType()
		{
			return	7701;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RS_HISTORY_LOAD();
		}

		/// <summary>
		/// The order runs from fixed-size values to the nested structs and ends with the vector.
		/// The date comes before the detail struct, and both come before the history list.
		/// </summary>
		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode				);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute					);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam				);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer				);
			netBuffer.EncodeDecode<byte>( type, ref	m_byInterviewCount			);
			netBuffer.EncodeDecode<T_MINIDATETIME>( type, ref	m_dateLastUpdate			);
			netBuffer.EncodeDecode<T_stPlayerInfo_Interview_Detail>( type, ref	m_stPlayerInfo_Interview_Detail	);
			netBuffer.EncodeDecode( type, ref	m_vecHistory				);
		}

	}

	/// <summary>
	/// Request 7702 carrying team and player serials, a ushort index, a byte value and a date.
	/// Response 7703 repeats all six of these in the same order after its error code.
	/// </summary>
	public class CPT_INTERVIEW_UB_RQ_HISTORY_SAVE : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public ushort	m_indexInterview;
		public byte	m_byIsSave;
		/// <summary>
		/// Built at construction so that encoding a fresh packet does not hit a null struct.
		/// </summary>
		public T_MINIDATETIME	m_dateInterview	=	new T_MINIDATETIME();

		public	CPT_INTERVIEW_UB_RQ_HISTORY_SAVE()
		{
		}

		public override	int	GetPacketType()
		{
			return	7702;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RQ_HISTORY_SAVE();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer		);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexInterview	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsSave			);
			netBuffer.EncodeDecode<T_MINIDATETIME>( type, ref	m_dateInterview		);
		}

	}

	/// <summary>
	/// Response 7703 with the error code followed by the same fields as request 7702, in the same
	/// order.
	/// </summary>
	public class CPT_INTERVIEW_UB_RS_HISTORY_SAVE : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public ushort	m_indexInterview;
		public byte	m_byIsSave;
		public T_MINIDATETIME	m_dateInterview	=	new T_MINIDATETIME();

		public	CPT_INTERVIEW_UB_RS_HISTORY_SAVE()
		{
		}

		public override	int	GetPacketType()
		{
			return	7703;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RS_HISTORY_SAVE();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode		);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer		);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexInterview	);
			netBuffer.EncodeDecode<byte>( type, ref	m_byIsSave			);
			netBuffer.EncodeDecode<T_MINIDATETIME>( type, ref	m_dateInterview		);
		}

	}

	/// <summary>
	/// Request 7704 with the same three fields, in the same order, as the history load request
	/// 7700.
	/// </summary>
	public class CPT_INTERVIEW_UB_RQ_INTERVIEW : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;

		public	CPT_INTERVIEW_UB_RQ_INTERVIEW()
		{
		}

		public override	int	GetPacketType()
		{
			return	7704;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RQ_INTERVIEW();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer	);
		}

	}

	/// <summary>
	/// Response 7705 carrying an invoked index, a count, a date and an int key. The index and key
	/// share their names and types with fields of answer request 7706.
	/// </summary>
	public class CPT_INTERVIEW_UB_RS_INTERVIEW : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public ushort	m_indexInvoked;
		public byte	m_byInterviewCount;
		public int	m_InterviewAnswerKey;
		public T_MINIDATETIME	m_dateLastUpdate	=	new T_MINIDATETIME();

		public	CPT_INTERVIEW_UB_RS_INTERVIEW()
		{
		}

		public override	int	GetPacketType()
		{
			return	7705;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RS_INTERVIEW();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode			);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute				);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam			);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer			);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexInvoked			);
			netBuffer.EncodeDecode<byte>( type, ref	m_byInterviewCount		);
			// The date is encoded before m_InterviewAnswerKey even though it is declared after it.
			// The wire order ends with count, date, then key.
			netBuffer.EncodeDecode<T_MINIDATETIME>( type, ref	m_dateLastUpdate		);
			netBuffer.EncodeDecode<int>( type, ref	m_InterviewAnswerKey	);
		}

	}

	/// <summary>
	/// Request 7706 carrying m_indexInvoked and m_InterviewAnswerKey, with the same names and types
	/// as in response 7705, plus a byte answer number.
	/// </summary>
	public class CPT_INTERVIEW_UB_RQ_ANSWER : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public ushort	m_indexInvoked;
		public byte	m_byAnswerNumber;
		public int	m_InterviewAnswerKey;

		public	CPT_INTERVIEW_UB_RQ_ANSWER()
		{
		}

		public override	int	GetPacketType()
		{
			return	7706;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RQ_ANSWER();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer		);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexInvoked		);
			netBuffer.EncodeDecode<byte>( type, ref	m_byAnswerNumber	);
			// The int key is the last field written or read, after the ushort index and the byte
			// answer number.
			netBuffer.EncodeDecode<int>( type, ref	m_InterviewAnswerKey);
		}

	}

	/// <summary>
	/// Response 7707 carrying a nested history entry, a reward string and an int cost.
	/// </summary>
	public class CPT_INTERVIEW_UB_RS_ANSWER : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public long	m_serialTeam;
		public long	m_serialPlayer;
		public int	m_nRewardCost;
		public T_stInterview_History	m_stAnswered	=	new T_stInterview_History();
		/// <summary>
		/// Starts as "&lt;root/&gt;", matching the default used for the string payload of request
		/// 7914.
		/// </summary>
		public string	m_xmlReward	=	"<root/>";

		public	CPT_INTERVIEW_UB_RS_ANSWER()
		{
		}

		public override	int	GetPacketType()
		{
			return	7707;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_INTERVIEW_UB_RS_ANSWER();
		}

		/// <summary>
		/// m_nRewardCost is declared before the struct and string but encoded after both. The wire
		/// order ends with the history entry, the reward string, then the cost.
		/// </summary>
		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode		);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialTeam	);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer	);
			netBuffer.EncodeDecode<T_stInterview_History>( type, ref	m_stAnswered	);
			netBuffer.EncodeDecode<string>( type, ref	m_xmlReward		);
			netBuffer.EncodeDecode<int>( type, ref	m_nRewardCost	);
		}

	}

	/// <summary>
	/// Request 9000 with a ushort goods index placed between two long values: the route key and a
	/// receiver team serial.
	/// </summary>
	public class CPT_SHOP_UB_RQ_GOODS_BUY : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public ushort	m_indexShopGoods;
		public long	m_receiverSerialTeam;

		public	CPT_SHOP_UB_RQ_GOODS_BUY()
		{
		}

		public override	int	GetPacketType()
		{
			return	9000;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_SHOP_UB_RQ_GOODS_BUY();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexShopGoods		);
			netBuffer.EncodeDecode<long>( type, ref	m_receiverSerialTeam	);
		}

	}

	/// <summary>
	/// Response 9001 repeating the goods index, then an ePaymentType value, an int price delta and
	/// a vector of remaining buy counts.
	/// </summary>
	public class CPT_SHOP_UB_RS_GOODS_BUY : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public ushort	m_indexShopGoods;
		public ePaymentType	m_ePaymentType;
		public int	m_nDeltaPrice;
		/// <summary>
		/// Uses the same element name, "T_stItemRemainBuyCount", as the second vector of item list
		/// response 9003.
		/// </summary>
		public packetVector	m_vecRemainBuyCount	=	new packetVector( "T_stItemRemainBuyCount" );

		public	CPT_SHOP_UB_RS_GOODS_BUY()
		{
		}

		public override	int	GetPacketType()
		{
			return	9001;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_SHOP_UB_RS_GOODS_BUY();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode			);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute				);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexShopGoods			);
			netBuffer.EncodeDecode<ePaymentType>( type, ref	m_ePaymentType			);
			netBuffer.EncodeDecode<int>( type, ref	m_nDeltaPrice			);
			netBuffer.EncodeDecode( type, ref	m_vecRemainBuyCount		);
		}

	}

	/// <summary>
	/// Request 9002 carrying nothing but the route key.
	/// </summary>
	public class CPT_ITEM_UB_RQ_ITEM_LIST : netCommon.netPacketBase
	{
		public long	m_keyRoute;

		public	CPT_ITEM_UB_RQ_ITEM_LIST()
		{
		}

		public override	int	GetPacketType()
		{
			return	9002;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_ITEM_UB_RQ_ITEM_LIST();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute	);
		}

	}

	/// <summary>
	/// Response 9003 holding two vectors, items and remaining buy counts, after the error code and
	/// route key.
	/// </summary>
	public class CPT_ITEM_UB_RS_ITEM_LIST : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public packetVector	m_vecItem	=	new packetVector( "T_stItem" );
		public packetVector	m_vecRemainBuyCount	=	new packetVector( "T_stItemRemainBuyCount" );

		public	CPT_ITEM_UB_RS_ITEM_LIST()
		{
		}

		public override	int	GetPacketType()
		{
			return	9003;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_ITEM_UB_RS_ITEM_LIST();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode			);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute				);
			// The item vector is encoded before the remaining count vector. Swapping these two
			// calls would make the other side read each list into the wrong field.
			netBuffer.EncodeDecode( type, ref	m_vecItem				);
			netBuffer.EncodeDecode( type, ref	m_vecRemainBuyCount		);
		}

	}

	/// <summary>
	/// Request 9300 carrying an eCashUseType value, a player serial and a float parameter, encoded
	/// in declaration order after the route key.
	/// </summary>
	public class CPT_CASH_UB_RQ_USE_COMM : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public eCashUseType	m_eCashUseType;
		public long	m_serialPlayer;
		public float	m_fParam;

		public	CPT_CASH_UB_RQ_USE_COMM()
		{
		}

		public override	int	GetPacketType()
		{
			return	9300;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_CASH_UB_RQ_USE_COMM();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<eCashUseType>( type, ref	m_eCashUseType		);
			netBuffer.EncodeDecode<long>( type, ref	m_serialPlayer		);
			netBuffer.EncodeDecode<float>( type, ref	m_fParam			);
		}

	}

	/// <summary>
	/// Response 9301 whose encode order differs from its declaration: the eCashUseType value is
	/// written before m_nUseCash.
	/// </summary>
	public class CPT_CASH_UB_RS_USE_COMM : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET	m_eErrorCode;
		public long	m_keyRoute;
		public int	m_nUseCash;
		public eCashUseType	m_eCashUseType;
		public float	m_fResultParam;

		public	CPT_CASH_UB_RS_USE_COMM()
		{
		}

		public override	int	GetPacketType()
		{
			return	9301;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_CASH_UB_RS_USE_COMM();
		}

		/// <summary>
		/// The wire order is error code, route key, use type, int cash, float result. This ordering
		/// must match the other side's EncodeDecode for 9301, not the order of the declarations
		/// above.
		/// </summary>
		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref	m_eErrorCode		);
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute			);
			netBuffer.EncodeDecode<eCashUseType>( type, ref	m_eCashUseType		);
			netBuffer.EncodeDecode<int>( type, ref	m_nUseCash			);
			netBuffer.EncodeDecode<float>( type, ref	m_fResultParam		);
		}

	}

	/// <summary>
	/// Request 9080 carrying only the route key and a ushort item index, encoded in that order.
	/// </summary>
	public class CPT_FRIEND_POINT_RQ_USE : netCommon.netPacketBase
	{
		public long	m_keyRoute;
		public ushort	m_indexItem;

		public	CPT_FRIEND_POINT_RQ_USE()
		{
		}

		public override	int	GetPacketType()
		{
			return	9080;
		}

		public	static netCommon.netPacketBase	Allocator()
		{
			return	new CPT_FRIEND_POINT_RQ_USE();
		}

		public	override	void	EncodeDecode( eEncodeDecode	type, ref utilEncodeDecodeBuffer	netBuffer )
		{
			netBuffer.EncodeDecode<long>( type, ref	m_keyRoute		);
			netBuffer.EncodeDecode<ushort>( type, ref	m_indexItem	);
		}

	}

}
