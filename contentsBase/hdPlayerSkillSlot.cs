/*
 * Data table row type with a vector of slot count values, a total-sum float and a skill chance
 * float. EncodeDecode handles them in that order after the base row fields, and the constructor
 * and GetTalbeType give its table id.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    //==============================================================	class hdPlayerSkillSlot
    public class hdPlayerSkillSlot : IBaseData                                                                               
    {
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillSlot();
        }
		/// <summary>
		/// Its element name is the string FLOAT instead of a struct name, and it is preallocated so
		/// it is not null when EncodeDecode passes it by ref.
		/// </summary>
		public packetVector m_vecSlotCount	= new packetVector("FLOAT");
		public float m_fSlotChanceTotalSum;
		public float m_fSkillChance;
       
        public hdPlayerSkillSlot()
            : base()
        {
            m_eTable = (ushort)TTYPE.eData_PlayerSkillSlot;
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerSkillSlot;
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The vector comes first, so the positions of both floats in the buffer depend on its
			// length.
			buffer.EncodeDecode<packetVector>(type, ref m_vecSlotCount);
			buffer.EncodeDecode<float>(type, ref m_fSlotChanceTotalSum);
			buffer.EncodeDecode<float>(type, ref m_fSkillChance);
        }
    }
}
