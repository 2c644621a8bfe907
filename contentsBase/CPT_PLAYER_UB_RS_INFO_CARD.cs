/*
 * Returns a player's large card record in reply to a card info request. The result code is written
 * first and the T_stPlayerCardInfo_Big record after it.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{   
    /// <summary>
    /// Reply with a player's large card record.
    /// </summary>
    public class CPT_PLAYER_UB_RS_INFO_CARD : netPacketBase
    {
        /// <summary>
        /// With no initializer this starts at the enum's zero value, unlike the detail reply, which
        /// starts at unknown error.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stPlayerCardInfo_Big   m_stPlayerInfo = new T_stPlayerCardInfo_Big();

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_INFO_CARD; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_INFO_CARD(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode<T_stPlayerCardInfo_Big>( type, ref m_stPlayerInfo);
        }
    }
}
