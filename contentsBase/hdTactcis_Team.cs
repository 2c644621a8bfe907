/*
 * Stores a team-wide tactic as a data table row: a name and five byte-sized settings. The
 * constructor records the table type through GetTalbeType, and Allocator returns a new row typed
 * the same way. EncodeDecode handles the base part first, then the name, then the bytes in
 * declaration order.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdTactcis_Team : IBaseData
    {

        public string   m_strName = "";
        public byte     m_byDefenceLine;
        public byte     m_byWidth;
        public byte     m_byTempo;
        public byte m_byWasteTime;
        public byte m_byOffsideTrap;
        static public IBaseData Allocator() { return new hdTactcis_Team(); }
        static public TTYPE GetTalbeType() { return TTYPE.eData_Tactics_Team; }

        public hdTactcis_Team()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Runs before the team fields, so the base data always leads this row's encoding.
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode(type, ref m_strName);
            buffer.EncodeDecode(type, ref m_byDefenceLine);
            buffer.EncodeDecode(type, ref m_byWidth);
            buffer.EncodeDecode(type, ref m_byTempo);
            buffer.EncodeDecode(type, ref m_byWasteTime);
            buffer.EncodeDecode(type, ref m_byOffsideTrap);
        }
    }
}
