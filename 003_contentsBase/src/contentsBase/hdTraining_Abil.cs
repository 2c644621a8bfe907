/*
 * Serializable data row that pairs a player training type with two integer vectors, a base list
 * and a bonus list. The constructor stamps the row with its table id, Allocator hands out blank
 * rows, and EncodeDecode moves the three fields through the buffer after the base-class fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdTraining_Abil : IBaseData
    {
        public ePlayerTrainigType m_ePlayerTrainigType;
        public packetVector m_vecAbilPlayerBase = new packetVector("INT");

        public packetVector m_vecAbilPlayerBonus = new packetVector("INT");

        public hdTraining_Abil()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTraining_Abil();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Training_Abil;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Encoding and decoding share this one sequence, so the order below is the buffer
            // layout in both directions.
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<ePlayerTrainigType>(type, ref m_ePlayerTrainigType);
            buffer.EncodeDecode<packetVector>(type, ref m_vecAbilPlayerBase);
            buffer.EncodeDecode<packetVector>(type, ref m_vecAbilPlayerBonus);
        }
    }
}
