/*
 * Packet carrying an error code, two 64-bit values, two byte counters, a T_MINIDATETIME and a
 * packetVector list, passed through the buffer in declaration order by one EncodeDecode body.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RS_LOAD_MINE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;
        /// <summary>
        /// Both counters are bytes, limited to 0 to 255.
        /// </summary>
        public byte m_bySkillPoint = 0;
        public byte m_byUsableSkillCount = 0;
        /// <summary>
        /// Built with the packet so EncodeDecode gets a non-null object; a caller that never sets
        /// it sends whatever a fresh T_MINIDATETIME holds.
        /// </summary>
        public T_MINIDATETIME m_dateUsed = new T_MINIDATETIME();
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RS_LOAD_MINE; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RS_LOAD_MINE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_bySkillPoint);
            netBuffer.EncodeDecode(type, ref m_byUsableSkillCount);
            netBuffer.EncodeDecode(type, ref m_dateUsed);
            netBuffer.EncodeDecode(type, ref m_vecSkill);
        }
    }
}
