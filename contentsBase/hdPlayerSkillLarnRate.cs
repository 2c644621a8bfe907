/*
 * Data table row type keyed by an ePositionPlayer value that holds four float rates: m_fAttSkill,
 * m_fDefSkill, m_fCommSkill and m_fGKSkill. EncodeDecode handles the position and then the rates
 * after the base row fields, and the constructor and GetTalbeType give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSkillLarnRate
    public class hdPlayerSkillLarnRate : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillLarnRate();
        }
		public ePositionPlayer m_ePositionPlayer;
		public float m_fAttSkill;
		public float m_fDefSkill;
		public float m_fCommSkill;
		public float m_fGKSkill;
       
        public hdPlayerSkillLarnRate()
            : base()
        {
            // Tags the instance with this table's id, cast to ushort to match m_eTable.
            m_eTable = (ushort)TTYPE.eData_PlayerSkillLarnRate;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSkillLarnRate;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The position is encoded first, then the four floats in declaration order, four bytes
			// each.
			buffer.EncodeDecode<ePositionPlayer>(type, ref m_ePositionPlayer);
			buffer.EncodeDecode<float>(type, ref m_fAttSkill);
			buffer.EncodeDecode<float>(type, ref m_fDefSkill);
			buffer.EncodeDecode<float>(type, ref m_fCommSkill);
			buffer.EncodeDecode<float>(type, ref m_fGKSkill);
        }
    }
}
