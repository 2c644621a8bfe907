/*
 * Defines three mail request/response pairs: listing posts, taking a post, and taking a post that
 * yields a random player for a goods index. Requests start with the route key, but not every
 * response carries it. In each class the EncodeDecode call order, not the field declaration order,
 * sets the wire layout.
 */
using System;
using netCommon;
using utilCommon;
using dataCommon;
using contentsBase;

namespace contentsBase
{
public class CPT_POST_UB_RQ_LIST : netPacketBase
{
	public Int64	m_keyRoute;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RQ_LIST; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RQ_LIST(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
	}
}

public class CPT_POST_UB_RS_LIST : netPacketBase
{
	public packetVector		m_vecPostInfo		= new packetVector("T_stPostInfo");
	public ERRORCODE_PACKET	m_eErrorCode;
	public byte				m_byTotalPacketCount;	// => 총 패킷 개수
	public byte				m_byPacketNum;			// => 현재 보내는 패킷 번호

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RS_LIST; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RS_LIST(); }
	/// <summary>
	/// A long list may arrive over several packets. Because they are bytes, the total and the
	/// packet number each range from 0 to 255, and the post vector follows them as the last field.
	/// </summary>
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_byTotalPacketCount);
		netBuffer.EncodeDecode(type, ref m_byPacketNum);
		netBuffer.EncodeDecode(type, ref m_vecPostInfo);
	}
}

public class CPT_POST_UB_RQ_POP : netPacketBase
{
	public Int64 m_keyRoute;
	public Int64 m_serialPost;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RQ_POP; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RQ_POP(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_serialPost);
	}
}

public class CPT_POST_UB_RS_POP : netPacketBase
{
	/// <summary>
	/// Holds the serials of the posts that were taken successfully, as 64-bit integers.
	/// </summary>
	public packetVector m_vecSuccessPost	= new packetVector("INT64");
	public ERRORCODE_PACKET m_eErrorCode;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RS_POP; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RS_POP(); }
	/// <summary>
	/// Unlike the other responses here, the result vector is encoded before the error code, so a
	/// decoder has to read it first.
	/// </summary>
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_vecSuccessPost);
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
	}
}

public class CPT_POST_UB_RQ_POP_RANDOM_PLAYER : netPacketBase
{
	public Int64	m_keyRoute;
	public Int64	m_serialPost;
	public UInt16	m_indexGoods;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RQ_POP_RANDOM_PLAYER; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RQ_POP_RANDOM_PLAYER(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_serialPost);
		netBuffer.EncodeDecode(type, ref m_indexGoods);
	}
}

public class CPT_POST_UB_RS_POP_RANDOM_PLAYER : netPacketBase
{
	/// <summary>
	/// Constructed along with the packet, so EncodeDecode always has an instance to write or fill.
	/// </summary>
	public T_stPlayerInfo	m_stPlayerInfo		= new T_stPlayerInfo();
	public Int64			m_n64SuccessPost;
	public ERRORCODE_PACKET m_eErrorCode;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_POST_RS_POP_RANDOM_PLAYER; }
	public static netPacketBase Allocator() { return new CPT_POST_UB_RS_POP_RANDOM_PLAYER(); }
	/// <summary>
	/// Encodes the error code, then the serial of the taken post, then the player info, which
	/// reverses the declaration order.
	/// </summary>
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_n64SuccessPost);
		netBuffer.EncodeDecode(type, ref m_stPlayerInfo);
	}
}
}
