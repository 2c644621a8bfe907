/*
 * Defines two request/response packet pairs: one for spending cash on a typed use, and one for
 * spending friend points on an item. Their ids come from PACKET_TYPE, and each EncodeDecode call
 * sequence, shared by encoding and decoding, fixes the byte layout.
 */
using netCommon;
using System;
using utilCommon;
using dataCommon;
using contentsBase;

namespace contentsBase
{
public class CPT_CASH_UB_RQ_USE_COMM : netPacketBase	
{
	public Int64	m_keyRoute;
	public eCashUseType m_eCashUseType;
	public Int64	m_serialPlayer;
	public float	m_fParam;

	public override int GetPacketType() { return (int)PACKET_TYPE.EPT_CASH_UB_RQ_USE_COMM; }
	public static netPacketBase Allocator() { return new CPT_CASH_UB_RQ_USE_COMM(); }
	/// <summary>
	/// Sends the route key, the cash use type, a player serial and a free float parameter, in that
	/// order. The response returns the use type alongside a float result.
	/// </summary>
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_eCashUseType);
		netBuffer.EncodeDecode(type, ref m_serialPlayer);
		netBuffer.EncodeDecode(type, ref m_fParam);
	}
}

public class CPT_CASH_UB_RS_USE_COMM : netPacketBase	
{
	public ERRORCODE_PACKET m_eErrorCode;
	public Int64	m_keyRoute;
	public int		m_nUseCash;
	public eCashUseType m_eCashUseType;
	public float	m_fResultParam;

	public override int GetPacketType() { return (int)PACKET_TYPE.EPT_CASH_UB_RS_USE_COMM; }
	public static netPacketBase Allocator() { return new CPT_CASH_UB_RS_USE_COMM(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		// Wire order differs from declaration order here: the use type goes before the amount
		// spent, so readers must follow this method rather than the field list.
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_eCashUseType);

		netBuffer.EncodeDecode(type, ref m_nUseCash);
		netBuffer.EncodeDecode(type, ref m_fResultParam);
	}
}

public class CPT_FRIEND_POINT_RQ_USE : netPacketBase
{
	public Int64	m_keyRoute;	// 구매자 고유키
	public UInt16	m_indexItem;
	
	public override int GetPacketType() { return (int)PACKET_TYPE.EPT_FRIEND_POINT_RQ_USE; }
	public static netPacketBase Allocator() { return new CPT_FRIEND_POINT_RQ_USE(); }
	/// <summary>
	/// Carries only the route key and the item index. The response reports how many friend points
	/// were used.
	/// </summary>
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_indexItem);
	}
}

public class CPT_FRIEND_POINT_RS_USE : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	public Int64	m_keyRoute; // 구매자 고유키
	public int		m_nUseFriendPoint;

	public override int GetPacketType() { return (int)PACKET_TYPE.EPT_FRIEND_POINT_RS_USE; }
	public static netPacketBase Allocator() { return new CPT_FRIEND_POINT_RS_USE(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_nUseFriendPoint);
	}
}
}
