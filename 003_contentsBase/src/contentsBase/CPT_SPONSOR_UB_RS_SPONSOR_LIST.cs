/*
 * Packet with an error code, a packetVector list and two int flags, encoded in that order by one
 * EncodeDecode body.
 */
using netCommon;
using utilCommon;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RS_SPONSOR_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Created with the packet so EncodeDecode never sees null.
		/// </summary>
		public packetVector m_vecSerialSponsor = new packetVector("INDEX");
        
        /// <summary>
        /// Both are declared int, so the int overload of EncodeDecode handles them; they start at
        /// 0.
        /// </summary>
        public int m_byIsFA = 0;
        public int m_byIsCL = 0;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_SPONSOR_LIST; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_SPONSOR_LIST(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecSerialSponsor);
            netBuffer.EncodeDecode(type, ref m_byIsFA);
            netBuffer.EncodeDecode(type, ref m_byIsCL);
        }
    }
}
