/*
 * Defines one int-backed enumeration of result codes in which zero means success and every other
 * member has its own explicitly assigned number. The numbers fall into blocks of thousands: common
 * codes from 1024, login from 2001, session from 3001, master from 4000, match from 7000, news
 * from 8000, misc from 9000, and a further block from 10001. Inside a block, each feature starts
 * its own run at a round number, and the numbers between runs have no member. The catch-all
 * unknown code, 0xffff, is above every other member. Every member has an initializer, so its
 * number does not depend on its place in the list.
 */
namespace contentsBase
{
    /// <summary>
    /// The underlying type is the default int, so any int can be cast to this enum even if no
    /// member has that value. Such a value, for example 1032, prints as plain digits through
    /// ToString and returns false from Enum.IsDefined.
    /// </summary>
    public enum ERRORCODE_PACKET
    {
		/// <summary>
		/// Zero is also default(ERRORCODE_PACKET), so an enum field that was never assigned, or a
		/// new array of these, reads as ERRORCODE_SUCCESS rather than as a failure.
		/// </summary>
		ERRORCODE_SUCCESS		=	0,	

        /// <summary>
        /// 1024 is 0x400. This member is itself a value of the enum, and the common block runs from
        /// it up to 1042.
        /// </summary>
        ERRORCODE_COMMON_SERVER_BEGIN				    = 1024,
        /// <summary>
        /// C# gives a member without an initializer the previous value plus one. A new unvalued
        /// member added after this line would therefore get 1026, the same number as
        /// ERRORCODE_FAILED_PACKET_SEQUENCE, and C# reports no error for duplicate enum values.
        /// </summary>
        ERRORCODE_BASEOBJECT_VERSION_MISMATCHED         = 1025,
        ERRORCODE_FAILED_PACKET_SEQUENCE                = 1026,
        ERRORCODE_HMD_VERSION_MISMATCHED                = 1027,
        ERRORCODE_FAILED_DB_CONNECTION					= 1028,
        ERRORCODE_COMMON_WARING_HEARTBEAT_TIMEOUT		= 1029,
        ERRORCODE_DB_FAILED								= 1030,
        ERRORCODE_NOMONEY								= 1031,
        /// <summary>
        /// The common block skips 1032, so that number has no name here.
        /// </summary>
        ERRORCODE_NON_CACHING_TEAM                      = 1033,
        ERRORCODE_NOT_SEASON_PROCEEDING                 = 1034,
        ERRORCODE_INVALID_PLAYER                        = 1035,
        ERRORCODE_INVALID_TEAM                          = 1036,
        ERRORCODE_NOCASH = 1037,
        ERRORCODE_NON_CACHING_PLAYER    = 1038,
        ERRORCODE_STRING_LENGTH_LIMIT   = 1039,
        ERRORCODE_STRING_UNFIT          =   1040,
        ERRORCODE_INVALID_CONFIG        = 1041,
        ERRORCODE_NO_FRIEND_POINT       = 1042,

        // LoginServer
        ERRORCODE_LOGIN_CREATE_FAILED                  = 2001,
        ERRORCODE_LOGIN_CREATE_FAILED_DUP_ID           = 2002,

        /// <summary>
        /// 2050 sits between the creation codes at 2001 and 2002 and the login-attempt codes that
        /// start at 2101, so it belongs to neither run.
        /// </summary>
        ERRORCODE_MAIN_WAIT_TEAMCACHE                  = 2050,

        ERRORCODE_LOGIN_FAILED                         = 2101,
        ERRORCODE_ROUTE_MISMATCHED_TOCKEN			   = 2102,
        ERRORCODE_LOGIN_LANGUAGECODE_INVALID           = 2103,
        ERRORCODE_LOGIN_BLOCKUSER_INVALID              = 2104,

        ERRORCODE_LOGIN_1411_CLOSED              = 2105,

        ERRORCODE_LOGIN_NOTREADY_LOBBY_OR_SESSION      =  2106,
        ERRORCODE_LOGIN_BUSY_LOBBY_OR_SESSION          =  2107,
        ERRORCODE_LOGIN_LB_INTERNAL_ERROR              =  2108,
        
        // SessionServer
        ERRORCODE_SESSION_SERVER_NOT_READY             = 3001,
        /// <summary>
        /// The session block uses every number from 3001 to 3005.
        /// </summary>
        ERRORCODE_SESSION_SERVER_INVALID_TOKEN         = 3002,
        ERRORCODE_SEASON_FAILED                        = 3003,
        ERRORCODE_SESSION_BLOCKED_USER                 = 3004,
        ERRORCODE_SESSION_NOTEXIST_USERINFO            = 3005,

        // MasterServer
        ERRORCODE_CREATE_TEAM_FAILED                   = 4000,
        ERRORCODE_CREATE_TEAM_DUP_ALREADY_OWN          = 4001,
        ERRORCODE_TEAM_DUP_NAME                        = 4002,
        ERRORCODE_CREATE_TEAM_NOT_PLAYERS              = 4003,
        ERRORCODE_CREATE_TEAM_UNKNOWN_FROMATION        = 4004,        
        ERRORCODE_CREATE_TEAM_PLAYER_CREATE_FAILED     = 4005,
        ERRORCODE_CREATE_TEAM_NOT_TEAM_NAME            = 4006,
        ERRORCODE_CREATE_TEAM_INVALID_TEAM_NAME        = 4007,
        ERRORCODE_CREATE_TEAM_OUT_OF_LENGTH_NAME       = 4008,

        /// <summary>
        /// Contract codes start a new run at 4050. The master block continues the same way with
        /// runs at 4100, 4201, 4301, 4400, 4450, 4470, 4500 and 4600.
        /// </summary>
        ERRORCODE_CONTRACT_RETIREMENT_SEASON           = 4050,
        ERRORCODE_CONTRACT_MAX_SEASON                  = 4051,
        ERRORCODE_CONTRACT_INVALIED_CONTRACT_GOLD      = 4052,

        ERRORCODE_TRIAL_CREATE_FAILED                  = 4100,
        ERRORCODE_TRIAL_CREATE_UNKNOWN_ADVERTISEMENT   = 4101,
        ERRORCODE_TRIAL_CREATE_COOLTIME                = 4102,
        ERRORCODE_TRIAL_OFFER_ALREADY_OFFER            = 4103,
        ERRORCODE_TRIAL_OFFER_HOLD_TIME_OVER           = 4104,
        ERRORCODE_TRIAL_OFFER_TRIAL_TIME_OVER          = 4105,

        ERRORCODE_TACTICS_UNKNOWN_TEAM                 = 4201,
        ERRORCODE_TACTICS_INVALID_PLAYER               = 4202,
        ERRORCODE_TACTICS_INVALID_PLAYER_COUNT         = 4203,
        ERRORCODE_TACTICS_PLAYER_OVERLAP               = 4204,

        ERRORCODE_PLAYER_REMOVE_FAILED                 = 4301,
        ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER        = 4302,
        ERRORCODE_PLAYER_UNIFORMNUMBER_OVERLAP         = 4303,
        ERRORCODE_PLAYER_NAME_CHANGE_UNABLE_LICENSE    = 4304,
        /// <summary>
        /// Position codes start at 4310 inside the player run, after player codes 4301 to 4304.
        /// </summary>
        ERRORCODE_POSITION_ADD_FAIL                    = 4310,
        ERRORCODE_POSITION_ADD_ALREADY_ACQUIRED        = 4311,
        ERRORCODE_POSITION_ADD_IMPOSSIBLE              = 4312,
        ERRORCODE_POSITION_ADD_MAXIMUM                 = 4313,
        ERRORCODE_POSITION_CHANGE_NOT_ACQUIRED         = 4314,

        ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID           = 4400,

        ERRORCODE_FA_PLAYER_INVALID                    = 4450,
        ERRORCODE_FA_CLOSED                            = 4451,
        ERRORCODE_FA_BELOW_PLAYER_PRICE                = 4452,
        ERRORCODE_FA_BELOW_BEFORE_BID_PRICE            = 4453,
        ERRORCODE_FA_BID_COUNT_LIMIT                   = 4454,

        /// <summary>
        /// The trade market run uses every number from 4470 to 4486 with no gaps.
        /// </summary>
        ERRORCODE_TRADE_MARKET_PLAYER_REG_STARTING     = 4470,
        ERRORCODE_TRADE_MARKET_PLAYER_REG_ABNORMAL     = 4471,
        ERRORCODE_TRADE_MARKET_PLAYER_REG_RETIREMENT   = 4472,
        ERRORCODE_TRADE_MARKET_PLAYER_REG_ONE_YEAR_CONTRACT         = 4473,
        ERRORCODE_TRADE_MARKET_PLAYER_REG_BELOW_PLAYER_PRICE       = 4474,
        ERRORCODE_TRADE_MARKET_OFFER_CLOSED                        = 4475,
        ERRORCODE_TRADE_MARKET_OFFER_AUCTIONED_OFF     = 4476,
        ERRORCODE_TRADE_MARKET_OFFER_NOT_BUYOUT        = 4477,
        ERRORCODE_TRADE_MARKET_OFFER_SHORT_BETTING_MONEY       = 4478,
        ERRORCODE_TRADE_MARKET_REGIST_CANCEL_ALREADY_BEDDING   = 4479,
        ERRORCODE_TRADE_MARKET_PLAYER_INVALID                  = 4480,
        ERRORCODE_TRADE_MARKET_WISH_LIST_ALREADY_REG           = 4481,
        ERRORCODE_TRADE_MARKET_WISH_LIST_TRADE_END             = 4482,
        ERRORCODE_TRADE_MARKET_NORE_MORE_REGIST                = 4483,
        ERRORCODE_TRADE_MARKET_PLAYER_REG_INVALID_PERIOD       = 4484,
        ERRORCODE_TRADE_MARKET_UNUSABLE                        = 4485,
        ERRORCODE_TRADE_MARKET_PLAYER_NOW_LOADING              = 4486,

        /// <summary>
        /// Members spelled with SCOUTE_ and with SCOUT_ share one gapless run from 4500 to 4512, so
        /// a lookup of scout codes has to match both spellings.
        /// </summary>
        ERRORCODE_SCOUTE_CLOSED                        = 4500,
        ERRORCODE_SCOUTE_COOLTIME                      = 4501,
        ERRORCODE_SCOUTE_BELOW_PLAYER_PRICE            = 4502,
        ERRORCODE_SCOUTE_BID_COUNT_LIMIT               = 4503,
        ERRORCODE_SCOUTE_ALREADY_BEST_BID              = 4504,
        ERRORCODE_SCOUTE_OFFER_SHORT_BETTING_MONEY     = 4505,
        ERRORCODE_SCOUTE_INITIALIZEING                 = 4506,
        ERRORCODE_SCOUTE_PLAYER_NOW_LOADING            = 4507,
        ERRORCODE_SCOUT_NOT_OPENED                     = 4508,
        ERRORCODE_SCOUT_REGION_BLOCK                   = 4509,
        ERRORCODE_SCOUT_FIND_COUNT_LIMIT               = 4510,
        ERRORCODE_SCOUT_FIND_BLOCK                     = 4511,
        ERRORCODE_SCOUTE_BLOCK                         = 4512,

        ERRORCODE_PLAYER_SKILL_NON_SLOT                = 4600,
        ERRORCODE_PLAYER_SKILL_TEACHER_NOT_SKILL       = 4601,
        ERRORCODE_PLAYER_SKILL_MAX_LEVEL               = 4602,
        ERRORCODE_PLAYER_SKILL_TEACHER_SHORT_LEVEL     = 4603,
        ERRORCODE_PLAYER_HAVE_SKILL                    = 4604,
        ERRORCODE_PLAYER_SKILL_MISMATCH_POSITION       = 4605,
        ERRORCODE_PLAYER_SKILL_SLOT_MAX                = 4606,
        ERRORCODE_PLAYER_SKILL_NOT_EXIST               = 4607,
        /// <summary>
        /// A few members here start with ERRORCOED_ instead of ERRORCODE_: this one, 9103 and 9150.
        /// A search by the ERRORCODE_ prefix alone will not find them.
        /// </summary>
        ERRORCOED_NO_MORE_SKILL_IN_SALELIST            = 4608,

        // MatchServer
        ERRORCODE_MATCH_BROADCAST_FAILED_NOT_ENOUGH_BUFFER		= 7000,
        ERRORCODE_MATCH_BROADCAST_FAILED_NOT_EXISTED			= 7001,
        ERRORCODE_MATCH_BROADCAST_FAILED_NO_DATA_TO_SEND		= 7002,
        ERRORCODE_MATCH_BROADCAST_FAILED_INSUFFICIENT_BUFFER_FOR_SETUP		= 7003,
        ERRORCODE_MATCH_BROADCAST_FAILED_MATCH_BROADCAST_ERROR_INTERNAL		= 7004,
        ERRORCODE_MATCH_LOADBALANCE_OVER_MATCH       = 7005,

        ERRORCODE_TRAINING_PLAYER_NOT_EXISTED       = 7100,

        // NewsServer
        ERRORCODE_INTERVIEW_NONE                       = 8000,
        ERRORCODE_INTERVIEW_NOT_EXIST_TEAM             = 8001,
        ERRORCODE_INTERVIEW_NOT_EXIST_PLAYER           = 8002,
        ERRORCODE_INTERVIEW_NOT_ENOUGH_MONEY           = 8003,
        ERRORCODE_INTERVIEW_INVALID_ANSWER             = 8004,
        ERRORCODE_INTERVIEW_INVALID_INTERVIEW          = 8005,
        ERRORCODE_INTERVIEW_TRY_LATER                  = 8006,
        
        /// <summary>
        /// These codes start a second news run at 8050, after the interview run from 8000 to 8006.
        /// </summary>
        ERRORCODE_REALEVENT_EXPIRED                    = 8050,
        ERRORCODE_REALEVENT_ALREADY_ANSWERED           = 8051,
        
        //MiscServer
        ERRORCODE_SKILL_NOT_LOADED                     = 9000,
        ERRORCODE_SKILL_LEVELUP_INFO_EMPTY             = 9001,
        ERRORCODE_SKILL_CONFIG_INVALID                 = 9002,
        ERRORCODE_SKILL_INPUT_PARAM_INVALID            = 9003,
        ERRORCODE_SKILL_MAX_LEVEL                      = 9004,
        ERRORCODE_SKILL_NOT_ENOUGH_POINT               = 9005,
        ERRORCODE_SKILL_DUPLICATED_ATTRIBUTE           = 9006,
        ERRORCODE_SKILL_LEVELUP_FAILED                 = 9007,
        ERRORCODE_SKILL_USE_FAILED                     = 9100,
        ERRORCODE_SKILL_DOCTOR_INJURY_SHORT_LEVEL      = 9101,
        ERRORCODE_SKILL_DOCTOR_INVALID                 = 9102,
        ERRORCOED_SKILL_USABLE_COUNT_LIMIT             = 9103,
        /// <summary>
        /// This item code takes 9104 inside the skill-use run that runs from 9100 to 9103. The next
        /// skill code is 9150.
        /// </summary>
        ERRORCODE_ITEM_NONE                            = 9104,
        ERRORCOED_SKILL_RESET_NON_POINT                = 9150,
        
        ERRORCODE_RANK_PLAYERTOTAL_NOT_FOUND        =   9200,

        ERRORCODE_SHOP_BUY_FAILED       = 9300,
        ERRORCODE_SHOP_BUY_INVALID_PAYMENT      = 9301,
        ERRORCODE_SHOP_BUY_SHOP_CLOSED          = 9302,
        ERRORCODE_SHOP_BUY_INVALID_GOODS        = 9303,
        ERRORCODE_SHOP_BUY_NOT_ENOUGH_PRICE     = 9304,
		ERRORCODE_SHOP_BUY_NOT_READY_RECHARGE_CASH = 9305,
		ERRORCODE_SHOP_BUY_OVER_LIMIT_COUNT    = 9306,

        /// <summary>
        /// 9307 and 9308 lie inside the shop number range, which continues at 9309 and 9310, even
        /// though their names differ.
        /// </summary>
        ERRORCODE_POST_NOT_RECEIVE_ALL          = 9307,
        ERRORCODE_SHOP_ALREADY_USABLE_TREADEMARKET      = 9308,

        ERRORCODE_SHOP_BUY_OVER_LIMIT_LEAGUELEVEL           = 9309,
        ERRORCODE_SHOP_BUY_OVER_LIMIT_TEAMLEVEL             = 9310,

        /// <summary>
        /// The count-limit codes use every number from 9400 to 9403.
        /// </summary>
        ERRORCODE_MAX_COUNT_OVER_TRAINING   = 9400,
        ERRORCODE_MAX_COUNT_OVER_PLAYER     = 9401,
        ERRORCODE_MAX_COUNT_OVER_INVEN      = 9402,
        ERRORCODE_MAX_COUNT_OVER_POST       = 9403,

        ERRORCODE_RANDOM_PLAYER_FAILED          = 9500,

        /// <summary>
        /// The 1VS1 run uses every number from 9600 to 9608.
        /// </summary>
        ERRORCODE_1VS1_MATCH_RESPONSE_COUNT_LIMIT       = 9600,
        ERRORCODE_1VS1_MATCH_RESPONSE_IMPOSSIBLE        = 9601,
        ERRORCODE_1VS1_MATCH_RESPONSE_CANCELED          = 9602,
        ERRORCODE_1VS1_MATCH_REQUEST_TIMEOUT_OFFER      = 9603,
        ERRORCODE_1VS1_MATCH_REFUSE_SETTING             = 9604,
		ERRORCODE_1VS1_MATCH_COOLTIME				        = 9605,
        ERRORCODE_1VS1_MATCH_COOLTIME_TARGET				= 9606,
        ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_MINE        = 9607,
        ERRORCODE_1VS1_MATCH_NOT_EXIST_TEAM_TARGET      = 9608,

        /// <summary>
        /// Where a name suffix matches one in the 1VS1 run, this run uses the same number plus 50.
        /// COOLTIME is 9605 and 9655, and NOT_EXIST_TEAM_TARGET is 9608 and 9658. 9654 and 9656
        /// have no member, matching the 1VS1 suffixes REFUSE_SETTING and COOLTIME_TARGET that this
        /// run lacks. From 9659 on, codes have no 1VS1 counterpart.
        /// </summary>
        ERRORCODE_SINGLETORU_MATCH_RESPONSE_COUNT_LIMIT = 9650,
        ERRORCODE_SINGLETORU_MATCH_RESPONSE_IMPOSSIBLE = 9651,
        ERRORCODE_SINGLETORU_MATCH_RESPONSE_CANCELED = 9652,
        ERRORCODE_SINGLETORU_MATCH_REQUEST_TIMEOUT_OFFER = 9653,
        ERRORCODE_SINGLETORU_MATCH_COOLTIME                  = 9655,
        ERRORCODE_SINGLETORU_MATCH_NOT_EXIST_TEAM_MINE       = 9657,
        ERRORCODE_SINGLETORU_MATCH_NOT_EXIST_TEAM_TARGET     = 9658,
        ERRORCODE_SINGLETORU_MATCH_PRECONDITION_MATCH_NOT_EXIST  = 9659,
        ERRORCODE_SINGLETORU_MATCH_DB_ERROR                      = 9660,
        ERRORCODE_SINGLETORU_MATCH_REWARD_CONDITION_ERROR        = 9661,
        ERRORCODE_SINGLETORU_MATCH_REWARD_DB_ERROR               = 9662,
        ERRORCODE_SINGLETORU_MATCH_EXIST_REWARD                  = 9663,
        ERRORCODE_SINGLETORU_TICKET_FULL_CHARGE_STATE            = 9664,
        ERRORCODE_SINGLETORU_NOT_EXIST_ITEM                      = 9665,

        ERRORCODE_CASH_USE_TALENT_VIEW_ALREADY_OPENED = 9700,

        /// <summary>
        /// The billing codes use every number from 9800 to 9803.
        /// </summary>
        ERRORCODE_BILLING_RECEIPT_INVALID = 9800,
        ERRORCODE_BILLING_RECEIPT_USED = 9801,
        ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED = 9802,
        ERRORCODE_BILLING_RECEIPT_VERIFY_FAILED_PRODUCTID = 9803,

        /// <summary>
        /// Friend codes are grouped by tens: offers from 9900 to 9904, 9910, accepts from 9920 to
        /// 9922, cancels at 9930 and 9931, then 9940. RECOMMAND codes follow from 9950 to 9953.
        /// </summary>
        ERRORCODE_FRIEND_OFFER_NOT_USER                  = 9900,
        ERRORCODE_FRIEND_OFFER_MY_TEAM                   = 9901,
        ERRORCODE_FRIEND_OFFER_ALREADY_FRIEND            = 9902,
        ERRORCODE_FRIEND_OFFER_COUNT_OVER_MINE           = 9903, // my
        ERRORCODE_FRIEND_OFFER_COUNT_OVER_FRIEND         = 9904, // friend user
        ERRORCODE_FRIEND_OFFER_CANCEL_NOT_READY          = 9910,
        ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_MINE    = 9920, // my
        ERRORCODE_FRIEND_OFFER_ACCEPT_COUNT_OVER_FRIEND  = 9921, // friend user
        ERRORCODE_FRIEND_OFFER_ACCEPT_NOT_READY          = 9922,
        ERRORCODE_FRIEND_OFFER_CANCEL_NOT_FRIEND         = 9930,
        ERRORCODE_FRIEND_OFFER_CANCEL_NOT_ON_DAY         = 9931,
        ERRORCODE_FRIEND_FACEBOOK_ALREADY_INVITED        = 9940,
        ERRORCODE_RECOMMAND_INVITED_USER_NOT_GET_RUBY    = 9950,
        ERRORCODE_RECOMMAND_ALREADY_REWARD               = 9951,
        ERRORCODE_RECOMMAND_ALREADY_INPUT_CODE           = 9952,
        ERRORCODE_RECOMMAND_INVALID_USER                 = 9953,
        
        /// <summary>
        /// The last block starts at 10001 and groups by tens: 10001 to 10006 without 10004, then
        /// 10011, 10021 and 10022, 10031 to 10033, 10041 and 10051.
        /// </summary>
        ERRORCODE_SPONSOR_SELECTED                       = 10001,
        ERRORCODE_SPONSOR_NO_SELECT                      = 10002,
        ERRORCODE_SPONSOR_NOT_FIND                       = 10003,
        ERRORCODE_SPONSOR_NOT_REWARD                     = 10005,
        ERRORCODE_SPONSOR_NOT_HAVE_SEASONMISSION         = 10006,
        ERRORCODE_ABIL_EXPAND                            = 10011,
        ERRORCODE_EVENT_NOTICE_NONE                      = 10021,
        ERRORCODE_EVENT_NOTICE_NONE_PURCHASE             = 10022,
        ERRORCODE_PACKET_WORLDCUP_INVALID_STATE          = 10031,
        ERRORCODE_CANNOT_PLAYER_COACH                    = 10032,
        ERRORCODE_NO_COACHPLAYER_BY_DB                   = 10033,
        ERRORCODE_MATCH_NO_CALCULATING_AVAILABLE_NOW     = 10041,
        /// <summary>
        /// This member uses the PT_ERR_ prefix, so a search for ERRORCODE_ names alone will miss it
        /// even though it is in the same enum.
        /// </summary>
        PT_ERR_COMMON_NO_CHANGE_OPTION                   = 10051,

		/// <summary>
		/// 0xffff is 65535, far above the next highest value, 10051. A range test such as value
		/// &gt;= 10001, meant for the last block, would therefore also match this code.
		/// </summary>
		ERRORCODE_ERROR_UNKNOWN		=	0xffff,
	}
}
