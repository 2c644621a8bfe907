/*
 * Holds one single-tour result reward row: a placing byte and the float reward rate for it.
 * EncodeDecode moves the placing, then the rate, after the base data.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    // 싱글투어 TeamType별 보상테이블
    public class hdSingleTourResultReward : IBaseData
    {
        // 등수
        public byte m_cResult;
        // 보상율
        public float m_fRewardRate;

        // Constructor
        public hdSingleTourResultReward()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourResultReward();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_ResultReward;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // The placing is a byte, so it covers values 0 to 255. The rate follows as a float.
            buffer.EncodeDecode<byte>(type, ref m_cResult);
            buffer.EncodeDecode<float>(type, ref m_fRewardRate);
        }
    }
}
