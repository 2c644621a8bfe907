using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayerStudent;
        public long m_serialPlayerTeacher;
        /// <summary>
        /// This is a ushort, so it holds 0 through 65535; a larger int needs an explicit cast,
        /// which wraps instead of failing.
        /// </summary>
        public ushort m_indexPlayerSkill;

        public CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP()
        {
        }

        public override int GetPacketType()
        {
            return 4281;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // m_keyRoute leads here, as it does in every request class in this group.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayerStudent);
            netBuffer.EncodeDecode(type, ref m_serialPlayerTeacher);
            netBuffer.EncodeDecode(type, ref m_indexPlayerSkill);
        }
    }
}
