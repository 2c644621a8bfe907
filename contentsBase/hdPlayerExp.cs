/*
 * Data table row type with one experience value. The constructor stamps m_eTable with the table
 * id, GetTalbeType returns that same id without an instance, and EncodeDecode appends the value
 * after the base row fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerExp
    public class hdPlayerExp : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerExp();
        }
		public int m_nExpValue;
       
        public hdPlayerExp()
            : base()
        {
            // TTYPE is narrowed to ushort for m_eTable. GetTalbeType must return the same member,
            // or the instance tag and the static id would disagree.
            m_eTable = (ushort)TTYPE.eData_PlayerExp;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerExp;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The base fields go first, so m_nExpValue always follows them in the buffer.
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<int>(type, ref m_nExpValue);
        }
    }
}
