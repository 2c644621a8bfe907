/*
 * Request packet that holds a routing key and a vector of T_stPlayerTraining entries. EncodeDecode
 * moves the key and then the vector through the buffer, and the reading side must use that same
 * order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RQ_SAVE : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The vector is created with its element struct name and is never null before EncodeDecode
        /// passes it by ref.
        /// </summary>
        public packetVector m_vecPlayerTraining	= new packetVector("T_stPlayerTraining");
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_SAVE;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RQ_SAVE();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>( type, ref m_keyRoute );
            netBuffer.EncodeDecode<packetVector>( type, ref m_vecPlayerTraining );
        }
    }
}
