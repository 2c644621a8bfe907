/*
 * Holds one recruitment lookup row: an index plus a float interval. The constructor stamps the
 * table type, and EncodeDecode moves the index, then the interval's begin, then its end, after the
 * base data.
 */
using System;
using dataCommon;
using utilCommon;


namespace contentsBase
{
    // 영입시 필요한 선수 계산방식
    public class hdScoutFindInformation : IBaseData
    {
        public UInt16       m_usBoundIdx;               // Range(hdProtoPlayer.index, integer), 선수 인덱스
        /// <summary>
        /// Begin and end are two separate floats read in that order. Swapping the two calls would
        /// swap the interval's ends when reading existing data.
        /// </summary>
        public float        m_fBoundBegin;              // Dist({"align" : "end", label:"egends"}, boundBegin)
        public float        m_fBoundEnd;                // Dist({"align" : "start", label:"egends"}, boundEnd)

        // Constructor
        public hdScoutFindInformation()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator()
        {
            return new hdScoutFindInformation();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Scout_FindInformation;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<UInt16>(type, ref m_usBoundIdx);
            // Begin is written or read before end.
            buffer.EncodeDecode<float>(type, ref m_fBoundBegin);
            buffer.EncodeDecode<float>(type, ref m_fBoundEnd);
        }
    }
}
