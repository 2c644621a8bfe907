using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_LIST : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// This stays 0 unless the caller sets it before encoding.
        /// </summary>
        public int m_nTacticIdx;

        public CPT_PLAYER_UB_RQ_LIST()
        {
        }

        public override int GetPacketType()
        {
            return 4201;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_LIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_nTacticIdx);
        }
    }
}
