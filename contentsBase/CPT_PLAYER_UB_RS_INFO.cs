/*
 * Carries the result of a player info request: an error code followed by a full T_stPlayerInfo.
 * The info object is created up front, so the field is not null before it is filled or decoded.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_INFO : netPacketBase
    {
        /// <summary>
        /// Defaults to ERRORCODE_ERROR_UNKNOWN, so a reply sent without setting this field reports
        /// that value.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;

        public T_stPlayerInfo   m_stPlayerInfo = new T_stPlayerInfo();

        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_INFO; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_INFO(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode<T_stPlayerInfo>( type, ref m_stPlayerInfo);
        }
    }
}
