/*
 * Packet with an error code followed by a packetVector list, encoded in that order; the vector is
 * created with the packet, so EncodeDecode always gets a non-null object even with no entries.
 */
using netCommon;
using utilCommon;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RS_MISSION_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecSponsorMission = new packetVector("T_stSponsorMission");

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_MISSION_LIST; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_MISSION_LIST(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecSponsorMission);
        }
    }
}
