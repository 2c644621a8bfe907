namespace contentsBase
{
	public enum ePlayerKind
	{
		ePlayerKind_Invalid				= 0,
		ePlayerKind_1					= 1,
		ePlayerKind_2					= 2,
		/// <summary>
		/// etc sits at 100, which leaves room for more numbered kinds below it without renumbering.
		/// </summary>
		ePlayerKind_etc					= 100
	};

	public enum eGameType
	{
		/// <summary>
		/// Game types are explicit numbers. Add new types at the end rather than reordering.
		/// </summary>
		eGameType_Invalid				= 0,	// 없음.
		eGameType_RegularLeague			= 1,	// 일반리그
		eGameType_WorldCup				= 2,	// 월드컵
		eGameType_FACup					= 3,	// FA컵
		eGameType_Friendly				= 4,	// 친선전
		eGameType_Champs				= 5,	// 챔피언스리그
		eGameType_Practice				= 6,	// 연습경기
	}
	//응모획득경쟁.
	public enum eRewardCompetitionType
	{
		eRewardCompetition_Invalid		= 0,
		/// <summary>
		/// Values 1-2 are entry tickets, and 3 onward are match events that earn a competition
		/// entry.
		/// </summary>
		eRewardCompetition_Admission	= 1,	// 점수입장권
		eRewardCompetition_AdditionalFacilities = 2,	// 부대시설 응원단 응모권

		eRewardCompetition_HatTrick		= 3,	// 해트트릭
		eRewardCompetition_Spy			= 4,	// 스파이
		eRewardCompetition_Yellow		= 5,	// 옐로카드
		eRewardCompetition_Red			= 6,	// 레드카드
		eRewardCompetition_Tackle		= 7,	// 태클
		eRewardCompetition_SuperSub		= 8,	// 슈퍼서브
		eRewardCompetition_Assist		= 9,	// 어시스트
		eRewardCompetition_Match		= 10,	// 경기수
	}

	public enum eEffectType
	{// 성능치들임.
		eEffectType_Invalid						= 0,
		eEffectType_Scout_ExtendedFindRate		= 1,	// 확장된 스카우트 선수 발견확율
		eEffectType_Scout_Cost					= 2,	// 스카우트 비용 변화율
		eEffectType_Trial_ExtendedRate			= 3,	// 확장된 체험선수 발견확율
		eEffectType_Trial_Cost					= 4,
		eEffectType_Recharter_Cost				= 5,
		eEffectType_Injury_Recovery_Hours		= 6,	// 부상회복시간 변화율
		eEffectType_Injury_Recovery_Types		= 7,	// 부위별 회복시간 변화율
		eEffectType_Stamina_Recovery			= 8,	// 경기 선수 체력 회복율
		eEffectType_Satisfaction_Recovery		= 9,	// 만족도 회복율
		eEffectType_Training_Technical_Rate		= 10,//기술성 능력치 학습수치
		eEffectType_Training_Physical_Rate		= 11,//육체성 능력치 학습수치
		eEffectType_Training_Mental_Rate			= 12,//정신성 능력치 학습수치
        eEffectType_Scout_Information           = 13,//정보도
		/// <summary>
		/// Effects 14-29 are unused, so 30 onward is a separate block. Keep new general effects
		/// below 30.
		/// </summary>
		eEffectType_Injuryprone					= 30,	// 부상선수 영입 할인율
		eEffectType_SubsidiaryFacilities_UnitCost	= 31,	// 부대시설 비용 변화율
		eEffectType_Audience_Rate				= 32,	// 팬정보 관중 입장료
	};

	public enum eSkillSlot
	{// 이건 서버에 맞출수 없어서 이니셜을 맞림
		eSkillSlot_Invalid						= 0,
		eSkillSlot_Scout_ExtendedFindRate		= 11,	// 스카우트 보유 스킬 슬롯 : 스카우트 정보 발견 확률 _최대_확장_요원_성공_비율
		eSkillSlot_Scout_Cost					= 12,	// 스카우트 보유 스킬 슬롯 : 스카우트 스킬 영입 비용_변화_요원_성공_비율
		eSkillSlot_Scout_Information			= 13,	// 스카우트 보유 스킬 슬롯 : 스카우트 최대 정보도_확장
		eSkillSlot_Trial_ExtendedRate			= 21,	// 체험선수 보유 스킬 슬롯 : 체험 선수 발견 확률_최대_확장_요원_확률_비율
		eSkillSlot_Trial_Cost					= 22,	// 체험선수 보유 스킬 슬롯 : 체험 선수 스킬 영입 비용_변화_요원_확률_비율
		eSkillSlot_Recharter_Cost				= 31,	// 기업가 보유 스킬 슬롯
		eSkillSlot_Injury_Recovery_Types		= 41,	// 팀닥터 보유 스킬 슬롯 : 항목별 부상 회복 시간_제한
		eSkillSlot_Stamina_Recovery				= 51,	// 감독 보유 스킬 슬롯 : 경기 후 선수 체력 회복_증가
		eSkillSlot_Satisfaction_Recovery		= 61,	// 총무 보유 스킬 슬롯 : 만족도 회복률_변화_시간_단축
		eSkillSlot_Training_Attack				= 71,	// 클럽하우스 스킬 슬롯 : 공격 훈련
		eSkillSlot_Training_Defence				= 72,	// 클럽하우스 스킬 슬롯 : 수비 훈련
		eSkillSlot_Training_Physical			= 73,	// 클럽하우스 스킬 슬롯 : 육체 훈련
		eSkillSlot_Training_Mental				= 74,	// 클럽하우스 스킬 슬롯 : 정신 훈련
		eSkillSlot_Training_GK					= 75,	// 클럽하우스 스킬 슬롯 : GK 훈련
	};

    // 내부 / 외부 시간계산을 위하여 
    public enum eSkillLoadingGroup
    {
        /// <summary>
        /// Max is one past the last group, so it can size arrays indexed by group (8 entries,
        /// 0..7). A new group has to go before Max and push it up.
        /// </summary>
        eSkillLoadingGroup_Invalid              = 0,
        eSkillLoadingGroup_Scout                = 1,
        eSkillLoadingGroup_TrialPlayer          = 2,
        eSkillLoadingGroup_Recharter            = 3,
        eSkillLoadingGroup_Injury               = 4,
        eSkillLoadingGroup_Stamina              = 5,
        eSkillLoadingGroup_Satisfaction         = 6,
        eSkillLoadingGroup_Training             = 7,
        eSkillLoadingGroup_Max                  = 8,
    }

	public enum eRewardType
	{
		eRewardType_Invalid						= 0,
		/// <summary>
		/// Reward type codes are explicit. Append new kinds with new numbers and don't change
		/// existing ones.
		/// </summary>
		eRewardType_Money						= 1,// 재화_코드
		eRewardType_Item						= 2,
		eRewardType_Stamina						= 3,
		eRewardType_Ability						= 4,
		eRewardType_Fans						= 5,// 팬숫자
		eRewardType_Injury						= 6,
		eRewardType_Satisfaction				= 7,// 팬만족도
		eRewardType_TeamFame					= 8,
        eRewardType_InformationCapability       = 9,
		eRewardType_TeamExp						= 10,// 팀경험치
		eRewardType_ScoutPlayer					= 11,// 스카우트된 선수 보상
        eRewardType_Scout_CoolTime              = 12,// 스카우터 스킬 초기화
        eRewardType_Trial_CoolTime              = 13,// 선수 체험 스킬 초기화
        eRewardType_PlayerInformation           = 14,// 스카우터가 적어낸 정보 - 정보 있을때 j정보 획득시 다른값은 변경이 된다.
        eRewardType_ExpLevelExperience          = 15,// 보상 이벤트에 manager level과 캐시 획득 증가치로 들어와서 생김.
		eRewardType_FAPlayer					= 16,// FA선수 영입
		eRewardType_MarketPlayer				= 17,// 트레이드마켓 선수 영입
        eRewardType_ShopGoods                   = 18,
        eRewardType_TeamWork                    = 19,// 팀웍
		eRewardType_Cash						= 20,// 캐쉬
		eRewardType_RandomPlayer				= 21,// 무작위 보상 선수
	};

	public enum eItemType
	{
		eItemType_Invalid						= 0,
		eItemType_Effect						= 1,// 이펙트
		eItemType_RandomPlayer					= 2,// 무이 선수 획득권
		eItemType_TradeMarketEnbale				= 3,// 트레이드마켓 쿠폰
	};

	public enum eStatusStage
	{
		/// <summary>
		/// Each stage step has a Begin/End pair in rising order, so stage progress can be compared
		/// numerically. Completed is 999, so it sorts after every step.
		/// </summary>
		eStatusStage_Invalid					= 0,
		eStatusStage_CreateBegin				= 1,		// 생성 시작
		eStatusStage_CreateEnd					= 2,		// 생성 완료
		eStatusStage_ProceedingBegin			= 3,		// 진행 시작
		eStatusStage_ProceedingEnd				= 4,		// 진행 완료
		eStatusStage_SaveBegin					= 5,		// 결과 저장 시작
		eStatusStage_SaveEnd					= 6,		// 결과 저장 완료
		eStatusStage_Completed					= 999,		// 커미셔너 시뮬 완료
	}

	public enum eStageType
	{
		eStage_Invalid							= 0,		// 일반
		eStage_League							= 1,		// 리그
		eStage_Tournament						= 2,		// 토너먼트
	}

	public enum eStatusTeam
	{
		eStatusTeam_Invalid						= 0,
        eStatusTeam_JustCreated                 = 1,        // 시즌 진행 중 추가된 팀 모든 스케줄 삭제 되엇다.
        eStatusTeam_Normal                      = 2,        // 정상 일반적으로 이동함
        eStatusTeam_Dormant                     = 3,        // 휴면 팀에서 제외 시킴.
        eStatusTeam_Incomplete                  = 4,        // 시즌 도중 추가됨
        eStatusTeam_JustReturn                  = 5,        // 시즌 진해 후 스케줄팀으로 들어감
	}

	public enum eStatusSeason
	{
		/// <summary>
		/// Completed is 999 rather than 4, so any step added later still sorts before it.
		/// </summary>
		eSeason_Invalid							= 0,			// 없다
		eSeason_Begin							= 1,			// 시즌 시작
		eSeason_Proceeding						= 2,			// 시즌 진행
		eSeason_End								= 3,			// 시즌 종료
		eSeason_Completed						= 999,			// 커미셔너 시뮬 끝
	}

	public enum eStatusGame
	{
		/// <summary>
		/// Game steps come in Begin/End pairs from 1 to 12, with Completed at 999. A new step pair
		/// should fit between RewardEnd and 999 to keep numeric ordering.
		/// </summary>
		eStatusGame_Invalid						= 0,

		eStatusGame_JoinBegin					= 1,	// 참가 시작
		eStatusGame_JoinEnd						= 2,	// 참가 완료
		eStatusGame_CreateBegin					= 3,	// 생성 시작
		eStatusGame_CreateEnd					= 4,	// 생성 완료
		eStatusGame_ScheduleBegin				= 5,	// 스케줄 생성 시작
		eStatusGame_ScheduleEnd					= 6,	// 스케줄 생성 완료
		eStatusGame_PlayBegin					= 7,	// 진행 시작
		eStatusGame_PlayEnd						= 8,	// 진행 완료
		eStatusGame_SaveBegin					= 9,	// 경기결과 저장 시작
		eStatusGame_SaveEnd						= 10,	// 경기결과 저장 완료
		eStatusGame_RewardBegin					= 11,	// 보상
		eStatusGame_RewardEnd					= 12,	// 보상
		eStatusGame_Completed					= 999,	// 커미셔너 시뮬 완료
	}

	public enum eStatusMatch
	{
		/// <summary>
		/// The same pattern applies here: paired steps 1-8, then Completed at 999.
		/// </summary>
		eStatusMatch_Invalid					= 0,

		eStatusMatch_LoadBegin					= 1,	// 저장된 경기 시작
		eStatusMatch_LoadEnd					= 2,	// 저장된 경기 완료
		eStatusMatch_DistributeBegin			= 3,	// 생성 시작
		eStatusMatch_DistributeEnd				= 4,	// 생성 완료
		eStatusMatch_PlayBegin					= 5,	// 스케줄 생성 시작
		eStatusMatch_PlayEnd					= 6,	// 스케줄 생성 완료
		eStatusMatch_SaveBegin					= 7,	// 경기결과 저장 시작
		eStatusMatch_SaveEnd					= 8,	// 경기결과 저장 완료
		eStatusMatch_Completed					= 999,	// 커미셔너 시뮬 완료
	}

	public enum eStatusRecruit
	{
		/// <summary>
		/// Failed is negative, so it sorts below Invalid and every real step.
		/// </summary>
		eStatusRecruit_Failed					= -1,	// 정상 스케줄 안됨.
		eStatusRecruit_Invalid					= 0,

		eStatusRecruit_JoinBegin				= 1,	// 참가 시작
		eStatusRecruit_JoinEnd					= 2,	// 참가 완료
		eStatusRecruit_Completed				= 999,	// 커미셔너 시뮬 완료
	}

	public enum eStatusPlayer
	{
		eStatusPlayer_Invalid					= 0,	// 없음.
		eStatusPlayer_Normal					= 1,	// 일반
		eStatusPlayer_Deleted					= 2,	// 삭제선수.
		eStatusPlayer_Switch					= 3,	// 방출
	}

	public enum ePlayerSwitchReason
	{
		ePlayerSwitchReason_Invalid				= 0,	// 없음.
		ePlayerSwitchReason_TerminatedContract	= 1,
		ePlayerSwitchReason_Market_Regist		= 2,	// 시장
		ePlayerSwitchReason_Market_Fixed		= 3,	// 정찰
	}

    // 운영에서 변경이 생길수 있다. 
	public enum ePlayerInformationNotify
	{
        ePlayerInformationNotify_Invalid                = 0,
        ePlayerInformationNotify_Retirement             = 1,        // 은퇴예정
        ePlayerInformationNotify_Talent_Technical       = 2,        // 기술적 재능
        ePlayerInformationNotify_Talent_Physical        = 3,        // 육체적 재능
        ePlayerInformationNotify_Talent_Mental          = 4,        // 정신적 재능
        ePlayerInformationNotify_Talent_Hardworking     = 5,        // 성실함
        ePlayerInformationNotify_Talent_Injuryprone     = 6,        // 부상의 달인
        ePlayerInformationNotify_Talent_Genius          = 7,        // 천재
        ePlayerInformationNotify_Talent_Adaptability    = 8,        // 적응력
	};

	public enum eStatusPlayerTrial
	{
		eStatusPlayerTrial_Invalid				= 0,	// 없음.
		eStatusPlayerTrial_Normal				= 1,	// 신규
		eStatusPlayerTrial_Offered				= 2,
	}

	public enum eFriendJoinType
	{
		eFriendJoinType_Invalid					= 0,	// 없음.
		eFriendJoinType_Offer					= 1,	// 신청 
		eFriendJoinType_Accept					= 2,	// 승낙 
		eFriendJoinType_Normal					= 3,	// 일반 
	}

	public enum eFriendSocialType
	{
		eFriendSocialType_Invalid				= 0,	// 없음.
		eFriendSocialType_Skill					= 1,	// 기술.
		eFriendSocialType_BrokenFriend			= 2,	// 파기.
	}
	//능력치 타입.
	public enum eAbilPlayer
	{
		/// <summary>
		/// NONE is -1 and START is 0, so members from START to END-1 are usable as zero-based array
		/// indexes. AB_END works out to 30 abilities.
		/// </summary>
		AB_NONE = -1,
		/// <summary>
		/// AB_START has no explicit value, so it is 0, one more than AB_NONE. AB_ATT_PASS aliases
		/// it instead of adding a slot.
		/// </summary>
		AB_START,
		AB_ATT_PASS = AB_START,		// Att
		AB_ATT_CROSS,
		AB_ATT_SHOOT,
		AB_ATT_OFFTHEBALL,
		AB_ATT_DRIBBLE,
		AB_ATT_TOUCH,
		/// <summary>
		/// Each group (Att, Def, Phy, Men, GK) has exactly six members. Att is 0-5, Def 6-11, Phy
		/// 12-17, Men 18-23 and GK 24-29. Inserting a member shifts every later index.
		/// </summary>
		AB_DEF_PRESSURE,			//Def.
		AB_DEF_MARKING,
		AB_DEF_POSITIONING,
		AB_DEF_TACKLE,
		AB_DEF_INTERCEPT,
		AB_DEF_CONCENTRATION,
		AB_PHY_SPEED,				// Phy.
		AB_PHY_ACCEL,
		AB_PHY_AGILITY,
		AB_PHY_BALANCE,
		AB_PHY_STAMINA,
		AB_PHY_JUMP,
		AB_MEN_CREATIVITY,			// Men.
		AB_MEN_VISION,
		AB_MEN_DETERMINATION,
		AB_MEN_DECISION,
		AB_MEN_AGGRESSIVE,
		AB_MEN_INFLUENCE,
		AB_GK_REFLEX,				// GK
		AB_GK_COMMAND,
		AB_GK_GOALKICK,
		AB_GK_ONEONONE,
		AB_GK_HANDLING,
		AB_GK_ARIALABILITY,
		/// <summary>
		/// This is the count of abilities, not an ability. Loops should run while value &lt;
		/// AB_END.
		/// </summary>
		AB_END,
	};

	internal enum eTalentPlayer
	{
		/// <summary>
		/// The members are implicit from 0, and TALENT_END is 6. Insertion order decides every
		/// value after the insertion point.
		/// </summary>
		TALENT_START,
		TALENT_TECHNICAL = TALENT_START,
		TALENT_PHYSICAL,
		TALENT_MENTAL,
		TALENT_HARDWORKING,
		TALENT_INJURYPRONE,
		TALENT_GENIUS,

		TALENT_END
	}

	public enum eGoalType
	{
		eGoalType_Invalid						= 0,
		eGoalType_Field							= 1,
		eGoalType_PK							= 2,
		eGoalType_Own							= 3,
	}
	// 포지션.
	public enum ePositionPlayer
	{
		/// <summary>
		/// START is 0 and END is 16, so 16 position slots can index an array. The trailing comments
		/// name the role, and the one on POS_GK reads FW.
		/// </summary>
		POS_NONE = -1,
		POS_START,
		POS_GK = POS_START,	// FW
		POS_DL, 			// LWFD
		POS_DC, 			// CFD
		POS_DR, 			// RWFD
		POS_WBL, 			// LWB
		POS_DMC, 			// CDM
		POS_WBR, 			// RWB
		POS_ML,				// LWM
		POS_MC, 			// CM
		POS_MR,				// RWM
		POS_AML,			// LAM
		POS_AMC, 			// CAM
		POS_AMR, 			// RAM
		POS_WFL, 			// WFL
		POS_ST, 			// ST
		POS_WFR, 			// WFR
		POS_END
	}
	// 로케이션.
	public enum eLocationPlayer
	{
		/// <summary>
		/// Pitch locations run 0-25 with LOC_END at 26. The bench uses a separate block starting at
		/// 101, so `value &lt; LOC_END` separates field spots from substitutes.
		/// </summary>
		LOC_NONE = -1,
		LOC_START,
		LOC_GK = LOC_START,	// FW
		LOC_DL, 			// LWFD
		LOC_DCL, 			// CFD
		LOC_DCC, 			// CFD
		LOC_DCR, 			// CFD
		LOC_DR, 			// RWFD
		LOC_DML, 			// CDM
		LOC_DMCL, 			// CDM
		LOC_DMCC, 			// CDM
		LOC_DMCR, 			// CDM
		LOC_DMR, 			// CDM
		LOC_ML,				// LWM
		LOC_MCL,				// LWM
		LOC_MCC, 			// CM
		LOC_MCR,				// LWM
		LOC_MR,				// RWM
		LOC_AML,				// LWM
		LOC_AMCL,			// LAM
		LOC_AMCC, 			// CAM
		LOC_AMCR, 			// CAM
		LOC_AMR, 			// RAM
		LOC_FL, 				// WFL
		LOC_FCL, 				// ST
		LOC_FCC, 				// ST
		LOC_FCR, 				// ST
		LOC_FR, 				// WFR
		LOC_END,
		/// <summary>
		/// Substitute slots are 101-107, well clear of the field range. Adding field locations
		/// won't collide with them unless LOC_END reaches 101.
		/// </summary>
		SUB_1 = 101,
		SUB_2 = 102,
		SUB_3 = 103,
		SUB_4 = 104,
		SUB_5 = 105,
		SUB_6 = 106,
		SUB_7 = 107
	}

	// 선수 종류.
	public enum ePlayerType
	{
		ePlayerType_Invalid						= 0,
		ePlayerType_License						= 1,
		ePlayerType_Virtual						= 2,	// 가상(UI용).
		ePlayerType_WorldCup					= 3,	// 월드컵.
	}

	public enum ePlayerFoot
	{
		ePlayerFoot_Invalid						= 0,
		ePlayerFoot_Both						= 1,	// 양발
		ePlayerFoot_Left						= 2,	// 왼발
		ePlayerFoot_Right						= 3,	// 오른발
	}

	public enum eAuctionType
	{
		eAuctionType_Invalid					= 0,
		eAuctionType_Scout						= 1,	// 스카우트
		eAuctionType_TradeMarket				= 2,	// 트레이드마켓
		eAuctionType_FA							= 3,	// 자유계약
	}

	public enum ePlayerTrainigType
	{
		ePlayerTraining_Invalid 				= 0,
		ePlayerTraining_Att						= 1,	// 공격
		ePlayerTraining_Def						= 2,	// 수비
		ePlayerTraining_Phy						= 3,	// 피지컬
		ePlayerTraining_Men						= 4,	// 멘탈
		ePlayerTraining_GK						= 5,	// 골키퍼
	}

	public enum ePlayerSkillCategory
	{
		ePlayerSkillCategory_Invalid			= 0,
		ePlayerSkillCategory_Att				= 1,	// 공격
		ePlayerSkillCategory_Def				= 2,	// 수비
		ePlayerSkillCategory_Comm				= 3,	// 대인관계
		ePlayerSkillCategory_GK					= 4,	// 골키퍼
	}

	public enum eCategoryPlayerRank
	{
		eCategoryPlayerRank_Invalid				= 0,
		eCategoryPlayerRank_Goal				= 1,	// 득점
		eCategoryPlayerRank_Assist				= 2,	// 어시스트
		eCategoryPlayerRank_Intercept			= 3,	// 인터셉터
		eCategoryPlayerRank_GoodDefense			= 4,	// 수비선방
		eCategoryPlayerRank_ManOfMatch			= 5,	// MOM(Man Of Match)
		eCategoryPlayerRank_Matchs				= 6,	// 경기수
		eCategoryPlayerRank_End					= 7,
	}

	public enum eCategoryRankTeam
	{
		eCategoryRankTeam_Invalid				= 0,
		eCategoryRankTeam_Wins					= 1,	// 승리수
		eCategoryRankTeam_Goal					= 2,	// 득점수
		eCategoryRankTeam_Assist				= 3,	// 어시스트수
		eCategoryRankTeam_GoodDefense			= 4,	// 수비선방수
		eCategoryRankTeam_Fame					= 5,	// 인지도
		eCategoryRankTeam_End					= 6,
	}

	public enum eCategoryRankClass
	{
		eCategoryRankClass_Invalid			= 0,
		eCategoryRankClass_Friend			= 1,	// 친구.
		eCategoryRankClass_Current			= 2,	// 현재.
		eCategoryRankClass_Previous			= 3,	// 이전.
	}

	public enum ePlayerSortType
	{
		/// <summary>
		/// Sort codes come in tens per key, with desc ending in 0 and asc in 1. A new key should
		/// take the next ten.
		/// </summary>
		ePlayerSortType_Default				= 0,	//!< 골문에서부터 순서대로 (합성선수라면 from자릿수 순)
		ePlayerSortType_Information_desc	= 10,	//!< 정보도 높은 선수 순
		ePlayerSortType_Information_asc		= 11,	//!< 정보도 낮은 선수 순
		ePlayerSortType_AvgAbil_desc		= 20,	//!< 평균치 높은 선수 순
		ePlayerSortType_AvgAbil_asc			= 21,	//!< 평균치 낮은 선수 순
		ePlayerSortType_Age_desc			= 30,	//!< 나이 높은 선수 순
		ePlayerSortType_Age_asc				= 31,	//!< 나이 낮은 선수 순
		ePlayerSortType_FoundDate_desc		= 40,	// 찾은 날짜 많은 선수 순. 
		ePlayerSortType_FoundDate_asc		= 41,	// 찾은 날짜 적은 선수 순.
	};

	public enum eShopGoodsType
	{
		eShopGoodsType_Invalid					= 0,
		eShopGoodsType_Cash						= 1,	// 캐쉬
		eShopGoodsType_Item						= 2,	// 봉투
		eShopGoodsType_Emblem					= 3,	// 엠블렘
		eShopGoodsType_Uniform					= 4,	// 유니폼
		eShopGoodsType_RandomPlayer				= 5,	// 확률 선수.
        eShopGoodsType_Fund                     = 6,    // 판매 상품
        eShopGoodsType_UseTradeMarket		    = 7,	// 이적시상에서 사용하는 아이템.
	}

	public enum ePlayerTacticsRoll
	{
		/// <summary>
		/// INVALID is -1, and the roles from 0 to END-1 (eight roles, END = 8) can be used as
		/// indexes.
		/// </summary>
		PLAYER_ROLL_INVALID	= -1,
		PLAYER_ROLL_START	= 0,
		PLAYER_ROLL_CAPTAIN	= PLAYER_ROLL_START,	// 캡틴
		PLAYER_ROLL_PENALTYKICK,					// 페널티킥
		PLAYER_ROLL_FREEKICK_LEFT, 					// 왼쪽 프리킥
		PLAYER_ROLL_FREEKICK_RIGHT, 				// 오른쪽 프리킥
		PLAYER_ROLL_CORNERKICK_LEFT, 				// 왼쪽 코너킥
		PLAYER_ROLL_CORNERKICK_RIGHT, 				// 오른쪽 코너킥
		PLAYER_ROLL_THROWIN_LEFT, 					// 왼쪽 스르로인
		PLAYER_ROLL_THROWIN_RIGHT,					// 오른쪽 스르로인
		PLAYER_ROLL_END
	}

	public enum eRewardReason
	{
		eRewardReason_Invalid					= 0,
		eRewardReason_FA_ReturnPrice			= 1,					// 해고/계약만료/은퇴 환급료
		eRewardReason_TradeMarket_ReturnPrice	= 2,					// 이적시장 반환금.
		eRewardReason_TradeMarket_SuccessfulPrice	= 3,				// 이적시장 성공금.
		eRewardReason_Scout_ReturnPrice			= 4,					// 스카우터 환급금.
		eRewardReason_Present					= 5,					// 선물함에서 OK보상.
		eRewardReason_Shop						= 6,					// 상점에서 구매.
		eRewardReason_InitFame					= 7,
		eRewardReason_WorldcupCoach_Return		= 8,
		eRewardReason_Competition				= 9,
		eRewardReason_MatchBetting				= 10,
		eRewardReason_Login_Worldcup_HostNation	= 11,					// 접속보상 월드컵 개최국
		eRewardReason_Login_Worldcup_Winner		= 12,					// 접속보상 월드컵 우승국
		eRewardReason_Login_Worldcup_Betting	= 13,					// 접속보상 월드컵 배팅.
        eRewardReason_Interview                 = 14,
		eRewardReason_TeamLevelup			    = 15,					// 팀레벨업 보상
		eRewardReason_Recommand					= 16,					//추천인 
		eRewardReason_Login						= 17,
		eRewardReason_MatchResult				= 18,                   //경기등록 보상
		/// <summary>
		/// GM sits at 100, away from the sequential reasons, so new ordinary reasons can continue
		/// from 19.
		/// </summary>
		eRewardReason_GM						= 100,					//GM 즉시 지급(운영툴값). 
	}

	public enum eRewardMatchReceiveType
	{
		eRewardMatchReceive_Invalid				= 0,
		eRewardMatchReceive_Create				= 1,	// 보상 획득 이벤트에 의해 생성된 보상.
		eRewardMatchReceive_Received			= 2,	// 유저가 수령한 보상.
	}

	public enum eRewardMatchTargetType
	{
		eRewardMatchTarget_Invalid				= 0,
		eRewardMatchTarget_Team					= 1,	// 팀 보상.
		eRewardMatchTarget_Player				= 2,	// 선수 보상.
	}
	//중계에 어떤 종류의 말하는 사람 타입.
	public enum eRealEventTalkerType
	{
		eRETT_Invalid							= 0,
		eRETT_Coach								= 1,	// 감독.
		eRETT_Team								= 2,	// 팀.

		eRETT_PlayerAll							= 20,	// 전체선수
		eRETT_PlayerRandom						= 21,	// 무작위 선수
		eRETT_PlayerCondition					= 22,	// 조건을 만족하는 선수 
		eRETT_PlayerCaptain						= 23,	// 캡틴 
		eRETT_PlayerGrade						= 24,	// 등급
		eRETT_PlayerInjury						= 25,	// 부상에 의한 선수들.

		eRETT_Supporters						= 50,	// 응원단장.
		eRETT_Fan								= 60,	// 팬.
		eRETT_Sponsor							= 70,	// 스폰서.
		eRETT_Investor							= 80,	// 투자자.
	}

	public enum eRealEventConditionType
	{
		eRECT_Invalid							= 0,
		eRECT_PlayerGet							= 1,	// 선수획득.
        eRECT_Reserved                          = 2,    // 보류
		eRECT_GameRank							= 3,	// 리그 순위.
		eRECT_GameTopCount						= 4,	// 리그 경기당 등수를 몇경기?
		eRECT_Injury							= 5,	// 부상
        eRECT_MatchRating                       = 6,    // 선수 경기당 평점
	}

	// 이벤트의 진행 단계 타입.
	public enum eRealEventStepType
	{
		eREST_Notice							= 0,	//!< 말만 함.
		eREST_Question							= 1,	//!< 플레이어에게 질문하는 단계.
		eREST_Answer							= 2,	//!< 플레이어에게 질문에 대한 답변 단계.
	}

	public enum eTrainingResultType
	{
		eTrainingResultType_Invalid				= 0,
		eTrainingResultType_Success				= 1,	// 성공.
		eTrainingResultType_Injury				= 2,	// 부상
		eTrainingResultType_ShortStamina		= 3,	// 원하는 훈련을 하기에 체력이 부족함.
		eTrainingResultType_Already_Injuried	= 4,	// 이미 부상을 입은 상태.
		eTrainingResultType_ShortExpLevel		= 5,	// 사용자 레벨 부족.
	}

	public enum eTrainingResultAdditionalType
	{
		eTrainingResultAdditionalType_Invalid	= 0,
		eTrainingResultAdditionalType_Bonus		= 1,	// 보너스 훈련
		eTrainingResultAdditionalType_Skill		= 2,	// 스킬
	}

	public enum eMatchTeamResultType
	{
		/// <summary>
		/// Invalid is -1 because 0 is already taken by Lose.
		/// </summary>
		eMatchTeamResult_Invalid				= -1,
		/// <summary>
		/// The values are declared out of numeric order. Win is 3, Draw 1 and Lose 0, so these are
		/// not 0/1/2 indexes.
		/// </summary>
		eMatchTeamResult_Win					= 3,
		eMatchTeamResult_Lose					= 0,
		eMatchTeamResult_Draw					= 1,
	}

	public enum eMatchResultType
	{
		eMatchResult_Invalid					= 0,
		eMatchResult_Normal						= 1,
		eMatchResult_Nogame						= 2,
		eMatchResult_Forfeiture					= 3,
		eMatchResult_ErrorParam					= 4,
		eMatchResult_Unearned					= 5,	// 미출전
	}

	public enum eTeamParamMode
	{
		eTeamParamMode_Invalid					= 0,
		eTeamParamMode_Competition				= 1,	// 대회.
	}

	public enum eRewardMatchType
	{
		eRewardMatch_Invalid					= 0,
		eRewardMatch_MatchEnd					= 1,	// 경기후
		eRewardMatch_LeagueEnd					= 2,	// 최종결과
	}

	public enum eRewardMethod
	{
		eRewardMethod_Money_Static				= 0,	// 정해진 비율 리워드.
		eRewardMethod_Money_LeagueLevel			= 1,	// 리그 레벨에 따른 리워드.
		eRewardMethod_Money_TeamFame			= 2,	// 인지도에 따른 리워드.
	}

	public enum ePaymentType
	{
		ePaymentType_Invalid					= 0,
		ePaymentType_RealMoney					= 1,	// 실재화 
		ePaymentType_Cash						= 2,	// 캐쉬
		ePaymentType_GameMoney					= 3,	// 게임머니
		ePaymentType_FriendPoint				= 4,	// 친선포인트
	}

	public enum eUni_Em_SelectType
	{
		eUni_Em_Select_Invalid					= 0,
		eUni_Em_Select_Home						= 1,	// 홈
		eUni_Em_Select_Away						= 2,	// 어웨이
	}

	public enum eSeasonResetType
	{
		eSeasonResetType_Invalid				= 0,
		eSeasonResetType_Fame					= 1,	//!< 인지도.
	}

	public enum eWorldcupTimeType
	{
		eWorldcupTimeType_Invalid				= 0,
		eWorldcupTimeType_Coach_Betting			= 1,	//!< 월드컵 감독 배팅
		eWorldcupTimeType_Match_Betting			= 2,	//!< 월드컵 경기결과 배팅
		eWorldcupTimeType_Entry_Control			= 3,	//!< 월드컵 참여자 조절.
	}

	public enum eCashUseType
	{
		eCashUseType_Invalid					= 0,
		/// <summary>
		/// Cash uses are grouped by hundreds (trial 1-3, scout 100s, market 200s, position 300,
		/// player skill 400s, misc 500s, goods 1000). Add new uses inside their group.
		/// </summary>
		eCashUseType_PlayerTrial_Create			= 1,	//!< 즉시 체험 선수 생성.
		eCashUseType_PlayerTrial_OneMore		= 2,	//!< 체험 선수 찾기.
		eCashUseType_PlayerTrial_CoolTime		= 3,	//!< 체험선수 대기 해제.

		eCashUseType_Scout_CoolTime				= 100,	//!< 스카우트 대기시간 해제.
		eCashUseType_Scout_OneMore				= 101,	//!< 스카우트 한번더 찾기.
		eCashUseType_Scout_BuyOut				= 102,	//!< 스카우트 찾은 선수 바로 계약하기.
		eCashUseType_TradeMarket_Register		= 200,	//!< 이적금지 찾은 선수 시장에 올리기 무료.
		eCashUseType_TradeMarket_Offer			= 201,	//!< 이적금지 찾은 선수 바로 계약하기.
		eCashUseType_FA_Offer					= 210,	//!< 자유계약 신청.

		/// <summary>
		/// Position_Addition is the only value in the 300 group.
		/// </summary>
		eCashUseType_Position_Addition			= 300,	//!< 퍼포먼스 추가 슬롯 오픈.

		eCashUseType_PlayerSkill_LevelUp		= 400,	//!< 스킬 단계 업그레이드.
		eCashUseType_PlayerSkill_Initialize		= 401,	//!< 스킬 초기화.

		eCashUseType_ManagerSkill_Initialize	= 500,	//!< 부가시설 스킬 초기화.

		eCashUseType_PlayerMaxCount_Increase	= 510,	//!< 팀 선수 인원 증가.
		eCashUseType_InvenMaxCount_Increase		= 520,	//!< 보유 선수 인원 증가.
		eCashUseType_TrainingMaxCount_Increase	= 521,	//!< 훈련 최대 갯수 증가.
		/// <summary>
		/// Misc 5xx codes step by 10 apart from the 520/521 pair. Keep new ones on unused numbers.
		/// </summary>
		eCashUseType_Account_Dormant			= 530,	//!< 계정을 휴면 처리함.
		eCashUseType_PlayerInterview_OnMore     = 540,  //!< 선수 인터뷰 한번 더 보기!.
		eCashUseType_TeamName_Change            = 550,  //!< 팀명 변경.
		eCashUseType_PlayerName_Change          = 560,  //!< 선수 이름 변경.
		eCashUseType_Talent_View				= 570,  //!< 재능 보기.
        eCashUseType_Stamina_RecoveryAll		= 580,  //!< 스테미너 전체 회복.

		eCashUseType_Buy_Goods					= 1000,	//!< 물건 구매함.
	}

	public enum eInterviewCondition
	{
		eInterviewCondition_Invalid				= 0,
		eInterviewCondition_MVP					= 1,
		eInterviewCondition_TopScorer			= 2,
		eInterviewCondition_TopAssist			= 3,
		eInterviewCondition_TopDefender			= 4,
		eInterviewCondition_TopGK				= 5,
		eInterviewCondition_Goal				= 6,
		eInterviewCondition_WalkOut				= 7,
		eInterviewCondition_OwnGoal				= 8,
		eInterviewCondition_Win					= 9,
		eInterviewCondition_Draw				= 10,
		eInterviewCondition_Lose				= 11,
		eInterviewCondition_Adaptability		= 12,
		eInterviewCondition_Injury				= 13,
		eInterviewCondition_Retirement			= 14,
		eInterviewCondition_Contract			= 15,
		eInterviewCondition_PlayTime			= 16,
		/// <summary>
		/// Interview condition codes are sequential from 1 to 30. Append new conditions after 30.
		/// </summary>
		eInterviewCondition_posNoneGK	= 17,
		eInterviewCondition_posGK				= 18,
		eInterviewCondition_Tranning			= 19,
		eInterviewCondition_Talent_Genius		= 20,
		eInterviewCondition_Talent_Injuryprone	= 21,
		eInterviewCondition_Talent_Technical	= 22,
		eInterviewCondition_Talent_Physical		= 23,
		eInterviewCondition_Talent_Mental		= 24,
		eInterviewCondition_Talent_Hardworking	= 25,
		eInterviewCondition_Teamwork			= 26,
		eInterviewCondition_LastMatch_Rating	= 27,
		eInterviewCondition_LastMatch_Yellow	= 28,
		eInterviewCondition_LastMatch_MOM	    = 29,
		eInterviewCondition_Player_Fans    = 30,
	}

    /// <summary>
    /// The type is spelled Satatus with that name, and code elsewhere refers to it exactly as
    /// written.
    /// </summary>
    public enum eSatatusPushInfo
    {
        eSatatusPushInfo_Invalid                = 0,
        eSatatusPushInfo_New                    = 1,
        eSatatusPushInfo_Update                 = 2,
    }

    public enum eNotifiyType
    {
        eNotifiyType_Invalid					= 0,
        eNotifiyType_RealEvent					= 1,        //real event
        eNotifiyType_FriendsOffer				= 2,        // 친구 응원 창 뜬다
    }

    /// <summary>
    /// Invalid is 0, so default(eSortOption) means no direction was chosen rather than ascending.
    /// </summary>
    public enum eSortOption
    {
        eSortOption_Invalid                     = 0,
        eSortOption_ASC                         = 1,        //오름차..
        eSortOption_DESC                        = 2,        //내림차..
    }

    public enum eSortType
    {
        eSortType_Invalid                       = 0,
        eSortType_PlayerName                    = 1,
        eSortType_Age                           = 2,
        eSortType_BettingMoney                  = 3,
        eSortType_Buyout                        = 4,
        eSortType_EndDate                       = 5,
    }

	// 재화 타입.
	public enum eCashFixType
	{
		eCashFixType_Invalid					= 0,
		/// <summary>
		/// The pricing mode decides how the cash cost is read: a fixed amount, a per-minute rate,
		/// or a formula result.
		/// </summary>
		eCashFixType_Fixed						= 1,	//!< 고정 가격.
		eCashFixType_CashPerMin					= 2,	//!< 분당 소비.
		eCashFixType_Formula					= 3,	//!< 수식에 의한 가격.
	}

    /// <summary>
    /// A struct, so copies are by value. The three string fields start as null in a default
    /// instance and have to be set before use.
    /// </summary>
    public struct stSheets
    {
        public dataCommon.eDataType m_eDataType;
        public string m_strExcel;
        public string m_strSheet;
        public string m_strLoader;
    }
}
