/*
 * Data table row type that maps an integer range to a name: min, then max, then name, encoded
 * after the base row fields. The constructor and GetTalbeType both give the stamina grade table
 * id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerStaminaGrade
    public class hdPlayerStaminaGrade : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerStaminaGrade();
        }
		/// <summary>
		/// Signed four-byte ints, so the bounds may be negative.
		/// </summary>
		public int m_nMin;
		public int m_nMax;
		/// <summary>
		/// Defaults to empty rather than null.
		/// </summary>
		public string m_strName		= "";
       
        public hdPlayerStaminaGrade()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerStaminaGrade;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerStaminaGrade;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<int>(type, ref m_nMin);
			buffer.EncodeDecode<int>(type, ref m_nMax);
			buffer.EncodeDecode<string>(type, ref m_strName);
        }
    }
}
