/*
 * Packages a skill level-up request holding a routing key, student and teacher player serials and
 * a ushort skill index. EncodeDecode serves both directions through its type argument and visits
 * the fields in one fixed order, which the receiving side must match exactly.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP : netPacketBase
    {
        // 팀 라우팅 키.
        public long m_keyRoute;
        public long m_serialPlayerStudent;
        public long m_serialPlayerTeacher;
        public ushort m_indexPlayerSkill;

        override public int GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_SKILL_UB_RQ_LEVEL_UP; }

        public static netPacketBase Allocator() { return new CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP(); }

        override public void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayerStudent);
            netBuffer.EncodeDecode(type, ref m_serialPlayerTeacher);
            netBuffer.EncodeDecode(type, ref m_indexPlayerSkill);
        }
    }
}
