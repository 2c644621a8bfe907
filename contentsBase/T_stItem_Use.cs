/*
 * Serializable pair of a skill slot enum and an item index. It is the element type of the
 * m_vecItem vector in the training request.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stItem_Use : netCustomBase
    {
        public const string m_constStructName = "T_stItem_Use";

        public eSkillSlot m_eSlot;
        public ushort m_indexItem;

        public static object Allocator()
        {
            return new T_stItem_Use();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			// The slot is encoded before the item index, and decoding must read them in the same
			// order.
			netBuffer.EncodeDecode<eSkillSlot>(eType, ref m_eSlot);
			netBuffer.EncodeDecode<ushort>(eType, ref m_indexItem);
		}
	}
}
