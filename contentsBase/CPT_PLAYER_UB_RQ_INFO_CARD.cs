/*
 * Requests a player's card information by player serial and team serial, behind a routing key.
 * EncodeDecode sends the three longs in declaration order for both encode and decode, so the
 * sender and receiver must agree on that order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_INFO_CARD : netPacketBase
    {
        // 팀 라우팅 키.
        public long      m_keyRoute;
        public long      m_serialPlayer;
        public long      m_serialTeam;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_INFO_CARD; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_INFO_CARD(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_serialPlayer);
            netBuffer.EncodeDecode( type, ref m_serialTeam);
        }
    }
}
