using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_TEAM_COLOR_SET : netPacketBase
    {
        public long m_keyRoute;
        public packetVector m_vecProtoTeamColor = new packetVector("INDEX");

        public CPT_PLAYER_UB_RQ_TEAM_COLOR_SET()
        {
        }

        public override int GetPacketType()
        {
            return 4211;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_TEAM_COLOR_SET();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // The vector is encoded after the key, including when it is empty.
            netBuffer.EncodeDecode(type, ref m_vecProtoTeamColor);
        }
    }
}
