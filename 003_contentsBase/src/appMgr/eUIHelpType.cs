using UnityEngine;

namespace appMgr
{
	/// <summary>
	/// Every member is numbered implicitly, from None (0) to Help_WorldTour (75). Inserting a
	/// member mid-list renumbers every later help type.
	/// </summary>
	public enum eUIHelpType
	{
		None = 0,
		Help_Scout,				//< 스카우트 메인 설명
		Help_ScoutResult,		//< 스카우트 결과 설명

		/// <summary>
		/// The line-up help steps occupy 3 to 10 with no gaps.
		/// </summary>
		Help_TeamLineUp_Squad,					//< 라인업 스쿼드 단계 설명.
		/// <summary>
		/// A separate value (4), not a variant flag of Help_TeamLineUp_Squad (3).
		/// </summary>
		Help_TeamLineUp_Squad_2,				//< or 슈퍼스타 4명 MAX 알림.
		Help_TeamLineUp_Formation,				//< 라인업 포메이션 단계 설명.
		Help_TeamLineUp_TeamTactics,			//< 라인업 팀 전술 단계 설명.
		Help_TeamLineUp_PlayerTactics,			//< 라인업 개인 전술 단계 설명.
		Help_TeamLineUp_PlayerRoles,			//< 라인업 역할 선정 단계 설명.
		Help_TeamLineUp_PlayerRolesChangeNumber,	//< 라인업 선수 배치 설명.
		Help_TeamLineUp_TeamColor,				//< 팀 색상
		
		Help_Tryout_Advertisement,				// 와일드 카드 시스템 설명.
		Help_Tryout_Players,					// 트라이아웃 선수 확인.

		// FA Market
		Help_FAMarket,

		// Transfer Market
		Help_TransferMarket_Market,			// 시장
		/// <summary>
		/// The transfer market tabs are 14 to 16, right after Help_FAMarket (13).
		/// </summary>
		Help_TransferMarket_Register,		// 등록
		Help_TransferMarket_Favorite,		// 관심 목록

		// Training
		Help_Training,			// 훈련 상황실
		Help_TrainingAction,	// 집중 훈련 EX

		// PlayerInfo
		Help_PlayerCard_Abillity_Basic,		// 능력치 - 기본능력치
		Help_PlayerCard_Abillity_Talent,	// 능력치 - 개성
		Help_PlayerCard_Abillity_Position,	// 능력치 - 포지션
		Help_PlayerCard_General,			// 개인 기록 도움말
		Help_PlayerCard_Record,				// 매치 기록 도움말

		//League
		Help_League_General,	// 일반적인 안내
		Help_League_Champions,	// 챔피언스
		Help_League_Record,		// 기록
		Help_League_Reward,		// 보상
		Help_League_Friendly,	// 친선 경기

		//Schedule
		Help_Schedule,			//< 스케줄 도움말

		// ClubNews
		Help_ClubNews,			// 클럽뉴스 일반적인 안내
		Help_ClubNewsDetail,	// 클럽 뉴스 기사
		Help_ClubNewsTalk,		// 클럽 뉴스 인터뷰

		// MyTeamInfo
		Help_MyTeamInfo_General,	// MyTeamInfo Uer main menu page 도움말.
		Help_MyTeamInfo_History,	// 500대기록

		//Friend
		Help_FriendManage_CommonText,	//< 안내 문구
		Help_FriendManage_Ask,			//< 요청 관련 탭
		Help_FriendManage_Answer,		//< 수락 관련 탭

		//RankingHistory
		Help_Ranking,			//< 랭킹 히스토리 도움말

		//MainRobby
		Help_MainRobby,			//< 메인로비 도움말
		
		//Coach
		Help_Interview,			// 인터뷰
		Help_InterviewTalk,		// 인터뷰 응답

		// Invenkry
		Help_Inventory_Present,		// 선물함 탭 도움말
		Help_Inventory_Keep,		// 보관함 탭 도움말

		//Tutorial
		Help_Tutorial_TeamCreate_Players,					// 팀 만들기 -> 선수 리스트 단계 설명
		/// <summary>
		/// The tutorial members hold 44 (TeamCreate_Players, above) to 59 (SNS_Tutorial_End_Popup)
		/// in declaration order. Reordering them changes each step's value.
		/// </summary>
		Help_Tutorial_MainRobby_MenuToClubManage,			// 메인로비 -> 클럽 관리 메뉴 버튼 선택 단계 설명
		Help_Tutorial_ClubManagement_MenuToCoach,			// 클럽관리 -> 코치 메뉴 버튼 선택 단계 설명
		Help_Tutorial_CoachSkill_CoachManage_Attribute_Select,	// 코치스킬-> 코치 운영 -> 공격 선택 단계 설명
		Help_Tutorial_CoachSkill_CoachManage_Skill_Select,		// 코치스킬-> 코치 운영 -> 빌드업 선택 단계 설명
		Help_Tutorial_CoachSkill_Robby_Back_LineUp,				// 코치스킬-> 코치 운영 ->이전 버튼 와 저장 단계 설명
		Help_Tutorial_PlayerManage_MenuToLineUp_StarterPack,	// 선수관리-> 선발 구성 버튼 선택-> 스타터 팩 지급 단계 설명
		Help_Tutorial_PlayerManage_PlayerItem_Select,			// 선수관리-> 선수구성-> 공격 수비 미드필더 전향 수비형 간판 슈퍼 스타 선택 단계 설명
		Help_Tutorial_PlayerManage_PlayerCard_Select,			// 선수관리 -> 선수 구성 -> 선수 선택 단계 설명
		Help_Tutorial_PlayerManage_PlayerDetail_View,			// 선수관리-> 선수 상세 정보 보기 버튼 누르기 단계 설명
		Help_Tutorial_PlayerManage_Position_Select,				// 선수관리-> 선수 상세 정보 -> 포지션(AMC)-> 포지션 선택 ->공격형 단계 설명
		Help_Tutorial_PlayerManage_Position_Change,				// 선수관리-> 선수 상세 정보 -> 포지션 변경 버튼 클릭 단계 설명
		Help_Tutorial_PlayerManage_Save,						// 선수관리 -> 선수 상세 정보 -> 닫기 버튼 클릭 -> 저장 단계 설명
		Help_Tutorial_Exhibition_Schedule_View,					// 친선 경기-> 스케줄 날짜 설명
		Help_Tutorial_Exhibition_Match_Playing,					// 친선 경기-> 매치(경기)
		Help_Tutorial_SNS_Tutorial_End_Popup,					// 팀을 성장 시키려면 경기 기록과 클럽 게시판!

		/// <summary>
		/// The general screen help starts here at 60.
		/// </summary>
		Help_MainMenu,
		Help_Squad,
		Help_Trade,
		Help_Standing,
		Help_Fixture,
		Help_News,
		Help_Club,

		//워드컵
		Help_WorldNationsCup,

		/// <summary>
		/// Help_WorldNationsCup above is 67, so Help_Shop is 68.
		/// </summary>
		Help_Shop,
		Help_Option,
		Help_WorldNationsCup_PlayerSelect,
		Help_MultiPlayerTrade,
		Help_MultiPlayerTradeResult,
		Help_Tutoring,
		Help_SponserMission,
		/// <summary>
		/// The last member is 75, so appending after it keeps every earlier value unchanged.
		/// </summary>
		Help_WorldTour,
		
	}
}
