/*
 * Describes a league reward row. It ties a competition index, a final-stage index and a rank
 * within that stage to a reward-group index. The constructor stamps the table type, and
 * EncodeDecode moves the four fields after the base data.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 리그 보상
    public class hdRewardCompetition : IBaseData
    {
        public ushort       m_indexCompetition;      // Range(dbCompetition.m_indexCompetition, integer)
        public ushort       m_usFinalStageIdx;      // Range(dbCompetitionStage.m_Index, integer)
        public int          m_nRankInFinalStage;    // Range(0, integer), 최종 스테이지에서 맴돌았는지 순위
        public ushort       m_indexRewardGroup;     // Range(dbRewardGroup.m_Index, integer) , 보상값 결정 Table인덱스 

        // Constructor
        public hdRewardCompetition()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdRewardCompetition();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_RewardCompetition;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<ushort> (type, ref m_indexCompetition);
            buffer.EncodeDecode<ushort> (type, ref m_usFinalStageIdx);
            // The rank is passed as Int32, matching its int declaration, while the three indices
            // go through as ushort. Changing any field's type here changes the record layout that
            // both directions expect.
            buffer.EncodeDecode<Int32> (type, ref m_nRankInFinalStage);
            buffer.EncodeDecode<ushort> (type, ref m_indexRewardGroup);
        }
    }
}
