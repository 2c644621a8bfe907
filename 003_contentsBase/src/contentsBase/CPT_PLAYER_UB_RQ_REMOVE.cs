using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Player release request; the route key comes first, then the 64-bit player serial.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_REMOVE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;

        public CPT_PLAYER_UB_RQ_REMOVE()
        {
        }

        public override int GetPacketType()
        {
            return 4205;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_REMOVE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Both fields are 64-bit; their order must match the reader's.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
        }
    }
}
