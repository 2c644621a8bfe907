/*
 * Defines a pair of packets: one sends m_keyRoute and a 16-bit m_serialMission, the other carries
 * an error code, the same m_serialMission field and an int m_nType. Each has its own GetPacketType
 * tag and Allocator, and each EncodeDecode body fixes its own field order for both directions.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SPONSOR_UB_RQ_MISSION_REWARD : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        /// <summary>
        /// UInt16, so the range is 0 to 65535; it is encoded after m_keyRoute.
        /// </summary>
        public UInt16 m_serialMission = 0;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RQ_MISSION_REWARD; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RQ_MISSION_REWARD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialMission);
        }
    }

    public class CPT_SPONSOR_UB_RS_MISSION_REWARD : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public UInt16 m_serialMission = 0;
        /// <summary>
        /// Plain int encoded last, after m_serialMission.
        /// </summary>
        public int m_nType = 0;

        public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SPONSOR_UB_RS_MISSION_REWARD; }
        public static netPacketBase Allocator() { return new CPT_SPONSOR_UB_RS_MISSION_REWARD(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_serialMission);
            netBuffer.EncodeDecode(type, ref m_nType);
        }
    }
}
