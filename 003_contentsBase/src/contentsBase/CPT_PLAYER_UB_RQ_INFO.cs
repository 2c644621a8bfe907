using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_INFO : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public long m_serialTeam;
        public int m_nTacticIdx;

        public CPT_PLAYER_UB_RQ_INFO()
        {
        }

        public override int GetPacketType()
        {
            return 4203;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_INFO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Every call here has the same shape, so reordering them would change the layout
            // without any compile error.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_nTacticIdx);
        }
    }
}
