/*
 * Defines the shop goods-buy request and its response. The request carries the route key, the
 * goods index and a receiver team serial. The response reports the outcome, the goods index, the
 * payment currency, the price change and updated purchase limits. Field order in EncodeDecode is
 * the wire layout.
 */
using netCommon;
using System;
using utilCommon;
using dataCommon;
using contentsBase;

namespace contentsBase
{
public class CPT_SHOP_UB_RQ_GOODS_BUY : netPacketBase
{
	public Int64	m_keyRoute;
	public UInt16	m_indexShopGoods;
	public Int64	m_receiverSerialTeam;


	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_SHOP_RQ_GOODS_BUY; }
	public static netPacketBase Allocator() { return new CPT_SHOP_UB_RQ_GOODS_BUY(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_indexShopGoods);
		// 베팅의 경우만 아래의 인자를 확인하여 수신 처리 
		netBuffer.EncodeDecode(type, ref m_receiverSerialTeam);
	}
}

public class CPT_SHOP_UB_RS_GOODS_BUY : netPacketBase
{
	public ERRORCODE_PACKET	m_eErrorCode;
	public Int64			m_keyRoute;
	public UInt16			m_indexShopGoods;
	/// <summary>
	/// Names the currency that the price delta applies to; the sign of the delta is read against
	/// it.
	/// </summary>
	public ePaymentType		m_ePaymentType;
	public Int32			m_nDeltaPrice;		// +는 ePaymentType 가격만큼 차감(ePaymentType로 나열되는 재화) -는 ePaymentType 가격만큼 증가
	public packetVector     m_vecRemainBuyCount	= new packetVector("T_stItemRemainBuyCount"); // 특정 아이템 구입시 구입 제한이 있는 아이템들

	public override int GetPacketType() { return (int)netCommon.ePacketIdPT_World.UB_SHOP_RS_GOODS_BUY; }
	public static netPacketBase Allocator() { return new CPT_SHOP_UB_RS_GOODS_BUY(); }
	public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
	{
		netBuffer.EncodeDecode(type, ref m_eErrorCode);
		netBuffer.EncodeDecode(type, ref m_keyRoute);
		netBuffer.EncodeDecode(type, ref m_indexShopGoods);
		netBuffer.EncodeDecode(type, ref m_ePaymentType);
		netBuffer.EncodeDecode(type, ref m_nDeltaPrice);
		// The remaining-buy-count vector is the last field, so appending new fields after it
		// leaves earlier offsets unchanged.
		netBuffer.EncodeDecode(type, ref m_vecRemainBuyCount);
	}
}
}
