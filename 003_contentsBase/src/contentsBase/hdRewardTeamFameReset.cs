/*
 * Describes a team fame-reset reward row covering the ranks from m_usBeginRank to m_usEndRank,
 * with a link to the goods returned. EncodeDecode moves the two ranks after the base data.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdRewardTeamFameReset : IBaseData
    {
        public UInt16       m_usBeginRank;                  // 보상 시작 순위
        public UInt16       m_usEndRank;                    // 보상 끝 순위
        public CLinkData    m_linkShopGoods;                // 보상 리턴 CGoods

        // Constructor
        public hdRewardTeamFameReset()
        {
            m_eTable = (ushort)GetTalbeType();

            // The link gets this row and its field name. It is not passed through EncodeDecode, so
            // only the two ranks travel with the row there.
            m_linkShopGoods = new CLinkData (this, "m_linkShopGoods");
        }

        // Method
        public static IBaseData Allocator() {
            return new hdRewardTeamFameReset();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Reward_TeamFameReset;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<UInt16> (type, ref m_usBeginRank);
            buffer.EncodeDecode<UInt16> (type, ref m_usEndRank);
        }
    }
}
