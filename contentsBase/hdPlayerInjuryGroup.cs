/*
 * Data table row type with no serialized fields of its own. It holds one CLinkData, m_linkInjury,
 * built in the constructor from this row and the field's own name, and it tags itself with its
 * table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerInjuryGroup
    public class hdPlayerInjuryGroup : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerInjuryGroup();
        }
		public CLinkData			m_linkInjury;
       
        public hdPlayerInjuryGroup()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerInjuryGroup;
            // link
			m_linkInjury = new CLinkData(this, "m_linkInjury");
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerInjuryGroup;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
        }
    }
}
