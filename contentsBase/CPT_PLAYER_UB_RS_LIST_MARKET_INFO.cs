/*
 * Returns the team's player market entries in reply to a request that sends only the route key. It
 * holds a result code, then a vector tagged T_stPlayerMarketInfo.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Reply with market info entries for the team's players.
    /// </summary>
    public class CPT_PLAYER_UB_RS_LIST_MARKET_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        /// <summary>
        /// It has no page count or page number, unlike the player list replies.
        /// </summary>
        public packetVector m_vecPlayerMarketInfo = new packetVector("T_stPlayerMarketInfo");
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_LIST_MARKET_INFO; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_LIST_MARKET_INFO(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);
            netBuffer.EncodeDecode( type, ref m_vecPlayerMarketInfo);
        }
    }
}
