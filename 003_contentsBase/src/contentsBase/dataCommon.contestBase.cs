/*
 * Defines row types for competition, stage timing, configuration, effect, interview, item, shop
 * and cash-use tables, each deriving from IBaseData. Every class pairs a static Allocator that
 * returns a fresh instance with a constructor that stamps m_eTable with that class's TTYPE table
 * id, so a newly created row already knows its table. EncodeDecode handles the base fields first
 * and then this class's own fields in a fixed sequence through one utilEncodeDecodeBuffer. The
 * same method serves both directions, chosen by the eEncodeDecode argument, so writer and reader
 * stay in step only while both run the same sequence. CLinkData members are built in constructors
 * but never passed to the buffer, so links between rows are not part of the encoded data.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	/// <summary>
	/// Holds one competition definition: game type, stage type, team count limits, several byte
	/// switches and the season-creation parameters in the region below. The same m_usStageType
	/// field name also appears on the stage, stage time, NextT and round time rows.
	/// </summary>
	public class hdCompetiton : IBaseData
	{
		/// <summary>
		/// The new modifier hides the inherited static Allocator. It returns a fresh row whose
		/// m_eTable the constructor has already set, and it takes no arguments, so it can be called
		/// as a plain factory for this table.
		/// </summary>
		public new static IBaseData	Allocator(){ return new hdCompetiton(); }
		public hdCompetiton()
		{
			// m_eTable is held as ushort, so the enum value is cast. GetTalbeType is static, which
			// lets it run before any field is filled.
			m_eTable = (ushort)GetTalbeType();
		}
		public	eGameType			m_eGameType;
		public	ushort				m_usStageType;
		/// <summary>
		/// The minimum and maximum team counts are independent ushort values, and this class
		/// relates them in no way. Any order between them comes from the data.
		/// </summary>
		public	ushort				m_usMinTeamCount;
		public	ushort				m_usMaxTeamCount;
		public	byte				m_byIsComputerTeamJoin;
		public	byte				m_byIsCreatableSeasonBegin;
		/// <summary>
		/// Starts as an empty string rather than null, like every string field in this file.
		/// </summary>
		public	string				m_strCompetitionName = string.Empty;
		public	byte				m_byIsService;
		// hdCompetiton 클래스는 date컨텐츠가 아닌 다른 컨텐츠에서도 
		// 파라미터 참조하기 때문에 DB에서 컬럼순서를 변경하면 안된다.

#region 시즌 캬퍼투 생성시 참고할 파라미터들
		public byte				m_byIsRankSave;						// 리그 캬퍼투가 대진을 랜덤으로 돌리지(0) 이전 랭킹을 반영(1)할 것인지
		public	byte				m_byIsTeamLevelExp;
		public	byte				m_byIsUpdatePlayer;					// 선수능력치를 업데이트 할것인지
		public	byte				m_byIsFullStamina;					// 체력을 꽉 채운 상태로 시즌을 진행할 것인지
#endregion

		/// <summary>
		/// Base fields go first, then the calls below in this exact sequence. This sequence, not
		/// the declaration order, is the layout: the name leads although it is declared later, and
		/// m_byIsService follows m_byIsCreatableSeasonBegin. Reordering or inserting a call shifts
		/// every later value for the other side. A field added after the last call leaves earlier
		/// positions unchanged.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strCompetitionName);
			buffer.EncodeDecode<eGameType>(type, ref m_eGameType);
			buffer.EncodeDecode<ushort>(type, ref m_usStageType);
			buffer.EncodeDecode<ushort>(type, ref m_usMinTeamCount);
			buffer.EncodeDecode<ushort>(type, ref m_usMaxTeamCount);
			buffer.EncodeDecode<byte>(type, ref m_byIsComputerTeamJoin);
			buffer.EncodeDecode<byte>(type, ref m_byIsCreatableSeasonBegin);
			buffer.EncodeDecode<byte>(type, ref m_byIsService);
			buffer.EncodeDecode<byte>(type, ref m_byIsRankSave);
			buffer.EncodeDecode<byte>(type, ref m_byIsTeamLevelExp);
			buffer.EncodeDecode<byte>(type, ref m_byIsUpdatePlayer);
			buffer.EncodeDecode<byte>(type, ref m_byIsFullStamina);
			// Encoded last although it is declared below this method. Moving the call earlier
			// would shift the season switches that come before it.
			buffer.EncodeDecode<byte>(type, ref m_byNextMatchGroupNumber);
		}
		/// <summary>
		/// Stored as a byte, so it holds 0 to 255.
		/// </summary>
		public byte m_byNextMatchGroupNumber;

		/// <summary>
		/// Returns the fixed table id that the constructor copies into m_eTable. Because it is
		/// static, callers can ask for the id without creating an instance.
		/// </summary>
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition;}
	}

	/// <summary>
	/// Describes one stage of a stage type. It holds the group count, teams per group, a league
	/// flag, a match count, a description and a stadium index.
	/// </summary>
	public class hdCompetitonStage : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitonStage(); }
		public hdCompetitonStage()
		{
			// Same stamping as every constructor here: the row's table id comes from this class's
			// GetTalbeType, cast to ushort.
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort					m_usStageType;
		public	ushort					m_usStageIdx;
		public	ushort					m_usGroupCount;
		public	ushort					m_usTeamsPerGroup;
		public	byte					m_byIsLeague;
		/// <summary>
		/// A byte, so the match count is limited to 0 to 255.
		/// </summary>
		public	byte					m_byMatchCount;
		public	string					m_strDesc = string.Empty;
		
		/// <summary>
		/// Encoded after the description string, as the last value of this row.
		/// </summary>
		public	ushort					m_indexStadium;
		
		/// <summary>
		/// Encodes in declaration order after the base fields. The description string sits between
		/// the numeric fields and the stadium index.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_usStageType);
			buffer.EncodeDecode<ushort>(type, ref m_usStageIdx);
			buffer.EncodeDecode<ushort>(type, ref m_usGroupCount);
			buffer.EncodeDecode<ushort>(type, ref m_usTeamsPerGroup);
			buffer.EncodeDecode<byte>(type, ref m_byIsLeague);
			buffer.EncodeDecode<byte>(type, ref m_byMatchCount);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<ushort>(type, ref m_indexStadium);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_Stage;}
	}

	/// <summary>
	/// Gives a stage a start day and time and an end day and time. The times are kept as strings,
	/// and nothing here parses them, so their format comes entirely from the data.
	/// </summary>
	public class hdCompetitonStageTime : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitonStageTime(); }
		public hdCompetitonStageTime()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public	ushort					m_usStageType;
		public	ushort					m_usStageIdx;
		public	ushort					m_usStartDay;
		public	string					m_strDesc = string.Empty;
		public	string					m_strStartTime = string.Empty;
		public	ushort					m_usEndDay;
		public	string					m_strEndTime = string.Empty;

		/// <summary>
		/// The layout differs from the declaration order: m_strDesc is encoded right after the
		/// stage index and before m_usStartDay. Each start and end value is then encoded as a day
		/// followed by its time string.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_usStageType);
			buffer.EncodeDecode<ushort>(type, ref m_usStageIdx);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<ushort>(type, ref m_usStartDay);
			buffer.EncodeDecode<string>(type, ref m_strStartTime);
			buffer.EncodeDecode<ushort>(type, ref m_usEndDay);
			buffer.EncodeDecode<string>(type, ref m_strEndTime);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_Stage_Time;}
	}
	
	/// <summary>
	/// Relates a current stage and group to a previous stage and group, with a begin and end rank
	/// in that previous group, and carries a recruit name.
	/// </summary>
	public class hdCompetitonStageNextT : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitonStageNextT(); }
		public hdCompetitonStageNextT()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort					m_usStageType;
		public	ushort					m_usCurrentStageIdx;
		public	ushort					m_usCurrentGroupNumber;
		public	ushort					m_usPrevStageIdx;
		public	ushort					m_usPrevGroupNumber;
		public	ushort					m_usPrevBeginRank;
		public	ushort					m_usPrevEndRank;
		public	string					m_strRecruitName = string.Empty;

		/// <summary>
		/// The seven ushorts are encoded in declaration order, with the recruit name string last.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_usStageType);
			buffer.EncodeDecode<ushort>(type, ref m_usCurrentStageIdx);
			buffer.EncodeDecode<ushort>(type, ref m_usCurrentGroupNumber);
			buffer.EncodeDecode<ushort>(type, ref m_usPrevStageIdx);
			buffer.EncodeDecode<ushort>(type, ref m_usPrevGroupNumber);
			buffer.EncodeDecode<ushort>(type, ref m_usPrevBeginRank);
			buffer.EncodeDecode<ushort>(type, ref m_usPrevEndRank);
			buffer.EncodeDecode<string>(type, ref m_strRecruitName);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_Stage_NextT;}
	}

	/// <summary>
	/// Maps a rank range in one competition and division (the "from" side) to a target competition
	/// and division (the "to" side).
	/// </summary>
	public class hdCompetitonUpDown : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitonUpDown(); }
		public hdCompetitonUpDown()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort				m_indexFromCompetition;
		public	ushort				m_usFromDivision;
		public	ushort				m_usMinRank;
		public	ushort				m_usMaxRank;
		
		public	ushort				m_indexToCompetition;
		public	ushort				m_usToDivision;

		/// <summary>
		/// Six ushorts in declaration order: the from competition and division, the rank bounds,
		/// then the to competition and division.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_indexFromCompetition);
			buffer.EncodeDecode<ushort>(type, ref m_usFromDivision);
			buffer.EncodeDecode<ushort>(type, ref m_usMinRank);
			buffer.EncodeDecode<ushort>(type, ref m_usMaxRank);
			buffer.EncodeDecode<ushort>(type, ref m_indexToCompetition);
			buffer.EncodeDecode<ushort>(type, ref m_usToDivision);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_UpDown;}
	}

	/// <summary>
	/// Per competition and division, holds a league name, two level values, an admission amount and
	/// two trade market switches.
	/// </summary>
	public class hdCompetitonDivision2Competition : IBaseData
	{

		public new static IBaseData	Allocator(){ return new hdCompetitonDivision2Competition(); }
		public hdCompetitonDivision2Competition()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public	ushort				m_indexCompetition;
		public	ushort				m_usDivision;
		public	string				m_strLeagueName = string.Empty;
		public	float				m_fLevelValue4Competition;		// 캬퍼투에서의 능력치
		public	float				m_fLevelValue4Match;			// 매치에서의 능력치
		public	float				m_fAdmission;					// 입장료
		public	byte				m_byIsRegistTradeMarket; 		// 리그 레벨에서 트레이드 마켓 등록가능 여부(0:안됨, 1~:가능)
		public	byte				m_byIsBettingTradeMarket;		// 리그 레벨에서 트레이드 마켓 베팅 가능 여부(0:안됨, 1~:가능)
		

		/// <summary>
		/// The three floats and two bytes are encoded before m_strLeagueName. The name is declared
		/// third but goes last on the wire.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_indexCompetition);
			buffer.EncodeDecode<ushort>(type, ref m_usDivision);
			buffer.EncodeDecode<float>(type, ref m_fLevelValue4Competition);
			buffer.EncodeDecode<float>(type, ref m_fLevelValue4Match);
			buffer.EncodeDecode<float>(type, ref m_fAdmission);
			buffer.EncodeDecode<byte>(type, ref m_byIsRegistTradeMarket);
			buffer.EncodeDecode<byte>(type, ref m_byIsBettingTradeMarket);
			buffer.EncodeDecode<string>(type, ref m_strLeagueName);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_Division2Competition;}
	}

	/// <summary>
	/// Associates a competition, a division, a final stage index and a rank reached in that stage
	/// with a ranker point value.
	/// </summary>
	public class hdCompetitonRankPoint : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitonRankPoint(); }
		public hdCompetitonRankPoint()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort				m_indexCompetition;
		public	ushort				m_usDivision;
		public	ushort				m_usFinalStageIdx;
		public	ushort				m_usRankInFinalStage;
		public	ushort				m_usRankerPoint;

		/// <summary>
		/// Five ushorts in declaration order after the base fields.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_indexCompetition);
			buffer.EncodeDecode<ushort>(type, ref m_usDivision);
			buffer.EncodeDecode<ushort>(type, ref m_usFinalStageIdx);
			buffer.EncodeDecode<ushort>(type, ref m_usRankInFinalStage);
			buffer.EncodeDecode<ushort>(type, ref m_usRankerPoint);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_RankPoint;}
	}
	

	/// <summary>
	/// Has the same day and time-string shape as the stage time row, but it is identified by an
	/// eWorldcupTimeType value instead of a stage type and index.
	/// </summary>
	public class hdWorldcupTime : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdWorldcupTime(); }
		public hdWorldcupTime()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		
		public	eWorldcupTimeType		m_eWorldcupTimeType;
		public	ushort					m_usStartDay;
		public	string					m_strStartTime = string.Empty;
		public	ushort					m_usEndDay;
		public	string					m_strEndTime = string.Empty;
		
		/// <summary>
		/// The enum is encoded through the same generic call as the numbers. It is followed by each
		/// day and its time string.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<eWorldcupTimeType>(type, ref m_eWorldcupTimeType);
			buffer.EncodeDecode<ushort>(type, ref m_usStartDay);
			buffer.EncodeDecode<string>(type, ref m_strStartTime);
			buffer.EncodeDecode<ushort>(type, ref m_usEndDay);
			buffer.EncodeDecode<string>(type, ref m_strEndTime);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Worldcup_Time;}
	}

	/// <summary>
	/// Extends the stage time shape with m_usRoundNumber, so each round of a stage can carry its
	/// own start and end day and time.
	/// </summary>
	public class hdCompetitionStageRoundTime : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCompetitionStageRoundTime(); }
		public hdCompetitionStageRoundTime()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		
		public	ushort					m_usStageType;
		public	ushort					m_usStageIdx;
		public	ushort					m_usRoundNumber;
		public	ushort					m_usStartDay;
		public	string					m_strStartTime = string.Empty;
		public	ushort					m_usEndDay;
		public	string					m_strEndTime = string.Empty;
		
		/// <summary>
		/// Encodes in declaration order: stage type, stage index, round number, then start day and
		/// time and end day and time.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_usStageType);
			buffer.EncodeDecode<ushort>(type, ref m_usStageIdx);
			buffer.EncodeDecode<ushort>(type, ref m_usRoundNumber);
			buffer.EncodeDecode<ushort>(type, ref m_usStartDay);
			buffer.EncodeDecode<string>(type, ref m_strStartTime);
			buffer.EncodeDecode<ushort>(type, ref m_usEndDay);
			buffer.EncodeDecode<string>(type, ref m_strEndTime);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Competition_Stage_RoundTime;}
	}
	
	/// <summary>
	/// One team-fame range: an index plus begin and end fame values, all ushort.
	/// </summary>
	public class hdFriendlyMatchTeamFame : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdFriendlyMatchTeamFame(); }
		public hdFriendlyMatchTeamFame()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort			m_indexTeamFameRange;
		public	ushort			m_usTeamFameBegin;
		public	ushort			m_usTeamFameEnd;

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_indexTeamFameRange);
			buffer.EncodeDecode<ushort>(type, ref m_usTeamFameBegin);
			buffer.EncodeDecode<ushort>(type, ref m_usTeamFameEnd);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_FriendlyMatch_TeamFame;}
	}

	/// <summary>
	/// A named configuration entry with a category, a float value, a string value and a
	/// description.
	/// </summary>
	public class hdConfigValue : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdConfigValue(); }
		public hdConfigValue()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	string 	m_strName = string.Empty;
		public	string 	m_strCatergory = string.Empty;
		public	float	m_fValue;
		public	string 	m_strValue = string.Empty;
		public	string 	m_strDesc = string.Empty;
		
		/// <summary>
		/// m_fValue and m_strValue are both encoded every time, whichever one a reader uses. The
		/// float sits between the category and the value string.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strName);
			buffer.EncodeDecode<string>(type, ref m_strCatergory);
			buffer.EncodeDecode<float>(type, ref m_fValue);
			buffer.EncodeDecode<string>(type, ref m_strValue);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
		}
		
		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Config_Value;}
	}

	/// <summary>
	/// An effect row with a level, a type, three float parameters, description and tooltip text,
	/// and a required skill point byte. It also holds two links.
	/// </summary>
	public class hdEffect : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdEffect(); }
		public hdEffect()
		{
			m_eTable = (ushort)GetTalbeType();
			// Each CLinkData receives this row as owner and the name of the field that holds it.
			// Every link in this file follows the same pattern, so a renamed field should keep the
			// matching string.
			m_linkSkill = new CLinkData(this, "m_linkSkill");
			m_linkItem = new CLinkData(this, "m_linkItem");
		}
		
		public	byte				m_byEffectLevel;			// 이펙트 레벨(0~3)
		public	eEffectType			m_eEffectType;				// 이펙트 타입( eFtEffectType )
		
		public	float 	m_fParam01;					    // 이펙트별 add값
		public	float 	m_fParam02;                     // 이펙트별 rate값
		public	float 	m_fParam03;						// 별 인자 없다.
		public	string  m_strDesc = string.Empty;
		public	string  m_strTooltip = string.Empty;	// 툴팁 추가
		/// <summary>
		/// The explicit 0 equals the default value of a byte field.
		/// </summary>
		public	byte	m_byRequireSkillPoint = 0;		// 스킬 등록에 필요한 스킬포인트
		
		public CLinkData	m_linkSkill;	// hdSkillRoute 데이터 연결
		public CLinkData	m_linkItem;		// hdCItemCondition 데이터 연결

		/// <summary>
		/// Only the value fields are encoded, and m_byRequireSkillPoint is the last of them.
		/// m_linkSkill and m_linkItem never reach the buffer.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<byte>(type, ref m_byEffectLevel);
			buffer.EncodeDecode<eEffectType>(type, ref m_eEffectType);
			buffer.EncodeDecode<float>(type, ref m_fParam01);
			buffer.EncodeDecode<float>(type, ref m_fParam02);
			buffer.EncodeDecode<float>(type, ref m_fParam03);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<string>(type, ref m_strTooltip);
			buffer.EncodeDecode<byte>(type, ref m_byRequireSkillPoint);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Effect;}
	}

	/// <summary>
	/// An interview definition: a name, a trigger condition with two float parameters, a
	/// satisfaction byte range, a points rate, a review switch, a description and a rate range.
	/// </summary>
	public class hdInterview : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdInterview(); }
		public hdInterview()
		{
			m_eTable = (ushort)GetTalbeType();
			// The step link is created here, but EncodeDecode never sends it.
			m_linkStep = new CLinkData(this, "m_linkStep");
		}
		
		public	string 				m_strInterviewName = string.Empty;
		public	eInterviewCondition	m_eInterviewCondition;
		public	float				m_fParam01;
		public	float				m_fParam02;
		public	byte				m_byStisfactionBegin;
		public	byte				m_byStisfactionEnd;
		public	float				m_fRatePoints;
		public	byte				m_byIsReview;
		public	string				m_strDesc = string.Empty;
		public	float				m_fRateBegin;		// 경기 모드 인터뷰 시작 비율
		public	float				m_fRateEnd;			// 경기 모드 인터뷰 끝 비율

		public CLinkData			m_linkStep;			// hdInterviewStep 데이터 연결

		/// <summary>
		/// Encodes in declaration order. m_fRateBegin and m_fRateEnd are the last two values.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strInterviewName);
			buffer.EncodeDecode<eInterviewCondition>(type, ref m_eInterviewCondition);
			buffer.EncodeDecode<float>(type, ref m_fParam01);
			buffer.EncodeDecode<float>(type, ref m_fParam02);
			buffer.EncodeDecode<byte>(type, ref m_byStisfactionBegin);
			buffer.EncodeDecode<byte>(type, ref m_byStisfactionEnd);
			buffer.EncodeDecode<float>(type, ref m_fRatePoints);
			buffer.EncodeDecode<byte>(type, ref m_byIsReview);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<float>(type, ref m_fRateBegin);
			buffer.EncodeDecode<float>(type, ref m_fRateEnd);
		}

		public static TTYPE			GetTalbeType()		{return TTYPE.eData_Interview_Interview;}
	}

	/// <summary>
	/// One step of an interview: the interview index, the step number, a coach switch, message and
	/// emotion text, an answer number, a reward group and a reward cost.
	/// </summary>
	public class hdInterviewStep : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdInterviewStep(); }
		public hdInterviewStep()
		{
			m_eTable = (ushort)GetTalbeType();
		}
		public	ushort					m_indexInterview;
		public	byte					m_byInterviewStep;
		public	byte					m_byIsCoatch;
		public	string 					m_strMessage = string.Empty;
		public	string 					m_strEmotion = string.Empty;
		public	byte					m_byAnswerNumber;
		public	ushort					m_indexRewardGroup;
		/// <summary>
		/// A signed 32-bit int, unlike the ushort and byte fields around it.
		/// </summary>
		public 	int 					m_nRewardCost;

		
		
		/// <summary>
		/// The layout differs from the declaration order: m_byAnswerNumber and m_indexRewardGroup
		/// are encoded before the message and emotion strings, and m_nRewardCost goes last.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<ushort>(type, ref m_indexInterview);
			buffer.EncodeDecode<byte>(type, ref m_byInterviewStep);
			buffer.EncodeDecode<byte>(type, ref m_byIsCoatch);
			buffer.EncodeDecode<byte>(type, ref m_byAnswerNumber);
			buffer.EncodeDecode<ushort>(type, ref m_indexRewardGroup);
			buffer.EncodeDecode<string>(type, ref m_strMessage);
			buffer.EncodeDecode<string>(type, ref m_strEmotion);
			buffer.EncodeDecode<int>(type, ref m_nRewardCost);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Interview_Step;}
	}

	/// <summary>
	/// An item definition: name, type, three int parameters, bundle count, display order, icon and
	/// description text, loading group, a slot vector and a tip string. It also holds links to an
	/// inventory category and an effect.
	/// </summary>
	public class hdItem : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdItem(); }
		public hdItem()
		{
			m_eTable = (ushort)GetTalbeType();
			
			m_linkInvenCategory	= new CLinkData(this, "m_linkInvenCategory");
			// Both links are created in the constructor and are left out of EncodeDecode.
			m_linkEffect		= new CLinkData(this, "m_linkEffect");
		}
		public	string 				m_strItemName = string.Empty;
		public	eItemType			m_eItemType;
		public	int 				m_nParam1;
		public	int  				m_nParam2;
		public	int  				m_nParam3;

		public 	ushort	 			m_usMaxBundleCount;		// 소모성 아니템에서 한 슬롯당 최대 소지 갯수  -1은 무한대
		public	int					m_nDisplayOrder; //아이템 원본 순서
		public	string				m_strIcon = string.Empty; 	// 아이템을 인벤토리에 동작시키기 위해 추가
		public	string				m_strDesc = string.Empty;	// 툴팁 표시를 위해 Desc 파라미터 추가
		public	ushort				m_usLoadingGroup;		// 일반, 새해, 발렌타인 등의 아이콘 묶음
		/// <summary>
		/// The packetVector is built with the "INT" label at construction, so an instance exists
		/// before EncodeDecode receives it by ref.
		/// </summary>
		public  packetVector        m_vecSlot = new packetVector("INT");      // 오픈된 슬롯 데이타
		public	string				m_strItemTip = string.Empty;		// 강화카드 툴팁
		public CLinkData			m_linkInvenCategory;		// hdItemInvenCategory 데이터 연결
		public CLinkData			m_linkEffect;				// hdEffect 데이터 연결

		/// <summary>
		/// Encodes in declaration order. The slot vector passes through the same generic call as
		/// the scalar fields, just before m_strItemTip.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strItemName);
			buffer.EncodeDecode<eItemType>(type, ref m_eItemType);
			buffer.EncodeDecode<int>(type, ref m_nParam1);
			buffer.EncodeDecode<int>(type, ref m_nParam2);
			buffer.EncodeDecode<int>(type, ref m_nParam3);
			buffer.EncodeDecode<ushort>(type, ref m_usMaxBundleCount);
			buffer.EncodeDecode<int>(type, ref m_nDisplayOrder);
			buffer.EncodeDecode<string>(type, ref m_strIcon);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<ushort>(type, ref m_usLoadingGroup);
			buffer.EncodeDecode<packetVector>(type, ref m_vecSlot);
			buffer.EncodeDecode<string>(type, ref m_strItemTip);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Item;}
	}

	/// <summary>
	/// An inventory category that holds only a name. The encoded row carries nothing else.
	/// </summary>
	public class hdItemInvenCategory : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdItemInvenCategory(); }
		public hdItemInvenCategory()
		{
			m_eTable = (ushort)GetTalbeType();
			// m_linkItems is constructed but never encoded, so a decoded category has an empty
			// name-only payload apart from the base fields.
			m_linkItems	= new CLinkData(this, "m_linkItems");
		}
		
		public	string 				m_strCategoryName = string.Empty;
		public CLinkData			m_linkItems;		// hdItem 데이터 연결	

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strCategoryName);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Item_InvenCategory;}
	}

	/// <summary>
	/// A shop goods entry with payment type, original and discounted prices, discount and sell date
	/// ranges, display switches, purchase limits, text, a vector of share-buy goods and
	/// package-level limits.
	/// </summary>
	public class hdShopGoods : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdShopGoods(); }
		public hdShopGoods()
		{
			m_eTable = (ushort)GetTalbeType();
			
			m_linkShopGoodsElement	= new CLinkData(this, "m_linkShopGoodsElement");
			m_linkShopGoodsDisplay	= new CLinkData(this, "m_linkShopGoodsDisplay");
		}
		
		public	string 				m_strGoodsName = string.Empty;
		public	ePaymentType		m_ePaymentType;
		public	float 				m_fPriceOrgin;
		public	float 				m_fPriceDiscount;
		public	byte 				m_byRateDiscount;
		/// <summary>
		/// All four T_MINIDATETIME fields are created at construction, so each holds an instance
		/// when EncodeDecode passes it by ref.
		/// </summary>
		public	T_MINIDATETIME		m_dateDiscountBegin = new T_MINIDATETIME();
		public	T_MINIDATETIME		m_dateDiscountEnd = new T_MINIDATETIME();
		public	T_MINIDATETIME		m_dateSellBegin = new T_MINIDATETIME();
		public	T_MINIDATETIME		m_dateSellEnd = new T_MINIDATETIME();
		public	byte 				m_byIsNewArrived;
		public	byte 				m_byIsHot;					// 아이템 Hot 표시
		public	byte 				m_byIsResetSeason;
		public	int 				m_nBonudGameMoney;			// Premium 매치(리그가 시작됬는데 최신버그로 초보자 입장시)에서의 보너스 게임머니
		public	ushort 				m_usMaxBuyCountPerTeam;		// 팀당 제한 구매 수(0은 제한 없음)
		public	string				m_strIcon = string.Empty; // 게임의 핸드폰에서 사용할 아이콘 화일 이름(.utx의 패키지 이름)
		public	string				m_strDesc = string.Empty;
		public	string				m_strDescParam = string.Empty;		// 상세 설명 아니템에 Desc 안에 들어가는 파라미터
		/// <summary>
		/// Built with the "INDEX" label. It is encoded after the three description strings.
		/// </summary>
		public  packetVector        m_vecShareBuyGoods = new packetVector("INDEX");  // 팀팩포함 단품들   m_ePaymentType : end

		public	byte				m_byIsPackageItem;	// 패키지 형태의 상품
		public	byte				m_byMinLeagueLevelLimit;	// 상품 구매 제한 리그 레벨 Min(년간효력), 5(D2)보다 높을 경우 팀팩 재구매가능
		public	byte				m_byMaxLeagueLevelLimit;	// 상품 구매 제한 리그 레벨 Max(년간효력), 2(D5)보다 낮을 경우 팀팩 재구매가능
		public	byte				m_byMinTeamLevelLimit;		// 상품 구매 제한 팀 레벨 Min
		public	byte				m_byMaxTeamLevelLimit;		// 상품 구매 제한 팀 레벨 Max

		public CLinkData			m_linkShopGoodsElement;		// hdShopElement 데이터 연결
		public CLinkData			m_linkShopGoodsDisplay;		// hdShopGoodsDisplay 데이터 연결

		/// <summary>
		/// Encodes in declaration order. The dates go in the sequence discount begin, discount end,
		/// sell begin, sell end. The five package and limit bytes come after the share-buy vector,
		/// so they are the last values of the row.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strGoodsName);
			buffer.EncodeDecode<ePaymentType>(type, ref m_ePaymentType);
			buffer.EncodeDecode<float>(type, ref m_fPriceOrgin);
			buffer.EncodeDecode<float>(type, ref m_fPriceDiscount);
			buffer.EncodeDecode<byte>(type, ref m_byRateDiscount);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateDiscountBegin);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateDiscountEnd);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateSellBegin);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateSellEnd);
			buffer.EncodeDecode<byte>(type, ref m_byIsNewArrived);
			buffer.EncodeDecode<byte>(type, ref m_byIsHot);
			buffer.EncodeDecode<byte>(type, ref m_byIsResetSeason);
			buffer.EncodeDecode<int>(type, ref m_nBonudGameMoney);
			buffer.EncodeDecode<ushort>(type, ref m_usMaxBuyCountPerTeam);
			buffer.EncodeDecode<string>(type, ref m_strIcon);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<string>(type, ref m_strDescParam);
			buffer.EncodeDecode<packetVector>(type, ref m_vecShareBuyGoods);
			// 패키지상품
			buffer.EncodeDecode<byte>(type, ref m_byIsPackageItem);
			buffer.EncodeDecode<byte>(type, ref m_byMinLeagueLevelLimit);
			buffer.EncodeDecode<byte>(type, ref m_byMaxLeagueLevelLimit);
			buffer.EncodeDecode<byte>(type, ref m_byMinTeamLevelLimit);
			buffer.EncodeDecode<byte>(type, ref m_byMaxTeamLevelLimit);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Shop_Goods;}
	}

	/// <summary>
	/// A single element of a goods entry: a goods type, two int parameters and a goods number.
	/// </summary>
	public class hdShopGoodsElement : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdShopGoodsElement(); }
		public hdShopGoodsElement()
		{
			m_eTable = (ushort)GetTalbeType();
			
			m_linkShopGoods	= new 	CLinkData(this, "m_linkShopGoods");
		}

		public	eShopGoodsType		m_eShopGoodsType; 		// eFtShopGoodsType
		public	int 				m_nParam1;
		public	int 				m_nParam2;
		
		public 	CLinkData			m_linkShopGoods;		// m_eShopGoodsType에 따라 hdShopGoodsAuto 데이터 연결

		/// <summary>
		/// A ushort despite the n prefix. It is encoded last, after the two int parameters.
		/// </summary>
		public	ushort   			m_nIndexGoodsNum;		// hdShopGoods에 속한 숫자와 링크에 동일 숫자 찾음

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<eShopGoodsType>(type, ref m_eShopGoodsType);
			buffer.EncodeDecode<int>(type, ref m_nParam1);
			buffer.EncodeDecode<int>(type, ref m_nParam2);
			buffer.EncodeDecode<ushort>(type, ref m_nIndexGoodsNum);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Shop_GoodsElement;}
	}

	/// <summary>
	/// A shop category that encodes only its name. Its display link is created here and is not
	/// sent.
	/// </summary>
	public class hdShopCategory : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdShopCategory(); }
		public hdShopCategory()
		{
			m_eTable = (ushort)GetTalbeType();

			m_linkShopGoodsDisplay	= new CLinkData(this, "m_linkShopGoodsDisplay");
		}

		public	string 				m_strCategoryName = string.Empty;
		
		public 	CLinkData			m_linkShopGoodsDisplay;	// hdShopGoodsDisplay 데이터 연결

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<string>(type, ref m_strCategoryName);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Shop_Category;}
	}

	/// <summary>
	/// Places one goods entry in one category. Only the display order is encoded, and both links
	/// stay outside the buffer.
	/// </summary>
	public class hdShopGoodsDisplay : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdShopGoodsDisplay(); }
		public hdShopGoodsDisplay()
		{
			m_eTable = (ushort)GetTalbeType();

			m_linkShopCategory		= new CLinkData(this, "m_linkShopCategory");
			m_linkShopGoods			= new CLinkData(this, "m_linkShopGoods");
		}

		/// <summary>
		/// A signed int, so negative order values can be represented.
		/// </summary>
		public	int 				m_nDisplayOrder;		// 보여지기 순서

		public 	CLinkData			m_linkShopCategory; 	// hdShopCategory 데이터 연결
		public 	CLinkData			m_linkShopGoods;		// hdShopGoods 데이터 연결

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<int>(type, ref m_nDisplayOrder);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_Shop_GoodsDisplay;}
	}

	/// <summary>
	/// A cash-use rule: a use type with two float parameters, a fix type, a cash value, a discount
	/// rate, a discount switch and a discount time window.
	/// </summary>
	public class hdCashUse : IBaseData
	{
		public new static IBaseData	Allocator(){ return new hdCashUse(); }
		public hdCashUse()
		{
			m_eTable = (ushort)GetTalbeType();
		}

		public	eCashUseType		m_eCashUseType;
		public	float 				m_fParam_1;
		public	float 				m_fParam_2;
		public	eCashFixType		m_eCashFixType;
		public	float 				m_fCashValue;
		public	float 				m_fRateDiscount;
		/// <summary>
		/// A byte switch. Unlike the other fields, its name has no "by" prefix.
		/// </summary>
		public	byte 				m_isDiscount;
		
		/// <summary>
		/// Both window times are created at construction, so EncodeDecode always receives an
		/// instance by ref.
		/// </summary>
		public	T_MINIDATETIME		m_discountBeginTime = new T_MINIDATETIME(); // 이벤트 시작 기간
		public	T_MINIDATETIME		m_discountEndTime = new T_MINIDATETIME();   // 이벤트 종료 기간

		/// <summary>
		/// Encodes in declaration order. The two T_MINIDATETIME values close the row.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode<eCashUseType>(type, ref m_eCashUseType);
			buffer.EncodeDecode<float>(type, ref m_fParam_1);
			buffer.EncodeDecode<float>(type, ref m_fParam_2);
			buffer.EncodeDecode<eCashFixType>(type, ref m_eCashFixType);
			buffer.EncodeDecode<float>(type, ref m_fCashValue);
			buffer.EncodeDecode<float>(type, ref m_fRateDiscount);
			buffer.EncodeDecode<byte>(type, ref m_isDiscount);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_discountBeginTime);
			buffer.EncodeDecode<T_MINIDATETIME>(type, ref m_discountEndTime);
		}

		public static TTYPE		GetTalbeType()				{return TTYPE.eData_CashUse;}
	}
}
