using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Player card request; three 64-bit fields in the order route, player, team.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_INFO_CARD : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public long m_serialTeam;

        public CPT_PLAYER_UB_RQ_INFO_CARD()
        {
        }

        public override int GetPacketType()
        {
            return 4225;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_INFO_CARD();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The order matches the info request but has no tactic index.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
}
