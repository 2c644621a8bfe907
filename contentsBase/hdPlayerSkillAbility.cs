/*
 * Data table row type for a skill: a name, a category enum, a vector of T_stPlayerSkillAttribute
 * entries, a description and an image string. EncodeDecode handles them in declaration order after
 * the base row fields, and the constructor and GetTalbeType give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSkillAbility
    public class hdPlayerSkillAbility : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillAbility();
        }
		public string m_strSkillName		= "";
		public ePlayerSkillCategory m_ePlayerSkillCategory;
		/// <summary>
		/// Built with its element struct name and preallocated, so the vector is not null when
		/// EncodeDecode passes it by ref.
		/// </summary>
		public packetVector m_vecPlayerSkillAttribute	= new packetVector("T_stPlayerSkillAttribute");
		public string m_strDesc		= "";
		public string m_strImg		= "";
       
        public hdPlayerSkillAbility()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerSkillAbility;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSkillAbility;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strSkillName);
			buffer.EncodeDecode<ePlayerSkillCategory>(type, ref m_ePlayerSkillCategory);
			// The vector sits between the category and the description; its length varies, so
			// where the later strings fall in the buffer depends on how many entries it holds.
			buffer.EncodeDecode<packetVector>(type, ref m_vecPlayerSkillAttribute);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<string>(type, ref m_strImg);
        }
    }
}
