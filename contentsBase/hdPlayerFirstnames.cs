/*
 * Data table row type with a first name and a nation group index, tagged with its table id in the
 * constructor and by GetTalbeType. Allocator returns a new instance whose name is empty.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerFirstnames
    public class hdPlayerFirstnames : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerFirstnames();
        }
		public string m_strFirstname		= "";
		public ushort m_idxexNationGroupByName;
       
        public hdPlayerFirstnames()
            : base()
        {
            // Sets the instance tag to the same TTYPE member that GetTalbeType returns.
            m_eTable = (ushort)TTYPE.eData_PlayerFirstnames;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerFirstnames;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The index is encoded before the name, the reverse of declaration order; the wire
			// layout follows these calls, not the order of the fields.
			buffer.EncodeDecode<ushort>(type, ref m_idxexNationGroupByName);
			buffer.EncodeDecode<string>(type, ref m_strFirstname);
        }
    }
}
