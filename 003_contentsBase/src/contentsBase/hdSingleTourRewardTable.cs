/*
 * Holds one single-tour reward table row made of four integer min/max ranges: a reward config
 * value, and difficulty, team and league rewards. The constructor tags the row with its table
 * type. EncodeDecode flattens each range into its min then its max.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    // 싱글투어 보상표 테이블
    public class hdSingleTourRewardTable : IBaseData
    {
        // 최대 최소 보상받을 수 있는 최대 빈값
        public T_BOUNDARY<int> m_nRewardConfigValue = new T_BOUNDARY<int>();
        // 난이도 보상 테이블의 최대 최소 보상 값
        public T_BOUNDARY<int> m_nDifficultyReward = new T_BOUNDARY<int>();
        // 팀 보상 테이블의 최대 최소 보상값
        public T_BOUNDARY<int> m_nDifficultyTeamReward = new T_BOUNDARY<int>();
        // 리그 보상 테이블의 최대 최소 보상값
        public T_BOUNDARY<int> m_nLeagueReward = new T_BOUNDARY<int>();

        // Constructor
        public hdSingleTourRewardTable()
        {
            // Allocator relies on this constructor to stamp the reward-table type into every row
            // it creates.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdSingleTourRewardTable();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_SingleTour_ResultRewardTable;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // The four ranges produce eight ints after the base data, in declaration order and min
            // before max. For example, the league max is the eighth value.
            buffer.EncodeDecode<int>(type, ref m_nRewardConfigValue.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nRewardConfigValue.boundaryMax);
            buffer.EncodeDecode<int>(type, ref m_nDifficultyReward.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nDifficultyReward.boundaryMax);
            buffer.EncodeDecode<int>(type, ref m_nDifficultyTeamReward.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nDifficultyTeamReward.boundaryMax);
            buffer.EncodeDecode<int>(type, ref m_nLeagueReward.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nLeagueReward.boundaryMax);
        }
    }
}
