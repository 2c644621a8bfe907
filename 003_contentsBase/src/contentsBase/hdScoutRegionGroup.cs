/*
 * Describes a recruitment region group: a display name plus links to regions and a team color. The
 * constructor tags the row with its table type and builds both links. EncodeDecode moves only the
 * name after the base data.
 */
using dataCommon;
using utilCommon;


namespace contentsBase
{
    // 영입 지역 그룹
    public class hdScoutRegionGroup : IBaseData
    {
        public string       m_strRegionGroupName = string.Empty; // 지역이름(변경될 수 있을 수 있기 때문에)
        public CLinkData    m_linkRegion;        // 리그 Region 인덱스
        public CLinkData    m_linkTeamColor;     // 팀 컬러

        // Constructor
        public hdScoutRegionGroup()
        {
            m_eTable = (ushort)GetTalbeType();

            // Each link is given this row as owner and its field name as a string, so the strings
            // must keep matching the field names.
            m_linkRegion = new CLinkData(this, "m_linkRegion");
            m_linkTeamColor = new CLinkData(this, "m_linkTeamColor");
        }
        
		// Method
		public static IBaseData Allocator() {
            return new hdScoutRegionGroup();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Scout_RegionGroup;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string> (type, ref m_strRegionGroupName);
        }
    }
}
