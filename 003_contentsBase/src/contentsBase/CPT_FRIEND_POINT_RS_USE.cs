/*
 * Defines the response packet with type 9081, which carries an error code, a route key and a
 * friend-point amount as an int. EncodeDecode handles all three in that fixed order, both for
 * encoding and for decoding.
 */
using utilCommon;
using netCommon;

using contentsBase;

namespace contentsBase
{
	public class CPT_FRIEND_POINT_RS_USE : netPacketBase
	{
		public  ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public int m_nUseFriendPoint;
		public CPT_FRIEND_POINT_RS_USE(){;}
		
		override public int GetPacketType(){ return  9081; }
		static public netPacketBase Allocator(){ return  new CPT_FRIEND_POINT_RS_USE(); }
		
		override public void EncodeDecode ( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<int>(type, ref m_nUseFriendPoint);
		}
		
		
	}
}
