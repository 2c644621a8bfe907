using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Position change reply; it carries only an error code.
    /// </summary>
    public class CPT_PLAYER_UB_RS_POSITION_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public CPT_PLAYER_UB_RS_POSITION_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4220;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_POSITION_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Only field.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
