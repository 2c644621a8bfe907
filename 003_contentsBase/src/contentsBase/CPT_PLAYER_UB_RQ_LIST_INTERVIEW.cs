using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Interview list request; it carries only the route key.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_LIST_INTERVIEW : netPacketBase
    {
        public long m_keyRoute;

        public CPT_PLAYER_UB_RQ_LIST_INTERVIEW()
        {

        }

        public override int GetPacketType()
        {
            return 4227;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_LIST_INTERVIEW();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Single 64-bit field.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
}
