/*
 * Defines the shop item purchase request (9400) and its response (9401). The request carries a
 * route key, a shop goods index, a receiver team serial and billing parameters. The response
 * carries an error code and a route key.
 */
using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase
{
//--------------------------------------
// CPT_BILLING_UB_RQ_ITEM_BUY
//--------------------------------------
public class CPT_BILLING_UB_RQ_ITEM_BUY : netPacketBase
{
	public  long m_keyRoute;
	/// <summary>
	/// Because this is a ushort, goods indexes on the wire are limited to 0–65535.
	/// </summary>
	public  ushort m_indexShopGoods;
	public T_stBillingParam m_stBillingParam = new T_stBillingParam();
	public long m_receiverSerialTeam;
	public CPT_BILLING_UB_RQ_ITEM_BUY(){;}
	
	override public int GetPacketType(){ return  9400; }
	static public netPacketBase Allocator(){ return  new CPT_BILLING_UB_RQ_ITEM_BUY(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
		netBuffer.EncodeDecode<ushort>(type, ref m_indexShopGoods);
		// The wire order differs from the declaration order, since the receiver serial goes before
		// the billing parameters. Both peers must keep this order, or the later fields decode
		// shifted.
		netBuffer.EncodeDecode<long>(type, ref m_receiverSerialTeam);
		netBuffer.EncodeDecode<T_stBillingParam>(type, ref m_stBillingParam);
	}
}

//--------------------------------------
// CPT_BILLING_UB_RS_ITEM_BUY
//--------------------------------------
public class CPT_BILLING_UB_RS_ITEM_BUY : netPacketBase
{
	public  ERRORCODE_PACKET m_eErrorCode;
	public  long m_keyRoute;
	public CPT_BILLING_UB_RS_ITEM_BUY(){;}
	
	override public int GetPacketType(){ return  9401; }
	static public netPacketBase Allocator(){ return  new CPT_BILLING_UB_RS_ITEM_BUY(); }
	
	override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
	{
		netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
	}
}

}
