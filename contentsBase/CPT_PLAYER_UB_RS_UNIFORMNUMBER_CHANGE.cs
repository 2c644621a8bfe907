/*
 * Replies to a uniform number change with just an error code. No per-entry result is sent back,
 * even though the request carries a vector.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
