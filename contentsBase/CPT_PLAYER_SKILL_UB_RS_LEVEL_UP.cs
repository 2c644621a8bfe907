/*
 * Holds the answer to the skill level-up request: an error code, a byte-sized level change and an
 * int cash amount. EncodeDecode reads or writes them in exactly that order, so reordering the
 * calls breaks agreement with the peer.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_SKILL_UB_RS_LEVEL_UP : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public byte m_deltaSkillLevel;
        public int m_useCash;
        override public int GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_SKILL_UB_RS_LEVEL_UP; }

        public static netPacketBase Allocator() { return new CPT_PLAYER_SKILL_UB_RS_LEVEL_UP(); }

        override public void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_deltaSkillLevel);
            netBuffer.EncodeDecode(type, ref m_useCash);
        }
    }
}
