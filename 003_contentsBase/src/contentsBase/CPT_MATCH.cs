/*
 * Defines the request (7035) and response (7036) for using an item in a single tour. The request
 * names a route key, an item id and a team serial. The response returns an error code, a route key
 * and a packetVector built with the label "T_stItem".
 */
using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase
{
	//--------------------------------------
	// CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR
	//--------------------------------------
	public class CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR : netPacketBase
	{
		public  long m_keyRoute;
		public long m_serialTeam; // 계약 팀
		public  ushort m_protoItem;		// 사용 아이템
		public CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR(){;}
		
		override public int GetPacketType(){ return  7035; }
		static public netPacketBase Allocator(){ return  new CPT_MATCH_UB_RQ_USEITEM_SINGLE_TOUR(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
			// The item id is encoded before the team serial, which is the reverse of the order the
			// fields are declared in. Decoding relies on the same sequence.
			netBuffer.EncodeDecode<ushort>(type, ref m_protoItem);
			netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
		}
		
	}

	public class CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public  long m_keyRoute;
		/// <summary>
		/// Created here so the field is never null before EncodeDecode takes it by ref.
		/// </summary>
		public packetVector m_vecItemCount = new packetVector("T_stItem");
		public CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR(){;}
		
		override public int GetPacketType(){ return  7036; }
		static public netPacketBase Allocator(){ return  new CPT_MATCH_UB_RS_USEITEM_SINGLE_TOUR(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecItemCount);
		}
	}
}
