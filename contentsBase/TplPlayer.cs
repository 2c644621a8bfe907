/*
 * Defines data table records for players, positions, position relations, virtual player names and
 * images, license players, per-formation creation counts, creation settings and grade ranges. Each
 * record class follows one pattern: a static Allocator returns a new instance, a static
 * GetTalbeType names its TTYPE table, the constructor stores that table id in m_eTable as a
 * ushort, and EncodeDecode calls the base version first and then reads or writes its own fields in
 * a fixed order. hdLicensePlayer extends hdPlayer, so its serialized form is the complete hdPlayer
 * layout followed by the license fields.
 */
using System;

namespace contentsBase
{
	/// <summary>
	/// Serves both as the record for its own table and as the base of hdLicensePlayer, so any
	/// change to its encoded fields also shifts the layout of every license player record.
	/// </summary>
	public class hdPlayer : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdPlayer();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Player;
		}

		public string m_strPlayerName = "";
		public string m_strPlayerNickName = "";
		public string m_strBigImg = "";
		public string m_strSmallImg = "";

		/// <summary>
		/// Flags are held as byte values rather than bool and are encoded in the order listed,
		/// right after the four strings.
		/// </summary>
		public byte m_isEnable = 0;
		public byte m_isTrial = 0;
		public byte m_isScout = 0;
		public byte m_isFa = 0;
		public byte m_isWorldCup = 0;
		public byte m_isWorldCupFirst = 0;
		public byte m_isCreateTeam = 0;
		public byte m_isRandom = 0;

		/// <summary>
		/// Link fields are built in the constructor from this record and their own field name;
		/// EncodeDecode does not write or read them.
		/// </summary>
		public dataCommon.CLinkData m_linkNation;
		public dataCommon.CLinkData m_linkTeamColor;

		public hdPlayer()
		{
			// GetTalbeType here binds to hdPlayer's static method, so when a hdLicensePlayer is
			// built this first stores eData_Player and the derived constructor then overwrites it.
			m_eTable			= (ushort)GetTalbeType();
			m_linkNation		= new dataCommon.CLinkData(this, "m_linkNation");
			m_linkTeamColor		= new dataCommon.CLinkData(this, "m_linkTeamColor");
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			// Base fields come first, so a reader consumes the IBaseData part before reaching the
			// player name strings.
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_strPlayerName);
			buffer.EncodeDecode(type, ref m_strPlayerNickName);
			buffer.EncodeDecode(type, ref m_strBigImg);
			buffer.EncodeDecode(type, ref m_strSmallImg);

			buffer.EncodeDecode(type, ref m_isEnable);
			buffer.EncodeDecode(type, ref m_isTrial);
			buffer.EncodeDecode(type, ref m_isScout);
			buffer.EncodeDecode(type, ref m_isFa);
			buffer.EncodeDecode(type, ref m_isWorldCup);
			buffer.EncodeDecode(type, ref m_isWorldCupFirst);
			buffer.EncodeDecode(type, ref m_isCreateTeam);
			buffer.EncodeDecode(type, ref m_isRandom);
		}
	}

	public class hdPosition : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdPosition();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Position;
		}

		/// <summary>
		/// Starts as POS_NONE and stays so unless a decode writes another value into it.
		/// </summary>
		public ePositionPlayer m_ePositionPlayer = ePositionPlayer.POS_NONE;
		public string m_strPositionName = "";
		public int m_nPositionOrder;

		public hdPosition()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);
			
			buffer.EncodeDecode(type, ref m_ePositionPlayer);
			buffer.EncodeDecode(type, ref m_strPositionName);
			buffer.EncodeDecode(type, ref m_nPositionOrder);
		}
	}

	public class hdPositionRelation : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdPositionRelation();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PositionRelation;
		}

		public ePositionPlayer m_ePositionPlayer = ePositionPlayer.POS_NONE;
		public string m_strRelation = "";

		/// <summary>
		/// Built like the links in hdPlayer and, likewise, not among the fields EncodeDecode
		/// handles.
		/// </summary>
		public dataCommon.CLinkData m_linkPosition;

		public hdPositionRelation()
		{
			m_eTable = (ushort)GetTalbeType();
			m_linkPosition = new dataCommon.CLinkData(this, "m_linkPosition");
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_ePositionPlayer);
			buffer.EncodeDecode(type, ref m_strRelation);
		}
	}

	public class hdVirtualPlayerName : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdVirtualPlayerName();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerName;
		}

		public string m_strPlayerName = "";
		public ushort m_indexNation;

		public hdVirtualPlayerName()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			// The nation index is encoded before the name, the reverse of declaration order; the
			// wire layout follows this method, not the field list.
			buffer.EncodeDecode(type, ref m_indexNation);
			buffer.EncodeDecode(type, ref m_strPlayerName);
		}
	}

	public class hdVirtualPlayerImg : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdVirtualPlayerImg();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerImg;
		}

		public string m_strBigImg = "";
		public string m_strSmallImg = "";
		public ushort m_indexNation;

		public hdVirtualPlayerImg()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			// Same ordering rule as the name record: the nation index leads, then the big and
			// small image strings.
			buffer.EncodeDecode(type, ref m_indexNation);
			buffer.EncodeDecode(type, ref m_strBigImg);
			buffer.EncodeDecode(type, ref m_strSmallImg);
		}
	}

    /// <summary>
    /// Its static GetTalbeType hides hdPlayer's rather than overriding it, so the table id returned
    /// depends on the class named in the call: hdLicensePlayer.GetTalbeType() gives
    /// eData_LicensePlayer, hdPlayer.GetTalbeType() gives eData_Player.
    /// </summary>
    public class hdLicensePlayer : hdPlayer
    {
        public new static dataCommon.IBaseData Allocator()
        {
            return new hdLicensePlayer();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_LicensePlayer;
        }

        public int m_indexOriginalPlayer;
        public byte m_byHeight;
        public byte m_byWeight;
        public byte m_byAge;
        public UInt16 m_wYear;
        public UInt16 m_indexNation;
        public UInt16 m_indexClub;
        public byte m_nFoot;
        public byte m_byExperienceLevel;

        /// <summary>
        /// Ranges use T_BOUNDARY, and each one is encoded as boundaryMin followed by boundaryMax.
        /// </summary>
        public T_BOUNDARY<int> m_nExp = new T_BOUNDARY<int>();

        public ePositionPlayer m_eBestPosition = ePositionPlayer.POS_NONE;
        public float m_fAvgAbility;
        public int m_nFanCount; // 구단팬들의 수		

        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
        public T_stPlayerAbility m_stAbility = new T_stPlayerAbility();
        public T_stPlayerTalent m_stPlayerTalent = new T_stPlayerTalent();

        public T_BOUNDARY<byte> m_byRetirementAge = new T_BOUNDARY<byte>();	/// 은퇴?사이
        public T_BOUNDARY<byte> m_byDeclineAge = new T_BOUNDARY<byte>();	/// 쇠퇴?사이
        public T_BOUNDARY<byte> m_byDeclineRate = new T_BOUNDARY<byte>();	/// 쇠퇴율

        /// <summary>
        /// Runs after hdPlayer's constructor, so m_eTable ends as eData_LicensePlayer while the two
        /// link fields created by hdPlayer stay in place.
        /// </summary>
        public hdLicensePlayer()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            // Handles the whole hdPlayer layout, including its IBaseData part, before any license
            // field.
            base.EncodeDecode(type, ref buffer);


            buffer.EncodeDecode(type, ref m_indexOriginalPlayer);
            buffer.EncodeDecode(type, ref m_byHeight);
            buffer.EncodeDecode(type, ref m_byWeight);
            buffer.EncodeDecode(type, ref m_byAge);
            buffer.EncodeDecode(type, ref m_wYear);
            buffer.EncodeDecode(type, ref m_indexNation);
            buffer.EncodeDecode(type, ref m_indexClub);
            buffer.EncodeDecode(type, ref m_nFoot);
            buffer.EncodeDecode(type, ref m_byExperienceLevel);

            buffer.EncodeDecode(type, ref m_nExp.boundaryMin);
            buffer.EncodeDecode(type, ref m_nExp.boundaryMax);

            buffer.EncodeDecode(type, ref m_eBestPosition);
            buffer.EncodeDecode(type, ref m_fAvgAbility);

            // The three nested structs are each passed whole to the buffer, between the average
            // ability and the age ranges.
            buffer.EncodeDecode(type, ref m_stPosition);
            buffer.EncodeDecode(type, ref m_stAbility);
            buffer.EncodeDecode(type, ref m_stPlayerTalent);


            buffer.EncodeDecode(type, ref m_byRetirementAge.boundaryMin);
            buffer.EncodeDecode(type, ref m_byRetirementAge.boundaryMax);

            buffer.EncodeDecode(type, ref m_byDeclineAge.boundaryMin);
            buffer.EncodeDecode(type, ref m_byDeclineAge.boundaryMax);

            buffer.EncodeDecode(type, ref m_byDeclineRate.boundaryMin);
            buffer.EncodeDecode(type, ref m_byDeclineRate.boundaryMax);

            // The fan count is declared before the nested structs but encoded last, after the
            // decline rate range, so readers must take it from the end of the record.
            buffer.EncodeDecode(type, ref m_nFanCount);
        }
    }

	/// <summary>
	/// Holds, per formation name, how many players to create for each position code.
	/// </summary>
	public class hdCreatePlayerCount : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdCreatePlayerCount();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_CreatePlayerCount;
		}

		public string m_strFormationName = "";
		public int m_nGKCount;
		public int m_nDLCount;
		public int m_nDCCount;
		public int m_nDRCount;
		public int m_nWBLCount;
		public int m_nDMCount;
		public int m_nWBRCount;
		public int m_nMLCount;
		public int m_nMCCount;
		public int m_nMRCount;
		public int m_nAMLCount;
		public int m_nAMCCount;
		public int m_nAMRCount;
		public int m_nLWFCount;
		public int m_nSTCount;
		public int m_nRWFCount;

		public hdCreatePlayerCount()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			// The formation name is followed by sixteen position counts in declaration order;
			// reading with a different count list would misalign every later field.
			buffer.EncodeDecode(type, ref m_strFormationName);
			buffer.EncodeDecode(type, ref m_nGKCount);
			buffer.EncodeDecode(type, ref m_nDLCount);
			buffer.EncodeDecode(type, ref m_nDCCount);			
			buffer.EncodeDecode(type, ref m_nDRCount);
			buffer.EncodeDecode(type, ref m_nWBLCount);
			buffer.EncodeDecode(type, ref m_nDMCount);
			buffer.EncodeDecode(type, ref m_nWBRCount);
			buffer.EncodeDecode(type, ref m_nMLCount);
			buffer.EncodeDecode(type, ref m_nMCCount);
			buffer.EncodeDecode(type, ref m_nMRCount);
			buffer.EncodeDecode(type, ref m_nAMLCount);
			buffer.EncodeDecode(type, ref m_nAMCCount);
			buffer.EncodeDecode(type, ref m_nAMRCount);
			buffer.EncodeDecode(type, ref m_nLWFCount);
			buffer.EncodeDecode(type, ref m_nSTCount);
			buffer.EncodeDecode(type, ref m_nRWFCount);
		}
	}

	/// <summary>
	/// Settings used when players are created, encoded as seven byte values followed by three ints.
	/// </summary>
	public class hdConfig_CreatePlayer : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdConfig_CreatePlayer();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Config_CreatePlayer;
		}

		/// <summary>
		/// The first seven settings are bytes, so each is limited to 0 through 255; fund, fame and
		/// cash use int.
		/// </summary>
		public byte m_nCreateTeamPlayerCount;		// 클럽작위시 제공되는 선수수
		public byte m_nSelectNationPlayerCount;		// 네이션작위시 제공되는 선수수
		public byte m_nLicensePlayerCount;			// 라이센스선수 수
		public byte m_nLicensePlayerGrade;			// 최초 생성라이센스 선수 개인능력
		public byte m_nMinPlayerGrade;				// 최소 개인능력
		public byte m_nMaxPlayerGrade;				// 최대 개인능력
		public byte m_nMaxGenius;					// 최대 이스터에그 개인능력
		public int m_nFund;							// 기금
		public int m_nFame;							// 명성
		public int m_nCash;							// 캐시

		public hdConfig_CreatePlayer()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_nCreateTeamPlayerCount);
			buffer.EncodeDecode(type, ref m_nSelectNationPlayerCount);
			buffer.EncodeDecode(type, ref m_nLicensePlayerCount);
			buffer.EncodeDecode(type, ref m_nLicensePlayerGrade);
			buffer.EncodeDecode(type, ref m_nMinPlayerGrade);
			buffer.EncodeDecode(type, ref m_nMaxPlayerGrade);
			buffer.EncodeDecode(type, ref m_nMaxGenius);
			buffer.EncodeDecode(type, ref m_nFund);
			buffer.EncodeDecode(type, ref m_nFame);
			buffer.EncodeDecode(type, ref m_nCash);
		}
	}

	/// <summary>
	/// Grade record combining an integer average range with a float range and a service flag.
	/// </summary>
	public class hdPlayerGrade : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdPlayerGrade();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerGrade;
		}

		public Int32 m_nMinAvg;
		public Int32 m_nMaxAvg;

		/// <summary>
		/// Begin and end are floats, encoded as a pair right after the integer average range and
		/// before the service flag.
		/// </summary>
		public float m_fScoutPlayerCreationRateBegin;
		public float m_fScoutPlayerCreationRateEnd;

		public byte m_byIsService;				// 개인기 제공 여부( 초급 0 )

		public hdPlayerGrade()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_nMinAvg);
			buffer.EncodeDecode(type, ref m_nMaxAvg);
			
			buffer.EncodeDecode(type, ref m_fScoutPlayerCreationRateBegin);
			buffer.EncodeDecode(type, ref m_fScoutPlayerCreationRateEnd);
			buffer.EncodeDecode(type, ref m_byIsService);
		}
	}

	/// <summary>
	/// Grade record giving a name to an integer range.
	/// </summary>
	public class hdPlayerGradeTal : dataCommon.IBaseData
	{
		public new static dataCommon.IBaseData Allocator()
		{
			return new hdPlayerGradeTal();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_PlayerGrade_Tal;
		}

		public Int32 m_nMin;
		public Int32 m_nMax;

		public string m_strName = "";

		public hdPlayerGradeTal()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			// The name is encoded before the Min and Max values, the reverse of their declaration
			// order.
			buffer.EncodeDecode(type, ref m_strName);
			buffer.EncodeDecode(type, ref m_nMin);
			buffer.EncodeDecode(type, ref m_nMax);
		}
	}
}
