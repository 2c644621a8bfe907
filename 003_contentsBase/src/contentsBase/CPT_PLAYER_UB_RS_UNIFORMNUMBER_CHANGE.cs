using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Shirt number reply; only an error code, with nothing carried back about the numbers.
    /// </summary>
    public class CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE()
        {
        }

        public override int GetPacketType()
        {
            return 4210;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Sole field; the reply has no payload beyond the result.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
