using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_KIND_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public ePlayerKind m_ePlayerKind;
        public long m_serialTeam;

        public CPT_PLAYER_UB_RQ_KIND_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4223;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_KIND_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            // The enum goes through the buffer's overload for its own type, after m_serialPlayer
            // and before m_serialTeam.
            netBuffer.EncodeDecode(type, ref m_ePlayerKind);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
}
