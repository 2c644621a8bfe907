using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_RENEW_CONTRACT : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public int m_nContractEndSeason;
        /// <summary>
        /// This starts as string.Empty, so a fresh instance never hands null to the buffer.
        /// </summary>
        public string m_xmlSkill = string.Empty;
        public int m_nDeposit;
        public int m_nDeltaSkillCount;
        public byte   m_bUseCash;
        public int    m_nContackCash;

        public CPT_PLAYER_UB_RS_RENEW_CONTRACT()
        {
        }

        public override int GetPacketType()
        {
            return 4208;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_RENEW_CONTRACT();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_nContractEndSeason);
            netBuffer.EncodeDecode(type, ref m_nDeposit);
            netBuffer.EncodeDecode(type, ref m_xmlSkill);
            netBuffer.EncodeDecode(type, ref m_nDeltaSkillCount);

            netBuffer.EncodeDecode(type, ref m_bUseCash);
            netBuffer.EncodeDecode(type, ref m_nContackCash);
        }
    }
}
