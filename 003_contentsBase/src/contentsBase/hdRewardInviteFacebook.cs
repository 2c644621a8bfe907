/*
 * Describes a friend-invite reward row: the invite count it applies to and a link to the shop
 * goods granted. EncodeDecode moves only the count after the base data, while the link is set up
 * in the constructor.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdRewardInviteFacebook : IBaseData
    {
        // Record
        public Int32 m_nInvitedCount;                   // 총 친구를 초대한 수
        public CLinkData m_linkInviteFacebookShopGoods; // eType(GOODS), eItem(Id), iCount(OwnNumber)

        // Constructor
        public hdRewardInviteFacebook()
        {
            m_eTable = (ushort)GetTalbeType();

            // The link receives this row as owner and its own field name as a string. That string
            // must keep matching the field name.
            m_linkInviteFacebookShopGoods = new CLinkData(this, "m_linkInviteFacebookShopGoods");
        }

        // Method
        public static IBaseData Allocator()
        {
            return new hdRewardInviteFacebook();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Reward_InviteFacebook;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<Int32>(type, ref m_nInvitedCount);
        }
    }
}
