/*
 * Packet with m_keyRoute, m_serialTeam and an eSkillLoadingGroup value, passed through the buffer
 * in that order by a single EncodeDecode body for both directions.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RQ_USABLE : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;
        /// <summary>
        /// Has no initialiser, so it holds the enum's zero value until set.
        /// </summary>
        public eSkillLoadingGroup m_eLoadingGroup;

		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RQ_USABLE; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RQ_USABLE(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_eLoadingGroup);
        }
    }
}
