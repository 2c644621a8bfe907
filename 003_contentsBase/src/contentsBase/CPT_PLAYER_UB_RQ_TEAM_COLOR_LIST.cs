using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Team colour list request; it carries nothing but the route key.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST : netPacketBase
    {
        public long m_keyRoute;

        public CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST()
        {

        }

        public override int GetPacketType()
        {
            return 4213;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Route key only; no team serial is sent with this request.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
}
