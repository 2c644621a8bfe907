using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_MAIN_UB_RS_NEWSEASON_VIEW : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Both vectors are created here so EncodeDecode always gets a non-null vector; the string
        /// argument is the tag each is built with.
        /// </summary>
        public packetVector m_vecTopTeamInfoHistory = new packetVector("T_stNewSeasonTeamInfo");
        public packetVector m_vecBestPlayerInfo = new packetVector("T_stStatistics_NewSeasonViewPlayerRanksInGame");
        public int m_nPreDivision;
        public int m_nFameRank;

        public CPT_MAIN_UB_RS_NEWSEASON_VIEW()
        {
        }

        public override int GetPacketType()
        {
            return 4118;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_MAIN_UB_RS_NEWSEASON_VIEW();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_vecTopTeamInfoHistory);
            netBuffer.EncodeDecode(type, ref m_vecBestPlayerInfo);
            netBuffer.EncodeDecode(type, ref m_nPreDivision);
            netBuffer.EncodeDecode(type, ref m_nFameRank);
        }
    }
}
