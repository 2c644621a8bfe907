using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_INFO : netPacketBase
    {
        /// <summary>
        /// This starts as ERRORCODE_ERROR_UNKNOWN rather than the enum default, so an instance sent
        /// without setting it reports that code.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ERROR_UNKNOWN;
        public T_stPlayerInfo m_stPlayerInfo = new T_stPlayerInfo();
        public T_stPlayerAbilityExpand m_stPlayerAbilityExpand = new T_stPlayerAbilityExpand();

        public CPT_PLAYER_UB_RS_INFO()
        {
        }

        public override int GetPacketType()
        {
            return 4204;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_INFO();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_stPlayerInfo);
            netBuffer.EncodeDecode(type, ref m_stPlayerAbilityExpand);
        }
    }
}
