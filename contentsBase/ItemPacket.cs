/*
 * Defines an item-list request that carries only a route key, and a response with an error code,
 * the route key and two typed vectors: owned items and remaining buy counts for purchase-limited
 * items. Compiler warning 108, raised when a member hides an inherited one, is switched off around
 * these classes.
 */
using netCommon;
using System;
using utilCommon;
using dataCommon;
using contentsBase;

#pragma warning disable 108

namespace contentsBase
{
public class CPT_ITEM_UB_RQ_ITEM_LIST : netPacketBase
{
	public Int64	m_keyRoute;
	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_ITEM_RQ_ITEM_LIST; }
	public static netPacketBase Allocator() { return new CPT_ITEM_UB_RQ_ITEM_LIST(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
	}
}

public class CPT_ITEM_UB_RS_ITEM_LIST : netPacketBase
{
	public ERRORCODE_PACKET m_eErrorCode;
	public Int64			m_keyRoute;
	/// <summary>
	/// Each packetVector is tagged with the name of the struct type its elements use.
	/// </summary>
	public packetVector     m_vecItem			= new packetVector("T_stItem");
	public packetVector     m_vecRemainBuyCount = new packetVector("T_stItemRemainBuyCount"); // 특정 아이템 구입시 구입 제한이 있는 아이템들

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_ITEM_RS_ITEM_LIST; }
	public static netPacketBase Allocator() { return new CPT_ITEM_UB_RS_ITEM_LIST(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_vecItem);
		netBuffer.EncodeDecode(type, ref m_vecRemainBuyCount);
	}
}
}
#pragma warning restore 108
