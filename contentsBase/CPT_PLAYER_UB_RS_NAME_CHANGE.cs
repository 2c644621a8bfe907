/*
 * Returns the outcome of a name change: the error code, the cash used as an int and the resulting
 * name string, processed in that order. The name starts empty, so it is not null before decoding.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_NAME_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public int   m_nUseCash;
        public string      m_strPlayerName = "";

       override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_NAME_CHANGE; }
       
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_NAME_CHANGE(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode( type, ref m_nUseCash);
            netBuffer.EncodeDecode( type, ref m_strPlayerName);
        }
    }
}
