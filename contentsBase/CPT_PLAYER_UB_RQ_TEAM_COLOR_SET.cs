/*
 * Submits a team color selection: the routing key followed by a packetVector built with the string
 * "INDEX". The team color list reply builds its vector with the same string.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_TEAM_COLOR_SET : netPacketBase
    {
        // 팀 라우팅 키.
        public long       	m_keyRoute;
        public packetVector m_vecProtoTeamColor = new packetVector("INDEX");

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_TEAM_COLOR_SET; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_TEAM_COLOR_SET(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_vecProtoTeamColor);
        }
    }
}
