/*
 * Holds one attendance reward row: the accumulated attendance count it applies to, plus the fund,
 * cash and shop-goods index it grants. The constructor tags the row with its table type, and
 * EncodeDecode moves the four fields after the base data.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdRewardAttendance : IBaseData
    {
        public UInt16   m_usAccAttendance;              // 누적 출석한 횟수
        public Int32    m_nFund = 0;                    // 운영자금(돈)
        public Int32    m_nCash = 0;                    // 캐쉬(크리스탈)
        public UInt16   m_indexProtoShopGoods = 0;      // 물품 인덱스(TPartTime; hdRookieSpec, hdPartTime)

        // Constructor
        public hdRewardAttendance()
        {
            // The value comes from the static GetTalbeType, so every instance made by Allocator
            // carries the attendance-reward table type.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdRewardAttendance();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_RewardAttendance;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // One routine serves both directions. Fields follow the base data as count, fund,
            // cash, then goods index, and the encoder and decoder must agree on that sequence.
            buffer.EncodeDecode<UInt16> (type, ref m_usAccAttendance);
            buffer.EncodeDecode<Int32> (type, ref m_nFund);
            buffer.EncodeDecode<Int32> (type, ref m_nCash);
            buffer.EncodeDecode<UInt16> (type, ref m_indexProtoShopGoods);
        }
    }
}
