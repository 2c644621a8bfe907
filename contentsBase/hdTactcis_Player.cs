/*
 * Stores one player's tactical settings as a data table row: a deck number, a license index, a
 * field location and nine byte-sized tactic options. The constructor stamps each row with its
 * table type, and Allocator returns a blank row stamped the same way. EncodeDecode first runs the
 * base class part, then every field here in declaration order.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdTactcis_Player : IBaseData
    {
        // 작지만 선수 전술 덱의 일련번호.
        public int      m_nPlayerDeckNum;
        public ushort   m_indexLicensePlayer;

        /// <summary>
        /// Stays LOC_NONE until a location is assigned or decoded.
        /// </summary>
        public eLocationPlayer  m_eLocationPlayer = eLocationPlayer.LOC_NONE;

        /// <summary>
        /// This and the eight options after it are bytes, so each holds a value from 0 to 255.
        /// </summary>
        public byte m_byPassType;
        public byte m_byPressure;
        public byte m_byDefenceType;
        public byte m_byOverlapping;
        public byte m_byDribble;
        public byte m_byLongShot;
        public byte m_byCross;
        public byte m_byThroughPass;
        public byte m_byMarkingDistance;
    static public IBaseData Allocator() { return new hdTactcis_Player(); }
        static public TTYPE GetTalbeType() { return TTYPE.eData_Tactics_Player; }

        public hdTactcis_Player()
        {
            // Records the table type in the base field, so each row identifies its own table
            // without the caller setting it.
            m_eTable = (ushort)GetTalbeType();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The base fields go first, so this row's fields always follow whatever the base class
            // writes; moving this call would change the layout.
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode(type, ref m_nPlayerDeckNum);
            buffer.EncodeDecode(type, ref m_indexLicensePlayer);
            buffer.EncodeDecode(type, ref m_eLocationPlayer);
            buffer.EncodeDecode(type, ref m_byPassType);
            buffer.EncodeDecode(type, ref m_byPressure);
            buffer.EncodeDecode(type, ref m_byDefenceType);
            buffer.EncodeDecode(type, ref m_byOverlapping);
            buffer.EncodeDecode(type, ref m_byDribble);
            buffer.EncodeDecode(type, ref m_byLongShot);
            buffer.EncodeDecode(type, ref m_byCross);
            buffer.EncodeDecode(type, ref m_byThroughPass);
            buffer.EncodeDecode(type, ref m_byMarkingDistance);
        }
    }
}
