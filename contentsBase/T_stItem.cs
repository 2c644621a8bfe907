/*
 * Serializable pair of an item index and an amount, each two bytes wide and encoded index first.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stItem : netCustomBase
    {
        public const string m_constStructName = "T_stItem";

        public ushort m_indexItem;
		/// <summary>
		/// Declared as a signed short, so the amount ranges from -32768 to 32767.
		/// </summary>
		public short m_usAmounts;

        public static object Allocator()
        {
            return new T_stItem();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<ushort>(eType, ref m_indexItem);
			netBuffer.EncodeDecode<short>(eType, ref m_usAmounts);
		}
	}
}
