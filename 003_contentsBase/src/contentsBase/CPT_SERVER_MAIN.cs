/*
 * Defines the request and response packets for the main screen: main info (4101/4102), post check
 * (4103/4104), notify (4105/4106), trade market use (4107/4108), SNS info (4109/4110), attendance
 * (4111/4112) and onlyone (4113/4114). Every request begins with a route key, and every response
 * begins with an error code followed by its payload. Each pair uses consecutive type ids, odd for
 * the request and even for the response. EncodeDecode makes the same ordered calls in both
 * directions, so its call order, not the field declaration order, defines the bytes.
 */
using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase
{
//-----------------------------------------
// PROTOCOL MAIN INFO
//-----------------------------------------
// 4101 : MAIN INFO RQ
public class CPT_MAIN_UB_RQ_MAIN : netPacketBase
{
	public  long m_keyRoute;
	/// <summary>
	/// English is sent unless the caller picks another language.
	/// </summary>
	public TTYPE m_eLanguageCode = TTYPE.eData_String_English;
	public CPT_MAIN_UB_RQ_MAIN(){;}
	
	/// <summary>
	/// GetPacketType returns the fixed id of this packet, and the static Allocator takes no
	/// arguments and returns a new instance with default field values.
	/// </summary>
	override public int GetPacketType(){ return  4101; }
	static public netPacketBase Allocator(){ return  new CPT_MAIN_UB_RQ_MAIN(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
		netBuffer.EncodeDecode<TTYPE>(type, ref m_eLanguageCode);
	}
}

// 4102 : MAIN INFO RS
public class CPT_MAIN_UB_RS_MAIN : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	/// <summary>
	/// Constructed here so the nested structure exists when EncodeDecode takes it by ref.
	/// </summary>
	public T_stMainInfo m_stMainInfo = new T_stMainInfo();
	public string m_strScrollNotice = string.Empty;
	/// <summary>
	/// The team serial, the offer-wall byte and the season-view byte follow the scroll notice, in
	/// that order.
	/// </summary>
	public long m_serialTeamWorldcupComputer;
	/// <summary>
	/// These are stored as raw bytes rather than enums, so each takes one byte on the wire and can
	/// hold only 0–255.
	/// </summary>
	public byte m_eOfferWall;
	public byte m_eNewSeasonViewCheck;
	public CPT_MAIN_UB_RS_MAIN(){;}
	
	override public int GetPacketType(){ return  4102; }
	static public netPacketBase Allocator(){ return  new CPT_MAIN_UB_RS_MAIN(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		netBuffer.EncodeDecode<T_stMainInfo>(type, ref m_stMainInfo);
		// A string sits between fixed-size fields. Because a string's encoded size varies with its
		// content, the positions of the following long and the two bytes depend on it.
		netBuffer.EncodeDecode<string>(type, ref m_strScrollNotice);
		netBuffer.EncodeDecode<long>(type, ref m_serialTeamWorldcupComputer);
		netBuffer.EncodeDecode<byte>(type, ref m_eOfferWall);
		netBuffer.EncodeDecode<byte>(type, ref m_eNewSeasonViewCheck);
	}
}

//4109 : MAIN INFO RQ SNSINFO
public class CPT_MAIN_UB_RQ_SNSINFO : netPacketBase
{
	public  long m_keyRoute;
	public long m_serialTeam;
	/// <summary>
	/// Starts as eSns_Invalid and goes out that way unless the sender sets a vendor.
	/// </summary>
	public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
	public string m_strUnique = string.Empty;
	public CPT_MAIN_UB_RQ_SNSINFO () { ; }

	override public int GetPacketType () { return 4109; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_SNSINFO (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
		netBuffer.EncodeDecode<long> (type, ref m_serialTeam);
		netBuffer.EncodeDecode<eSnsVender> (type, ref m_eSnsVender);
		// The unique string is encoded last, after the vendor enum, and stays empty unless the
		// caller fills it.
		netBuffer.EncodeDecode<string> (type, ref m_strUnique);
	}
}

//4110 : MAIN INFO RS SNSINFO
public class CPT_MAIN_UB_RS_SNSINFO : netPacketBase
{
	/// <summary>
	/// This response has no payload beyond the error code.
	/// </summary>
	public ERRORCODE_PACKET m_eErrorCode;
	public CPT_MAIN_UB_RS_SNSINFO () { ; }

	override public int GetPacketType () { return 4110; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_SNSINFO (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
	}
}

//4103 : MAIN INFO RQ IS_POST
public class CPT_MAIN_UB_RQ_IS_POST : netPacketBase
{
	/// <summary>
	/// The route key is the only field of this request. Packets 4105, 4107, 4111 and 4113 share the
	/// same one-field layout.
	/// </summary>
	public  long m_keyRoute;
	public CPT_MAIN_UB_RQ_IS_POST () { ; }

	override public int GetPacketType () { return 4103; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_IS_POST (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
	}
}

//4104 : MAIN INFO RS IS_POST
public class CPT_MAIN_UB_RS_IS_POST : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	/// <summary>
	/// Sent as a full four-byte uint after the error code.
	/// </summary>
	public uint m_isPost;
	public CPT_MAIN_UB_RS_IS_POST () { ; }

	override public int GetPacketType () { return 4104; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_IS_POST (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
		netBuffer.EncodeDecode<uint> (type, ref m_isPost);
	}
}

//4105 : MAIN INFO RQ NOTIFY
public class CPT_MAIN_UB_RQ_NOTIFY : netPacketBase
{
	public  long m_keyRoute;
	public CPT_MAIN_UB_RQ_NOTIFY () { ; }

	override public int GetPacketType () { return 4105; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_NOTIFY (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
	}
}

//4106 : MAIN INFO RS NOTIFY
public class CPT_MAIN_UB_RS_NOTIFY : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	public T_stNotifyMain m_stNotifyMain = new T_stNotifyMain();
	/// <summary>
	/// Initialised with the label "INT" so the field is non-null when passed by ref.
	/// </summary>
	public packetVector m_vecDenyOfService = new packetVector ("INT");
	public CPT_MAIN_UB_RS_NOTIFY () { ; }

	override public int GetPacketType () { return 4106; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_NOTIFY (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
		// The nested notify structure is encoded between the error code and the vector, so both
		// peers must also agree on its internal layout.
		netBuffer.EncodeDecode<T_stNotifyMain> (type, ref m_stNotifyMain);
		netBuffer.EncodeDecode<packetVector> (type, ref m_vecDenyOfService);
	}
}

//4107 : MAIN INFO RQ IS_USETRADEMARKET
public class CPT_MAIN_UB_RQ_IS_USETRADEMARKET : netPacketBase
{
	public  long m_keyRoute;
	public CPT_MAIN_UB_RQ_IS_USETRADEMARKET () { ; }

	override public int GetPacketType () { return 4107; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_IS_USETRADEMARKET (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
	}
}

//4108 : MAIN INFO RS IS_USETRADEMARKET
public class CPT_MAIN_UB_RS_IS_USETRADEMARKET : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	public byte m_isUseTradeMarket;
	public CPT_MAIN_UB_RS_IS_USETRADEMARKET () { ; }

	override public int GetPacketType () { return 4108; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_IS_USETRADEMARKET (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
		// The flag is sent as a single byte, so only values 0–255 can be represented.
		netBuffer.EncodeDecode<byte> (type, ref m_isUseTradeMarket);
	}
}

//4111 : MAIN INFO RQ ATTENDANCE
public class CPT_MAIN_UB_RQ_ATTENDANCE : netPacketBase
{
	public  long m_keyRoute;
	public CPT_MAIN_UB_RQ_ATTENDANCE () { ; }

	override public int GetPacketType () { return 4111; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_ATTENDANCE (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
	}
}

//4112 : MAIN INFO RS ATTENDANCE
public class CPT_MAIN_UB_RS_ATTENDANCE : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	public int m_nAccAttendance;
	public byte m_isUserCheck;
	public CPT_MAIN_UB_RS_ATTENDANCE () { ; }

	override public int GetPacketType () { return 4112; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_ATTENDANCE (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
		// Although the fields are declared int-then-byte, they are encoded byte-then-int:
		// m_isUserCheck goes on the wire before m_nAccAttendance. Swapping these calls on only one
		// side would misread both fields.
		netBuffer.EncodeDecode<byte> (type, ref m_isUserCheck);
		netBuffer.EncodeDecode<int> (type, ref m_nAccAttendance);
	}
}

//4113 : MAIN INFO RQ ONLYONE
public class CPT_MAIN_UB_RQ_ONLYONE : netPacketBase
{
	public  long m_keyRoute;
	public CPT_MAIN_UB_RQ_ONLYONE () { ; }

	override public int GetPacketType () { return 4113; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RQ_ONLYONE (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long> (type, ref m_keyRoute);
	}
}

//4114 : MAIN INFO RS ONLYONE
public class CPT_MAIN_UB_RS_ONLYONE : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	/// <summary>
	/// Initialised with the label "T_stInvitedFacebook" so the field is non-null when passed by
	/// ref.
	/// </summary>
	public packetVector m_vecInvitedFacebook = new packetVector ("T_stInvitedFacebook");
	public CPT_MAIN_UB_RS_ONLYONE () { ; }

	override public int GetPacketType () { return 4114; }
	static public netPacketBase Allocator () { return new CPT_MAIN_UB_RS_ONLYONE (); }

	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET> (type, ref m_eErrorCode);
		netBuffer.EncodeDecode<packetVector> (type, ref m_vecInvitedFacebook);
	}
}

}
