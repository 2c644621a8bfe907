using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_PLAYER_UB_RS_NAME_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public string m_strPlayerName = string.Empty;
        public int m_nUseCash;

        public CPT_PLAYER_UB_RS_NAME_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4216;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_NAME_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_nUseCash);
            // The string is handled after the int; swapping these two calls would misalign both
            // values for a peer that keeps this order.
            netBuffer.EncodeDecode(type, ref m_strPlayerName);
        }
    }
}
