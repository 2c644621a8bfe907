using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_MAIN_UB_RS_NEWSEASON_VIEW_02 : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecRetirePlayerInfo = new packetVector("T_stStatistics_NewSeasonViewRetirePlayer");
        public packetVector m_vecRecord = new packetVector("T_stStatistics_PlayerRecord");

        public CPT_MAIN_UB_RS_NEWSEASON_VIEW_02()
        {
        }

        public override int GetPacketType()
        {
            return 4119;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_MAIN_UB_RS_NEWSEASON_VIEW_02();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code goes first; moving it after the vectors would shift every later field
            // for a peer that keeps this order.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecRetirePlayerInfo);
            netBuffer.EncodeDecode(type, ref m_vecRecord);
        }
    }
}
