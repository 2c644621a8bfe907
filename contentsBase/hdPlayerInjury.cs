/*
 * Data table row type for an injury: a name, a minimum and maximum day count, and two integer
 * weights. EncodeDecode handles them after the base row fields in declaration order, and the
 * constructor and GetTalbeType both give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerInjury
    public class hdPlayerInjury : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerInjury();
        }
		public string m_strInjuryName		= "";
		public int m_nMinDay;
		public int m_nMaxDay;
		public int m_nTrainingWeight;
		public int m_nMatchWeight;
       
        public hdPlayerInjury()
            : base()
        {
            // Tags the instance with the injury table id, cast to ushort.
            m_eTable = (ushort)TTYPE.eData_PlayerInjury;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerInjury;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The name goes first, and then four signed ints of four bytes each: min day, max day,
			// training weight and match weight.
			buffer.EncodeDecode<string>(type, ref m_strInjuryName);
			buffer.EncodeDecode<int>(type, ref m_nMinDay);
			buffer.EncodeDecode<int>(type, ref m_nMaxDay);
			buffer.EncodeDecode<int>(type, ref m_nTrainingWeight);
			buffer.EncodeDecode<int>(type, ref m_nMatchWeight);
        }
    }
}
