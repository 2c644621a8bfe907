/*
 * Data table row type that maps an integer range to a name. Its layout is the same as the
 * satisfaction grade row without the emotion string: min, max, then name, after the base row
 * fields.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSatisfactionRecovery
    public class hdPlayerSatisfactionRecovery : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfactionRecovery();
        }
		/// <summary>
		/// Signed four-byte ints, encoded in the order min, then max.
		/// </summary>
		public int m_nMin;
		public int m_nMax;
		/// <summary>
		/// Defaults to empty, so the name is never null on a new instance.
		/// </summary>
		public string m_strName		= "";
       
        public hdPlayerSatisfactionRecovery()
            : base()
        {
            // Tags the instance with the recovery table id, which matches GetTalbeType.
            m_eTable = (ushort)TTYPE.eData_PlayerSatisfactionRecovery;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSatisfactionRecovery;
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
