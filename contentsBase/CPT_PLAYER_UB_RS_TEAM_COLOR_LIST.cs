/*
 * Returns the team color list as an error code followed by a packetVector built with "INDEX". The
 * team color set request builds its vector with the same string.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_TEAM_COLOR_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecProtoTeamColor = new packetVector("INDEX");

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_TEAM_COLOR_LIST; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_TEAM_COLOR_LIST(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode( type, ref m_vecProtoTeamColor);
        }
    }
}
