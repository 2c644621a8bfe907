/*
 * Requests a player list for one tactic index, routed by the team key. EncodeDecode handles the
 * key first and the index second, and the receiving side reads them back in that same order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_LIST : netPacketBase
    {
        // 팀 라우팅 키.
        public long      m_keyRoute;
        public int       m_nTacticIdx;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_LIST; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_LIST(); }
                
        override public void  EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_nTacticIdx);
        }
    }
}
