/*
 * Defines two packets: one carries only m_keyRoute, which has no initialiser and starts at 0, and
 * the other carries an error code followed by a packetVector list. Each class's GetPacketType
 * returns its own tag, and each EncodeDecode body writes or reads its fields in the order listed.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RQ_MISSION_UPDATE : netPacketBase
    {
        public Int64 m_keyRoute;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_MISSION_UPDATE; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_MISSION_UPDATE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }

	public class CPT_SPONSOR_UB_RS_MISSION_UPDATE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Created with the packet, so EncodeDecode never gets a null vector.
		/// </summary>
		public packetVector m_vecSponsorMission = new packetVector("T_stSponsorMission");

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_MISSION_UPDATE; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_MISSION_UPDATE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecSponsorMission);
        }
    }
}
