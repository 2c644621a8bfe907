/*
 * Describes a team row with a description string and a player link. The constructor sets the table
 * type and builds the link. EncodeDecode handles the base part and then only the description.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    public class hdTeam : IBaseData
    {
        public CLinkData m_linkPlayer;
        public string m_strDesc = "";
        static public IBaseData Allocator() { return new hdTeam(); }
        static public TTYPE GetTalbeType() { return TTYPE.eData_Team; }
        
        public hdTeam()
        {
            m_eTable = (ushort)GetTalbeType();
            // Built from this row and the string "m_linkPlayer", which matches the field's own
            // name; it is not passed to the buffer in EncodeDecode.
            m_linkPlayer = new CLinkData(this, "m_linkPlayer");
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode(type, ref m_strDesc);
        }
    }
}
