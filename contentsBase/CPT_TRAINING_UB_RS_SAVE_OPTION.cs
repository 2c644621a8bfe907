/*
 * Response packet whose only payload is an ERRORCODE_PACKET result. It has the same one-field
 * layout as the save response and differs from it only in the type id that GetPacketType returns.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RS_SAVE_OPTION : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_SAVE_OPTION;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RS_SAVE_OPTION();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref m_eErrorCode );
        }
	}
}
