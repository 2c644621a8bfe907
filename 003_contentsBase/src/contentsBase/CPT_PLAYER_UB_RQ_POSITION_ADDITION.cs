using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_POSITION_ADDITION : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public ePositionPlayer m_ePositionPlayer;

        public CPT_PLAYER_UB_RQ_POSITION_ADDITION()
        {
        }

        public override int GetPacketType()
        {
            return 4217;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_POSITION_ADDITION();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The route key leads, then the 64-bit serial, then the enum.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_ePositionPlayer);
        }
    }
}
