/*
 * Defines a billing item-buy request and its response as network packets. Each class reports an id
 * from the world packet enum and serializes its fields through one EncodeDecode method that both
 * writes and reads, so the call order there is the wire layout.
 */
using netCommon;
using System;
using utilCommon;
using dataCommon;
using contentsBase;

namespace contentsBase
{
public class CPT_BILLING_UB_RQ_ITEM_BUY : netPacketBase
{
	public Int64	m_keyRoute;
	public UInt16	m_indexShopGoods;
	public Int64	m_receiverSerialTeam;
	public T_stBillingParam m_stBillingParam		= new T_stBillingParam();

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_BILLING_RQ_ITEM_BUY; }
	public static netPacketBase Allocator() { return new CPT_BILLING_UB_RQ_ITEM_BUY(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_indexShopGoods);
		// 베팅의 경우만 아래의 인자를 확인하여 수신 처리 
		netBuffer.EncodeDecode(type, ref m_receiverSerialTeam);
		// Encoded last, after the receiver team serial. Any field added before it changes the
		// layout that both ends must agree on.
		netBuffer.EncodeDecode(type, ref m_stBillingParam);
	}
}

public class CPT_BILLING_UB_RS_ITEM_BUY : netPacketBase
{
	public ERRORCODE_PACKET	m_eErrorCode;
	public Int64			m_keyRoute;

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_BILLING_RS_ITEM_BUY; }
	public static netPacketBase Allocator() { return new CPT_BILLING_UB_RS_ITEM_BUY(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_keyRoute);
	}
}
}
