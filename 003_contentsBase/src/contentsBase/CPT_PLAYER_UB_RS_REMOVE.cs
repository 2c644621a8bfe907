using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Release reply; unlike most replies here the player serial precedes the error code.
    /// </summary>
    public class CPT_PLAYER_UB_RS_REMOVE : netPacketBase
    {
        public long m_serialPlayer;
        public ERRORCODE_PACKET m_eErrorCode;

        public CPT_PLAYER_UB_RS_REMOVE()
        {
        }

        public override int GetPacketType()
        {
            return 4206;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_REMOVE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Serial is written before the error code, so a reader expecting the error first would
            // misread both.
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
