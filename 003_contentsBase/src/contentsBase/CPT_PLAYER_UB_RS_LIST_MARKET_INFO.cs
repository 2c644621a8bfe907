using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Market info reply; the vector element type is T_stPlayerMarketInfo.
    /// </summary>
    public class CPT_PLAYER_UB_RS_LIST_MARKET_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecPlayerMarketInfo = new packetVector("T_stPlayerMarketInfo");

        public CPT_PLAYER_UB_RS_LIST_MARKET_INFO()
        {
        }

        public override int GetPacketType()
        {
            return 4222;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_LIST_MARKET_INFO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code comes first, then the market vector.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecPlayerMarketInfo);
        }
    }
}
