/*
 * Data table row type with an integer cash amount and two floats, m_fRate and m_fValueA.
 * EncodeDecode handles them in that order after the base row fields, and the constructor and
 * GetTalbeType give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSkillLevelUp
    public class hdPlayerSkillLevelUp : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillLevelUp();
        }
		/// <summary>
		/// A signed four-byte int encoded before both floats; reordering these lines would make a
		/// reader take the cash bytes as a float.
		/// </summary>
		public int m_nCash;
		public float m_fRate;
		public float m_fValueA;
       
        public hdPlayerSkillLevelUp()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerSkillLevelUp;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSkillLevelUp;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<int>(type, ref m_nCash);
			buffer.EncodeDecode<float>(type, ref m_fRate);
			buffer.EncodeDecode<float>(type, ref m_fValueA);
        }
    }
}
