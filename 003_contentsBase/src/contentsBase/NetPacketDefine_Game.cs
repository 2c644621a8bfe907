
/*
 * Defines the request and response messages for skill slots, skill learning, trials, mail,
 * rankings and a real-time event board, each as a class derived from netCommon.netPacketBase.
 * Every class pairs a numeric id from GetPacketType with a static Allocator that builds an empty
 * instance. Each class also has an EncodeDecode that passes every field by reference to a
 * utilEncodeDecodeBuffer along with a direction flag, so one ordered list of calls serves both
 * writing and reading. The order of those calls, not the order in which fields are declared, fixes
 * the layout on the wire, and sender and receiver must agree on it for each id. Requests mostly
 * begin with a long routing key, replies carry an ERRORCODE_PACKET, and repeated records travel as
 * packetVector fields, each built with a tag string such as "T_stItem_Use".
 */
namespace contentsBase
{
	/// <summary>
	/// Reply carrying one part of an interview player list. The two byte counters give this
	/// packet's position and the total number of parts, so a receiver can collect the parts.
	/// Because both are bytes, a list can span at most 255 packets.
	/// </summary>
	public class CPT_PLAYER_UB_RS_LIST_INTERVIEW : netCommon.netPacketBase
	{
		/// <summary>
		/// Empty, as in every class here; all starting values come from the field initializers,
		/// which run before this body.
		/// </summary>
		public CPT_PLAYER_UB_RS_LIST_INTERVIEW()
		{
		}

		/// <summary>
		/// Starts as ERRORCODE_ERROR_UNKNOWN rather than the enum's zero value, so a reply whose
		/// handler never assigns a result still carries this code.
		/// </summary>
		public ERRORCODE_PACKET		m_eErrorCode		= ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
		public byte					m_byTotalPacketCount;
		public byte					m_byPacketNum;
		/// <summary>
		/// The vector is created by its initializer, so EncodeDecode never hands a null vector to
		/// the buffer on either the encode or the decode path.
		/// </summary>
		public utilCommon.packetVector vecPlayerInfo	= new utilCommon.packetVector ("T_stPlayerInfo_Interview_Simple"); 

		/// <summary>
		/// Returns the int cast of this class's PACKET_TYPE member; that number is what ties the
		/// class to its message id, and every class in this namespace does the same with its own
		/// member.
		/// </summary>
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_LIST_INTERVIEW;
		}

		/// <summary>
		/// Static methods cannot override, so new hides the base Allocator. This version is reached
		/// only by naming this class or through a delegate bound to it, and it returns a fresh
		/// instance holding only initializer values, ready for EncodeDecode to fill.
		/// </summary>
		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_PLAYER_UB_RS_LIST_INTERVIEW ();
		}

		/// <summary>
		/// The same four calls run whether type selects encoding or decoding, and each field goes
		/// by ref so the decode path can write into it. Encoding writes the error code, the total
		/// count, the packet number and then the vector, and decoding must read them back in
		/// exactly that order; reordering a line changes the layout for both ends.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);							// 에러 코드.
			netBuffer.EncodeDecode<byte>(type, ref m_byTotalPacketCount);								// 패킷의 총수.
			netBuffer.EncodeDecode<byte>(type, ref m_byPacketNum);										// 현재 패킷 순서.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref vecPlayerInfo);					// 지피이 목록.
		}
	}	// CPT_PLAYER_UB_RS_LIST_INTERVIEW

	/// <summary>
	/// Request carrying a routing key, a player serial and a vector of item-use records; its fields
	/// are declared in the same order they are encoded.
	/// </summary>
	public class CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS : netCommon.netPacketBase
	{
		public CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS ()
		{

		}

		public long				m_keyRoute;
		public long				m_serialPlayer;
		public utilCommon.packetVector m_vecItem		= new utilCommon.packetVector ("T_stItem_Use"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS ();
		}

		/// <summary>
		/// Routing key first and player serial second, the same prefix the skill-learn request uses
		/// before its item vector.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );			// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialPlayer );			// 지피이 시리얼
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecItem );						// 아이템 입력 벡터
		}
	}	// CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_SLOT_PLUS

	/// <summary>
	/// Reply to the slot request, holding the result code, routing key, change in item count and
	/// slot number.
	/// </summary>
	public class CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS : netCommon.netPacketBase
	{
		public CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS ()
		{

		}

		/// <summary>
		/// Initialized to ERRORCODE_ERROR_UNKNOWN, like the interview list reply, so an unset
		/// result is not the enum's zero value.
		/// </summary>
		public ERRORCODE_PACKET	m_eErrorCode		= ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
		public long				m_keyRoute;
		/// <summary>
		/// Signed int, so the difference named in the existing comment can go below zero; for
		/// example, 2 items in and 3 out gives -1.
		/// </summary>
		public int				m_nDeltaItemCount;
		/// <summary>
		/// Named with an int-style prefix but declared and encoded as a byte, so only slot numbers
		/// 0 through 255 can be carried.
		/// </summary>
		public byte				m_nSlotNumber;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS ();
		}

		/// <summary>
		/// Error code first, then the routing key, unlike the rank replies further down, which put
		/// the routing key ahead of the error code.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);			// 에러코드.
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );						// 라우팅 키.
			netBuffer.EncodeDecode<int>(type, ref m_nDeltaItemCount );					// 델타 아이템 카운트( 입력 - 출력)
			netBuffer.EncodeDecode<byte>(type, ref m_nSlotNumber );						// 슬롯 번호.
		}
	}	// CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS

	/// <summary>
	/// Request with the same three leading fields as the slot request, plus a skill index.
	/// </summary>
	public class CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN : netCommon.netPacketBase
	{
		public CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN ()
		{

		}

		public long				m_keyRoute;
		public long				m_serialPlayer;
		public utilCommon.packetVector m_vecItem		= new utilCommon.packetVector ("T_stItem_Use"); 
		/// <summary>
		/// ushort, so skill indexes range from 0 to 65535; it is encoded after the variable-length
		/// item vector.
		/// </summary>
		public ushort			m_indexPlayerSkill;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN ();
		}

		/// <summary>
		/// Identical to the slot request's encoding up to the vector; the extra ushort is appended
		/// last, so it is read only after the whole vector has been decoded.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );						// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialPlayer );					// 지피이 시리얼
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecItem );		// 아이템 입력 벡터
			netBuffer.EncodeDecode<ushort>(type, ref m_indexPlayerSkill );				// 지피이 스킬 번호.
		}
	}	// CPT_PLAYER_UB_RQ_USE_PLAYER_SKILL_LEARN

	/// <summary>
	/// Reply to the learn request. It repeats the player serial and skill index, and adds the level
	/// gain and slot index.
	/// </summary>
	public class CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN : netCommon.netPacketBase
	{
		public CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode		= ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
		public long				m_keyRoute;
		public long				m_serialPlayer;
		public int				m_nDeltaItemCount;
		public ushort			m_indexPlayerSkill;
		/// <summary>
		/// Unsigned byte, so it can express a gain of 0 to 255 but never a decrease.
		/// </summary>
		public byte				m_deltaSkillLevel;
		public byte				m_slotIndex;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN ();
		}

		/// <summary>
		/// Seven calls in declaration order; the error code leads, as in the other player replies.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);			// 에러코드.
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );						// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialPlayer );					// 지피이 시리얼
			netBuffer.EncodeDecode<int>(type, ref m_nDeltaItemCount );					// 델타 아이템 카운트( 입력 - 출력)
			netBuffer.EncodeDecode<ushort>(type, ref m_indexPlayerSkill );				// 지피이 스킬 번호.
			netBuffer.EncodeDecode<byte>(type, ref m_deltaSkillLevel );					// 증가된 레벨.
			netBuffer.EncodeDecode<byte>(type, ref m_slotIndex );						// 슬롯 번호.
		}
	}	// CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN

	/// <summary>
	/// Trial creation request. Its declaration order differs from the wire order, which
	/// EncodeDecode fixes.
	/// </summary>
	public class CPT_TRIAL_UB_RQ_CREATE : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RQ_CREATE ()
		{

		}

		public long				m_keyRoute;
		public utilCommon.packetVector m_vecSkill		= new utilCommon.packetVector ("T_stSkill_Use"); 
		/// <summary>
		/// Created alongside m_vecSkill with the same initializer pattern, so neither vector is
		/// null when encoded.
		/// </summary>
		public utilCommon.packetVector m_vecItem		= new utilCommon.packetVector ("T_stItem_Use"); 
		public ushort			m_indexAdvertisement;
		public byte				m_isOneMore;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_CREATE;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_CREATE ();
		}

		/// <summary>
		/// Wire order is routing key, advertisement index, skill vector, item vector and flag byte,
		/// so m_indexAdvertisement is sent before both vectors even though it is declared after
		/// them. The VIP request encodes the same sequence, so the two bodies differ only in packet
		/// id.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement );	// 광고 번호
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecSkill );		// 입력 스킬정보.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecItem );		// 아이템 입력 벡터
			netBuffer.EncodeDecode<byte>(type, ref m_isOneMore );				// 한끼만.
		}
	}	// CPT_TRIAL_UB_RQ_CREATE

	/// <summary>
	/// Trial creation reply. m_eErrorCode has no initializer here, so it starts at the enum's zero
	/// value, unlike the player replies above.
	/// </summary>
	public class CPT_TRIAL_UB_RS_CREATE : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RS_CREATE ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		/// <summary>
		/// Initialized to string.Empty so that encoding a packet whose handler never set it still
		/// passes a non-null string to the buffer; nothing in this class parses its contents.
		/// </summary>
		public string			m_xmlSkill		 = string.Empty;
		public int				m_nDeltaSkillCount;
		public int				m_nUseCash;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_CREATE;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_CREATE ();
		}

		/// <summary>
		/// Error code, skill string, skill-count change and amount used, in declaration order.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);	// 에러 메시지
			netBuffer.EncodeDecode<string>(type, ref m_xmlSkill);				// 스킬 정보.
			netBuffer.EncodeDecode<int>(type, ref m_nDeltaSkillCount);			// 차감 스킬 포인트
			netBuffer.EncodeDecode<int>(type, ref m_nUseCash);					// 사용금액.
		}
	}	// CPT_TRIAL_UB_RS_CREATE

	/// <summary>
	/// VIP creation request. Its fields are declared in a different order from the non-VIP class,
	/// but EncodeDecode emits the same sequence.
	/// </summary>
	public class CPT_TRIAL_UB_RQ_CREATE_VIP : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RQ_CREATE_VIP ()
		{

		}

		public long				m_keyRoute;
		public ushort			m_indexAdvertisement;
		public byte				m_isOneMore;
		public utilCommon.packetVector	m_vecSkill		= new utilCommon.packetVector ("T_stSkill_Use");
		public utilCommon.packetVector	m_vecItem		= new utilCommon.packetVector ("T_stItem_Use");

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_CREATE_VIP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_CREATE_VIP ();
		}

		/// <summary>
		/// Same five calls in the same order as CPT_TRIAL_UB_RQ_CREATE.EncodeDecode; keep the two
		/// in step if one changes.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement );	// 광고 번호
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecSkill );		// 입력 스킬정보.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecItem );		// 아이템 입력 벡터
			netBuffer.EncodeDecode<byte>(type, ref m_isOneMore );				// 한끼만.
		}
	}	// CPT_TRIAL_UB_RQ_CREATE_VIP

	/// <summary>
	/// VIP creation reply. Its first four fields match CPT_TRIAL_UB_RS_CREATE on the wire, followed
	/// by a vector tagged "T_stPlayerInfo".
	/// </summary>
	public class CPT_TRIAL_UB_RS_CREATE_VIP : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RS_CREATE_VIP ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		public string			m_xmlSkill		 = string.Empty;
		public int				m_nDeltaSkillCount;
		public int				m_nUseCash;
		/// <summary>
		/// The only field not found in the non-VIP reply; it is encoded last, after the amount
		/// used.
		/// </summary>
		public utilCommon.packetVector m_vecPlayerInfo	= new utilCommon.packetVector ("T_stPlayerInfo"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_CREATE_VIP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_CREATE_VIP ();
		}

		/// <summary>
		/// Shares its first four calls with the non-VIP reply, so the player vector is always the
		/// trailing part of the body.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);			// 에러 메시지
			netBuffer.EncodeDecode<string>(type, ref m_xmlSkill);						// 스킬 정보.
			netBuffer.EncodeDecode<int>(type, ref m_nDeltaSkillCount);					// 차감 스킬 포인트
			netBuffer.EncodeDecode<int>(type, ref m_nUseCash);							// 사용금액.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPlayerInfo);			// 지피이 정보.
		}
	}	// CPT_TRIAL_UB_RS_CREATE_VIP

	/*
	 * 모듈		: 대전 목록 조회
	 */
	public class CPT_TRIAL_UB_RQ_LIST : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RQ_LIST ()
		{

		}

		/// <summary>
		/// The routing key is the whole body, so this request and CPT_TRIAL_UB_RQ_LIST_VIP are
		/// byte-identical and are told apart only by GetPacketType.
		/// </summary>
		public long				m_keyRoute;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_LIST ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
		}
	}	// CPT_TRIAL_UB_RQ_LIST

	/// <summary>
	/// Reply holding two trial lists, one tagged "T_stTeamTrial" and one tagged "T_stPlayerTrial".
	/// </summary>
	public class CPT_TRIAL_UB_RS_LIST : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RS_LIST ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		public utilCommon.packetVector m_vecTeamTrial	= new utilCommon.packetVector ("T_stTeamTrial"); 
		public utilCommon.packetVector m_vecPlayerTrial	= new utilCommon.packetVector ("T_stPlayerTrial"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_LIST ();
		}

		/// <summary>
		/// Error code first, then the team vector ahead of the player vector; a reader must consume
		/// the whole team vector before reaching player entries.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);			// 에러코드.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecTeamTrial );		// 소속팀 대전 페이지
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPlayerTrial );	// 지피이 대전 페이지
		}
	}	// CPT_TRIAL_UB_RS_LIST

	/*
	 * 모듈		: 대전 목록 조회
	 */
	public class CPT_TRIAL_UB_RQ_LIST_VIP : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RQ_LIST_VIP ()
		{

		}

		/// <summary>
		/// Sole field, as in the non-VIP list request.
		/// </summary>
		public long				m_keyRoute;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_LIST_VIP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_LIST_VIP ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
		}
	}	// CPT_TRIAL_UB_RQ_LIST_VIP

	/// <summary>
	/// Same fields, tags and encoding order as CPT_TRIAL_UB_RS_LIST; only the packet id differs.
	/// </summary>
	public class CPT_TRIAL_UB_RS_LIST_VIP : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RS_LIST_VIP ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		public utilCommon.packetVector m_vecTeamTrial	= new utilCommon.packetVector ("T_stTeamTrial"); 
		public utilCommon.packetVector m_vecPlayerTrial= new utilCommon.packetVector ("T_stPlayerTrial"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_LIST_VIP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_LIST_VIP ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);			// 에러코드.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecTeamTrial );		// 소속팀 대전 페이지
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPlayerTrial);	// 지피이 대전 페이지
		}
	}	// CPT_TRIAL_UB_RS_LIST_VIP

	/*
	 * 모듈		: 대전 지원
	 */
	public class CPT_TRIAL_UB_RQ_OFFER : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RQ_OFFER ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// Declared as an int here, whereas the skill-slot reply carries its slot as a byte, so
		/// this field accepts a wider range than that reply can return.
		/// </summary>
		public int				m_nSlotNum;
		public ushort			m_indexAdvertisement;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_OFFER;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_OFFER ();
		}

		/// <summary>
		/// Routing key, slot number, then advertisement index, in declaration order.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<int>(type, ref m_nSlotNum );					// 슬롯 번호.
			netBuffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement );	// 광고 번호.
		}
	}	// CPT_TRIAL_UB_RQ_OFFER

	/// <summary>
	/// Trial offer reply holding a single player record instead of a vector.
	/// </summary>
	public class CPT_TRIAL_UB_RS_OFFER : netCommon.netPacketBase
	{
		public CPT_TRIAL_UB_RS_OFFER ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		/// <summary>
		/// Created by its initializer so the struct passed by ref is never null on encode.
		/// </summary>
		public T_stPlayerInfo		m_stPlayerInfo  = new T_stPlayerInfo ();

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_OFFER;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_OFFER ();
		}

		/// <summary>
		/// Player info goes on the wire before the error code, the reverse of the declaration order
		/// and of most replies here, so a reader must decode the whole T_stPlayerInfo before it
		/// sees the result.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<T_stPlayerInfo>(type, ref m_stPlayerInfo );					// 지피이 정보를 여기서 준다.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );				// 에러코드.
		}
	}	// CPT_TRIAL_UB_RS_OFFER

	public class CPT_POST_UB_RQ_LIST : netCommon.netPacketBase
	{
		public CPT_POST_UB_RQ_LIST ()
		{

		}

		/// <summary>
		/// The routing key is the whole body of the mail list request.
		/// </summary>
		public long				m_keyRoute;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RQ_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RQ_LIST ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
		}
	}	// CPT_POST_UB_RQ_LIST

	/// <summary>
	/// Mail list reply with the same paging counters as the interview list reply: at most 255
	/// parts, each carrying its own position.
	/// </summary>
	public class CPT_POST_UB_RS_LIST : netCommon.netPacketBase
	{
		public CPT_POST_UB_RS_LIST ()
		{

		}

		/// <summary>
		/// No initializer here, unlike the interview reply's error code, so it starts at the enum's
		/// zero value.
		/// </summary>
		public ERRORCODE_PACKET	m_eErrorCode;
		public byte				m_byTotalPacketCount;
		public byte				m_byPacketNum;
		public utilCommon.packetVector m_vecPostInfo	= new utilCommon.packetVector ("T_stPostInfo"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RS_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RS_LIST ();
		}

		/// <summary>
		/// Same layout as the interview list reply: error code, total count, packet number, then
		/// the vector of "T_stPostInfo" records.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);				// 에러 코드.
			netBuffer.EncodeDecode<byte>(type, ref m_byTotalPacketCount);					// 패킷의 총수.
			netBuffer.EncodeDecode<byte>(type, ref m_byPacketNum);						// 현재 패킷 순서.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPostInfo);					// 우편 목록.
		}
	}	// CPT_POST_UB_RS_LIST

	public class CPT_POST_UB_RQ_POP : netCommon.netPacketBase
	{
		public CPT_POST_UB_RQ_POP ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// A single long serial selecting one mail entry.
		/// </summary>
		public long				m_serialPost;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RQ_POP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RQ_POP ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialPost );				// 우편 시리얼
			
		}
	}	// CPT_POST_UB_RQ_POP

	/*
	 * 모듈		: <- 우편에서 아이템을 꺼내오는 패킷
	 */
	public class CPT_POST_UB_RS_POP : netCommon.netPacketBase
	{
		/// <summary>
		/// Reply to the mail pop request.
		/// </summary>
		public CPT_POST_UB_RS_POP ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		/// <summary>
		/// Tagged "INT64" rather than a struct name as the other vectors are; the request names one
		/// long serial, while this reply returns a vector.
		/// </summary>
		public utilCommon.packetVector m_vecSuccessPost= new utilCommon.packetVector ("INT64"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RS_POP;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RS_POP ();
		}

		/// <summary>
		/// The vector comes before the error code, so, as in the trial offer reply, the result
		/// trails the payload on the wire.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecSuccessPost );			// 우편 목록.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );			// 에러코드.
		}
	}	// CPT_POST_UB_RS_POP

	public class CPT_POST_UB_RQ_POP_RANDOM_PLAYER : netCommon.netPacketBase
	{
		public CPT_POST_UB_RQ_POP_RANDOM_PLAYER ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// ushort item index, the only field after the routing key.
		/// </summary>
		public ushort			m_indexItem;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RQ_POP_RANDOM_PLAYER;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RQ_POP_RANDOM_PLAYER ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<ushort>(type, ref m_indexItem );				// 아이템 번호
		}
	}	// CPT_POST_UB_RQ_POP_RANDOM_PLAYER

	/// <summary>
	/// Reply to the random-player pop request. It repeats the item index and carries one player
	/// record.
	/// </summary>
	public class CPT_POST_UB_RS_POP_RANDOM_PLAYER : netCommon.netPacketBase
	{
		public CPT_POST_UB_RS_POP_RANDOM_PLAYER ()
		{

		}

		public ERRORCODE_PACKET	m_eErrorCode;
		/// <summary>
		/// Same ushort width as the request's m_indexItem, so the value can be returned unchanged.
		/// </summary>
		public ushort			m_indexItem;
		public T_stPlayerInfo		m_stPlayerInfo = new T_stPlayerInfo ();

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_POST_UB_RS_POP_RANDOM_PLAYER;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_POST_UB_RS_POP_RANDOM_PLAYER ();
		}

		/// <summary>
		/// Error code, then item index, then player record, in declaration order.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );			// 에러코드.
			netBuffer.EncodeDecode<ushort>(type, ref m_indexItem);						// 아이템 번호.
			netBuffer.EncodeDecode<T_stPlayerInfo>(type, ref m_stPlayerInfo );				// 지피이 정보.
		}
	}	// CPT_POST_UB_RS_POP_RANDOM_PLAYER

	public class CPT_RANK_UB_RQ_PLAYER_TOTAL : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RQ_PLAYER_TOTAL ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// Selects the ranking category; it is encoded through the buffer's generic path like the
		/// other enums here.
		/// </summary>
		public eCategoryPlayerRank m_eCategoryPlayerRank;
		/// <summary>
		/// Byte page number, so pages 0 through 255 can be requested.
		/// </summary>
		public byte				m_byPage;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RQ_PLAYER_TOTAL;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RQ_PLAYER_TOTAL ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );				// 라우팅 키.
			netBuffer.EncodeDecode<eCategoryPlayerRank>(type, ref m_eCategoryPlayerRank );		// 분류기준.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );					// 선택된 페이지.

		}
	}	// CPT_RANK_UB_RQ_PLAYER_TOTAL

	public class CPT_RANK_UB_RS_PLAYER_TOTAL : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RS_PLAYER_TOTAL ()
		{

		}

		/// <summary>
		/// Rank replies place a routing key ahead of the error code, the reverse of the player
		/// replies earlier in the file.
		/// </summary>
		public long				m_keyRoute;
		public ERRORCODE_PACKET	m_eErrorCode;
		public eCategoryPlayerRank m_eCategoryPlayerRank;
		public byte				m_byPage;
		public utilCommon.packetVector m_vecRankPlayer	= new utilCommon.packetVector ("T_stRankPlayer"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RS_PLAYER_TOTAL;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RS_PLAYER_TOTAL ();
		}

		/// <summary>
		/// Routing key, error code, category and page come before the vector of "T_stRankPlayer"
		/// entries, mirroring the request's fields.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );		// 에러코드.
			netBuffer.EncodeDecode<eCategoryPlayerRank>(type, ref m_eCategoryPlayerRank );		// 분류기준.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );						// 선택된 페이지.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRankPlayer );					// 지피이 랭크 목록.
		}
	}	// CPT_RANK_UB_RS_PLAYER_TOTAL

	public class CPT_RANK_UB_RQ_TEAM_RANK : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RQ_TEAM_RANK ()
		{

		}

		public long				m_keyRoute;
		public long				m_serialTeam;
		public eCategoryRankTeam	m_eCategoryRankTeam;
		public eCategoryRankClass	m_eCategoryRankClass;
		/// <summary>
		/// The window is given as a begin row and an end row, both ints, rather than as the byte
		/// page used by the other rank requests.
		/// </summary>
		public int				m_nBeginRow;
		public int				m_nEndRow;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RQ_TEAM_RANK;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RQ_TEAM_RANK ();
		}

		/// <summary>
		/// Routing key, team serial, the two category enums, then begin and end rows.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialTeam );				// 팀 시리얼.
			netBuffer.EncodeDecode<eCategoryRankTeam>(type, ref m_eCategoryRankTeam );		// 카테고리분류.
			netBuffer.EncodeDecode<eCategoryRankClass>(type, ref m_eCategoryRankClass );	// 클래스 분류.
			netBuffer.EncodeDecode<int>(type, ref m_nBeginRow );					// 페이지 처음.
			netBuffer.EncodeDecode<int>(type, ref m_nEndRow );					// 페이지 마지막.
		}
	}	// CPT_RANK_UB_RQ_TEAM_RANK

	public class CPT_RANK_UB_RS_TEAM_RANK : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RS_TEAM_RANK ()
		{

		}

		public long				m_keyRoute;
		public ERRORCODE_PACKET	m_eErrorCode;
		public long				m_serialTeam;
		public eCategoryRankTeam	m_eCategoryRankTeam;
		public eCategoryRankClass	m_eCategoryRankClass;
		public int				m_nBeginRow;
		public int				m_nEndRow;
		public int				m_nTotalRows;
		/// <summary>
		/// Declared before the vector but encoded after it, so it is the last value on the wire.
		/// </summary>
		public int				m_nMyRanking;
		public utilCommon.packetVector m_vecRankTeamFame= new utilCommon.packetVector ("T_stRankTeamRank"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RS_TEAM_RANK;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RS_TEAM_RANK ();
		}

		/// <summary>
		/// Repeats the request's six fields, then the total row count, the team rank vector and
		/// finally m_nMyRanking. Moving m_nMyRanking to match its declaration would change the
		/// layout.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );		// 에러코드.
			netBuffer.EncodeDecode<long>(type, ref m_serialTeam );				// 팀 시리얼.
			netBuffer.EncodeDecode<eCategoryRankTeam>(type, ref m_eCategoryRankTeam );		// 카테고리분류.
			netBuffer.EncodeDecode<eCategoryRankClass>(type, ref m_eCategoryRankClass );	// 클래스 분류.
			netBuffer.EncodeDecode<int>(type, ref m_nBeginRow );					// 페이지 처음.
			netBuffer.EncodeDecode<int>(type, ref m_nEndRow );					// 페이지 마지막.
			netBuffer.EncodeDecode<int>(type, ref m_nTotalRows );					// 토탈 목록 수.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRankTeamFame );				// 팀 랭크 목록.
			netBuffer.EncodeDecode<int>(type, ref m_nMyRanking );					// 내 랭킹.
		}
	}	// CPT_RANK_UB_RS_TEAM_RANK

	public class CPT_RANK_UB_RQ_NATION : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RQ_NATION ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// Byte page number, as in the player rank request.
		/// </summary>
		public byte				m_byPage;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RQ_NATION;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RQ_NATION ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );					// 선택된 페이지.
			
		}
	}	// CPT_RANK_UB_RQ_NATION

	public class CPT_RANK_UB_RS_NATION : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RS_NATION ()
		{

		}

		public long				m_keyRoute;
		public ERRORCODE_PACKET	m_eErrorCode;
		public byte				m_byPage;
		public utilCommon.packetVector m_vecRankNation	= new utilCommon.packetVector ("T_stRankNation"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RS_NATION;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RS_NATION ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// Routing key, error code, page, then the vector of "T_stRankNation" entries.
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );		// 에러코드.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );						// 선택된 페이지.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRankNation );					// 국가 랭크 목록.
		}
	}	// CPT_RANK_UB_RS_NATION

	public class CPT_RANK_UB_RQ_TEAM_HALLOFFAME : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RQ_TEAM_HALLOFFAME ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// Same two-field body as the nation rank request; only the packet id separates them.
		/// </summary>
		public byte				m_byPage;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RQ_TEAM_HALLOFFAME;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RQ_TEAM_HALLOFFAME ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );					// 선택된 페이지.
			
		}
	}	// CPT_RANK_UB_RQ_TEAM_HALLOFFAME

	public class CPT_RANK_UB_RS_TEAM_HALLOFFAME : netCommon.netPacketBase
	{
		public CPT_RANK_UB_RS_TEAM_HALLOFFAME ()
		{

		}

		public long				m_keyRoute;
		public ERRORCODE_PACKET	m_eErrorCode;
		public byte				m_byPage;
		public utilCommon.packetVector m_vecRankHallOfFame= new utilCommon.packetVector ("T_stRankTeamHallOfFame"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_RANK_UB_RS_TEAM_HALLOFFAME;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_RANK_UB_RS_TEAM_HALLOFFAME ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// Same layout as the nation rank reply, with a vector tagged "T_stRankTeamHallOfFame"
			// in the last position.
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );		// 에러코드.
			netBuffer.EncodeDecode<byte>(type, ref m_byPage );						// 선택된 페이지.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRankHallOfFame );				// 팀 명예의 전당 목록.
		}
	}	// CPT_RANK_UB_RS_TEAM_HALLOFFAME

	public class CPT_REALEVENT_UB_RQ_LIST : netCommon.netPacketBase
	{
		public CPT_REALEVENT_UB_RQ_LIST ()
		{

		}

		public long				m_keyRoute;
		/// <summary>
		/// Team serial following the routing key.
		/// </summary>
		public long				m_serialTeam;

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_REALEVENT_UB_RQ_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_REALEVENT_UB_RQ_LIST ();
		}

		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<long>(type, ref m_serialTeam );				// 팀 시리얼.
		}
	}	// CPT_REALEVENT_UB_RQ_LIST

	/// <summary>
	/// Reply holding two vectors, one tagged "T_stRealEventInfo" and one tagged
	/// "T_stRealEventTalker".
	/// </summary>
	public class CPT_REALEVENT_UB_RS_LIST : netCommon.netPacketBase
	{
		public CPT_REALEVENT_UB_RS_LIST ()
		{

		}

		public long				m_keyRoute;
		public ERRORCODE_PACKET	m_eErrorCode;
		public long				m_serialTeam;
		public utilCommon.packetVector m_vecInfo	= new utilCommon.packetVector ("T_stRealEventInfo"); 
		public utilCommon.packetVector m_vecTalker= new utilCommon.packetVector ("T_stRealEventTalker"); 

		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_REALEVENT_UB_RS_LIST;
		}

		public static new netCommon.netPacketBase Allocator()
		{
			return new CPT_REALEVENT_UB_RS_LIST ();
		}

		/// <summary>
		/// Routing key, error code and team serial come first. The info vector follows them, and
		/// the talker vector comes last, so it is read only after all info entries.
		/// </summary>
		public override void EncodeDecode (utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute );					// 라우팅 키.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode );		// 에러코드.
			netBuffer.EncodeDecode<long>(type, ref m_serialTeam );				// 팀 시리얼.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecInfo );						// 실시간 전광판.
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecTalker );						// 실시간 전광판.
		}
	}	// CPT_REALEVENT_UB_RS_LIST
}	// namespace contentsBase
