/*
 * Requests the team color list with just the routing key, which EncodeDecode moves as its only
 * field in both directions.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST : netPacketBase
    {
        // 팀 라우팅 키.
        public long       	m_keyRoute;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_TEAM_COLOR_LIST; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
        }
    }
}
