/*
 * Packet that leads with an ERRORCODE_PACKET value, then two 64-bit values, a byte and a
 * packetVector list, all handled by one EncodeDecode body for both directions.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RS_LEVELUP : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;
        /// <summary>
        /// A byte, so it holds only 0 to 255.
        /// </summary>
        public byte m_byRemainSkillPoint = 0;
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RS_LEVELUP; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RS_LEVELUP(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is encoded first, so a reader gets it before any other field.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_byRemainSkillPoint);
            netBuffer.EncodeDecode(type, ref m_vecSkill);
        }
    }
}
