/*
 * Packet holding an error code, m_keyRoute, m_serialTeam, an eSkillLoadingGroup, a byte count, a
 * T_MINIDATETIME and a packetVector of entries; one EncodeDecode body moves them in that order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RS_USABLE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;
        public eSkillLoadingGroup m_eLoadingGroup;
        /// <summary>
        /// Stored apart from m_vecUsableSkill, so nothing in this class keeps it equal to the
        /// vector's length; as a byte it tops out at 255.
        /// </summary>
        public byte m_byUsableSkillCount = 0;
        public T_MINIDATETIME m_dateUsed = new T_MINIDATETIME();
        public packetVector m_vecUsableSkill = new packetVector("T_stSkill_Usable");
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RS_USABLE; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RS_USABLE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_eLoadingGroup);
            netBuffer.EncodeDecode(type, ref m_byUsableSkillCount);
            netBuffer.EncodeDecode(type, ref m_dateUsed);
            netBuffer.EncodeDecode(type, ref m_vecUsableSkill);
        }
    }
}
