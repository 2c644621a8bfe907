/*
 * Holds one nation ranking entry: the nation index, current rank, rank change, and the old and
 * current point totals. EncodeDecode moves them in declaration order.
 */
using utilCommon;

namespace contentsBase
{
    public class T_stRankNation : netCustomBase
    {
        public const string m_constStructName = "T_stRankNation";

        public ushort m_indexNation;
        public int m_nRankNation;
        /// <summary>
        /// Signed, so a change can be positive or negative. It is sent as given, not computed from
        /// the two point values here.
        /// </summary>
        public int m_nDeltaRank;
        public float m_fPointNationOld;
        public float m_fPointNationCurrent;

        public T_stRankNation()
        {
        }

        public static object Allocator()
        {
            return new T_stRankNation();
        }

        /// <summary>
        /// The old points precede the current points; swapping these two calls would swap their
        /// meaning on the other side.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_indexNation);
            sendBuffer.EncodeDecode(eType, ref m_nRankNation);
            sendBuffer.EncodeDecode(eType, ref m_nDeltaRank);
            sendBuffer.EncodeDecode(eType, ref m_fPointNationOld);
            sendBuffer.EncodeDecode(eType, ref m_fPointNationCurrent);
        }

        
    }

}
