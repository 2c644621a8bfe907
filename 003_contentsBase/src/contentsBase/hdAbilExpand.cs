/*
 * Defines the row type for the AbilExpand data table. It has four integer fields read and written
 * by one EncodeDecode method, a constructor that tags the row with its table type, and a static
 * Allocator that creates empty rows.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdAbilExpand : IBaseData
    {
        public int m_nNeedExp;
        public int m_nTakeExpPer;
        public int m_nMoney;
        public int m_nTakeExpLv;
        public hdAbilExpand()
            : base()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator() 
        {
            return new hdAbilExpand();
        }


        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_AbilExpand;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The same method encodes and decodes, so the field order here is the row layout.
            buffer.EncodeDecode<int>(type, ref m_nNeedExp);
            buffer.EncodeDecode<int>(type, ref m_nTakeExpPer);
            buffer.EncodeDecode<int>(type, ref m_nMoney);
            buffer.EncodeDecode<int>(type, ref m_nTakeExpLv);
        }
    }

}
