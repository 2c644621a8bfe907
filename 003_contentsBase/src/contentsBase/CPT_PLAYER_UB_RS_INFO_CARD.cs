using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Player card reply; the struct is created up front so decoding fills an existing object.
    /// </summary>
    public class CPT_PLAYER_UB_RS_INFO_CARD : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public T_stPlayerCardInfo_Big m_stPlayerInfo = new T_stPlayerCardInfo_Big();

        public CPT_PLAYER_UB_RS_INFO_CARD()
        {
        }

        public override int GetPacketType()
        {
            return 4226;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_INFO_CARD();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code comes first, then the card struct.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_stPlayerInfo);
        }
    }
}
