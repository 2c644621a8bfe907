/*
 * Packet with an error code, two 64-bit values, a byte and a 32-bit m_nUseCash, written or read in
 * that order by one EncodeDecode body.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RS_RESET : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;
        public byte m_byRemainSkillPoint = 0;
        /// <summary>
        /// Signed 32-bit, so negative values pass through unchanged; the call order places it last.
        /// </summary>
        public Int32 m_nUseCash = 0;
		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RS_RESET; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RS_RESET(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_byRemainSkillPoint);
            netBuffer.EncodeDecode(type, ref m_nUseCash);
        }
    }
}
