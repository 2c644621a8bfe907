/*
 * Holds one single-tour winner rank row: an integer score range plus a rank byte and a point byte.
 * The constructor tags the row with its table type. EncodeDecode moves the score min, score max,
 * rank and points, in that order, after the base data.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    // 싱글투어 등급 결괏값 
    public class hdSingleTourWinnerRank : IBaseData
    {
        // 최대 최소값 점수
        public T_BOUNDARY<int> m_nScore = new T_BOUNDARY<int>();
        // 등수
        public byte m_cRank;
        // 포인트
        public byte m_byPoint;

        // Constructor
        public hdSingleTourWinnerRank()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourWinnerRank();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_WinnerRank;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // The score range is flattened into min then max before the two byte fields.
            buffer.EncodeDecode<int>(type, ref m_nScore.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nScore.boundaryMax);
            buffer.EncodeDecode<byte>(type, ref m_cRank);
            buffer.EncodeDecode<byte>(type, ref m_byPoint);
        }
    }
}
