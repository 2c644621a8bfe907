/*
 * Defines team-name parts, team-colour records and broadcast-text rows. Each is an IBaseData
 * subclass that stamps its TTYPE tag, offers a static Allocator and encodes the base fields before
 * its own. hdTeamColor also builds four CLinkData objects in its constructor and keeps a temporary
 * integer list. Neither the links nor the list is passed to EncodeDecode, so they are not part of
 * the encoded record. The System.Collections.Generic import serves that list.
 */
using System.Collections.Generic;

namespace contentsBase
{
    //글로벌팀 이름
    public class hdTeamName : dataCommon.IBaseData
    {
        public hdTeamName()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        
        public static dataCommon.IBaseData Allocator()
        {
            return new hdTeamName();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_TeamName;
        }

        /// <summary>
        /// Encodes the three name parts after the base fields in first, middle, last order.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_stFirstName);
            buffer.EncodeDecode<string>(type, ref m_stMiddleName);
            buffer.EncodeDecode<string>(type, ref m_stLastName);
        }

        public string m_stFirstName = string.Empty;
        public string m_stMiddleName = string.Empty;
        public string m_stLastName = string.Empty;

    }

	/// <summary>
	/// Team colour record whose encoded part covers the type, name, grade, player count, year, two
	/// byte vectors, a description and a use flag.
	/// </summary>
	public class hdTeamColor : dataCommon.IBaseData
	{
		public hdTeamColor()
		{
			m_eTable	= ( ushort )GetTalbeType();

            // Each link receives this record as owner and a string that spells its own field name
            // exactly; the string must still match if the field is renamed.
            m_linkNation						= new dataCommon.CLinkData( this, "m_linkNation" );
			m_linkLicensePlayer					= new dataCommon.CLinkData( this, "m_linkLicensePlayer" );
            m_linkClub                          = new dataCommon.CLinkData(this, "m_linkClub");
            m_linkScoutRegionGroup              = new dataCommon.CLinkData(this, "m_linkScoutRegionGroup");

		}
		
		public static dataCommon.IBaseData Allocator()
		{
			return new hdTeamColor();
		}
		
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_TeamColor;
		}

		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<ushort>(type, ref m_usType);
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<string>(type, ref m_strGrade);
            buffer.EncodeDecode<byte>(type, ref m_byNumPlayer);
            buffer.EncodeDecode<ushort>(type, ref m_wYear);
            // The ability and amount vectors are encoded as two independent vectors; nothing in
            // this record checks that they hold the same number of entries.
            buffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecEffectAbil);
            buffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecEffectAmount);
            buffer.EncodeDecode<string>(type, ref m_strDescription);
            buffer.EncodeDecode<byte>(type, ref m_byIsUsing);
        }

        public ushort m_usType;                             // 팀 타입 

        public string m_strName = string.Empty;             // 국가명/클럽명

        public string m_strGrade = string.Empty;            // 리그 등급

        public byte m_byNumPlayer;                          // 팀 색상에 등장하는 선수 수

        public ushort m_wYear;                              // 년도

        public utilCommon.packetVector m_vecEffectAbil = new utilCommon.packetVector("BYTE"); // 효과 적용 대상

        public utilCommon.packetVector m_vecEffectAmount = new utilCommon.packetVector("BYTE"); // 효과 발동 수치

        public string m_strDescription = string.Empty;      // 설명 내용

        public byte m_byIsUsing;                            // 사용 여부

        // link table
        public dataCommon.CLinkData m_linkNation;		    //!< 국가 연결 데이터
        public dataCommon.CLinkData m_linkLicensePlayer;	//!< 선수 원본 데이터
        public dataCommon.CLinkData m_linkClub;             //!< 클럽 연결 데이터
        public dataCommon.CLinkData m_linkScoutRegionGroup; //!< 지역 스카우팅 그룹 연결 데이터

        // temp table
        public List<int> m_tmpListPlayerOriginalIndex = new List<int>();
    }

    /// <summary>
    /// Broadcast text row with six fields, all encoded as strings, including m_strPower,
    /// m_strDistance and m_strAngle.
    /// </summary>
    public class hdTextBroadCast : dataCommon.IBaseData
    {
        public hdTextBroadCast()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTextBroadCast();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_TextBroadCast;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_strEvent);
            buffer.EncodeDecode<string>(type, ref m_strPower);
            buffer.EncodeDecode<string>(type, ref m_strDistance);
            buffer.EncodeDecode<string>(type, ref m_strAngle);
            buffer.EncodeDecode<string>(type, ref m_strLocation);
            buffer.EncodeDecode<string>(type, ref m_strText);
        }

        public string m_strEvent = string.Empty;
        public string m_strPower = string.Empty;
        public string m_strDistance = string.Empty;
        public string m_strAngle = string.Empty;
        public string m_strLocation = string.Empty;
        public string m_strText = string.Empty;
    }
}
