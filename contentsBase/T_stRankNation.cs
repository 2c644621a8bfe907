/*
 * Nation ranking entry holding a nation index, its rank, the rank change, and the nation point
 * values before and after. It derives from netCustomBase and exposes a string name constant and a
 * static Allocator. Its EncodeDecode order is the wire layout.
 */
using System;
using utilCommon;


namespace contentsBase
{
    public class T_stRankNation : netCustomBase
    {
        public const string m_constStructName = "T_stRankNation";
        public UInt16 m_indexNation;
        public Int32 m_nRankNation;
        public Int32 m_nDeltaRank;
        public float m_fPointNationOld;
        public float m_fPointNationCurrent;

        public static object Allocator()
        {
            return new T_stRankNation();
        }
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
