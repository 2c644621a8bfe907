using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Team colour set reply; a single error code with id 4212.
    /// </summary>
    public class CPT_PLAYER_UB_RS_TEAM_COLOR_SET : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public CPT_PLAYER_UB_RS_TEAM_COLOR_SET()
        {
        }

        public override int GetPacketType()
        {
            return 4212;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_TEAM_COLOR_SET();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Only field on the wire.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
