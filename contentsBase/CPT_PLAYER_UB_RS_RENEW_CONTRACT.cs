/*
 * Reports the outcome of a contract renewal. EncodeDecode sends the error code, the remaining
 * seasons, the deposit, a skill string and a skill count change, in that exact order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_RENEW_CONTRACT : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

    // 재계약 완료 후 재계약 잔여시즌
        public int m_nContractEndSeason;
    // 재계약 비용.
        public int m_nDeposit;
        /// <summary>
        /// Initialised empty, so it is not null before being set or decoded; the skill data travels
        /// as one string, not as a packetVector.
        /// </summary>
        public string m_xmlSkill = "";
        public int m_nDeltaSkillCount;
        override public int  GetPacketType() { return (int)PACKET_TYPE.EPT_PLAYER_UB_RS_RENEW_CONTRACT; }
        
        public static netPacketBase Allocator() { return new CPT_PLAYER_UB_RS_RENEW_CONTRACT(); }
                
        override public void  EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( type, ref m_eErrorCode);

            netBuffer.EncodeDecode( type, ref m_nContractEndSeason);
            netBuffer.EncodeDecode( type, ref m_nDeposit);
            netBuffer.EncodeDecode( type, ref m_xmlSkill);
            netBuffer.EncodeDecode( type, ref m_nDeltaSkillCount);
        }
    }
}
