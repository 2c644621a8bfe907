using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Position change request; the same fields as the addition request, told apart only by id
    /// 4219.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_POSITION_CHANGE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialPlayer;
        public ePositionPlayer m_ePositionPlayer;

        public CPT_PLAYER_UB_RQ_POSITION_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4219;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RQ_POSITION_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The order must stay the same as in the addition request so both share one wire
            // layout.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_ePositionPlayer);
        }
    }
}
