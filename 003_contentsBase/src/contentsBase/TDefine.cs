/*
 * Declares the numeric codes shared across the contentsBase namespace: platform and store
 * identifiers, data table identifiers, match and game states, player abilities and positions, and
 * the codes for rewards, cash uses, skills and effects. Nothing here holds state or runs; each
 * enum only binds names to integers. Most of the enums give every member an explicit value, so the
 * number, not the declaration order, is what a stored or sent code means. TTYPE, eAbilPlayer and
 * the position, location and role enums count implicitly, so their member order fixes their
 * numbers. Several enums reserve 0 as invalid, while a few give 0 a real meaning.
 */
namespace contentsBase
{
	/// <summary>
	/// 운영체제
	/// </summary>
	public enum eOSType
	{
		/// <summary>
		/// Zero is the default for an unassigned field of this enum, so an OS code that was never
		/// set reads as invalid rather than as a real platform.
		/// </summary>
		eOSType_Invalid = 0,

		/// <summary>
		/// Android, IOS and Windows carry 1, 2 and 3 here and in ePushType, and both use 0 for
		/// invalid, so the numbers of the two enums line up member for member.
		/// </summary>
		eOSType_Android		= 1,
		eOSType_IOS			= 2,

		// 테스트 접속용.
		eOSType_Windows		= 3,
	};


	/// <summary>
	/// 다국어 지원용 식별자
	/// </summary>
	public enum TTYPE
	{
		// System
		eData_Invalid			= 0,
		/// <summary>
		/// Each group starts at a multiple of 256 and the members after it count up by one, so a
		/// value divided by 256 gives its group and the remainder its place within it; for example
		/// eData_Uniform is 256 + 1 = 257, eData_TeamName is 259, and 259 / 256 = 1 names the team
		/// group.
		/// </summary>
		eData_Team				= 1 * 256,
		eData_Uniform,
		eData_emblem,
		eData_TeamName,                     // 팀이름 추가

		// Player
		eData_Player			= 2 * 256,
		eData_LicensePlayer,
        eData_Nation            = 3 * 256,
        eData_NationClub,

        /// <summary>
        /// Written relative to eData_Nation, this is 768 + 256 = 1024, the same as 4 * 256, so the
        /// position group sits between nation (3) and trial (5); changing eData_Nation would move
        /// this block and eData_PositionRelation along with it.
        /// </summary>
        eData_Position = eData_Nation + 256,
        eData_PositionRelation,

        /// <summary>
        /// Trial group: 5 * 256 = 1280, with eData_Trial_Reward landing on 1283.
        /// </summary>
        eData_Trial             = 5 * 256,
        eData_Config_Trial,
        eData_Advertisement,
		eData_Trial_Reward,


		/// <summary>
		/// The player detail group starts at 6 * 256 = 1536, so eData_PlayerExp, eight members
		/// later, is 1544.
		/// </summary>
		eData_PlayerName		= 6 * 256,
		eData_PlayerImg,
		eData_PlayerFirstnames,
		eData_PlayerSurnames,
		eData_PlayerSkillAbility,
		eData_PlayerSkillSlot,
		eData_PlayerSkillLarnRate,
		eData_PlayerSkillLevelUp,
		eData_PlayerExp,

		// Comm
		eData_Comm				= 255 * 256,
		/// <summary>
		/// The common group begins at 255 * 256 = 65280, the highest block in the enum, even though
		/// it is declared before the text group; its 38 members run up to
		/// eData_Reward_InviteFacebook at 65318, well inside the 256 values the block allows.
		/// </summary>
		eData_CreatePlayerCount,
		eData_Config_CreatePlayer,
		eData_Reward,
		eData_Config_Value,
		eData_Competition,
        eData_Competition_Stage,
        eData_Competition_Stage_Time,
        eData_Competition_Stage_NextT,
        eData_Competition_UpDown,
        eData_Competition_Division2Competition,
		eData_RewardGroup,
		eData_PlayerInjury,
		eData_PlayerSatisfaction,
		eData_PlayerSatisfactionGrade,      // 만족도 색상 등급
		eData_PlayerSatisfactionRecovery,   // 만족도 회복/하락을 위한 정보
		eData_PlayerStaminaGrade,			// 스태미나 색상 등급
		eData_RewardCompetition,			// 각 대회별 리워드
		eData_RewardCompetitionInfo,		// 각 대회별 리워드
		eData_RewardMatch,					// 각 게임결과에 따른 리워드
		eData_RewardMatchFriendly,			// 각 게임결과에 따른 메세지
		eData_AdditionalFacilities,         // 부가시설

		eData_Skill_Manager_Attribute,		// 스킬 매니저 속성

		eData_PlayerInjuryGroup,			// 부상 그룹

		eData_RewardConfig,					// 리워드에 관한 기본 설정

		eData_TeamLevelExp,					// 팀레벨의 경련치
		eData_TeamLevelPopText,				// 팀레벨의 사용자 팝업 설정
		eData_FameConst,					// 팀 명성 수치 상수
		eData_FameGrade,					// 팀 명성 등급

        eData_Competition_RankPoint,		// 대회 순위별 포인트
        eData_Reward_TeamFameReset,			// 활동 보상에 대한 팀명성 등급별 보상
		eData_Worldcup_Time,				// 월드컵 시간 설정
		/// <summary>
		/// eData_String_Language counts on from the common block and is 65280 + 32 = 65312, so it
		/// lies outside the range from eData_String to eData_String_Max that holds the per-language
		/// text tables.
		/// </summary>
		eData_String_Language,				// 언어.
        eData_Competition_Stage_RoundTime,  // 리그 경기 시간
		eData_RewardRecommand,				// 추천 보상.
		eData_RewardAttendance,				// 출석 보상.

		eData_FriendlyMatch_TeamFame,		// 친선전 경기 결과에 따른 명성
		eData_Reward_PlayeRetirement,		// 선수 은퇴 보상

		/// <summary>
		/// No member of this block has an explicit value, so inserting a new entry anywhere above
		/// this line shifts every later number, for example this one from 65318 to 65319; adding at
		/// the end keeps the existing numbers.
		/// </summary>
		eData_Reward_InviteFacebook,		// 페이스북에서 친구 초대 보상

		// 텍스트
        eData_String			= 7 * 256,
		/// <summary>
		/// The text group starts at 7 * 256 = 1792, so Korean is 1793 and each language follows in
		/// declaration order up to eData_String_Japanese at 1819; reordering these members would
		/// change their numbers.
		/// </summary>
		eData_String_Korean,
		eData_String_English,
		eData_String_Chinese,
		eData_String_Spanish,
		eData_String_Arabic,
		eData_String_Finnish,
		eData_String_French,
		eData_String_German,
		eData_String_Greek,
		eData_String_Norwegian,
		eData_String_Portugeuse_Brazil,
		eData_String_Russian,
		eData_String_Swedish,
		eData_String_Czech,
		eData_String_Danish,
		eData_String_Dutch,
		eData_String_Hungarian,
		eData_String_Indonesia,
		eData_String_Italian,
		eData_String_Malaysia,
		eData_String_Polish,
		eData_String_Romanian,
		eData_String_Thailand,
		eData_String_Turkish,
		eData_String_Vietnam,
		eData_String_Chinese_Traditional,
		eData_String_Japanese,

		/// <summary>
		/// eData_String_Max is 1820, one past the last language, so a language table lies strictly
		/// between eData_String and this value, and 1820 - 1792 - 1 = 27 languages are covered.
		/// </summary>
		eData_String_Max,

		// AI
		eData_PlayerGrade		= 8 * 256,		// 선수 등급
		/// <summary>
		/// AI group: 8 * 256 = 2048, so the talent grade table is 2049.
		/// </summary>
		eData_PlayerGrade_Tal,					// 재능치 등급

		// 실시간이벤트
		eData_RealEvent_Event	= 9 * 256,
		/// <summary>
		/// Real-time event tables occupy 2304 to 2306.
		/// </summary>
		eData_RealEvent_Step,
		eData_RealEvent_Talker,

		// 선수 이적
		eData_Auction			= 10 * 256,		// 경매
		/// <summary>
		/// Auction tables are 2560 and 2561.
		/// </summary>
		eData_AuctionTimes,						// 경매

		// 스카우트
		eData_Scout_RegionGroup	= 11 * 256,
		/// <summary>
		/// The scout group spans 2816 for the region group up to 2820 for eData_Scout_SeasonInfo.
		/// </summary>
		eData_Scout_Region,
		eData_Scout_FindInformation,
		eData_Scout_DistAbPlayer,
		eData_Scout_SeasonInfo,

		// 선수육성
		eData_Training_Formula	= 12 * 256,	// 선수 육성 공식
		eData_Training_Abil,				// 선수 능력치 육성 비율

		// 작전짜기
		eData_Tactics_Team		= 13 * 256,	// 팀 전술
		/// <summary>
		/// Tactics tables run from 3328 to 3331.
		/// </summary>
		eData_Tactics_Player,				// 선수 전술
		eData_Tactics_Formation,			// 포메이션 전술
		eData_Tactics_AutoFormation,		// 팀 포메이션 전술

		// 문자 방송
		eData_TextBroadCast		= 14 * 256,	// 문자 방송.

		// 색상
		eData_ColorPalette_MatchSetting	= 15 * 256,	// 경기방식 색상 표시.
		/// <summary>
		/// Color tables: 3840 for match setting colors and 3841 for uniform colors.
		/// </summary>
		eData_ColorPalette_Uniform,			// 유니폼 색상.

		eData_Interview_Interview	= 16 * 256,	// 인터뷰
		eData_Interview_Step,					// 인터뷰

		// 이펙트
		eData_Effect	= 17 * 256,
		
		/// <summary>
		/// Single-member groups such as effect (4352), skill (4608) and the market grade cost
		/// (4864) still take a whole 256-value block each.
		/// </summary>
		eData_Skill	= 18 * 256,

		// 선수 이적 초기 비용
		eData_Market_PlayerGrade_Cash	= 19 * 256,

		/// <summary>
		/// The item group starts at 20 * 256 = 5120; eData_ItemRandomPlayer is 5122.
		/// </summary>
		eData_Item	= 20 * 256,
		eData_Item_InvenCategory,
		eData_ItemRandomPlayer,

		/// <summary>
		/// Shop tables cover 5376 to 5380.
		/// </summary>
		eData_Shop_Category	= 21 * 256,			// 샵 > 상점 분류
		eData_Shop_Goods,						// 샵 > 상품
		eData_Shop_GoodsElement,				// 샵 > 상품 구성품목
		eData_Shop_GoodsDisplay,				// 샵 > 상품 진열품목
		eData_Shop_GoodsProductId,				// 샵 > 상품

		/// <summary>
		/// The team color (5632), cash use (5888) and special character filter (6144) tables each
		/// have a block to themselves.
		/// </summary>
		eData_TeamColor =22 * 256,				// 마이 테이블 팀 색상
		eData_CashUse = 23 * 256,				// 마이 테이블 캐쉬 사용처

		eData_FilterSpecialChar = 24 * 256,		// 텍스트 필터 특수문자 리스트

		/// <summary>
		/// UX tables run from 6400 to 6403.
		/// </summary>
		eData_UXPosition = 25 * 256,			// UX 각 position별 정보
		eData_UXPosition_Main,					// UX 메인
		eData_UXPosition_MainMore,				// UX 메인 > 더보기
		eData_UXPosition_SceneNum,				// UX Scene Number

		eData_OfferWall = 26 * 256,				// 각 오퍼월 정보

        /// <summary>
        /// Multi-trade tables are 6912 through 6915.
        /// </summary>
        eData_MultiTrade_Reward = 27 * 256,     // 다선수 트레이드
        eData_MultiTrade_Money,
        eData_MultiTrade_Age,
        eData_MultiTrade_Grade,

        /// <summary>
        /// Megaphone tables are 7168 and 7169.
        /// </summary>
        eData_MegaPhone_OnOff = 28 * 256,          // 거래확성기 출력조건
        eData_MegaPhone_Condition,

		/// <summary>
		/// Sponsor tables run from 7424 to 7430.
		/// </summary>
		eData_Sponsor_Sponsor = 29 * 256,		// 후원
		eData_Sponsor_Seasongoal,				// 시즌목표
		eData_Sponsor_Order,					// 명령미션
		eData_Sponsor_OrderMission,				// 명령미션
		eData_Sponsor_Mission,					// 일반미션
		eData_Sponsor_Color,					// 컬러
		eData_Sponsor_MissionNum,				// 갱신미션 개수

		/// <summary>
		/// Block 31 (7936 to 7941) is declared before block 30; the explicit group starts keep the
		/// values apart, since the implicit members of each block count only from their own start.
		/// </summary>
		eData_SingleTour_League = 31 * 256,		// 단일 리그 리그 정보
		eData_SingleTour_Team,					// 단일 리그 팀 정보
		eData_SingleTour_Difficulty,			// 단일 리그 난이도 정보
		eData_SingleTour_WinnerRank,			// 단일 리그 우승 팀 등수
		eData_SingleTour_ResultReward,			// 단일 리그 대회 결과에 대한 리워드
		eData_SingleTour_ResultRewardTable,		// 단일 리그 대회 결과에 대한 비율에 따른 리워드

        // 스킬
        eData_AbilExpand = 30 * 256,
        /// <summary>
        /// eData_AbilExpand is 30 * 256 = 7680, so eData_PosExpand is 7681; block 30 fits between
        /// sponsor (29) and single tour (31) with no overlap.
        /// </summary>
        eData_PosExpand,

    }

	/// <summary>
	/// A single code, 32, is the only value this enum defines.
	/// </summary>
	public enum eGamecode
	{ //통신을 위한 공용 enum
		eGamecode_1411 = 32
	}
	/// <summary>
	/// Platform codes start at 0 with no invalid member, so a default-initialized field reads as
	/// ePlatformType_1411 rather than as an unset value.
	/// </summary>
	public enum ePlatformType
	{ //통신을 위한 공용 enum
		ePlatformType_1411 = 0,
		ePlatformType_Fenvirio = 1,
		ePlatformType_Cacao = 2,
		ePlatformType_Line = 3,
	}
	/// <summary>
	/// Unlike most enums here, the invalid marker is 999 and 0 is a real vendor, so a
	/// zero-initialized field means the developer vendor, not invalid; the remaining codes are 1,
	/// then 11 and 12, then 101.
	/// </summary>
	public enum eSnsVender
	{ //통신을 위한 공용 enum
		eSns_Invalid = 999,
		eSns_Developer = 0,
		eSns_Guest = 1,
		eSns_Facebook = 11,
		eSns_GooglePlus = 12,
		eSns_Fenvirio = 101
	}

	/// <summary>
	/// Store codes run 1 to 10 with no gaps, and 0 is reserved as invalid.
	/// </summary>
	public enum eMarket
	{
		eMarket_Invalid = 0,
		eMarket_AppStore = 1,
		eMarket_Tstore = 2,
		eMarket_Olleh = 3,
		eMarket_Uplus = 4,
		eMarket_GooglePlay = 5,
		eMarket_SamsungApps = 6,
		eMarket_NaverApps = 7,
		eMarket_AfricaTv = 8,
		eMarket_Amazon = 9,
		eMarket_WindowsStore = 10,
	};

    /// <summary>
    /// Fame reset is the only reset kind defined beside the invalid 0.
    /// </summary>
    public enum eSeasonResetType
    {
		eSeasonResetType_Invalid		= 0,
		eSeasonResetType_Fame			= 1,	// 시즌 리셋 시 명성 초기화 사용됨
    }

    /// <summary>
    /// League and tournament are the only stage kinds, with 0 invalid.
    /// </summary>
    public enum eStageType
    {
        eStage_Invalid                  = 0,
        eStage_League                   = 1,
        eStage_Tournament               = 2,
    }

    /// <summary>
    /// Game types run 1 to 7 with 0 invalid; because each value is explicit, a new type can be
    /// appended without renumbering the existing ones.
    /// </summary>
    public enum eGameType
    {
        eGameType_Invalid               = 0,
        eGameType_RegularLeague         = 1,
        eGameType_WorldCup              = 2,
        eGameType_FACup                 = 3,
        eGameType_Friendly              = 4,
        eGameType_Champs                = 5,
        eGameType_Practice              = 6,
		eGameType_SingleTour			= 7,
    }

    /// <summary>
    /// These codes describe how a match ended as a whole; the outcome for each side is kept
    /// separately in eMatchTeamResultType.
    /// </summary>
    public enum eMatchResultType
    {
        eMatchResult_Invalid            = 0,
        eMatchResult_Normal             = 1,
        eMatchResult_Nogame             = 2,
        eMatchResult_Forfeiture         = 3,
        eMatchResult_ErrorParam         = 4,
        eMatchResult_Unearned           = 5,
    }

    /// <summary>
    /// Win, draw and lose carry 3, 1 and 0, the usual league points, so casting a team result to
    /// int gives its points; two wins and a draw sum to 3 + 3 + 1 = 7. Invalid is -1 so it cannot
    /// be confused with a loss at 0.
    /// </summary>
    public enum eMatchTeamResultType
    {
        eMatchTeamResult_Invalid        = -1,
        eMatchTeamResult_Win            = 3,
        eMatchTeamResult_Lose           = 0,
        eMatchTeamResult_Draw           = 1,    // 무승부
    }

    /// <summary>
    /// Field goals, penalty kicks and own goals are 1 to 3, with 0 invalid.
    /// </summary>
    public enum eGoalType
    {
        eGoalType_Invalid               = 0,
        eGoalType_Field                 = 1,
        eGoalType_PK                    = 2,
        eGoalType_Own                   = 3,
    }

	/// <summary>
	/// 실시간 이벤트.
	/// </summary>
    public enum eRealEventConditionType
    {
        eRECT_Invalid                   = 0,
        eRECT_PlayerGet                 = 1,
        eRECT_Reserved                  = 2,
        eRECT_GameRank                  = 3,
        eRECT_GameTopCount              = 4,
		eRECT_Injury					= 5,		// 부상.
		eRECT_MatchRating				= 6,		// 평점.
    }

    /// <summary>
    /// There is no invalid member here: 0 is the notice step, so a default value reads as a notice.
    /// </summary>
    public enum eRealEventStepType
    {
        eREST_Notice                    = 0,
        eREST_Question                  = 1,
        eREST_Answer                    = 2,
    }

    /// <summary>
    /// Talker codes are grouped by tens: 1 and 2 for coach and team, 20 to 25 for ways of picking
    /// players, and 50 to 80 for groups outside the squad.
    /// </summary>
    public enum eRealEventTalkerType
    {
        eRETT_Invalid                   = 0,
        eRETT_Coach                     = 1,
        eRETT_Team                      = 2,

        eRETT_PlayerAll                 = 20,
        eRETT_PlayerRandom              = 21,
        eRETT_PlayerCondition           = 22,
        eRETT_PlayerCaptain             = 23,
        eRETT_PlayerGrade               = 24,
		eRETT_PlayerInjury				= 25,

        eRETT_Supporters                = 50,
        eRETT_Fan                       = 60,
        eRETT_Sponsor                   = 70,
        eRETT_Investor                  = 80,
    }

    public enum ePushType
    {
        ePushType_Invalid               = 0,
        ePushType_Android               = 1,
        ePushType_IOS                   = 2,
		ePushType_Windows				= 3,
	}

    public enum eNotifiyType
    {
        eNotifiyType_Invalid            = 0,
        eNotifiyType_RealEvent          = 1,
        eNotifiyType_FriendsOffer       = 2,
    }

    /// <summary>
    /// ePlayerKind_etc is 100, set apart from the numbered kinds 1 and 2.
    /// </summary>
    public enum ePlayerKind
    {
        ePlayerKind_Invalid             = 0,
        ePlayerKind_1                   = 1,
        ePlayerKind_2                   = 2,
        ePlayerKind_etc                 = 100,
    }

    /// <summary>
    /// Each of the five categories holds six abilities, so attack is 0 to 5, defence 6 to 11,
    /// physical 12 to 17, mental 18 to 23 and goalkeeping 24 to 29; integer division by 6 gives the
    /// category, e.g. AB_PHY_STAMINA is 16 and 16 / 6 = 2, physical.
    /// </summary>
    public enum eAbilPlayer             // 선수가 가지는 능력치 : 30개
    {
        // A. 공격
        AB_NONE    = -1,
        /// <summary>
        /// AB_NONE is -1, so it sits outside the 0-based range that AB_START and AB_END bound.
        /// </summary>
        AB_START   = 0,
        AB_ATT_PASS = AB_START,			// 패스
        AB_ATT_CROSS,					// 크로스
        AB_ATT_SHOOT,					// 슈팅
        AB_ATT_OFFTHEBALL,				// 공간이동
        AB_ATT_DRIBBLE,					// 드리블
        AB_ATT_TOUCH,					// 터치
        // B. 수비
        AB_DEF_PRESSURE,				// 압박
        AB_DEF_MARKING,					// 마킹
        AB_DEF_POSITIONING,				// 위치선정
        AB_DEF_TACKLE,					// 태클
        AB_DEF_INTERCEPT,				// 인터셉트
        AB_DEF_CONCENTRATION,			// 집중력
        // C. 체력
        AB_PHY_SPEED,					// 스피드
        AB_PHY_ACCEL,					// 가속도
        AB_PHY_AGILITY,					// 민첩성
        AB_PHY_BALANCE,					// 밸런스
        AB_PHY_STAMINA,					// 스태미나
        AB_PHY_JUMP,					// 점프력
        // D. 심력
        AB_MEN_CREATIVITY,				// 창의성
        AB_MEN_VISION,					// 시야
        AB_MEN_DETERMINATION,			// 결단력
        AB_MEN_DECISION,				// 판단력
        AB_MEN_AGGRESSIVE,				// 적극성
        AB_MEN_INFLUENCE,				// 통솔력
        // E. 골키퍼
        AB_GK_REFLEX,					// 순발력
        AB_GK_COMMAND,					// 볼잡기
        AB_GK_GOALKICK,					// 발차기
        AB_GK_ONEONONE,					// 1:1
        AB_GK_HANDLING,					// 선방
        AB_GK_ARIALABILITY,				// 공중볼
        /// <summary>
        /// AB_END is 30, one past AB_GK_ARIALABILITY at 29, so it equals the number of abilities
        /// and can size arrays indexed from AB_START; adding an ability before it raises this count
        /// and shifts nothing else if appended at the end.
        /// </summary>
        AB_END,
    };

    /// <summary>
    /// Set-piece roles count from 0 (captain) to 7 (right throw-in); PLAYER_ROLL_END is 8, the
    /// number of roles, and PLAYER_ROLL_INVALID is -1.
    /// </summary>
    public enum ePlayerTacticsRoll
    {
        PLAYER_ROLL_INVALID             = -1,
        PLAYER_ROLL_START				= 0,
        PLAYER_ROLL_CAPTAIN             = PLAYER_ROLL_START,
        PLAYER_ROLL_PENALTYKICK,
        PLAYER_ROLL_FREEKICK_LEFT,
        PLAYER_ROLL_FREEKICK_RIGHT,
        PLAYER_ROLL_CORNERKICK_LEFT,
        PLAYER_ROLL_CORNERKICK_RIGHT,
        PLAYER_ROLL_THROWIN_LEFT,
        PLAYER_ROLL_THROWIN_RIGHT,
        PLAYER_ROLL_END,
    }

    /// <summary>
    /// Training types 1 to 5 follow the attack, defence, physical, mental and goalkeeper order of
    /// the eAbilPlayer categories, but start at 1 rather than 0.
    /// </summary>
    public enum ePlayerTrainigType
    {
		ePlayerTraining_Invalid			= 0,
		ePlayerTraining_Att				= 1,					// 공격 훈련.
		ePlayerTraining_Def				= 2,					// 수비 훈련.
		ePlayerTraining_Phy				= 3,					// 체력 훈련.
		ePlayerTraining_Men				= 4,					// 정신 훈련.
		ePlayerTraining_GK				= 5,					// GK 훈련.
    }

	/// <summary>
	/// Skill categories differ from the training types: 3 is a common category and goalkeeping is 4
	/// rather than 5.
	/// </summary>
	public enum ePlayerSkillCategory
	{
		ePlayerSkillCategory_Invalid = 0,
		ePlayerSkillCategory_Att = 1,
		ePlayerSkillCategory_Def = 2,
		ePlayerSkillCategory_Comm = 3,
		ePlayerSkillCategory_GK = 4,
	}

    //position
    public enum ePositionPlayer		// 전 포지션의 종류 : 16개
    {
        /// <summary>
        /// POS_NONE is -1; real positions run from POS_GK at 0 to POS_WFR at 15, so POS_END is 16,
        /// equal to the number of positions.
        /// </summary>
        POS_NONE = -1,
        POS_START = 0,
        POS_GK = POS_START,
        /// <summary>
        /// After the goalkeeper, positions come in rows of three from left through centre to right:
        /// defence 1 to 3, wing-back and defensive midfield 4 to 6, midfield 7 to 9, attacking
        /// midfield 10 to 12 and forwards 13 to 15.
        /// </summary>
        POS_DL,
        POS_DC,
        POS_DR,
        POS_WBL,
        POS_DMC,
        POS_WBR,
        POS_ML,
        POS_MC,
        POS_MR,
        POS_AML,
        POS_AMC,
        POS_AMR,
        POS_WFL,
        POS_ST,
        POS_WFR,
        POS_END,
    };

    public enum eLocationPlayer		// 선수가 경기에서 선발로 뛰는 자리
    {
        /// <summary>
        /// Starting spots after the goalkeeper come in five rows of five, left to right: defence 1
        /// to 5, defensive midfield 6 to 10, midfield 11 to 15, attacking midfield 16 to 20 and
        /// forwards 21 to 25, so LOC_END is 26.
        /// </summary>
        LOC_NONE = -1,
        LOC_START = 0,
        LOC_GK = LOC_START,
        LOC_DL,
        LOC_DCL,
        LOC_DCC,
        LOC_DCR,
        LOC_DR,
        LOC_DML,
        LOC_DMCL,
        LOC_DMCC,
        LOC_DMCR,
        LOC_DMR,
        LOC_ML,
        LOC_MCL,
        LOC_MCC,
        LOC_MCR,
        LOC_MR,
        LOC_AML,
        LOC_AMCL,
        LOC_AMCC,
        LOC_AMCR,
        LOC_AMR,
        LOC_FL,
        LOC_FCL,
        LOC_FCC,
        LOC_FCR,
        LOC_FR,
        LOC_END,

        /// <summary>
        /// Bench slots run from 101 to SUB_7 at 107, well past LOC_END, so a loop from LOC_START to
        /// LOC_END covers only the 26 starting spots and never a substitute.
        /// </summary>
        SUB_1 = 101,    // 선수 대기석 : 후보자
        SUB_2,
        SUB_3,
        SUB_4,
        SUB_5,
        SUB_6,
        SUB_7,
    };

    /// <summary>
    /// Timeout is 0, so an unset response reads as a timeout rather than as accept or deny.
    /// </summary>
    public enum e1vs1MatchResponseType
    {
        e1vs1MatchResponseType_Timeout  = 0,
        e1vs1MatchResponseType_Accept   = 1,
        e1vs1MatchResponseType_Deny     = 2,
    }

    /// <summary>
    /// Cash uses are grouped by hundreds: 1 to 3 for trials, 100 to 102 for scouting, 200 to 220
    /// for trading, 300 for positions, 400 and 401 for player skills, 500 to 580 for limits,
    /// account, interview, names, talent and stamina, 600 and 610, and 1000 for goods bought with
    /// cash.
    /// </summary>
    public enum eCashUseType
    {
        eCashUseType_Invalid = 0,
        eCashUseType_PlayerTrial_Create = 1,
        eCashUseType_PlayerTrial_OneMore = 2,
        eCashUseType_PlayerTrial_CoolTime = 3,
        eCashUseType_Scout_CoolTime = 100,
        eCashUseType_Scout_OneMore = 101,
        eCashUseType_Scout_BuyOut = 102,
        eCashUseType_TradeMarket_Register = 200,		// 이적시장 등록권
        eCashUseType_TradeMarket_Offer = 201,			// 이적시장 입찰권
        eCashUseType_FA_Offer = 210,					// FA시장 입찰권
        eCashUseType_MultiPlayerTrade = 220,			// multi-player trade
        eCashUseType_Position_Addition = 300,           // 특기 추가
        eCashUseType_PlayerSkill_LevelUp = 400,			// 선수 스킬 레벨업
        eCashUseType_PlayerSkill_Initialize = 401,		// 선수 스킬 초기화
        eCashUseType_ManagerSkill_Initialize = 500,     // 스킬 슬롯 초기화
        eCashUseType_PlayerMaxCount_Increase = 510,     // 선수 최대보유제한 수 증가
        eCashUseType_InvenMaxCount_Increase = 520,      // 인벤토리 최대보유제한 수 증가
		eCashUseType_TrainingMaxCount_Increase = 521,	// 훈련 최대보유제한 수 증가
        eCashUseType_Account_Dormant = 530,
        eCashUseType_PlayerInterview_OnMore = 540,      // 인터뷰 한번 더
        eCashUseType_TeamName_Change = 550,             // 팀 이름 변경
        eCashUseType_PlayerName_Change = 560,           // 선수 이름 변경
        eCashUseType_Talent_View = 570,                 // 선수 재능치 보기
		eCashUseType_Stamina_RecoveryAll = 580,			// 스태미나 체력소비 완전회복.

		eCashUseType_WorldtourMaxCount_Increase = 600,	// 월드투어 최대 보유 제한수 증가

		eCashUseType_Player_RenewContract_Gold = 610,	// 선수 계약 갱신에 사용.

        eCashUseType_Buy_Goods                          = 1000, // 캐쉬로 상품 구매 했을때,
    }

    /// <summary>
    /// Licensed kinds 1 and 3 to 5 sit beside the virtual kind 2, and 0 is invalid.
    /// </summary>
    public enum ePlayerType
    {
        ePlayerType_Invalid             = 0,
        ePlayerType_License             = 1,
        ePlayerType_Virtual             = 2,
        ePlayerType_WorldCup            = 3,
        ePlayerType_LIVE                = 4,	// LIVE 라이센스.
		ePlayerType_EVENT				= 5,	// EVENT 라이센스.
    }

    /// <summary>
    /// Slot codes are grouped by tens, one ten per feature: 11 to 13 scouting, 21 and 22 trials,
    /// then 31, 41, 51, 61, and 71 to 75 training; the player skill slots 76 and 77 continue the
    /// seventies rather than opening a new ten.
    /// </summary>
    public enum eSkillSlot
    {
        eSkillSlot_Invalid                      = 0,

        // 스카우트
        eSkillSlot_Scout_ExtendedFindRate       = 11,
        eSkillSlot_Scout_Cost					= 12,
        eSkillSlot_Scout_Information			= 13,
        // 선수 육성
        eSkillSlot_Trial_ExtendedRate           = 21,
        eSkillSlot_Trial_Cost					= 22,
        // 선수 재계약
        eSkillSlot_Recharter_Cost               = 31,
        // 내 팀 선수 관리  
        eSkillSlot_Injury_Recovery_Types        = 41,
		// 선수 스테미나.
		eSkillSlot_Stamina_Recovery             = 51,
        // 만족도
        eSkillSlot_Satisfaction_Recovery        = 61,
        // 훈련
        eSkillSlot_Training_Attack				= 71,
        eSkillSlot_Training_Defence				= 72,
        eSkillSlot_Training_Physical			= 73,
        eSkillSlot_Training_Mental				= 74,
        eSkillSlot_Training_GK					= 75,
        // 선수 스킬
        eSkillSlot_Player_Skill_Slot_Plus       = 76,
        eSkillSlot_Player_Skill_Learn           = 77,
    }

    /// <summary>
    /// Effect codes do not follow the eSkillSlot numbering: they run 1 to 12 in feature order,
    /// except eEffectType_Scout_Information at 13, which matches its slot number, and 30 to 32 for
    /// injury proneness, facility upkeep and audience rate.
    /// </summary>
    public enum eEffectType
    {
        eEffectType_Invalid                     = 0,

        // 스카우트
        eEffectType_Scout_ExtendedFindRate      = 1,
		eEffectType_Scout_Cost					= 2,
		eEffectType_Scout_Information			= 13,

        // 선수 육성
        eEffectType_Trial_ExtendedRate          = 3,
		eEffectType_Trial_Cost					= 4,

        // 선수 재계약
        eEffectType_Recharter_Cost              = 5,

        // 내 팀 선수 관리
        eEffectType_Injury_Recovery_Hours       = 6,
        eEffectType_Injury_Recovery_Types       = 7,

        // 경기 결과에 대한 영향
        eEffectType_Stamina_Recovery            = 8,
        eEffectType_Satisfaction_Recovery       = 9,

        // 훈련 비용
        eEffectType_Training_Technical_Rate        = 10,
        eEffectType_Training_Physical_Rate        = 11,
        eEffectType_Training_Mental_Rate        = 12,

        // 선수 부상
        eEffectType_Injuryprone                 = 30,
        // 부가 시설 유지비
        eEffectType_SubsidiaryFacilities_UnitCost = 31,

		// 광고 관객비율
		eEffectType_Audience_Rate				= 32,
    }

    /// <summary>
    /// The tens digit picks the sort key and the units digit the direction, 0 descending and 1
    /// ascending; for example 21 is key 2 (average ability) ascending, and 40 is found date
    /// descending.
    /// </summary>
    public enum ePlayerSortType
    {
        ePlayerSortType_Default         = 0,
        ePlayerSortType_Information_desc= 10,
        ePlayerSortType_Information_asc = 11,
        ePlayerSortType_AvgAbil_desc    = 20,
        ePlayerSortType_AvgAbil_asc     = 21,
        ePlayerSortType_Age_desc        = 30,
        ePlayerSortType_Age_asc         = 31,
        ePlayerSortType_FoundDate_desc  = 40,
        ePlayerSortType_FoundDate_asc   = 41,
    }
    public enum eSortType
    {
        eSortType_Invalid          = 0,
        eSortType_PlayerName       = 1,
        eSortType_Age              = 2,
		eSortType_BettingMoney     = 3,
		eSortType_Buyout		   = 4,
        eSortType_EndDate          = 5,
    }
    /// <summary>
    /// Direction is a separate enum here, unlike ePlayerSortType, which folds it into the units
    /// digit.
    /// </summary>
    public enum eSortOption
    {
        eSortOption_Invalid     = 0,
        eSortOption_ASC         = 1,
        eSortOption_DESC        = 2,
    }

    public enum eFriendSocialType
    {
        eFriendSocialType_Invalid   = 0,
        eFriendSocialType_Skill     = 1,
        eFriendSocialType_BrokenFriend     = 2,
    }

    public enum eFriendJoinType
    {
        eFriendJoinType_Invalid         = 0,
        eFriendJoinType_Offer           = 1,
        eFriendJoinType_Accept          = 2,
        eFriendJoinType_Normal          = 3,
    }

    /// <summary>
    /// Both feet is 1, left 2 and right 3, with 0 invalid.
    /// </summary>
    public enum ePlayerFoot
    {
        ePlayerFoot_Invalid         = 0,
        ePlayerFoot_Both            = 1,
        ePlayerFoot_Left            = 2,
        ePlayerFoot_Right           = 3,
    }

    /// <summary>
    /// Interview conditions run from 1 to 30 with no gaps, and 0 is invalid.
    /// </summary>
    public enum eInterviewCondition
    {
        eInterviewCondition_Invalid                 =0,
        eInterviewCondition_MVP                     =1,
        eInterviewCondition_TopScorer               =2,
        eInterviewCondition_TopAssist               =3,
        eInterviewCondition_TopDefender             =4,
        eInterviewCondition_TopGK                   =5,
        eInterviewCondition_Goal                    =6,
        eInterviewCondition_WalkOut                 =7,
        eInterviewCondition_OwnGoal                 =8,
        eInterviewCondition_Win                     =9,
        eInterviewCondition_Draw                    =10,
        eInterviewCondition_Lose                    =11,
        eInterviewCondition_Adaptability            =12,
        eInterviewCondition_Injury                  =13,
        eInterviewCondition_Retirement              =14,
        eInterviewCondition_Contract                =15,
        eInterviewCondition_PlayTime                =16,
        eInterviewCondition_posNoneGK               =17,
        eInterviewCondition_posGK                   =18,
        eInterviewCondition_Tranning                =19,
        eInterviewCondition_Talent_Genius           =20,
        eInterviewCondition_Talent_Injuryprone      =21,
        eInterviewCondition_Talent_Technical        =22,
        eInterviewCondition_Talent_Physical         =23,
        eInterviewCondition_Talent_Mental           =24,
        eInterviewCondition_Talent_Hardworking      =25,
        eInterviewCondition_Teamwork                =26,
        eInterviewCondition_LastMatch_Rating        =27,
        eInterviewCondition_LastMatch_Yellow        =28,
        eInterviewCondition_LastMatch_MOM           =29,
        eInterviewCondition_Player_Fans             =30,

    }

    // 선수 정보 NEW(1)!!! 표시 알림
    public enum ePlayerInformationNotify
    {
        /// <summary>
        /// Talent notices take 2 to 8, after retirement at 1.
        /// </summary>
        ePlayerInformationNotify_Invalid                = 0,
        ePlayerInformationNotify_Retirement             = 1,
        ePlayerInformationNotify_Talent_Technical       = 2,
        ePlayerInformationNotify_Talent_Physical        = 3,
        ePlayerInformationNotify_Talent_Mental          = 4,
        ePlayerInformationNotify_Talent_Hardworking     = 5,
        ePlayerInformationNotify_Talent_Injuryprone     = 6,
        ePlayerInformationNotify_Talent_Genius          = 7,
        ePlayerInformationNotify_Talent_Adaptability    = 8,
    }

    // 사용 캐쉬
    public enum eCashFixType
    {
        eCashFixType_Invalid        = 0,
        eCashFixType_Fixed          = 1,        // 고정 금액.
        eCashFixType_CashPerMin     = 2,        // 1분당 캐쉬 금액.
        eCashFixType_Formula        = 3,        // 공식에 의한 금액.
    }

    // 선수 이적 상세 이유
    public enum ePlayerSwitchReason
    {
        ePlayerSwitchReason_Invalid                 = 0,
        ePlayerSwitchReason_TerminatedContract      = 1,            // 계약 만료로 인해
        ePlayerSwitchReason_Market_Regist           = 2,            // 이적시장 등록으로 인해
        ePlayerSwitchReason_Market_Fixed            = 3,            // 이적시장 구매로 인해
    }

    // 지금 어떤 이적인가.
    public enum eAuctionType
    {
        eAuctionType_Invalid            = 0,
        eAuctionType_Scout              = 1,            // 스카우트
        eAuctionType_TradeMarket        = 2,            // 이적시장
        eAuctionType_FA                 = 3,            // FA
    }

    public enum eRewardType
    {
        /// <summary>
        /// Reward types run 1 to 22 without gaps; eRewardType_GM_Player stands apart at 100.
        /// </summary>
        eRewardType_Invalid                     = 0,
        eRewardType_Money                       = 1,
        eRewardType_Item                        = 2,
        eRewardType_Stamina                     = 3,
        eRewardType_Ability                     = 4,
        eRewardType_Fans                        = 5,
        eRewardType_Injury                      = 6,
        eRewardType_Satisfaction                = 7,
        eRewardType_TeamFame                    = 8,
        eRewardType_InformationCapability       = 9,            // 정보 습득 능력
        eRewardType_TeamExp                     = 10,           // 단체 경험치.
        eRewardType_ScoutPlayer                 = 11,           // 스카우트 선수.
		eRewardType_Scout_CoolTime				= 12,			// 스카우트 쿨타임
		eRewardType_Trial_CoolTime				= 13,			// 선수 육성 쿨타임
        eRewardType_PlayerInformation           = 14,           // 선수 정보
        eRewardType_ExpLevelExperience          = 15,           // EXP레벨 및 경험치
        eRewardType_FAPlayer                    = 16,           // FA 선수.
        eRewardType_MarketPlayer                = 17,           // 이적시장 선수.
        eRewardType_ShopGoods                   = 18,           // 상품.
        eRewardType_TeamWork                    = 19,           // 팀워크.
        eRewardType_Cash                        = 20,           // 캐쉬.
        eRewardType_RandomPlayer                = 21,           // 랜덤선수.
        eRewardType_MultiTradePlayer            = 22,           // 다선수트레이드
        eRewardType_GM_Player                   = 100,
    }

    public enum eRewardMatchType
    {
        eRewardMatch_Invalid            = 0,
        eRewardMatch_MatchEnd           = 1,
        eRewardMatch_LeagueEnd          = 2,
    }

    /// <summary>
    /// No invalid member: 0 is the fixed-amount method, so a default value means a static amount.
    /// </summary>
    public enum eRewardMethod
    {
        eRewardMethod_Money_Static      = 0,            // 고정 금액
        eRewardMethod_Money_LeagueLevel = 1,            // 리그 레벨별 금액
        eRewardMethod_Money_TeamFame    = 2,            // 팀 명성별 금액
    }

    public enum eRewardCompetitionType
    {
        eRewardCompetition_Invalid                  = 0,
        eRewardCompetition_Admission                = 1,
        eRewardCompetition_AdditionalFacilities     = 2,
        eRewardCompetition_HatTrick                 = 3,
        eRewardCompetition_Spy                      = 4,
        eRewardCompetition_Yellow                   = 5,
        eRewardCompetition_Red                      = 6,
        eRewardCompetition_Tackle                   = 7,
        eRewardCompetition_SuperSub                 = 8,
        eRewardCompetition_Assist                   = 9,
        eRewardCompetition_Match                    = 10,
    }

    public enum eRewardMatchReceiveType
    {
        eRewardMatchReceive_Invalid     = 0,
        eRewardMatchReceive_Create      = 1,
        eRewardMatchReceive_Received    = 2,
    }

    public enum eRewardMatchTargetType
    {
        eRewardMatchTarget_Invalid      = 0,
        eRewardMatchTarget_Team         = 1,
        eRewardMatchTarget_Player       = 2,
    }

    /// <summary>
    /// Reason codes are explicit and not contiguous: no member has the value 22, and
    /// eRewardReason_GM is 100, so code that walks these values cannot assume each integer from 1
    /// to 36 is named.
    /// </summary>
    public enum eRewardReason
    {
        eRewardReason_Invalid                       = 0,
        eRewardReason_FA_ReturnPrice                = 1,
        eRewardReason_TradeMarket_ReturnPrice       = 2,
        eRewardReason_TradeMarket_SuccessfulPrice   = 3,
        eRewardReason_Scout_ReturnPrice             = 4,
        eRewardReason_Present                       = 5,
        eRewardReason_Shop                          = 6,
        eRewardReason_InitFame                      = 7,
        eRewardReason_WorldcupCoach_Return          = 8,
        eRewardReason_Competition                   = 9,
        eRewardReason_MatchBetting                  = 10,
        eRewardReason_Login_Worldcup_HostNation     = 11,
        eRewardReason_Login_Worldcup_Winner         = 12,
        eRewardReason_Login_Worldcup_Betting        = 13,
        eRewardReason_Interview                     = 14,
        eRewardReason_TeamLevelup                   = 15,
		eRewardReason_Recommand						= 16,
		eRewardReason_Login							= 17,
		eRewardReason_MatchResult					= 18,
		eRewardReason_TeamCreate					= 19,
        eRewardReason_PlayerRetirement              = 20,
        eRewardReason_InvitedFacebook               = 21,
		eRewardReason_Attendance					= 23,
		eRewardReason_Return_Dormant				= 24,
		eRewardReason_Fenvirio_OfferWall				= 25,
        eRewardReason_MultiTrade_SuccessMoney       = 26,
        eRewardReason_Player_Remove                 = 27,
		eRewardReason_Sponsor_SelectMoney			= 28,
		eRewardReason_Sponsor_RewardMoney			= 29,
		eRewardReason_Sponsor_SeasonMoney			= 30,
		eRewardReason_Sponsor_RewardQuestMoney		= 31,
		eRewardReason_Sponsor_Reward				= 32,
		eRewardReason_SingleTour_League_Clear_Reward=33,
		eRewardReason_SingleTour_Difficulty_Clear_Reward=34,
		eRewardReason_SingleTour_MatchResult		=35,
		eRewardReason_SingleTour_All_Clear_Reward	=36,
		eRewardReason_GM                            = 100, 
    }

    /// <summary>
    /// Each phase has a Begin and an End code, Begin odd and End the next even number, e.g.
    /// eStatusGame_PlayBegin 7 and eStatusGame_PlayEnd 8; the codes rise in the order the phases
    /// are listed, and eStatusGame_Completed at 999 is above all of them.
    /// </summary>
    public enum eStatusGame
    {
        eStatusGame_Invalid            = 0,
        eStatusGame_JoinBegin		   = 1,
        eStatusGame_JoinEnd			   = 2,
        eStatusGame_CreateBegin		   = 3,
        eStatusGame_CreateEnd		   = 4,
        eStatusGame_ScheduleBegin	   = 5,
        eStatusGame_ScheduleEnd		   = 6,
        eStatusGame_PlayBegin		   = 7,
        eStatusGame_PlayEnd			   = 8,
        eStatusGame_SaveBegin		   = 9,
        eStatusGame_SaveEnd			   = 10,
        eStatusGame_RewardBegin		   = 11,
        eStatusGame_RewardEnd		   = 12,
        eStatusGame_Completed		   = 999,
    }

    /// <summary>
    /// New is 1 and update 2, with 0 invalid.
    /// </summary>
    public enum eSatatusPushInfo
    {
        eSatatusPushInfo_Invalid = 0,
        eSatatusPushInfo_New = 1,       // 새로운 쪽지 알림
        eSatatusPushInfo_Update = 2,    // 조건의 추가에 대한 완료 알림
    }

    /// <summary>
    /// eCategoryPlayerRank_End is 7, one past the last category, matches at 6.
    /// </summary>
    public enum eCategoryPlayerRank
    {
        eCategoryPlayerRank_Invalid             = 0,
        eCategoryPlayerRank_Goal                = 1,
        eCategoryPlayerRank_Assist              = 2,
        eCategoryPlayerRank_Intercept           = 3,
        eCategoryPlayerRank_GoodDefense         = 4,
        eCategoryPlayerRank_ManOfMatch          = 5,
        eCategoryPlayerRank_Matchs              = 6,
        eCategoryPlayerRank_End                 = 7,
    }

	/// <summary>
	/// eCategoryRankTeam_End is 6, one past fame at 5.
	/// </summary>
	public enum eCategoryRankTeam
	{
        eCategoryRankTeam_Invalid               = 0,
		eCategoryRankTeam_Wins                  = 1,
		eCategoryRankTeam_Goal                  = 2,
		eCategoryRankTeam_Assist                = 3,
		eCategoryRankTeam_GoodDefense           = 4,
		eCategoryRankTeam_Fame                  = 5,
		eCategoryRankTeam_End                   = 6,
	}

    public enum eCategoryRankClass
    {
        eCategoryRankClass_Invalid              = 0,
        eCategoryRankClass_Friend               = 1,
        eCategoryRankClass_Current              = 2,
        eCategoryRankClass_Previous             = 3,
    }

    public enum eShopGoodsType
    {
        eShopGoodsType_Invalid                  = 0,
        eShopGoodsType_Cash                     = 1,
        eShopGoodsType_Item                     = 2,
        eShopGoodsType_Emblem                   = 3,
        eShopGoodsType_Uniform                  = 4,
        eShopGoodsType_RandomPlayer             = 5,
        eShopGoodsType_Fund                     = 6,            // 자금
        eShopGoodsType_UseTradeMarket           = 7,            // 이적시장 이용권
    }

	public enum ePaymentType
	{
		ePaymentType_Invalid					= 0,
		ePaymentType_RealMoney					= 1,            // Field:MarketPrice
		ePaymentType_Cash						= 2,            // 캐쉬
		ePaymentType_GameMoney					= 3,            // 게임머니
		ePaymentType_FriendPoint				= 4,			// 우정포인트
	}

    /// <summary>
    /// Match phases follow the same Begin-odd, End-even pattern as eStatusGame, from load at 1 and
    /// 2 to save at 7 and 8, with eStatusMatch_Completed at 999.
    /// </summary>
    public enum eStatusMatch
    {
        eStatusMatch_Invalid            = 0,
        eStatusMatch_LoadBegin          = 1,
        eStatusMatch_LoadEnd            = 2,
        eStatusMatch_DistributeBegin    = 3,
        eStatusMatch_DistributeEnd      = 4,
        eStatusMatch_PlayBegin          = 5,
        eStatusMatch_PlayEnd            = 6,
        eStatusMatch_SaveBegin          = 7,
        eStatusMatch_SaveEnd            = 8,
        eStatusMatch_Completed          = 999,
    }

    /// <summary>
    /// Item types run 1 to 9 without gaps, with 0 invalid.
    /// </summary>
    public enum eItemType
    {
        eItemType_Invalid                       = 0,
        eItemType_Effect                        = 1,
        eItemType_RandomPlayer                  = 2,        // 무작위 선수 획득권
        eItemType_TradeMarketEnbale             = 3,        // 이적시장 이용권
        eItemType_SkillSlot_Plus                = 4,        // 시설이용권
        eItemType_SkillLearn                    = 5,        // 스킬 레벨업
        eItemType_SingleTour_Ticket             = 6,		// 단일리그 티켓
        eItemType_SingleTour_Ticket_Recharge    = 7,		// 단일리그 티켓 충전
        eItemType_Change_StarPlayer				= 8,		// 명성 초기화 용 변경권 추가.
		eItemType_Change_SuperStarPlayer		= 9,		// 명성 초기화 용 변경권 추가.
	}


    //////////////////////////////////////////////////////////////////////////

    public enum eSkillLoadingGroup
    {
        /// <summary>
        /// Groups run 1 to 7 and eSkillLoadingGroup_Max is 8, one past the last, so counting from
        /// the invalid 0 up to Max gives eight slots, indexes 0 to 7; each group number equals the
        /// tens digit of the matching eSkillSlot codes, e.g. stamina 5 and
        /// eSkillSlot_Stamina_Recovery 51.
        /// </summary>
        eSkillLoadingGroup_Invalid          = 0,
		eSkillLoadingGroup_Scout			= 1,
		eSkillLoadingGroup_TrialPlayer		= 2,
		eSkillLoadingGroup_Recharter		= 3,
		eSkillLoadingGroup_Injury			= 4,
		eSkillLoadingGroup_Stamina			= 5,
		eSkillLoadingGroup_Satisfaction		= 6,
		eSkillLoadingGroup_Training			= 7,
		eSkillLoadingGroup_Max				= 8,
    }
}
