/*
 * Replies to a team color set request with only an error code, the single field that EncodeDecode
 * moves in either direction.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_TEAM_COLOR_SET : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_TEAM_COLOR_SET; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_TEAM_COLOR_SET(); } 
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
