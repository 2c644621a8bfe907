namespace contentsBase
{

	//응모획득경쟁.



    // 내부 / 외부 시간계산을 위하여 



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


    // 운영에서 변경이 생길수 있다. 

	public enum eStatusPlayerTrial
	{
		eStatusPlayerTrial_Invalid				= 0,	// 없음.
		eStatusPlayerTrial_Normal				= 1,	// 신규
		eStatusPlayerTrial_Offered				= 2,
	}


	//능력치 타입.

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

	// 포지션.
	// 로케이션.

	// 선수 종류.













	//중계에 어떤 종류의 말하는 사람 타입.


	// 이벤트의 진행 단계 타입.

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



	public enum eTeamParamMode
	{
		eTeamParamMode_Invalid					= 0,
		eTeamParamMode_Competition				= 1,	// 대회.
	}




	public enum eUni_Em_SelectType
	{
		eUni_Em_Select_Invalid					= 0,
		eUni_Em_Select_Home						= 1,	// 홈
		eUni_Em_Select_Away						= 2,	// 어웨이
	}


	public enum eWorldcupTimeType
	{
		eWorldcupTimeType_Invalid				= 0,
		eWorldcupTimeType_Coach_Betting			= 1,	//!< 월드컵 감독 배팅
		eWorldcupTimeType_Match_Betting			= 2,	//!< 월드컵 경기결과 배팅
		eWorldcupTimeType_Entry_Control			= 3,	//!< 월드컵 참여자 조절.
	}







	// 재화 타입.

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
