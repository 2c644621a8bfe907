/*
 * Returns the result of a player removal. Unlike most replies here, EncodeDecode puts the player
 * serial ahead of the error code, so the wire order follows these calls, not a shared reply
 * layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_REMOVE : netPacketBase
    {
        public long	m_serialPlayer;
        public ERRORCODE_PACKET m_eErrorCode;
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_REMOVE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_REMOVE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_serialPlayer);
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
        }
    }
}
