/*
 * Defines the row type for the PosExpand table with seven integer fields. Allocator creates empty
 * rows, the constructor tags them with the table type, and EncodeDecode moves the fields in both
 * directions.
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class hdPosExpand : IBaseData
    {
        public int m_byPos;
        public int m_isPos_GK;
        public int m_byAtk;
        public int m_byDef;
        public int m_byPhy;
        public int m_byMen;
        public int m_byGK;
        public hdPosExpand()
            : base()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator()
        {
            return new hdPosExpand();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PosExpand;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Every field is encoded as int in declaration order, including the ones with a by
            // prefix.
            buffer.EncodeDecode<int>(type, ref m_byPos );
            buffer.EncodeDecode<int>(type, ref m_isPos_GK);
            buffer.EncodeDecode<int>(type, ref m_byAtk);
            buffer.EncodeDecode<int>(type, ref m_byDef);
            buffer.EncodeDecode<int>(type, ref m_byPhy);
            buffer.EncodeDecode<int>(type, ref m_byMen);
            buffer.EncodeDecode<int>(type, ref m_byGK);
        }
    }
}
