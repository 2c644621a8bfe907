using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Market info request; its id is 4221, though it appears after 4282.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_LIST_MARKET_INFO : netPacketBase
    {
        public long m_keyRoute;

        public CPT_PLAYER_UB_RQ_LIST_MARKET_INFO()
        {
        }

        public override int GetPacketType()
        {
            return 4221;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_LIST_MARKET_INFO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Route key only.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
}
