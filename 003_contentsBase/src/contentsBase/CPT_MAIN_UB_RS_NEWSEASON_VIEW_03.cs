using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_MAIN_UB_RS_NEWSEASON_VIEW_03 : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecTopTeamInfoHistory = new packetVector("T_stNewSeasonTeamInfo");
        public packetVector m_vecBestPlayerInfo = new packetVector("T_stStatistics_NewSeasonViewPlayerRanksInGame");
        public int m_getBettingMoney;

        public CPT_MAIN_UB_RS_NEWSEASON_VIEW_03()
        {
        }

        public override int GetPacketType()
        {
            return 4120;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_MAIN_UB_RS_NEWSEASON_VIEW_03();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecTopTeamInfoHistory);
            netBuffer.EncodeDecode(type, ref m_vecBestPlayerInfo);
            // This int is read back only after the second vector; putting it anywhere else would
            // misalign it for a peer that keeps this order.
            netBuffer.EncodeDecode(type, ref m_getBettingMoney);
        }
    }
}
