/*
 * Response packet that returns an error code, the vector of T_stPlayerTraining entries and one
 * T_stTrainingOption. The two save requests send these two kinds of data separately, and this
 * packet carries both together.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RS_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecPlayerTraining	= new packetVector("T_stPlayerTraining");
		public T_stTrainingOption m_stTrainingOption	= new T_stTrainingOption();
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_LIST;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RS_LIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is encoded first, so a reader gets it before the other fields, but
            // EncodeDecode has no branch and always handles all three fields whatever the code's
            // value.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>( type, ref m_eErrorCode );
            netBuffer.EncodeDecode<packetVector>( type, ref m_vecPlayerTraining );
            netBuffer.EncodeDecode<T_stTrainingOption>( type, ref m_stTrainingOption );
        }    
	}
}
