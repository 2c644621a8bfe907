/*
 * Packet with an error code, m_keyRoute, an XML string and a 32-bit count.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RS_USE_DOCTOR : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public Int64 m_keyRoute = 0;
        public Int32 m_nDeltaSkillCount = 0;
		/// <summary>
		/// Starts empty rather than null.
		/// </summary>
		public string m_xmlSkill = string.Empty;
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RS_USE_DOCTOR; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RS_USE_DOCTOR(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // The string goes before m_nDeltaSkillCount even though the count is declared first;
            // the wire order follows these calls, not the field order.
            netBuffer.EncodeDecode(type, ref m_xmlSkill);
            netBuffer.EncodeDecode(type, ref m_nDeltaSkillCount);                                    
        }
    }
}
