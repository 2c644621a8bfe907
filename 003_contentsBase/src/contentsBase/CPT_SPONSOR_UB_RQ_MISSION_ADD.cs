/*
 * Packet carrying m_keyRoute, a packetVector of mission indexes and the string m_strDeviceId,
 * encoded in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RQ_MISSION_ADD : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        /// <summary>
        /// Created with the packet, so an empty list still reaches EncodeDecode; the string after
        /// it starts as string.Empty rather than null.
        /// </summary>
        public packetVector m_vecIndexMission = new packetVector("INT");
        public string m_strDeviceId = string.Empty;
        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_MISSION_ADD; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_MISSION_ADD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecIndexMission);
            netBuffer.EncodeDecode(type, ref m_strDeviceId);
        }
    }
}
