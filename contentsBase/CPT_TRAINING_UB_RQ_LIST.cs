/*
 * Request packet that carries only the routing key m_keyRoute. GetPacketType tags it with its
 * packet type, and EncodeDecode either writes or reads that one long, depending on the type
 * argument.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RQ_LIST : netPacketBase
    {
        public long m_keyRoute;
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_LIST;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RQ_LIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>( type, ref m_keyRoute );
        }
	}
}
