/*
 * Serializable pair of a shop goods index and a remaining buy count, both unsigned 16-bit values
 * encoded index first.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stItemRemainBuyCount : netCustomBase
    {
        public const string m_constStructName = "T_stItemRemainBuyCount";

        public ushort m_indexShopGoods;
        /// <summary>
        /// As a ushort, the count runs from 0 to 65535 and cannot go negative.
        /// </summary>
        public ushort m_usRemainBuyCounts;

        public static object Allocator()
        {
            return new T_stItemRemainBuyCount();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<ushort>(eType, ref m_indexShopGoods);
			netBuffer.EncodeDecode<ushort>(eType, ref m_usRemainBuyCounts);
		}
	}
}
