/*
 * Data table row type that maps an integer range to a grade name and an emotion string.
 * EncodeDecode handles the two bounds and then the two strings after the base row fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSatisfactionGrade
    public class hdPlayerSatisfactionGrade : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfactionGrade();
        }
		/// <summary>
		/// m_nMin and m_nMax are signed four-byte ints, encoded before both strings.
		/// </summary>
		public int m_nMin;
		public int m_nMax;
		/// <summary>
		/// Both strings default to empty rather than null on a new instance.
		/// </summary>
		public string m_strName		= "";
		public string m_strEmotion		= "";
       
        public hdPlayerSatisfactionGrade()
            : base()
        {
            // Tags the instance with the grade table id, which matches GetTalbeType.
            m_eTable = (ushort)TTYPE.eData_PlayerSatisfactionGrade;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSatisfactionGrade;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<int>(type, ref m_nMin);
			buffer.EncodeDecode<int>(type, ref m_nMax);
			buffer.EncodeDecode<string>(type, ref m_strName);
			buffer.EncodeDecode<string>(type, ref m_strEmotion);
        }
    }
}
