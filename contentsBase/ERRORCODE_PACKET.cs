namespace contentsBase
{

//생성된 cs 파일

	/// <summary>
	///	 패킷 error 코드
	/// </summary>
	public enum ERRORCODE_PACKET : int
	{
		/// <summary>
		/// No Error
		/// </summary>
		ERRORCODE_SUCCESS	= 0,
		/// <summary>
		/// common - server err
		/// </summary>
		ERRORCODE_COMMON_SERVER_BEGIN	= 1024,
		/// <summary>
		///	 stdPacket 버전 misM_match
		/// </summary>
		ERRORCODE_BASEOBJECT_VERSION_MISMATCHED	= 1025,
		/// <summary>
		///	 다른 패킷 sequenceNumber 가 발생하였습니다.
		/// </summary>
		ERRORCODE_FAILED_PACKET_SEQUENCE	= 1026,
		/// <summary>
		///	 _HMD 버전 misM_match
		/// </summary>
		ERRORCODE_HMD_VERSION_MISMATCHED	= 1027,
		/// <summary>
		///	 DB 연결 실패
		/// </summary>
		ERRORCODE_FAILED_DB_CONNECTION	= 1028,
		/// <summary>
		///	 heartbeat timeout 경고 , 클라이언트가 DB 작업 중에 있고 , 해당 소켓이 primiteve timeout 에 걸렸습니다.
		/// </summary>
		ERRORCODE_COMMON_WARING_HEARTBEAT_TIMEOUT	= 1029,
		/// <summary>
		///	 DB Query 실패, 입력 m_I__Y 확인
		/// </summary>
		ERRORCODE_DB_FAILED	= 1030,
		/// <summary>
		///	 comma 부족 ( 팀의 m_money 보유 비용보다 더 많은 비용을 요청하였습니다 )
		/// </summary>
		ERRORCODE_NOMONEY	= 1031,
		/// <summary>
		///	 팀 캐싱 If 실패 m_DB Failed 리턴 시 log 체크 , m_keyTeam 체크
		/// </summary>
		ERRORCODE_NON_CACHING_TEAM	= 1033,
		/// <summary>
		///	 m_season 이 설정되지 않았습니다.
		/// </summary>
		ERRORCODE_NOT_SEASON_PROCEEDING	= 1034,
		/// <summary>
		///	 단일 선수 정보 조회 If 실패
		/// </summary>
		ERRORCODE_INVALID_PLAYER	= 1035,
		/// <summary>
		///	 단일 팀 정보 조회 실패
		/// </summary>
		ERRORCODE_INVALID_TEAM	= 1036,
		/// <summary>
		///	 캐시 부족 ( 팀의 m_cash 보유 정보 이상의 캐시 차감을 요청하였습니다.
		/// </summary>
		ERRORCODE_NOCASH	= 1037,
		/// <summary>
		///	 head 가 캐싱되지 _없습니다 m_DB Failed 리턴 시 log 체크 , m_keyPlayer 체크
		/// </summary>
		ERRORCODE_NON_CACHING_PLAYER	= 1038,
		/// <summary>
		///	 팀 명이 제한된 Length 범위를 초과
		/// </summary>
		ERRORCODE_STRING_LENGTH_LIMIT	= 1039,
		/// <summary>
		///	 팀 명이 규약 단어에 맞지 않음
		/// </summary>
		ERRORCODE_STRING_UNFIT	= 1040,
		/// <summary>
		///	 정책 Config 가 정의되지 _않음
		/// </summary>
		ERRORCODE_INVALID_CONFIG	= 1041,
		/// <summary>
		///	 정별 우정 포인트 갯수가 부족합니다
		/// </summary>
		ERRORCODE_NO_FRIEND_POINT	= 1042,
		/// <summary>
		///	 여러 서버군이 Login 생성 Time 에서 에러가 발생하는 코드
		/// </summary>
		ERRORCODE_LOGIN_CREATE_FAILED	= 2001,
		/// <summary>
		///	 Login 서버에서 이미 존재하는 ID 라고 에러를 냄
		/// </summary>
		ERRORCODE_LOGIN_CREATE_FAILED_DUP_ID	= 2002,
		/// <summary>
		///	 Login 처리 If 실패에 대한 전반적인 오류
		/// </summary>
		ERRORCODE_LOGIN_FAILED	= 2101,
		/// <summary>
		///	 toc ken if 만료되었거나 변조됨
		/// </summary>
		ERRORCODE_ROUTE_MISMATCHED_TOCKEN	= 2102,
		/// <summary>
		///	 지원하지 않는 Language Code MyData
		/// </summary>
		ERRORCODE_LOGIN_LANGUAGECODE_INVALID	= 2103,
		/// <summary>
		///	 차단된 User
		/// </summary>
		ERRORCODE_LOGIN_BLOCKUSER_INVALID	= 2104,
		/// <summary>
		///	 1411 이벤트 종료로 인하여 서비스 되지 라 _게임
		/// </summary>
		ERRORCODE_LOGIN_1411_CLOSED	= 2105,
		/// <summary>
		///	 Lobby 또는 Session 이 Not ready 상태
		/// </summary>
		ERRORCODE_LOGIN_NOTREADY_LOBBY_OR_SESSION	= 2106,
		/// <summary>
		///	 Lobby 또는 Session 이 busy 상태
		/// </summary>
		ERRORCODE_LOGIN_BUSY_LOBBY_OR_SESSION	= 2107,
		/// <summary>
		///	 LB 가 routine 하고 있지 없음
		/// </summary>
		ERRORCODE_LOGIN_LB_INTERNAL_ERROR	= 2108,
		/// <summary>
		///	 Session 서버가 Not 준비된 아님
		/// </summary>
		ERRORCODE_SESSION_SERVER_NOT_READY	= 3001,
		/// <summary>
		///	 Session 서버가 유효하지 않은 토큰 정보
		/// </summary>
		ERRORCODE_SESSION_SERVER_INVALID_TOKEN	= 3002,
		/// <summary>
		///	 Session 서버가 Season 값이 변경 실패
		/// </summary>
		ERRORCODE_SEASON_FAILED	= 3003,
		/// <summary>
		///	 차단된 ____ID
		/// </summary>
		ERRORCODE_SESSION_BLOCKED_USER	= 3004,
		/// <summary>
		///	 게임서버에서 keyUser 로 detail 요청했지만 해당 User 가 존재하지 않음
		/// </summary>
		ERRORCODE_SESSION_NOTEXIST_USERINFO	= 3005,
		/// <summary>
		///	 팀 생성 Time 에 선수 또는 팀 생성 등 정상적으로 처리 못함
		/// </summary>
		ERRORCODE_CREATE_TEAM_FAILED	= 4000,
		/// <summary>
		/// 이미 팀을 소유하고 있음
		/// </summary>
		ERRORCODE_CREATE_TEAM_DUP_ALREADY_OWN	= 4001,
		/// <summary>
		/// 이미 사용 중인 팀이름
		/// </summary>
		ERRORCODE_TEAM_DUP_NAME	= 4002,
		/// <summary>
		/// 선수 정보가 프로토콜에 없거나 , 필요 선수 인원 부족
		/// </summary>
		ERRORCODE_CREATE_TEAM_NOT_PLAYERS	= 4003,
		/// <summary>
		/// 유효하지 않은 포메이션 인덱스
		/// </summary>
		ERRORCODE_CREATE_TEAM_UNKNOWN_FROMATION	= 4004,
		/// <summary>
		/// 선수 생성 중에 실패
		/// </summary>
		ERRORCODE_CREATE_TEAM_PLAYER_CREATE_FAILED	= 4005,
		/// <summary>
		/// 입력된 팀이름이 없음
		/// </summary>
		ERRORCODE_CREATE_TEAM_NOT_TEAM_NAME	= 4006,
		/// <summary>
		/// 허용하지 않는 팀이름
		/// </summary>
		ERRORCODE_CREATE_TEAM_INVALID_TEAM_NAME	= 4007,
		/// <summary>
		/// 팀 이름 길이 제한
		/// </summary>
		ERRORCODE_CREATE_TEAM_OUT_OF_LENGTH_NAME	= 4008,
		/// <summary>
		/// 은퇴대상 시즌
		/// </summary>
		ERRORCODE_CONTRACT_RETIREMENT_SEASON	= 4050,
		/// <summary>
		/// 기간한계상한초과
		/// </summary>
		ERRORCODE_CONTRACT_MAX_SEASON	= 4051,
		/// <summary>
		/// Trial 시도 Time 에 선수 또는 팀 생성 등 정상적으로 처리 못함
		/// </summary>
		ERRORCODE_TRIAL_CREATE_FAILED	= 4100,
		/// <summary>
		/// Trial 선수 생성 Time 유효하지 _않은 광고문
		/// </summary>
		ERRORCODE_TRIAL_CREATE_UNKNOWN_ADVERTISEMENT	= 4101,
		/// <summary>
		/// Trial 선수 생성 쿨타임 없음
		/// </summary>
		ERRORCODE_TRIAL_CREATE_COOLTIME	= 4102,
		/// <summary>
		/// 잠재 오퍼 Accept Trial Player 동시 처리 Time 에 우선되는 경우
		/// </summary>
		ERRORCODE_TRIAL_OFFER_ALREADY_OFFER	= 4103,
		/// <summary>
		/// 잠재 오퍼 Time 에 Holding 기간 초과
		/// </summary>
		ERRORCODE_TRIAL_OFFER_HOLD_TIME_OVER	= 4104,
		/// <summary>
		/// 잠재 오퍼 Time 에 Trial Time this create 되어진 선수의 수명이 종료됨
		/// </summary>
		ERRORCODE_TRIAL_OFFER_TRIAL_TIME_OVER	= 4105,
		/// <summary>
		/// 유효하지 않는 팀
		/// </summary>
		ERRORCODE_TACTICS_UNKNOWN_TEAM	= 4201,
		/// <summary>
		/// 잘못된 멤버 선수 keyPlayer
		/// </summary>
		ERRORCODE_TACTICS_INVALID_PLAYER	= 4202,
		/// <summary>
		/// 추가되는 선수들 1 _명이라도 없거나 _넘으면
		/// </summary>
		ERRORCODE_TACTICS_INVALID_PLAYER_COUNT	= 4203,
		/// <summary>
		///	 동일선수가 겹침 ( 선수 중복 )
		/// </summary>
		ERRORCODE_TACTICS_PLAYER_OVERLAP	= 4204,
		/// <summary>
		/// 선수가 DB 에서 m_delete 되지없음 [ soccerdb.prDataHead_1_U ]
		/// </summary>
		ERRORCODE_PLAYER_REMOVE_FAILED	= 4301,
		/// <summary>
		/// 스타팅 멤버로 선수 m_delete 불가능
		/// </summary>
		ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER	= 4302,
		/// <summary>
		/// 유니폼 넘버 있음
		/// </summary>
		ERRORCODE_PLAYER_UNIFORMNUMBER_OVERLAP	= 4303,
		/// <summary>
		/// 라이센스 주기에 의해 변경 불가
		/// </summary>
		ERRORCODE_PLAYER_NAME_CHANGE_UNABLE_LICENSE	= 4304,
		/// <summary>
		/// 팀 포지션 오픈 If 실패 (Glod 부족)
		/// </summary>
		ERRORCODE_POSITION_ADD_FAIL	= 4310,
		/// <summary>
		/// 팀 포지션 오픈 실패 ( 이미 등록된 팀 포지션)
		/// </summary>
		ERRORCODE_POSITION_ADD_ALREADY_ACQUIRED	= 4311,
		/// <summary>
		/// 팀 포지션 오픈 실패 ( 오픈비용은 딸라, 요청한 팀비용부족)
		/// </summary>
		ERRORCODE_POSITION_ADD_IMPOSSIBLE	= 4312,
		/// <summary>
		/// 팀 포지션 오픈 실패 ( 최대 포지션 확장 임계치 도달 )
		/// </summary>
		ERRORCODE_POSITION_ADD_MAXIMUM	= 4313,
		/// <summary>
		/// 팀 포지션 변경 실패 ( 획득하지 못한 포지션 )
		/// </summary>
		ERRORCODE_POSITION_CHANGE_NOT_ACQUIRED	= 4314,
		/// <summary>
		/// 팀 유니폼, 엠블럼 변경의 잘못된 인덱스 요청
		/// </summary>
		ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID	= 4400,
		/// <summary>
		/// 잘못된 선수
		/// </summary>
		ERRORCODE_FA_PLAYER_INVALID	= 4450,
		/// <summary>
		/// FA 경매가 절찰되었음
		/// </summary>
		ERRORCODE_FA_CLOSED	= 4451,
		/// <summary>
		/// 기본 선수 시세가보다 배팅 최저가가 작음
		/// </summary>
		ERRORCODE_FA_BELOW_PLAYER_PRICE	= 4452,
		/// <summary>
		/// 현재 bid 비용보다 배팅하고자 하는 경매 비용이 작음
		/// </summary>
		ERRORCODE_FA_BELOW_BEFORE_BID_PRICE	= 4453,
		/// <summary>
		/// 진행중인 경매의 bid 횟수가 정책 값을 이상으로 초과함
		/// </summary>
		ERRORCODE_FA_BID_COUNT_LIMIT	= 4454,
		/// <summary>
		/// 이적시장 등록하려는 선수가 스타팅 멤버입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_STARTING	= 4470,
		/// <summary>
		/// 이적시장 등록하려는 선수가 해외리그 유망주거나 특별 계약 상태 선수입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_ABNORMAL	= 4471,
		/// <summary>
		/// 이적시장 등록하려는 선수가 은퇴예정 선수입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_RETIREMENT	= 4472,
		/// <summary>
		/// 이적시장 등록하려는 선수가 1년 계약 잔고 남은 선수입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_ONE_YEAR_CONTRACT	= 4473,
		/// <summary>
		/// 기본 선수 시세가보다 배팅 최저가격이 작음
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_BELOW_PLAYER_PRICE	= 4474,
		/// <summary>
		/// 해당 오퍼는 종료된 상태입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_OFFER_CLOSED	= 4475,
		/// <summary>
		/// 해당 오퍼는 즉시 낙찰된 상태입니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_OFFER_AUCTIONED_OFF	= 4476,
		/// <summary>
		/// 금액이 부족합니다.
		/// </summary>
		ERRORCODE_TRADE_MARKET_OFFER_NOT_BUYOUT	= 4477,
		/// <summary>
		/// 현재 비드 금액 보다 낮음
		/// </summary>
		ERRORCODE_TRADE_MARKET_OFFER_SHORT_BETTING_MONEY	= 4478,
		/// <summary>
		/// 베팅 중인 오퍼에 대해 리스트 등록/취소 호출 됨
		/// </summary>
		ERRORCODE_TRADE_MARKET_REGIST_CANCEL_ALREADY_BEDDING	= 4479,
		/// <summary>
		/// 이적시장이 관리 중인 선수가 아님
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_INVALID	= 4480,
		/// <summary>
		/// 이적 시장 등록 하려는 선수가 등록 잔고 남은 상태
		/// </summary>
		ERRORCODE_TRADE_MARKET_WISH_LIST_ALREADY_REG	= 4481,
		/// <summary>
		/// 관심 리스트 등록 하려는 선수가 트레이드 마켓 최대 보장 기간 끝난 상태
		/// </summary>
		ERRORCODE_TRADE_MARKET_WISH_LIST_TRADE_END	= 4482,
		/// <summary>
		/// 리스트 최대 개수 초과 등록
		/// </summary>
		ERRORCODE_TRADE_MARKET_NORE_MORE_REGIST	= 4483,
		/// <summary>
		/// 해당 기간 값이 설정되어 있지 않음
		/// </summary>
		ERRORCODE_TRADE_MARKET_PLAYER_REG_INVALID_PERIOD	= 4484,
		/// <summary>
		/// 이적시장 비활성화 상태
		/// </summary>
		ERRORCODE_TRADE_MARKET_UNUSABLE	= 4485,
		/// <summary>
		/// 스카우트 진행중이 아님
		/// </summary>
		ERRORCODE_SCOUTE_CLOSED	= 4500,
		/// <summary>
		/// 이미 스카우트 진행 라운드중
		/// </summary>
		ERRORCODE_SCOUTE_COOLTIME	= 4501,
		/// <summary>
		/// 현재까지 모든 운영중인 선수들의 스카우트 합계 금액 중 _가장 작은 금액
		/// </summary>
		ERRORCODE_SCOUTE_BELOW_PLAYER_PRICE	= 4502,
		/// <summary>
		/// 진행중인 스카우트에 대해 bid 횟수가 정책 값을 이상으로 초과
		/// </summary>
		ERRORCODE_SCOUTE_BID_COUNT_LIMIT	= 4503,
		/// <summary>
		/// 현재 선수에 대하여 가장 높은 금액으로 베팅 중인 상태
		/// </summary>
		ERRORCODE_SCOUTE_ALREADY_BEST_BID	= 4504,
		/// <summary>
		/// 현재 보유 팀 comma 가 부족한 상태
		/// </summary>
		ERRORCODE_SCOUTE_OFFER_SHORT_BETTING_MONEY	= 4505,
		/// <summary>
		/// 스카우트 진행중이 이니셜라이즈 중
		/// </summary>
		ERRORCODE_SCOUTE_INITIALIZEING	= 4506,
		/// <summary>
		/// 스킬 슬롯셋이 존재하지 않음
		/// </summary>
		ERRORCODE_PLAYER_SKILL_NON_SLOT	= 4600,
		/// <summary>
		/// 교육자 선수가 해당 스킬을 보유하고 있지 않음
		/// </summary>
		ERRORCODE_PLAYER_SKILL_TEACHER_NOT_SKILL	= 4601,
		/// <summary>
		/// 스킬 MaxLevel 초과
		/// </summary>
		ERRORCODE_PLAYER_SKILL_MAX_LEVEL	= 4602,
		/// <summary>
		/// 스킬 교육 목표 달성 못함
		/// </summary>
		ERRORCODE_PLAYER_SKILL_TEACHER_SHORT_LEVEL	= 4603,
		/// <summary>
		/// 버퍼 사이즈가 부족해서 패킷 생성 실패
		/// </summary>
		ERRORCODE_MATCH_BROADCAST_FAILED_NOT_ENOUGH_BUFFER	= 7000,
		/// <summary>
		/// 경기가 존재 _하지않음
		/// </summary>
		ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED	= 7001,
		/// <summary>
		/// 보내야 할 데이터가 없음
		/// </summary>
		ERRORCODE_MATCH_BROADCAST_FAILED_NO_DATA_TO_SEND	= 7002,
		/// <summary>
		/// 패킷 셋업에서 지정한 버퍼 사이즈가 너무 작음
		/// </summary>
		ERRORCODE_MATCH_BROADCAST_FAILED_INSUFFICIENT_BUFFER_FOR_SETUP	= 7003,
		/// <summary>
		/// 브로드캐스팅 서버에서 에러로 인해 처리할 수 없음
		/// </summary>
		ERRORCODE_MATCH_BROADCAST_FAILED_MATCH_BROADCAST_ERROR_INTERNAL	= 7004,
		/// <summary>
		/// 요청된 data 갯수가 정책 값보다 큼
		/// </summary>
		ERRORCODE_MATCH_LOADBALANCE_OVER_MATCH	= 7005,
		/// <summary>
		/// 진행중인 인터뷰가 없음
		/// </summary>
		ERRORCODE_INTERVIEW_NONE	= 8000,
		/// <summary>
		/// 유효하지 않은 팀
		/// </summary>
		ERRORCODE_INTERVIEW_NOT_EXIST_TEAM	= 8001,
		/// <summary>
		/// 유효하지 않은 선수
		/// </summary>
		ERRORCODE_INTERVIEW_NOT_EXIST_PLAYER	= 8002,
		/// <summary>
		/// comma 부족함
		/// </summary>
		ERRORCODE_INTERVIEW_NOT_ENOUGH_MONEY	= 8003,
		/// <summary>
		/// 선택할 수 없는 답변
		/// </summary>
		ERRORCODE_INTERVIEW_INVALID_ANSWER	= 8004,
		/// <summary>
		/// 유효하지 않은 인터뷰 인덱스
		/// </summary>
		ERRORCODE_INTERVIEW_INVALID_INTERVIEW	= 8005,
		/// <summary>
		/// 이벤트 기간이 끝났음
		/// </summary>
		ERRORCODE_REALEVENT_EXPIRED	= 8050,
		/// <summary>
		/// skill 이 load 되지 _않음
		/// </summary>
		ERRORCODE_SKILL_NOT_LOADED	= 9000,
		/// <summary>
		/// levelup 스킬의 lookupTable 정보가 Empty 값으로 반환됨
		/// </summary>
		ERRORCODE_SKILL_LEVELUP_INFO_EMPTY	= 9001,
		/// <summary>
		/// 입력 config 값이 잘못됨
		/// </summary>
		ERRORCODE_SKILL_CONFIG_INVALID	= 9002,
		/// <summary>
		/// function 에서 사용 param 이 유효하지 않음
		/// </summary>
		ERRORCODE_SKILL_INPUT_PARAM_INVALID	= 9003,
		/// <summary>
		/// 스킬 Max Level
		/// </summary>
		ERRORCODE_SKILL_MAX_LEVEL	= 9004,
		/// <summary>
		/// 스킬 Point 가 부족함 CM_PP_DELETE</BR>CM_PP_WRONG_WHERE</BR>CM_PP_WRONG_SET</BR>CM_PP_SAME_WHERE
		/// </summary>
		ERRORCODE_SKILL_NOT_ENOUGH_POINT	= 9005,
		/// <summary>
		/// 동일한 Attribute 가 중복됨 [ Effect 값 이 설정됨]
		/// </summary>
		ERRORCODE_SKILL_DUPLICATED_ATTRIBUTE	= 9006,
		/// <summary>
		/// 스킬 LevelUp 실패 [ strPoint I__C 커리와 연동 일치하지 않음]
		/// </summary>
		ERRORCODE_SKILL_LEVELUP_FAILED	= 9007,
		/// <summary>
		/// 스킬 사용 조건이 정책을으로 만족 _못함
		/// </summary>
		ERRORCODE_SKILL_USE_FAILED	= 9100,
		/// <summary>
		/// 의료 스킬 사용 Time 에 능력치 Alam 레벨 기준을 만족하지 _못함
		/// </summary>
		ERRORCODE_SKILL_DOCTOR_INJURY_SHORT_LEVEL	= 9101,
		/// <summary>
		/// ug 선수가 의료스킬을 보유하지 않음
		/// </summary>
		ERRORCODE_SKILL_DOCTOR_INVALID	= 9102,
		/// <summary>
		/// 스킬 사용 정책 수치를 넘음
		/// </summary>
		ERRORCOED_SKILL_USABLE_COUNT_LIMIT	= 9103,
		/// <summary>
		/// 스킬 아이템이 없음
		/// </summary>
		ERRORCODE_ITEM_NONE	= 9104,
		/// <summary>
		/// 스킬 리셋 Time 에 갱 _정책에 부합하는 오픈 포인트 없음
		/// </summary>
		ERRORCOED_SKILL_RESET_NON_POINT	= 9150,
		/// <summary>
		/// rank 정보가 Not found [ rank 값 가져올때 timeOut 에러인 경우 24 시간 기다리게 하는 코드]
		/// </summary>
		ERRORCODE_RANK_PLAYERTOTAL_NOT_FOUND	= 9200,
		/// <summary>
		/// 재화 획득 / 사용에 대해 정상적으로 처리 못함
		/// </summary>
		ERRORCODE_SHOP_BUY_FAILED	= 9300,
		/// <summary>
		/// 유효하지 않은 요금
		/// </summary>
		ERRORCODE_SHOP_BUY_INVALID_PAYMENT	= 9301,
		/// <summary>
		/// 상점 종료
		/// </summary>
		ERRORCODE_SHOP_BUY_SHOP_CLOSED	= 9302,
		/// <summary>
		/// 유효하지 않은 상품
		/// </summary>
		ERRORCODE_SHOP_BUY_INVALID_GOODS	= 9303,
		/// <summary>
		/// 요금 비용 부족
		/// </summary>
		ERRORCODE_SHOP_BUY_NOT_ENOUGH_PRICE	= 9304,
		/// <summary>
		/// 캐시 데이터가 _아직
		/// </summary>
		ERRORCODE_SHOP_BUY_NOT_READY_RECHARGE_CASH	= 9305,
		/// <summary>
		/// 고유 패키지 구매 수량 초과
		/// </summary>
		ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT	= 9306,
		/// <summary>
		/// 모든 아이템 받기 가능
		/// </summary>
		ERRORCODE_POST_NOT_RECEIVE_ALL	= 9307,
		/// <summary>
		/// 이미 이적시장 개설 됨
		/// </summary>
		ERRORCODE_SHOP_ALREADY_USABLE_TREADEMARKET	= 9308,
		/// <summary>
		/// 훈련효과최대값초과
		/// </summary>
		ERRORCODE_MAX_COUNT_OVER_TRAINING	= 9400,
		/// <summary>
		/// 최대선수한계초과
		/// </summary>
		ERRORCODE_MAX_COUNT_OVER_PLAYER	= 9401,
		/// <summary>
		/// 최대선수한계초과
		/// </summary>
		ERRORCODE_MAX_COUNT_OVER_INVEN	= 9402,
		/// <summary>
		/// 최대 선수 한계 초과
		/// </summary>
		ERRORCODE_MAX_COUNT_OVER_POST	= 9403,
		/// <summary>
		/// 선수 한명 돌리기 실패
		/// </summary>
		ERRORCODE_RANDOM_PLAYER_FAILED	= 9500,
		/// <summary>
		/// 대기중인 제안수의 최대 갯수 초과
		/// </summary>
		ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT	= 9600,
		/// <summary>
		/// 1vs1, 대전 중에는 1vs1 제안 할 수 없음
		/// </summary>
		ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE	= 9601,
		/// <summary>
		/// 1vs1 제안한 팀이 취소함
		/// </summary>
		ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED	= 9602,
		/// <summary>
		/// 1vs1 제안 대기시간 초과
		/// </summary>
		ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER	= 9603,
		/// <summary>
		/// 1vs1 제안 거부 상태일때
		/// </summary>
		ERRORCODE_1VS1_MATCH_REFUSE_SETTING	= 9604,
		/// <summary>
		/// 1vs1 제안 쿨타임
		/// </summary>
		ERRORCODE_1VS1_MATCH_COOLTIME	= 9605,
		/// <summary>
		/// 1vs1 제안 대상 팀의 대기시간 중일때
		/// </summary>
		ERRORCODE_1VS1_MATCH_COOLTIME_TARGET	= 9606,
		/// <summary>
		/// 1vs1 제안자가 유효하지 않음
		/// </summary>
		ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_MINE	= 9607,
		/// <summary>
		/// 1vs1 제안받은 팀 유효하지 않음
		/// </summary>
		ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_TARGET	= 9608,
		/// <summary>
		/// 캐시 이벤트 - 잠재뷰는 이미 개방 되었습니다
		/// </summary>
		ERRORCODE_CASH_USE_TALENT_VIEW_ALREADY_OPENED	= 9700,
		/// <summary>
		/// 결재 정보 권한이 없음
		/// </summary>
		ERRORCODE_BILLING_RECEIPT_INVALID	= 9800,
		/// <summary>
		/// 결재 정보가 이미 사용 _됨
		/// </summary>
		ERRORCODE_BILLING_RECEIPT_USED	= 9801,
		/// <summary>
		/// 결재 정보 검증 If 실패
		/// </summary>
		ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED	= 9802,
		/// <summary>
		/// 등록되지 않은 상품에 대한 결재 정보
		/// </summary>
		ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED_PRODUCTID	= 9803,
		/// <summary>
		/// 가상 팀이다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_NOT_USER	= 9900,
		/// <summary>
		/// 자기자신팀 등록 불가능,
		/// </summary>
		ERRORCODE_FRIEND_OFFER_MY_TEAM	= 9901,
		/// <summary>
		/// 이미 잔고 된 상태에서 다시 친구 신청 file 려고 시도한다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_ALREADY_FRIEND	= 9902,
		/// <summary>
		/// 내가 일일who류힌다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_COUNT_OVER_MINE	= 9903,
		/// <summary>
		/// 상대가 신청을 일일who류힌다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_COUNT_OVER_FRIEND	= 9904,
		/// <summary>
		/// 신청 시도를 위한 자격이 프로토콜 취소 한다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_CANCEL_NOT_READY	= 9910,
		/// <summary>
		/// 내가 일일 수락 횟수가 초과됐다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_MINE	= 9920,
		/// <summary>
		/// 상대가 일일 수락 횟수가 초과됐다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_FRIEND	= 9921,
		/// <summary>
		/// 수락그올바르지없는를 위한 조건.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_ACCEPT_NOT_READY	= 9922,
		/// <summary>
		/// 취소대고 있지 않다.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_CANCEL_NOT_FRIEND	= 9930,
		/// <summary>
		/// 취소이것은자리없는 날짜에.
		/// </summary>
		ERRORCODE_FRIEND_OFFER_CANCEL_NOT_ON_DAY	= 9931,
		/// <summary>
		/// Error, None
		/// </summary>
		ERRORCODE_ERROR_UNKNOWN	= 65535,
	}
}
