/*
 * Request packet that pairs a routing key with one T_stTrainingOption struct. The key is encoded
 * first and the option second, and decoding reads them back in that same order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RQ_SAVE_OPTION : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The option is preallocated, so the ref passed to EncodeDecode is never null on either
        /// the encode or the decode path.
        /// </summary>
        public T_stTrainingOption m_stTrainingOption	= new T_stTrainingOption();
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_SAVE_OPTION;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RQ_SAVE_OPTION();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>( type, ref m_keyRoute );
            netBuffer.EncodeDecode<T_stTrainingOption>( type, ref m_stTrainingOption );
        }
    }
}
