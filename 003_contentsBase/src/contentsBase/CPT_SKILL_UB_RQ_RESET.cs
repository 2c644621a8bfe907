/*
 * Same shape as the LOAD_MINE packet but tagged EPT_SKILL_UB_RQ_RESET: m_keyRoute then
 * m_serialTeam are written or read in that order, and the other side must follow that same order.
 */
using netCommon;
using utilCommon;
using System;
namespace contentsBase
{    
    public class CPT_SKILL_UB_RQ_RESET : netPacketBase
    {
        public Int64 m_keyRoute = 0;
        public Int64 m_serialTeam = 0;

		public override int GetPacketType() { return (short)PACKET_TYPE.EPT_SKILL_UB_RQ_RESET; }
        public static netPacketBase Allocator() { return new CPT_SKILL_UB_RQ_RESET(); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
}
