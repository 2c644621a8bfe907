/*
 * Packet that moves two 64-bit values, an eSkillLoadingGroup and two packetVector lists through
 * the buffer in declaration order; reordering the calls on either side shifts every later field.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RQ_USE_DOCTOR : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public Int64 m_serialPlayer = 0;
        public eSkillLoadingGroup m_eSkillLoadingGroup;
        /// <summary>
        /// Both vectors are built with the packet, so EncodeDecode always gets a non-null vector
        /// even when a caller adds no entries.
        /// </summary>
        public packetVector m_vecSkill = new packetVector("T_stSkill_Use");
        public packetVector m_vecItem = new packetVector("T_stItem_Use");
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RQ_USE_DOCTOR; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RQ_USE_DOCTOR(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_eSkillLoadingGroup);
            netBuffer.EncodeDecode(type, ref m_vecSkill);
            netBuffer.EncodeDecode(type, ref m_vecItem);
        }
    }
}
