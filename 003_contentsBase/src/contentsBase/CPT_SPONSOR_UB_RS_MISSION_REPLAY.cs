/*
 * Packet holding just an ERRORCODE_PACKET value, starting at the enum's zero value; its body
 * encodes the same way as other error-only packets, and only the GetPacketType tag differs.
 */
using netCommon;
using utilCommon;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RS_MISSION_REPLAY : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_MISSION_REPLAY; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_MISSION_REPLAY(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
