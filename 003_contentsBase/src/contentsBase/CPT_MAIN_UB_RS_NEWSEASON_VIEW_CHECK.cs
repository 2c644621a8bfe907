using netCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Reply carrying only an error code; the id returned by GetPacketType must match the peer's id
    /// for this message or it will be decoded as a different type.
    /// </summary>
    public class CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK()
        {
        }

        public override int GetPacketType()
        {
            return 4116;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_MAIN_UB_RS_NEWSEASON_VIEW_CHECK();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The single field on the wire; adding fields here changes the layout both ends must
            // share.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
}
