/*
 * Answers a trial offer with the player's full info and an error code. EncodeDecode puts the
 * player info first and the error code second, the reverse of most replies here, so the peer must
 * decode them in that order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRIAL_UB_RS_OFFER : netPacketBase
    {
        public T_stPlayerInfo m_stPlayerInfo = new T_stPlayerInfo();
        public ERRORCODE_PACKET m_eErrorCode;
        override public int GetPacketType() { return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_OFFER; }
        
        public static netPacketBase Allocator() { return new CPT_TRIAL_UB_RS_OFFER(); }
                
        override public void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {	
            netBuffer.EncodeDecode<T_stPlayerInfo>( type, ref m_stPlayerInfo);
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
        }
    }
}
