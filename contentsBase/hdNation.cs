/*
 * Defines two IBaseData table rows, nations and nation clubs, each tagged with its table type in
 * its constructor. EncodeDecode handles the base class part first, then the row's plain fields in
 * a fixed order, then calls OnEncodeDecodeDone. Only when decoding does it then call
 * OnPrepareLinkIDToPointer. The CLinkData fields never appear in the encoded sequence; each is
 * created in the constructor with the text of its own field name.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdNation : IBaseData
    {
        public string m_strNationName = "";
        public int m_nNationUnite = 0;
        public byte m_byIsEnable = 0;
        public ushort m_indexScoutRegion = 0;
        public byte m_byIsTeamCreate = 0;
        public string m_strFlagImg = "";
        public string m_strEnglishName = "";
        public string m_strInitial = "";
        /// <summary>
        /// Not part of the encoded field list. The constructor replaces this null with a CLinkData
        /// that holds this row and the literal field name.
        /// </summary>
        public CLinkData m_linkPlayer = null;	// 선수 링크
        public ushort m_indexUniformHome = 0;
        public ushort m_indexUniformAway = 0;
        public CLinkData m_linkClub = null;	// 클럽 링크
        public CLinkData m_linkVirutalPlayerName = null;
        public int m_nNameGroup = 0;	// 선수 이름 DB
        public string m_strInitial2 = "";
        public CLinkData m_linkTeamColor = null;
        public int m_nISO3166_1 = 0;
        public string m_strInitialUI = "";
        public static IBaseData Allocator()
		{
			return new hdNation();
		}
		public static TTYPE GetTalbeType()
		{
            return TTYPE.eData_Nation;
		}
		

		public hdNation()
		{
            // m_eTable is a ushort, so the TTYPE value is cast down when the row is built.
            m_eTable = (ushort)GetTalbeType();
            // Each string literal must match its field's name exactly. The compiler does not check
            // this, so renaming a link field means editing the literal too.
            m_linkPlayer = new CLinkData(this, "m_linkPlayer");
            m_linkClub = new CLinkData(this, "m_linkClub");
            m_linkVirutalPlayerName = new CLinkData(this, "m_linkVirutalPlayerName");
            m_linkTeamColor = new CLinkData(this, "m_linkTeamColor");
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Base fields come first, so the layout begins with whatever the base class handles
            // before any nation field.
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_strNationName);
            buffer.EncodeDecode(type, ref m_nNationUnite);
            buffer.EncodeDecode(type, ref m_byIsEnable);
            buffer.EncodeDecode(type, ref m_indexScoutRegion);
            buffer.EncodeDecode(type, ref m_byIsTeamCreate);
            buffer.EncodeDecode(type, ref m_strFlagImg);
            buffer.EncodeDecode(type, ref m_strEnglishName);
            buffer.EncodeDecode(type, ref m_strInitial);
            // The uniform indexes sit between the initials and the name group. Because one method
            // both reads and writes, inserting a field anywhere shifts every later field relative
            // to data already produced in this layout.
            buffer.EncodeDecode(type, ref m_indexUniformHome);
            buffer.EncodeDecode(type, ref m_indexUniformAway);
            buffer.EncodeDecode(type, ref m_nNameGroup);
            buffer.EncodeDecode(type, ref m_strInitial2);
            buffer.EncodeDecode(type, ref m_nISO3166_1);
            buffer.EncodeDecode(type, ref m_strInitialUI);

            buffer.OnEncodeDecodeDone();

            // Links are prepared only after a decode, once every plain field has been read and
            // OnEncodeDecodeDone has run. Encoding skips this step.
            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }


        }
	};
    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdNationClub : IBaseData
    {
        public ushort m_indexNation = 0;
        public string m_strClubName = "";
        public byte m_byIsEnable = 0;

        public static IBaseData Allocator()
        {
            return new hdNationClub();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_NationClub;
        }

        /// <summary>
        /// Declared after the static members but, like the other link fields, left out of
        /// EncodeDecode and built in the constructor.
        /// </summary>
        public CLinkData m_linkNation = null;	// 국가 정보
        public CLinkData m_linkTeamColor = null;

        public hdNationClub()
        {
            m_eTable = (ushort)GetTalbeType();
            m_linkNation = new CLinkData(this, "m_linkNation");
            m_linkTeamColor = new CLinkData(this, "m_linkTeamColor");
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            // The nation index is encoded as a plain ushort, separately from the m_linkNation
            // field, which is not encoded.
            buffer.EncodeDecode(type, ref m_indexNation);
            buffer.EncodeDecode(type, ref m_strClubName);
            buffer.EncodeDecode(type, ref m_byIsEnable);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }


        }
    };
}
