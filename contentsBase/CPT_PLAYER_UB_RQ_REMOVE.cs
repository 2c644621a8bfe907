/*
 * Asks to remove the player with the given serial, routed by the team key. EncodeDecode handles
 * the key first and the serial second in either direction.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RQ_REMOVE : netPacketBase
    {
        // 팀 라우팅 키.
        public long      m_keyRoute;
        public long      m_serialPlayer;

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RQ_REMOVE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RQ_REMOVE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_keyRoute);
            netBuffer.EncodeDecode( type, ref m_serialPlayer);
        }
    }
}
