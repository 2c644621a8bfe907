/*
 * Carries a request to switch one player's kind: the route key, the player serial and the new
 * ePlayerKind. One EncodeDecode both writes and reads these fields, so their order is the wire
 * layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Request to change a player's kind.
    /// </summary>
    public class CPT_PLAYER_UB_RQ_KIND_CHANGE : netPacketBase
    {
        // 팀 라우팅 키.
        public long       	m_keyRoute;
        public long    		m_serialPlayer;
        public ePlayerKind 	m_ePlayerKind;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_KIND_CHANGE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_KIND_CHANGE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_serialPlayer);
            // The kind enum goes last, after the two longs.
            netBuffer.EncodeDecode( type, ref m_ePlayerKind);
        }
    }
}
