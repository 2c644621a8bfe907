/*
 * Serializable data row of training parameters, selected by training type and an age range. It
 * holds three float coefficients, start and end values, increase limits, bonus settings, two
 * injury frequencies and a stamina cost. As in the other table rows, the constructor sets the
 * table id, Allocator returns a blank row, and EncodeDecode handles every field in one fixed order
 * used for both reading and writing.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdTraining_Formula : IBaseData
    {
        public ePlayerTrainigType m_ePlayerTrainigType;
        public byte m_byMinAge;
        public byte m_byMaxAge;

        public float m_fA;
        public float m_fB;
        public float m_fC;

        public byte m_byStartValue;
        public byte m_byEndValue;

        public byte m_byBaseIncrease;
        
        public byte m_byMinIncrease;
        public byte m_byMaxIncreaseValue;
        
        public byte m_byBonusIncrease;
        /// <summary>
        /// Declared int despite its by prefix, so it goes through the int overload of EncodeDecode
        /// and not the byte one.
        /// </summary>
        public int m_byBonusValue;
        
        public byte m_byInjuryFrequency_A;
        public byte m_byInjuryFrequency_B;
        
        public byte m_byUseStamina;

        public hdTraining_Formula()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTraining_Formula();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Training_Formula;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Base-class fields come first. A new field must be added to this one method at a
            // single place, because the same call order serves both encode and decode.
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<ePlayerTrainigType>(type, ref m_ePlayerTrainigType);
            buffer.EncodeDecode<byte>(type, ref m_byMinAge);
            buffer.EncodeDecode<byte>(type, ref m_byMaxAge);

            buffer.EncodeDecode<float>(type, ref m_fA);
            buffer.EncodeDecode<float>(type, ref m_fB);
            buffer.EncodeDecode<float>(type, ref m_fC);

            buffer.EncodeDecode<byte>(type, ref m_byStartValue);
            buffer.EncodeDecode<byte>(type, ref m_byEndValue);

            buffer.EncodeDecode<byte>(type, ref m_byBaseIncrease);

            buffer.EncodeDecode<byte>(type, ref m_byMinIncrease);
            buffer.EncodeDecode<byte>(type, ref m_byMaxIncreaseValue);

            buffer.EncodeDecode<byte>(type, ref m_byBonusIncrease);
            buffer.EncodeDecode<int>(type, ref m_byBonusValue);

            buffer.EncodeDecode<byte>(type, ref m_byInjuryFrequency_A);
            buffer.EncodeDecode<byte>(type, ref m_byInjuryFrequency_B);

            buffer.EncodeDecode<byte>(type, ref m_byUseStamina);
        }
    }
}
