using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Team colour list reply; the vector uses the same "INDEX" element tag as the set request.
    /// </summary>
    public class CPT_PLAYER_UB_RS_TEAM_COLOR_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecProtoTeamColor = new packetVector("INDEX");
        
        public CPT_PLAYER_UB_RS_TEAM_COLOR_LIST()
        {
        }

        public override int GetPacketType()
        {
            return 4214;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_TEAM_COLOR_LIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code comes first, then the colour vector.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecProtoTeamColor);
        }
    }
}
