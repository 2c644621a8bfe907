/*
 * Holds one row of the additional-facilities table: a facility level, a unit price and a byte
 * min/max range. The row is tagged with its table type, and EncodeDecode reads or writes its
 * fields in a fixed order.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdAdditionalFacilities : IBaseData
    {
        public T_BOUNDARY<byte> m_byUsePercent = new T_BOUNDARY<byte>();
        public byte m_nFacilitiesLevel;
        public Int32 m_nUnitPrice;

        // Constructor
        public hdAdditionalFacilities()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator() {
            return new hdAdditionalFacilities();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_AdditionalFacilities;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<byte> (type, ref m_nFacilitiesLevel);
            buffer.EncodeDecode<Int32> (type, ref m_nUnitPrice);
            // The range is handled after the level and price, even though it is declared first,
            // with the min before the max. Reordering any of these calls stops data written in the
            // current order from being read back correctly.
            buffer.EncodeDecode<byte> (type, ref m_byUsePercent.boundaryMin);
            buffer.EncodeDecode<byte> (type, ref m_byUsePercent.boundaryMax);
        }
    }
}
