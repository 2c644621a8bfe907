/*
 * Defines three integer enums and no behaviour. PACKET_TYPE numbers message kinds in separate
 * bands whose bases run from 1000 to 9400, with most members written as an offset from their
 * band's base, plus two members at 999999 and 1000000. TTYPE numbers its members in groups that
 * start at multiples of 256, each group counting up by one from its first member.
 * e1vs1MatchResponseType holds three explicit values. Every enum here gives zero to a named
 * member, so a default-initialized variable of any of them always holds a defined member.
 */
namespace contentsBase
{
    /// <summary>
    /// Bands each begin at an explicit number, and members inside a band are base plus offset. The
    /// explicit int base matters because the highest member, 1000000, fits in neither a short
    /// (32767) nor a ushort (65535). C# accepts two members with the same value without any error,
    /// so a new band or offset has to be checked by hand against its neighbours; in the list as
    /// written no two members share a value.
    /// </summary>
    public enum PACKET_TYPE : int
    {
        /// <summary>
        /// Zero is what default(PACKET_TYPE) and a zeroed int field produce, so an unset packet
        /// type reads as this member rather than as a real message kind.
        /// </summary>
        INVALID_PACKET_TYPE = 0,
        
        /// <summary>
        /// The START member is itself a value (1000), and the members after it are offsets from it,
        /// e.g. EPT_HELLO_COMM_RQ_HI = 1000 + 1 = 1001. Changing the base moves the whole run
        /// together, up to EPT_HELLO_COMM_NT_INITIALIZED at 1007.
        /// </summary>
        EPT_HELLO_COMM_START = 1000,
        EPT_HELLO_COMM_RQ_HI = EPT_HELLO_COMM_START + 1,
        EPT_HELLO_COMM_RS_HI = EPT_HELLO_COMM_START + 2,
        EPT_HELLO_COMM_RQ_BYE = EPT_HELLO_COMM_START + 3,
        EPT_HELLO_COMM_RS_BYE = EPT_HELLO_COMM_START + 4,
        EPT_HELLO_COMM_RQ_HEARTBEAT = EPT_HELLO_COMM_START + 5,
        EPT_HELLO_COMM_RS_HEARTBEAT = EPT_HELLO_COMM_START + 6,
        EPT_HELLO_COMM_NT_INITIALIZED = EPT_HELLO_COMM_START + 7,

        /// <summary>
        /// This sub-band has no separate START member; its first real member is the base. That puts
        /// the BC pair at 1102 and 1103, well below the next sub-band at 1200.
        /// </summary>
        EPT_HELLO_BL_RQ_INIT = 1100,
        EPT_HELLO_BL_RS_INIT = EPT_HELLO_BL_RQ_INIT + 1,
        EPT_HELLO_BC_RQ_INIT = EPT_HELLO_BL_RQ_INIT + 2,
        EPT_HELLO_BC_RS_INIT = EPT_HELLO_BL_RQ_INIT + 3,

        /// <summary>
        /// Twelve members at 1200..1211, alternating RQ then RS one value apart, e.g.
        /// EPT_HELLO_SP_RS_INIT = 1200 + 11 = 1211.
        /// </summary>
        EPT_HELLO_SL_RQ_INIT = 1200,
        EPT_HELLO_SL_RS_INIT = EPT_HELLO_SL_RQ_INIT + 1,
        EPT_HELLO_SB_RQ_INIT = EPT_HELLO_SL_RQ_INIT + 2,
        EPT_HELLO_SB_RS_INIT = EPT_HELLO_SL_RQ_INIT + 3,
        EPT_HELLO_SC_RQ_INIT = EPT_HELLO_SL_RQ_INIT + 4,
        EPT_HELLO_SC_RS_INIT = EPT_HELLO_SL_RQ_INIT + 5,
        EPT_HELLO_SE_RQ_INIT = EPT_HELLO_SL_RQ_INIT + 6,
        EPT_HELLO_SE_RS_INIT = EPT_HELLO_SL_RQ_INIT + 7,
        EPT_HELLO_SM_RQ_INIT = EPT_HELLO_SL_RQ_INIT + 8,
        EPT_HELLO_SM_RS_INIT = EPT_HELLO_SL_RQ_INIT + 9,
        EPT_HELLO_SP_RQ_INIT = EPT_HELLO_SL_RQ_INIT + 10,
        EPT_HELLO_SP_RS_INIT = EPT_HELLO_SL_RQ_INIT + 11,
        
        /// <summary>
        /// Six members at 1300..1305, with the same RQ-then-RS alternation starting on the base
        /// itself.
        /// </summary>
        EPT_HELLO_MC_RQ_INIT = 1300,
        EPT_HELLO_MC_RS_INIT = EPT_HELLO_MC_RQ_INIT + 1,
        EPT_HELLO_EM_RQ_INIT = EPT_HELLO_MC_RQ_INIT + 2,
        EPT_HELLO_EM_RS_INIT = EPT_HELLO_MC_RQ_INIT + 3,
        EPT_HELLO_EM_RQ_SEASON = EPT_HELLO_MC_RQ_INIT + 4,
        EPT_HELLO_EM_RS_SEASON = EPT_HELLO_MC_RQ_INIT + 5,
        
        /// <summary>
        /// Three values at 1400..1402, the last of the 1000s bands; the next band starts at 2000.
        /// </summary>
        EPT_HELLO_BL_NT_LOADBALANCEINFO = 1400,
        EPT_HELLO_SL_REP_LOADBALANCEINFO = EPT_HELLO_BL_NT_LOADBALANCEINFO + 1,
        EPT_HELLO_SL_NT_COMM_STATUS = EPT_HELLO_BL_NT_LOADBALANCEINFO + 2,
        
        
        /// <summary>
        /// Runs 2001..2009. Only the echo members at 2005 and 2006 form an RQ/RS pair here; the
        /// rest are directional, REP or NT members with no partner.
        /// </summary>
        EPT_ROUTE_COMM_START = 2000,
        EPT_ROUTE_COMM_SERVER2CLIENT = EPT_ROUTE_COMM_START + 1,
        EPT_ROUTE_COMM_CLIENT2SERVER = EPT_ROUTE_COMM_START + 2,
        EPT_ROUTE_COMM_REP_REG = EPT_ROUTE_COMM_START + 3,
        EPT_ROUTE_COMM_REP_UNREG = EPT_ROUTE_COMM_START + 4,
        EPT_ROUTE_COMM_RQ_ECHO = EPT_ROUTE_COMM_START + 5,
        EPT_ROUTE_COMM_RS_ECHO = EPT_ROUTE_COMM_START + 6,
        EPT_ROUTE_COMM_NT_REQUIRE_LOGIN = EPT_ROUTE_COMM_START + 7,
        EPT_ROUTE_COMM_SERVER2SERVER = EPT_ROUTE_COMM_START + 8,
        EPT_ROUTE_COMM_NT_SESSION_PING = EPT_ROUTE_COMM_START + 9,


        /// <summary>
        /// Runs 3001..3012. Not every RQ has a partner one higher: RQ_LOGIN_BY_DEVELOPER at 3003 is
        /// followed by RS_LOGIN_BY_COMMON at 3004, and the four RQ_LOGIN_BY_* members at 3009..3012
        /// have no RS member at all. Finding a reply by adding one does not hold in this band.
        /// </summary>
        EPT_LOGIN_START = 3000,
        EPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER = EPT_LOGIN_START + 1,
        EPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER = EPT_LOGIN_START + 2,
        EPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER = EPT_LOGIN_START + 3,
        EPT_LOGIN_UL_RS_LOGIN_BY_COMMON = EPT_LOGIN_START + 4,
        EPT_LOGIN_SL_NT_LOGINED = EPT_LOGIN_START + 5,
        EPT_LOGIN_SL_NT_LOGIN_BLOCKED = EPT_LOGIN_START + 6,
        EPT_LOGIN_SL_REP_LOGINED = EPT_LOGIN_START + 7,
        EPT_LOGIN_UB_NT_DUPLOGINED = EPT_LOGIN_START + 8,
        EPT_LOGIN_UB_RQ_LOGIN_BY_GUEST = EPT_LOGIN_START +9,
        EPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK = EPT_LOGIN_START  + 10,
        EPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO = EPT_LOGIN_START + 11,
        EPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS = EPT_LOGIN_START +12,
		
		/// <summary>
		/// Starts at 3100, which leaves 3013..3099 free for more login members before this pair.
		/// </summary>
		EPT_LOGIN_BC_RET_LOGIN = 3100,
		EPT_LOGIN_BC_RET_LOGOUT = EPT_LOGIN_BC_RET_LOGIN + 1,
		
        /// <summary>
        /// Runs 4001..4004; the next band begins at 4100, so this one has room for 95 more offsets.
        /// </summary>
        EPT_TEAMCREATE_START = 4000,
        EPT_TEAMCREATE_UB_RQ_PLAYERS = EPT_TEAMCREATE_START + 1,
        EPT_TEAMCREATE_UB_RS_PLAYERS = EPT_TEAMCREATE_START + 2,
        EPT_TEAMCREATE_UB_RQ_TEAMCREAT = EPT_TEAMCREATE_START + 3,
        EPT_TEAMCREATE_UB_RS_TEAMCREAT = EPT_TEAMCREATE_START + 4,
		
        /// <summary>
        /// Runs 4101..4108, four RQ/RS pairs with every RQ odd.
        /// </summary>
        EPT_MAIN_START = 4100,
        EPT_MAIN_UB_RQ_MAIN = EPT_MAIN_START + 1,
        EPT_MAIN_UB_RS_MAIN = EPT_MAIN_START + 2,
        EPT_MAIN_UB_RQ_IS_POST = EPT_MAIN_START + 3,
        EPT_MAIN_UB_RS_IS_POST = EPT_MAIN_START + 4,
        EPT_MAIN_UB_RQ_NOTIFY = EPT_MAIN_START + 5,
        EPT_MAIN_UB_RS_NOTIFY = EPT_MAIN_START + 6,
        EPT_MAIN_UB_RQ_IS_USETRADEMARKET = EPT_MAIN_START + 7,
        EPT_MAIN_UB_RS_IS_USETRADEMARKET = EPT_MAIN_START + 8,
        
        /// <summary>
        /// Runs to EPT_PLAYER_START + 28 = 4228. The skill band at 4280 leaves offsets up to +79
        /// (4279) free before two members would collide.
        /// </summary>
        EPT_PLAYER_START = 4200,
        EPT_PLAYER_UB_RQ_LIST = EPT_PLAYER_START + 1,
        EPT_PLAYER_UB_RS_LIST = EPT_PLAYER_START + 2,
        EPT_PLAYER_UB_RQ_INFO = EPT_PLAYER_START + 3,
        EPT_PLAYER_UB_RS_INFO = EPT_PLAYER_START + 4,
        EPT_PLAYER_UB_RQ_REMOVE = EPT_PLAYER_START + 5,
        EPT_PLAYER_UB_RS_REMOVE = EPT_PLAYER_START + 6,
        EPT_PLAYER_UB_RQ_RENEW_CONTRACT = EPT_PLAYER_START + 7,
        EPT_PLAYER_UB_RS_RENEW_CONTRACT = EPT_PLAYER_START + 8,
        EPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE = EPT_PLAYER_START + 9,
        EPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE = EPT_PLAYER_START + 10,
        EPT_PLAYER_UB_RQ_TEAM_COLOR_SET = EPT_PLAYER_START + 11,
        EPT_PLAYER_UB_RS_TEAM_COLOR_SET = EPT_PLAYER_START + 12,
        EPT_PLAYER_UB_RQ_TEAM_COLOR_LIST = EPT_PLAYER_START + 13,
        EPT_PLAYER_UB_RS_TEAM_COLOR_LIST = EPT_PLAYER_START + 14,
        EPT_PLAYER_UB_RQ_NAME_CHANGE = EPT_PLAYER_START + 15,
        EPT_PLAYER_UB_RS_NAME_CHANGE = EPT_PLAYER_START + 16,
        EPT_PLAYER_UB_RQ_POSITION_ADDITION = EPT_PLAYER_START + 17,
        EPT_PLAYER_UB_RS_POSITION_ADDITION = EPT_PLAYER_START + 18,
        EPT_PLAYER_UB_RQ_POSITION_CHANGE = EPT_PLAYER_START + 19,
        EPT_PLAYER_UB_RS_POSITION_CHANGE = EPT_PLAYER_START + 20,
        EPT_PLAYER_UB_RQ_LIST_MARKET_INFO = EPT_PLAYER_START + 21,
        EPT_PLAYER_UB_RS_LIST_MARKET_INFO = EPT_PLAYER_START + 22,
        EPT_PLAYER_UB_RQ_KIND_CHANGE = EPT_PLAYER_START + 23,
        EPT_PLAYER_UB_RS_KIND_CHANGE = EPT_PLAYER_START + 24,
        EPT_PLAYER_UB_RQ_INFO_CARD = EPT_PLAYER_START + 25,
		EPT_PLAYER_UB_RS_INFO_CARD = EPT_PLAYER_START + 26,
        EPT_PLAYER_UB_RQ_LIST_INTERVIEW = EPT_PLAYER_START + 27,
        EPT_PLAYER_UB_RS_LIST_INTERVIEW = EPT_PLAYER_START + 28,

        /// <summary>
        /// Takes 4281 and 4282 inside the player hundred rather than a hundred of its own.
        /// </summary>
        EPT_PLAYER_SKILL_UB_START = 4280,
        EPT_PLAYER_SKILL_UB_RQ_LEVEL_UP = EPT_PLAYER_SKILL_UB_START + 1,
        EPT_PLAYER_SKILL_UB_RS_LEVEL_UP = EPT_PLAYER_SKILL_UB_START + 2,

        /// <summary>
        /// Runs 4301..4319. The NT member at 4315 breaks the alternation, so from 4316 on the RQ
        /// members fall on even numbers and the RS members on odd ones, the reverse of the earlier
        /// pairs in this band.
        /// </summary>
        EPT_TEAM_START = 4300,
        EPT_TEAM_UB_RQ_TACTICS_UPDATE = EPT_TEAM_START + 1,
        EPT_TEAM_UB_RS_TACTICS_UPDATE = EPT_TEAM_START + 2,
        EPT_TEAM_UB_RQ_TACTICS_LOAD = EPT_TEAM_START + 3,
        EPT_TEAM_UB_RS_TACTICS_LOAD = EPT_TEAM_START + 4,
        EPT_TEAM_UB_RQ_TEAMINFO_OTHER = EPT_TEAM_START + 5,
        EPT_TEAM_UB_RS_TEAMINFO_OTHER = EPT_TEAM_START + 6,
        EPT_TEAM_UB_RQ_UNI_EM_LIST = EPT_TEAM_START + 7,
        EPT_TEAM_UB_RS_UNI_EM_LIST = EPT_TEAM_START + 8,
        EPT_TEAM_UB_RQ_UNI_EM_CHANGE = EPT_TEAM_START + 9,
        EPT_TEAM_UB_RS_UNI_EM_CHANGE = EPT_TEAM_START + 10,
        EPT_TEAM_UB_RQ_TEAMINFO_MY = EPT_TEAM_START + 11,
        EPT_TEAM_UB_RS_TEAMINFO_MY = EPT_TEAM_START + 12,
        EPT_TEAM_UB_RQ_MANAGER_UPDATE = EPT_TEAM_START + 13,
        EPT_TEAM_UB_RS_MANAGER_UPDATE = EPT_TEAM_START + 14,
        EPT_TEAM_UB_NT_APPEND_TEAMEXP = EPT_TEAM_START + 15,
        EPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM = EPT_TEAM_START + 16,
        EPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM = EPT_TEAM_START + 17,
        EPT_TEAM_UB_RQ_NAME_CHANGE = EPT_TEAM_START + 18,
        EPT_TEAM_UB_RS_NAME_CHANGE = EPT_TEAM_START + 19,
        
        /// <summary>
        /// Runs 4401..4406. The FA bands at 4420 and 4450 share the same hundred, so this band can
        /// grow only to 4419.
        /// </summary>
        EPT_TRIAL_START = 4400,
        EPT_TRIAL_UB_RQ_CREATE = EPT_TRIAL_START + 1,
        EPT_TRIAL_UB_RS_CREATE = EPT_TRIAL_START + 2,
        EPT_TRIAL_UB_RQ_LIST = EPT_TRIAL_START + 3,
        EPT_TRIAL_UB_RS_LIST = EPT_TRIAL_START + 4,
        EPT_TRIAL_UB_RQ_OFFER = EPT_TRIAL_START + 5,
        EPT_TRIAL_UB_RS_OFFER = EPT_TRIAL_START + 6,
        
        /// <summary>
        /// Runs 4421..4430; the next band at 4450 caps growth at 4449.
        /// </summary>
        EPT_FA_QA_START = 4420,
        EPT_FA_QA_RQ_CREATE = EPT_FA_QA_START + 1,
        EPT_FA_QA_RS_CREATE = EPT_FA_QA_START + 2,
        EPT_FA_QA_RQ_SET = EPT_FA_QA_START + 3,
        EPT_FA_QA_RS_SET = EPT_FA_QA_START + 4,
        EPT_FA_QA_RQ_PLAYER_CREATE = EPT_FA_QA_START + 5,
        EPT_FA_QA_RS_PLAYER_CREATE = EPT_FA_QA_START + 6,
        EPT_FA_QA_RQ_PLAYER_DELETE = EPT_FA_QA_START + 7,
        EPT_FA_QA_RS_PLAYER_DELETE = EPT_FA_QA_START + 8,
        EPT_FA_QA_RQ_PLAYER_GRADE_CASH = EPT_FA_QA_START + 9,
        EPT_FA_QA_RS_PLAYER_GRADE_CASH = EPT_FA_QA_START + 10,
        
        /// <summary>
        /// Runs 4451..4456, and the next band starts at 4500.
        /// </summary>
        EPT_FA_UB_START = 4450,
        EPT_FA_UB_RQ_LIST = EPT_FA_UB_START + 1,
        EPT_FA_UB_RS_LIST = EPT_FA_UB_START + 2,
        EPT_FA_UB_RQ_OFFER = EPT_FA_UB_START + 3,
        EPT_FA_UB_RS_OFFER = EPT_FA_UB_START + 4,
        EPT_FA_UB_RQ_PLAYER_INFO = EPT_FA_UB_START + 5,
        EPT_FA_UB_RS_PLAYER_INFO = EPT_FA_UB_START + 6,

        /// <summary>
        /// Runs 4501..4506, three RQ/RS pairs.
        /// </summary>
        EPT_POST_START = 4500,
        EPT_POST_UB_RQ_LIST = EPT_POST_START + 1,
        EPT_POST_UB_RS_LIST = EPT_POST_START + 2,
        EPT_POST_UB_RQ_POP = EPT_POST_START + 3,
        EPT_POST_UB_RS_POP = EPT_POST_START + 4,
        EPT_POST_UB_RQ_POP_RANDOM_PLAYER = EPT_POST_START + 5,
        EPT_POST_UB_RS_POP_RANDOM_PLAYER = EPT_POST_START + 6,

        
        /// <summary>
        /// Runs 4601..4608, four RQ/RS pairs.
        /// </summary>
        EPT_TRAINING_START = 4600,
        EPT_TRAINING_UB_RQ_LIST = EPT_TRAINING_START + 1,
        EPT_TRAINING_UB_RS_LIST = EPT_TRAINING_START + 2,
        EPT_TRAINING_UB_RQ_SAVE = EPT_TRAINING_START + 3,
        EPT_TRAINING_UB_RS_SAVE = EPT_TRAINING_START + 4,
        EPT_TRAINING_UB_RQ_TRAINING = EPT_TRAINING_START + 5,
        EPT_TRAINING_UB_RS_TRAINING = EPT_TRAINING_START + 6,
        EPT_TRAINING_UB_RQ_SAVE_OPTION = EPT_TRAINING_START + 7,
        EPT_TRAINING_UB_RS_SAVE_OPTION = EPT_TRAINING_START + 8,

        
        /// <summary>
        /// Runs 4701..4720, the largest of the 4000s bands. After it the numbering jumps to 6000,
        /// leaving 4721..5999 unused.
        /// </summary>
        EPT_TRADE_MARKET_UB_START = 4700,
        EPT_TRADE_MARKET_UB_RQ_REGIST = EPT_TRADE_MARKET_UB_START + 1,
        EPT_TRADE_MARKET_UB_RS_REGIST = EPT_TRADE_MARKET_UB_START + 2,
        EPT_TRADE_MARKET_UB_RQ_OFFER = EPT_TRADE_MARKET_UB_START + 3,
        EPT_TRADE_MARKET_UB_RS_OFFER = EPT_TRADE_MARKET_UB_START + 4,
        EPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL = EPT_TRADE_MARKET_UB_START + 5,
        EPT_TRADE_MARKET_UB_RS_REGIST_CANCEL = EPT_TRADE_MARKET_UB_START + 6,
        EPT_TRADE_MARKET_UB_RQ_LIST = EPT_TRADE_MARKET_UB_START + 7,
        EPT_TRADE_MARKET_UB_RS_LIST = EPT_TRADE_MARKET_UB_START + 8,
        EPT_TRADE_MARKET_UB_RQ_LIST_REGIST = EPT_TRADE_MARKET_UB_START + 9,
        EPT_TRADE_MARKET_UB_RS_LIST_REGIST = EPT_TRADE_MARKET_UB_START + 10,
        EPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST = EPT_TRADE_MARKET_UB_START + 11,
        EPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST = EPT_TRADE_MARKET_UB_START + 12,
        EPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST = EPT_TRADE_MARKET_UB_START + 13,
        EPT_TRADE_MARKET_UB_RS_WISHLIST_LIST = EPT_TRADE_MARKET_UB_START + 14,
        EPT_TRADE_MARKET_UB_RQ_PLAYER_INFO = EPT_TRADE_MARKET_UB_START + 15,
        EPT_TRADE_MARKET_UB_RS_PLAYER_INFO = EPT_TRADE_MARKET_UB_START + 16,
        EPT_TRADE_MARKET_UB_RQ_LIST_INFO = EPT_TRADE_MARKET_UB_START + 17,
        EPT_TRADE_MARKET_UB_RS_LIST_INFO = EPT_TRADE_MARKET_UB_START + 18,
        EPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL = EPT_TRADE_MARKET_UB_START + 19,
        EPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL = EPT_TRADE_MARKET_UB_START + 20,

        
        /// <summary>
        /// Runs 6001..6006. RS_NEWMATCH at 6003 follows an NT member rather than an RQ, and the
        /// SAVEMATCH pair lands on 6004 and 6005 with the RQ even.
        /// </summary>
        EPT_LBMATCH_START = 6000,
        EPT_LBMATCH_EM_REP_FREEMATCH = EPT_LBMATCH_START + 1,
        EPT_LBMATCH_EM_NT_NEWMATCH = EPT_LBMATCH_START + 2,
        EPT_LBMATCH_EM_RS_NEWMATCH = EPT_LBMATCH_START + 3,
        EPT_LBMATCH_EM_RQ_SAVEMATCH = EPT_LBMATCH_START + 4,
        EPT_LBMATCH_EM_RS_SAVEMATCH = EPT_LBMATCH_START + 5,
        EPT_LBMATCH_EM_REP_MATCHMORE = EPT_LBMATCH_START + 6,
        
        /// <summary>
        /// A single member at 6100, alone in its hundred.
        /// </summary>
        EPT_MATCH_SB_NT_SAVE = 6100,

        
        /// <summary>
        /// The largest band, 7001..7028, is fourteen RQ/RS pairs with every RQ odd and every RS
        /// even. The UM band at 7100 caps growth at 7099.
        /// </summary>
        EPT_MATCH_START = 7000,
        EPT_MATCH_UB_RQ_NEXTMATCH = EPT_MATCH_START + 1,
        EPT_MATCH_UB_RS_NEXTMATCH = EPT_MATCH_START + 2,
        EPT_MATCH_UB_RQ_GAME_LIST = EPT_MATCH_START + 3,
        EPT_MATCH_UB_RS_GAME_LIST = EPT_MATCH_START + 4,
        EPT_MATCH_UB_RQ_SCHEDULE = EPT_MATCH_START + 5,
        EPT_MATCH_UB_RS_SCHEDULE = EPT_MATCH_START + 6,
        EPT_MATCH_UB_RQ_MATCH_RESULT_REWARD = EPT_MATCH_START + 7,
        EPT_MATCH_UB_RS_MATCH_RESULT_REWARD = EPT_MATCH_START + 8,
        EPT_MATCH_UB_RQ_IS_MATCH_REWARD = EPT_MATCH_START + 9,
        EPT_MATCH_UB_RS_IS_MATCH_REWARD = EPT_MATCH_START + 10,
        EPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER = EPT_MATCH_START + 11,
        EPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER = EPT_MATCH_START + 12,
        EPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE = EPT_MATCH_START + 13,
        EPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE = EPT_MATCH_START + 14,
        EPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS = EPT_MATCH_START + 15,
        EPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS = EPT_MATCH_START + 16,
        EPT_MATCH_UB_RQ_MATCH_BETTING = EPT_MATCH_START + 17,
        EPT_MATCH_UB_RS_MATCH_BETTING = EPT_MATCH_START + 18,
        EPT_MATCH_UB_RQ_MATCH_BETTING_INFO = EPT_MATCH_START + 19,
        EPT_MATCH_UB_RS_MATCH_BETTING_INFO = EPT_MATCH_START + 20,
        EPT_MATCH_UB_RQ_PRACTICE = EPT_MATCH_START + 21,
        EPT_MATCH_UB_RS_PRACTICE = EPT_MATCH_START + 22,
        EPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL = EPT_MATCH_START + 23,
        EPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL = EPT_MATCH_START + 24,
        EPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT = EPT_MATCH_START + 25,
        EPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT = EPT_MATCH_START + 26,
        EPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM = EPT_MATCH_START + 27,
        EPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM = EPT_MATCH_START + 28,
        
        /// <summary>
        /// Runs 7100..7105. Here the first member is the base itself, so RQ falls on even values
        /// and RS on odd, e.g. EPT_MATCH_UM_RS_MATCH_RECORD = 7100 + 5 = 7105.
        /// </summary>
        EPT_MATCH_UM_RQ_GAME_RANK = 7100,
        EPT_MATCH_UM_RS_GAME_RANK = EPT_MATCH_UM_RQ_GAME_RANK + 1,
        EPT_MATCH_UM_RQ_GAME_SPEC_GROUP = EPT_MATCH_UM_RQ_GAME_RANK + 2,
        EPT_MATCH_UM_RS_GAME_SPEC_GROUP = EPT_MATCH_UM_RQ_GAME_RANK + 3,
        EPT_MATCH_UM_RQ_MATCH_RECORD = EPT_MATCH_UM_RQ_GAME_RANK + 4,
        EPT_MATCH_UM_RS_MATCH_RECORD = EPT_MATCH_UM_RQ_GAME_RANK + 5,

        /// <summary>
        /// Runs 7200..7207, with the same even-RQ layout as the band above because the first RQ is
        /// the base.
        /// </summary>
        EPT_MATCH_UE_RQ_LIVEMATCH = 7200,        
        EPT_MATCH_UE_RS_LIVEMATCH = EPT_MATCH_UE_RQ_LIVEMATCH + 1,
        EPT_MATCH_UE_RQ_BROAD = EPT_MATCH_UE_RQ_LIVEMATCH + 2,
        EPT_MATCH_UE_RS_BROAD = EPT_MATCH_UE_RQ_LIVEMATCH + 3,
        EPT_MATCH_UE_RQ_BROAD_INFO = EPT_MATCH_UE_RQ_LIVEMATCH + 4,
        EPT_MATCH_UE_RS_BROAD_INFO = EPT_MATCH_UE_RQ_LIVEMATCH + 5,
        EPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS = EPT_MATCH_UE_RQ_LIVEMATCH + 6,
        EPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS = EPT_MATCH_UE_RQ_LIVEMATCH + 7,
        
        /// <summary>
        /// Runs 7300..7303, two RQ/RS pairs starting on the base.
        /// </summary>
        EPT_REALEVENT_UB_RQ_LIST = 7300,
        EPT_REALEVENT_UB_RS_LIST = EPT_REALEVENT_UB_RQ_LIST + 1,
        EPT_REALEVENT_UB_RQ_ANSWER = EPT_REALEVENT_UB_RQ_LIST + 2,
        EPT_REALEVENT_UB_RS_ANSWER = EPT_REALEVENT_UB_RQ_LIST + 3,
        
        /// <summary>
        /// A lone value at 7380, inside the 7300 hundred but 77 past the last list or answer
        /// member. The band above can therefore add members only through 7379.
        /// </summary>
        EPT_REALEVENT_PB_NT_REWARD = 7380,

        /// <summary>
        /// The pair takes 7400 and 7401.
        /// </summary>
        EPT_PUSH_UP_RQ_REG_DIVICEID = 7400,
        EPT_PUSH_UP_RS_REG_DIVICEID = EPT_PUSH_UP_RQ_REG_DIVICEID + 1,
        
        /// <summary>
        /// Runs 7500..7517, nine RQ/RS pairs ending with RS_AUCTION_DIRECTBUY at 7500 + 17.
        /// </summary>
        EPT_SCOUT_UB_RQ_REGIONGROUP_INFO = 7500,
        EPT_SCOUT_UB_RS_REGIONGROUP_INFO = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 1,
        EPT_SCOUT_UB_RQ_PLAYER_FIND = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 2,
        EPT_SCOUT_UB_RS_PLAYER_FIND = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 3,
        EPT_SCOUT_UB_RQ_PLAYER_FOUND = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 4,
        EPT_SCOUT_UB_RS_PLAYER_FOUND = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 5,
        EPT_SCOUT_UB_RQ_PLAYER_INFO = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 6,
        EPT_SCOUT_UB_RS_PLAYER_INFO = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 7,
        EPT_SCOUT_UB_RQ_AUCTION_REGIST = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 8,
        EPT_SCOUT_UB_RS_AUCTION_REGIST = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 9,
        EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 10,
        EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 11,
        EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 12,
        EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 13,
        EPT_SCOUT_UB_RQ_LOBBY_INFO = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 14,
        EPT_SCOUT_UB_RS_LOBBY_INFO = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 15,
        EPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 16,
        EPT_SCOUT_UB_RS_AUCTION_DIRECTBUY = EPT_SCOUT_UB_RQ_REGIONGROUP_INFO + 17,
        
        /// <summary>
        /// Runs 7600..7603.
        /// </summary>
        EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME = 7600,
        EPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME = EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME + 1,
        EPT_STATISTICS_UB_RQ_PLAYER_RECORD = EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME + 2,
        EPT_STATISTICS_UB_RS_PLAYER_RECORD = EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME + 3,
        
        /// <summary>
        /// Runs 7700..7707, four RQ/RS pairs.
        /// </summary>
        EPT_INTERVIEW_UB_RQ_HISTORY_LOAD = 7700,
        EPT_INTERVIEW_UB_RS_HISTORY_LOAD = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 1,
        EPT_INTERVIEW_UB_RQ_HISTORY_SAVE = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 2,
        EPT_INTERVIEW_UB_RS_HISTORY_SAVE = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 3,
        EPT_INTERVIEW_UB_RQ_INTERVIEW = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 4,
        EPT_INTERVIEW_UB_RS_INTERVIEW = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 5,
        EPT_INTERVIEW_UB_RQ_ANSWER = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 6,
        EPT_INTERVIEW_UB_RS_ANSWER = EPT_INTERVIEW_UB_RQ_HISTORY_LOAD + 7,

        
        /// <summary>
        /// Runs 7800..7809, five RQ/RS pairs.
        /// </summary>
        EPT_SKILL_UB_RQ_LEVELUP = 7800,
        EPT_SKILL_UB_RS_LEVELUP = EPT_SKILL_UB_RQ_LEVELUP + 1,
        EPT_SKILL_UB_RQ_USABLE = EPT_SKILL_UB_RQ_LEVELUP + 2,
        EPT_SKILL_UB_RS_USABLE = EPT_SKILL_UB_RQ_LEVELUP + 3,
        EPT_SKILL_UB_RQ_LOAD_MINE = EPT_SKILL_UB_RQ_LEVELUP + 4,
        EPT_SKILL_UB_RS_LOAD_MINE = EPT_SKILL_UB_RQ_LEVELUP + 5,
        EPT_SKILL_UB_RQ_RESET = EPT_SKILL_UB_RQ_LEVELUP + 6,
        EPT_SKILL_UB_RS_RESET = EPT_SKILL_UB_RQ_LEVELUP + 7,
        EPT_SKILL_UB_RQ_USE_DOCTOR = EPT_SKILL_UB_RQ_LEVELUP + 8,
        EPT_SKILL_UB_RS_USE_DOCTOR = EPT_SKILL_UB_RQ_LEVELUP + 9,

        /// <summary>
        /// The FRIEND members take 7900..7915. The RECOMMAND members below continue the same base
        /// instead of taking their own hundred.
        /// </summary>
        EPT_FRIEND_UB_RQ_SEARCH = 7900,
        EPT_FRIEND_UB_RS_SEARCH = EPT_FRIEND_UB_RQ_SEARCH + 1,
        EPT_FRIEND_UB_RQ_OFFER = EPT_FRIEND_UB_RQ_SEARCH + 2,
        EPT_FRIEND_UB_RS_OFFER = EPT_FRIEND_UB_RQ_SEARCH + 3,
        EPT_FRIEND_UB_RQ_ACCEPT = EPT_FRIEND_UB_RQ_SEARCH + 4,
        EPT_FRIEND_UB_RS_ACCEPT = EPT_FRIEND_UB_RQ_SEARCH + 5,
        EPT_FRIEND_UB_RQ_OFFER_CALCEL = EPT_FRIEND_UB_RQ_SEARCH + 6,
        EPT_FRIEND_UB_RS_OFFER_CALCEL = EPT_FRIEND_UB_RQ_SEARCH + 7,
        EPT_FRIEND_UB_RQ_CANCEL = EPT_FRIEND_UB_RQ_SEARCH + 8,
        EPT_FRIEND_UB_RS_CANCEL = EPT_FRIEND_UB_RQ_SEARCH + 9,
        EPT_FRIEND_UB_RQ_LIST = EPT_FRIEND_UB_RQ_SEARCH + 10,
        EPT_FRIEND_UB_RS_LIST = EPT_FRIEND_UB_RQ_SEARCH + 11,
        EPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO = EPT_FRIEND_UB_RQ_SEARCH + 12,
        EPT_FRIEND_UB_RS_REGULARLEAGUE_INFO = EPT_FRIEND_UB_RQ_SEARCH + 13,
        EPT_FRIEND_UB_RQ_SNS_FRIEND = EPT_FRIEND_UB_RQ_SEARCH + 14,
        EPT_FRIEND_UB_RS_SNS_FRIEND = EPT_FRIEND_UB_RQ_SEARCH + 15,
        
        /// <summary>
        /// These four take 7916..7919 as offsets 16..19 from the friend base. A new friend member
        /// appended after EPT_FRIEND_UB_RS_SNS_FRIEND (+15) has to skip to +20 so it does not share
        /// a value with RQ_MYINFO.
        /// </summary>
        EPT_RECOMMAND_UB_RQ_MYINFO = EPT_FRIEND_UB_RQ_SEARCH + 16,
        EPT_RECOMMAND_UB_RS_MYINFO = EPT_FRIEND_UB_RQ_SEARCH + 17,
        EPT_RECOMMAND_UB_RQ_RECOMMAND = EPT_FRIEND_UB_RQ_SEARCH + 18,
        EPT_RECOMMAND_UB_RS_RECOMMAND = EPT_FRIEND_UB_RQ_SEARCH + 19,
        
        /// <summary>
        /// Runs 8000..8007; the numbering then jumps to 9000.
        /// </summary>
        EPT_RANK_UB_RQ_PLAYER_TOTAL = 8000,
        EPT_RANK_UB_RS_PLAYER_TOTAL = EPT_RANK_UB_RQ_PLAYER_TOTAL + 1,
        EPT_RANK_UB_RQ_TEAM_RANK = EPT_RANK_UB_RQ_PLAYER_TOTAL + 2,
        EPT_RANK_UB_RS_TEAM_RANK = EPT_RANK_UB_RQ_PLAYER_TOTAL + 3,
        EPT_RANK_UB_RQ_NATION = EPT_RANK_UB_RQ_PLAYER_TOTAL + 4,
        EPT_RANK_UB_RS_NATION = EPT_RANK_UB_RQ_PLAYER_TOTAL + 5,
        EPT_RANK_UB_RQ_TEAM_HALLOFFAME = EPT_RANK_UB_RQ_PLAYER_TOTAL + 6,
        EPT_RANK_UB_RS_TEAM_HALLOFFAME = EPT_RANK_UB_RQ_PLAYER_TOTAL + 7,
        
        /// <summary>
        /// Only 9000 and 9001. EPT_ITEM_UB_RQ_ITEM_LIST is fixed at 9002 right after, so this band
        /// has no free offset left, and a new shop member needs a number outside 9000..9003.
        /// </summary>
        EPT_SHOP_UB_RQ_GOODS_BUY = 9000,
        EPT_SHOP_UB_RS_GOODS_BUY = EPT_SHOP_UB_RQ_GOODS_BUY + 1,
        
        /// <summary>
        /// An explicit 9002 rather than a base of its own hundred. Its RS is 9003, which leaves
        /// 9004..9079 free before the friend-point pair.
        /// </summary>
        EPT_ITEM_UB_RQ_ITEM_LIST = 9002,
        EPT_ITEM_UB_RS_ITEM_LIST = EPT_ITEM_UB_RQ_ITEM_LIST + 1,
        
        /// <summary>
        /// The pair takes 9080 and 9081.
        /// </summary>
        EPT_FRIEND_POINT_RQ_USE = 9080,
        EPT_FRIEND_POINT_RS_USE = EPT_FRIEND_POINT_RQ_USE + 1,
        
        /// <summary>
        /// Runs 9100..9103.
        /// </summary>
        EPT_DORMANT_UB_RQ_RETURN = 9100,
        EPT_DORMANT_UB_RS_RETURN = EPT_DORMANT_UB_RQ_RETURN + 1,
        EPT_DORMANT_UB_RQ_RESERVATION = EPT_DORMANT_UB_RQ_RETURN + 2,
        EPT_DORMANT_UB_RS_RESERVATION = EPT_DORMANT_UB_RQ_RETURN + 3,
        
        /// <summary>
        /// Runs 9200..9209, five RQ/RS pairs.
        /// </summary>
        EPT_WORLDCUP_UB_RQ_COACH_BETTING = 9200,
        EPT_WORLDCUP_UB_RS_COACH_BETTING = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 1,
        EPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 2,
        EPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 3,
        EPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 4,
        EPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 5,
        EPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 6,
        EPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 7,
        EPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 8,
        EPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE = EPT_WORLDCUP_UB_RQ_COACH_BETTING + 9,

        /// <summary>
        /// The pair takes 9300 and 9301; the option band at 9350 shares this hundred.
        /// </summary>
        EPT_CASH_UB_RQ_USE_COMM = 9300,
        EPT_CASH_UB_RS_USE_COMM = EPT_CASH_UB_RQ_USE_COMM + 1,

        /// <summary>
        /// Runs 9350..9354. The REP member at +4 follows the two RQ/RS pairs and has no partner.
        /// </summary>
        EPT_OPTION_UB_RQ_LOAD = 9350,
        EPT_OPTION_UB_RS_LOAD = EPT_OPTION_UB_RQ_LOAD + 1,
        EPT_OPTION_UB_RQ_SAVE = EPT_OPTION_UB_RQ_LOAD + 2,
        EPT_OPTION_UB_RS_SAVE = EPT_OPTION_UB_RQ_LOAD + 3,
        EPT_OPTION_UB_REP_LANGUAGE_CHANGE = EPT_OPTION_UB_RQ_LOAD + 4,

        /// <summary>
        /// The pair takes 9400 and 9401, the highest values among the ordinary bands.
        /// </summary>
        EPT_BILLING_UB_RQ_ITEM_BUY = 9400,
        EPT_BILLING_UB_RS_ITEM_BUY = EPT_BILLING_UB_RQ_ITEM_BUY + 1,
        
        
        // 버전 패치시 영향을 받지 않는 아이디 범위
        EPT_XXXX_XX_XX_XXXX = 999999,
        /// <summary>
        /// Comes directly after the 999999 member, far above the 9401 top of the ordinary bands.
        /// Ordinary bands added below 999999 stay clear of both.
        /// </summary>
        EPT_YYYY_YY_YY_YYYY = 1000000,
    }

    /// <summary>
    /// Groups start at multiples of 256, so for every member the quotient by 256 (the high byte)
    /// picks the group and the remainder picks the position, e.g. eData_LicensePlayer = 513 = 2 *
    /// 256 + 1. Only a group's first member is numbered and the rest count up by one. Inserting a
    /// member mid-group therefore renumbers every later member of that group, and any table or peer
    /// holding the old numbers would no longer match.
    /// </summary>
    public enum TTYPE : int
    {
        /// <summary>
        /// Zero, the default(TTYPE) value, lies below the first group at 256, so it never collides
        /// with a group's first member.
        /// </summary>
        eData_Invalid = 0,
		
		// 객체
		// 팀 - 유니폼
		// 선수 - 언어라이센스 미적용 선수
		// 국가 - 국가 별 소속 팀
		// 포지션(Common) - 포지션 테이블(한줄)
		
		// 그룹
		// 팀 - 엠블렘
		// 선수 - 적용 선수
		// 국가 - 등록 되어있는 국가 리스트
		// 포지션(Group) - 포지션 매칭 테이블(그룹)
		eData_Team = 256,
		/// <summary>
		/// These take 257..259 by counting on from eData_Team = 256. A fifth team member would take
		/// 260 and still stay below eData_Player at 512.
		/// </summary>
		eData_Uniform,
		eData_emblem,
		eData_TeamName,
		/// <summary>
		/// This group is 512 (2 * 256), with eData_LicensePlayer at 513.
		/// </summary>
		eData_Player = 512,
		eData_LicensePlayer,
		/// <summary>
		/// This group is 768 (3 * 256), with eData_NationClub at 769.
		/// </summary>
		eData_Nation = 768,
		eData_NationClub,
		/// <summary>
		/// This group is 1024 (4 * 256), with eData_PositionRelation at 1025.
		/// </summary>
		eData_Position = 1024,
		eData_PositionRelation,
		
		// 인카운터
		// 트라이얼 큐빅 - 큐빅스튜디오 사용 영상정보 테이블
		// 트라이얼 Config - 큐빅 심의 무한분기 CONFIG
		// 트라이얼 광고 - 큐빅 관련 광고 테이블
		eData_Trial = 1280,
		/// <summary>
		/// These take 1281 and 1282, counting on from eData_Trial = 1280.
		/// </summary>
		eData_Config_Trial,
		eData_Advertisement,
		
		// 선수 아이템
		// 아이템 : 선수명 - 선수 끝 이름만(해외 : LastName만, 국내 : 데이터상 구분없이 Name처럼 테이블처리)
		// 아이템 : 얼굴 - 아이템 얼굴별 이미지 리스트
		// 아이템 : 성 - 해외 아이템 표시 FirstName
		// 아이템 : 이름 - 해외 아이템 표시 LastName
		// 아이템 : 스킬 - 유저 선수 스킬 정보
		// 아이템 : 슬롯 - 선수 보유 스킬 슬롯 수량
		// 아이템 : 학습률 - 선수 스킬 성장 확률
		// 아이템 : 레벨업 - 스킬 효과 변화 정보
		// 아이템 : 경험치 - 경험치 테이블
		eData_PlayerName = 1536,
		/// <summary>
		/// These take 1537..1544, counting from eData_PlayerName = 1536 (6 * 256), so
		/// eData_PlayerExp is 1536 + 8.
		/// </summary>
		eData_PlayerImg,
		eData_PlayerFirstnames,
		eData_PlayerSurnames,
		eData_PlayerSkillAbility,
		eData_PlayerSkillSlot,
		eData_PlayerSkillLarnRate,
		eData_PlayerSkillLevelUp,
		eData_PlayerExp,
		
		// 공용
		// 화폐 - 유저 연동 기본 컨텐츠 타입(캐쉬, 머니등 하나당 한줄)
		// 생성선수수 - 온라인 팀 생성 시 선수 수(한 팀 종류당 stack Size 하나씩 사용)
		// 생성설정 - 온라인 팀 생성 시 기본 수치 설정 CONFIG
		// 보상 - 보상 데이터 테이블(요약표)
		// 설정값 - 서버확장 CONFIG 테이블
		// 대회 - 시즌 운영도구에서 등록된 대회 정보
		// 대회스테이지 - 스테이지 운영 정보
		// 스테이지시간 - 날짜에 따른 명칭이 변경되지 않는 정적인 시간
		// 스테이지다음T - 스테이지 별 dt
		// 승강시설 - 승제강등전 설정 값
		// 강제격하 - 승제강등전 강제격하 매칭 테이블
		// 리워드그룹 - 그룹 보상 설정
		// 선수부상 - 선수 부상 정보
		// 선수만족도 - 선수와의 만족도 관련 설정
		// 선수만족도등급 - 선수 만족도 구간 정보
		// 회복량 - 만족도에 따른 훈련실시 시 스탯 회복 정보
		// 선수체력그레이드 - 선수 체력 등급 설정 값
		// 대회보상 - 보상 상세 설정
		// 대회보상밴드 - 보상 밴드 설정
		// 경기보상 - 대전 보상 설정
		// 부가시설 - 훈련, 치료, 캠프 등 부가 시설 설정 값
		// 감독스킬속성 - 감독 스킬 속성별 설정
		// 선수부상그룹 - 대회 정보와 연동되어 그룹별 부상을 설정
		// 보상 - CONFIG 보상 설정 테이블
		// 팀레벨EXP - 팀 레벨 및 경험치 정의
		// 팀레벨업텍스트 - 레벨에 따른 어필리에이션 설정
		// 명성상수 - 팀 명성 추가 설정
		// 명성등급 - 팀 명성 구간 설정
		// 공식랭크 - 팀 명성 추가 설정
		// 명성보너스 - 명성 정기 보상 설정
		// 월드컵 시간 - 월드컵 운영상 이름 및 정적인 시간(comm테이블 날짜 대입)
		// 언어스트링 - 테이블 별 언어 구분
		// 스테이지라운드시간 - 스테이지 별 라운드 시간
		// 추천보상 - 추천 관련 보상
		// 출석이벤트 - 출석 이벤트 정보(유저)
		eData_Comm = 65280,
		/// <summary>
		/// Counts up from eData_Comm = 65280 (255 * 256, hex FF00) to eData_RewardAttendance =
		/// 65280 + 34 = 65314, the largest TTYPE value. That still fits in an unsigned 16-bit value
		/// but not in a short. The group is declared between the 1536 and 1792 groups yet numbered
		/// last, so its position in the source says nothing about its value.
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
		eData_PlayerSatisfactionGrade,
		eData_PlayerSatisfactionRecovery,
		eData_PlayerStaminaGrade,
		eData_RewardCompetition,
		eData_RewardCompetitionInfo,
		eData_RewardMatch,
		eData_AdditionalFacilities,
		eData_Skill_Manager_Attribute,
		eData_PlayerInjuryGroup,
		eData_RewardConfig,
		eData_TeamLevelExp,
		eData_TeamLevelPopText,
		eData_FameConst,
		eData_FameGrade,
		eData_Competition_RankPoint,
		eData_Reward_TeamFameReset,
		eData_Worldcup_Time,
		eData_String_Language,
		eData_Competition_Stage_RoundTime,
		eData_RewardRecommand,
		eData_RewardAttendance,
		
		// Text
		// 언어 목록
		eData_String = 1792,
		/// <summary>
		/// eData_String is 1792 (7 * 256), and the languages follow at 1793..1818 with Korean
		/// first.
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
		/// <summary>
		/// Ends the run at 1819, one past eData_String_Chinese_Traditional (1818), so
		/// eData_String_Max - eData_String - 1 = 26 is the number of language members. A language
		/// inserted before it moves it up by one; one added after it would fall outside that count.
		/// </summary>
		eData_String_Max,
		
		// 선수 그레이드
		// 해외선수등급
		eData_PlayerGrade = 2048,
		/// <summary>
		/// Takes 2049, after eData_PlayerGrade = 2048 (8 * 256).
		/// </summary>
		eData_PlayerGrade_Tal,
		
		// 선수 실시간 뉴스 전적
		// 대회 경기연동 뉴스 이벤트
		// 대회 경기연동 뉴스 항목
		// 대회 경기연동 뉴스 설명
		eData_RealEvent_Event = 2304,
		/// <summary>
		/// These take 2305 and 2306, counting on from 2304 (9 * 256).
		/// </summary>
		eData_RealEvent_Step,
		eData_RealEvent_Talker,
		
		// 경매
		// 경매 타임
		eData_Auction = 2560,
		/// <summary>
		/// Takes 2561, after eData_Auction = 2560 (10 * 256).
		/// </summary>
		eData_AuctionTimes,
		
		// 스카우트
		// 스카우트 지역 명
		// 스카우트 지역 리스트
		// 스카우트 찾는 정보
		// 스카우트 로우 능력 선수 정보
		eData_Scout_RegionGroup = 2816,
		/// <summary>
		/// These take 2817..2819, counting on from 2816 (11 * 256).
		/// </summary>
		eData_Scout_Region,
		eData_Scout_FindInformation,
		eData_Scout_DistAbPlayer,
		
		// ProUpdown - 클라이언트에 없는 코드(프로 승제강등전 전용)
		// ProUpdownTeam - 클라이언트에 없는 코드(프로 승제강등전 전용)
		// RewardLeague - 클라이언트에 없는 코드(프로 승제강등전 전용)
		// RewardSkill - 클라이언트에 없는 코드(프로 승제강등전 전용)
		// Match - 클라이언트에 없는 코드(전적 확장 후 사용 보류)
			
		// 훈련
		// 훈련 공식
		// 훈련 능력치
		eData_Training_Formula = 3072,	// 훈련 공식
		/// <summary>
		/// Takes 3073, after eData_Training_Formula = 3072 (12 * 256).
		/// </summary>
		eData_Training_Abil,			// 훈련 능력치
		
		// 전술
		// 팀
		// 선수
		// 포메이션
		eData_Tactics_Team = 3328,
		/// <summary>
		/// These take 3329 and 3330, counting on from 3328 (13 * 256).
		/// </summary>
		eData_Tactics_Player,
		eData_Tactics_Formation,
		
		// 텍스트 중계
		eData_TextBroadCast = 3584,
        
        // 색상 팔레트
        // 경기설정
        // 유니폼
        eData_ColorPalette_MatchSetting = 3840,
        /// <summary>
        /// Written explicitly as 3841, the same value counting on from 3840 would give.
        /// eData_Interview_Step = 4097 follows the same pattern after 4096.
        /// </summary>
        eData_ColorPalette_Uniform = 3841, 
        
        // 인터뷰 관리자
        // Step 관리자
        eData_Interview_Interview = 4096, 
        eData_Interview_Step = 4097,
		
		// 이펙트
		eData_Effect = 4352,
		
		// 스킬
		eData_Skill = 4608,

        // 선수시장
		// 선수그레이드 비용
		eData_Market_PlayerGrade_Cash = 4864,
		
		// 아이템
		eData_Item = 5120,
		/// <summary>
		/// These take 5121 and 5122, counting on from eData_Item = 5120 (20 * 256).
		/// </summary>
		eData_Item_InvenCategory,
		eData_ItemRandomPlayer,
		
		// 상점
		eData_Shop_Category = 5376,
		/// <summary>
		/// These take 5377..5380, counting on from eData_Shop_Category = 5376 (21 * 256).
		/// </summary>
		eData_Shop_Goods,
		eData_Shop_GoodsElement,
		eData_Shop_GoodsDisplay,
        eData_Shop_GoodsProductId,

        /// <summary>
        /// From here each group holds one member: 5632, 5888 and 6144 are 22, 23 and 24 times 256.
        /// </summary>
        eData_TeamColor = 5632,

		eData_CashUse = 5888,

		eData_FilterSpecialChar = 6144,

    }
	/// <summary>
	/// No underlying type is given, so it defaults to int, and each of the three members is
	/// numbered explicitly.
	/// </summary>
	public enum e1vs1MatchResponseType
	{
		/// <summary>
		/// Timeout is 0, so a default-initialized or zeroed value of this enum reads as Timeout
		/// rather than as Accept or Deny.
		/// </summary>
		e1vs1MatchResponseType_Timeout = 0,
		e1vs1MatchResponseType_Accept = 1,
		e1vs1MatchResponseType_Deny = 2,
	};


}
