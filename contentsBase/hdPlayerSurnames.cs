/*
 * Data table row type with a surname and a nation group index, tagged with its table id in the
 * constructor and by GetTalbeType. Its layout mirrors the first-names row.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSurnames
    public class hdPlayerSurnames : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSurnames();
        }
		public string m_strSurname		= "";
		public ushort m_idxexNationGroupByName;
       
        public hdPlayerSurnames()
            : base()
        {
            // Sets the instance tag to the same TTYPE member that GetTalbeType returns.
            m_eTable = (ushort)TTYPE.eData_PlayerSurnames;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSurnames;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The index is encoded before the surname, the reverse of declaration order; the wire
			// layout follows these calls.
			buffer.EncodeDecode<ushort>(type, ref m_idxexNationGroupByName);
			buffer.EncodeDecode<string>(type, ref m_strSurname);
        }
    }
}
