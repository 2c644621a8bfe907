/*
 * A response carrying an error code, a one-byte level change and three 32-bit ints. EncodeDecode
 * moves all of them through the buffer in declaration order.
 */
namespace contentsBase
{
    using netCommon;
    using utilCommon;

    public class CPT_PLAYER_SKILL_UB_RS_LEVEL_UP : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// This is a byte, so the reported change ranges from 0 to 255 and cannot be negative.
        /// </summary>
        public byte m_deltaSkillLevel;
        public int m_useCash;
        public int m_nUseDollar;
        public int m_nCashType;

        public CPT_PLAYER_SKILL_UB_RS_LEVEL_UP()
        {
        }

        public override int GetPacketType()
        {
            return 4282;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_SKILL_UB_RS_LEVEL_UP();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_deltaSkillLevel);
            netBuffer.EncodeDecode(type, ref m_useCash);
            netBuffer.EncodeDecode(type, ref m_nUseDollar);
            netBuffer.EncodeDecode(type, ref m_nCashType);
        }
    }
}
