/*
 * Describes a player-retirement reward row: an experience level and a link to the shop goods
 * granted. EncodeDecode moves only the level after the base data, and the link is built in the
 * constructor.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdRewardPlayeRetirement : IBaseData
    {
        // Record
        public Byte m_byExperienceLevel;
        public CLinkData m_linkPlayerRetirementShopGoods;      // eType(GOODS), eItem(Id), iCount(OwnNumber)

        // Constructor
        public hdRewardPlayeRetirement()
        {
            m_eTable = (ushort)GetTalbeType();

            // The link is given this row and the field's own name as a string. Renaming the field
            // means updating that string as well.
            m_linkPlayerRetirementShopGoods = new CLinkData(this, "m_linkPlayerRetirementShopGoods");
        }

        // Method
        public static IBaseData Allocator()
        {
            return new hdRewardPlayeRetirement();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Reward_PlayeRetirement;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<Byte>(type, ref m_byExperienceLevel);
        }
    }
}
