/*
 * Asks for one player's information, identified by player serial, team serial and tactic index,
 * with the routing key first. Allocator returns a fresh instance with every field at its default.
 * EncodeDecode moves the four fields in the listed order for both encoding and decoding.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_INFO : netPacketBase
    {
        // 팀 라우팅 키.
        public long      m_keyRoute;
        public long      m_serialPlayer;
        public long      m_serialTeam;
        public int       m_nTacticIdx;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_INFO; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_INFO(); }
              
        override public void  EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_serialPlayer);
            netBuffer.EncodeDecode( type, ref m_serialTeam);
            netBuffer.EncodeDecode( type, ref m_nTacticIdx);
        }
    }
}
