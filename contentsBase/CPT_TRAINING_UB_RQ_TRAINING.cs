/*
 * Request packet with a routing key and two vectors, one of skill uses and one of item uses.
 * EncodeDecode handles the key, then the skills, then the items; swapping the two vector lines
 * would make each side read the other list.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class CPT_TRAINING_UB_RQ_TRAINING : netPacketBase
    {
        public long m_keyRoute;
        public packetVector m_vecSkill			= new packetVector("T_stSkill_Use");
		/// <summary>
		/// The element name here equals T_stItem_Use.m_constStructName, the slot-and-item-index
		/// struct defined in this namespace.
		/// </summary>
		public packetVector m_vecItem			= new packetVector("T_stItem_Use");
        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_TRAINING;
        }
        public static netPacketBase Allocator()
        {
            return new CPT_TRAINING_UB_RQ_TRAINING();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>( type, ref m_keyRoute );
            netBuffer.EncodeDecode<packetVector>( type, ref m_vecSkill );
            netBuffer.EncodeDecode<packetVector>( type, ref m_vecItem );
        }
    }
}
