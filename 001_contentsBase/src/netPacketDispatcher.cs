using System;
using System.Net.Sockets;
using netCommon;
using utilCommon;

namespace contentsBase
{
#if !__NO_EXCODE__
	public class netPacketDispatcher : netCommon.netPacketDispatcherBase
	{
    const long theVersionBaseObjectNumber = 201404111844;
		public override long GetVersion()
		{
			return theVersionBaseObjectNumber;
		}
		#region AUTO GENERATED
		#region To CLIENT
		public virtual void ON_PT_HELLO_COMM_RQ_HI(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_HELLO_COMM_RS_HI(netCommon.socketBase client, netCommon.netPacketBase packet) { }

		public virtual void ON_PT_ROUTE_COMM_RS_ECHO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UB_NT_DUPLOGINED(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UB_RQ_LOGIN_BY_GUEST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAMCREATE_UB_RQ_PLAYERS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAMCREATE_UB_RS_PLAYERS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAMCREATE_UB_RQ_TEAMCREAT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAMCREATE_UB_RS_TEAMCREAT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RQ_MAIN(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RS_MAIN(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RQ_IS_POST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RS_IS_POST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RQ_NOTIFY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RS_NOTIFY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RQ_IS_USETRADEMARKET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MAIN_UB_RS_IS_USETRADEMARKET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_REMOVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_REMOVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_RENEW_CONTRACT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_RENEW_CONTRACT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_TEAM_COLOR_SET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_TEAM_COLOR_SET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_TEAM_COLOR_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_TEAM_COLOR_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_NAME_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_NAME_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_POSITION_ADDITION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_POSITION_ADDITION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_POSITION_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_POSITION_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_LIST_MARKET_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_LIST_MARKET_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_KIND_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_KIND_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_INFO_CARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_INFO_CARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RQ_LIST_INTERVIEW(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_UB_RS_LIST_INTERVIEW(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_SKILL_UB_RQ_LEVEL_UP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PLAYER_SKILL_UB_RS_LEVEL_UP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_TACTICS_UPDATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_TACTICS_UPDATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_TACTICS_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_TACTICS_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_TEAMINFO_OTHER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_TEAMINFO_OTHER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_UNI_EM_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_UNI_EM_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_UNI_EM_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_UNI_EM_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_TEAMINFO_MY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_TEAMINFO_MY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_MANAGER_UPDATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_MANAGER_UPDATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_NT_APPEND_TEAMEXP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RQ_NAME_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TEAM_UB_RS_NAME_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RQ_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RS_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RQ_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRIAL_UB_RS_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RQ_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RS_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RQ_SET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RS_SET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RQ_PLAYER_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RS_PLAYER_CREATE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RQ_PLAYER_DELETE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RS_PLAYER_DELETE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RQ_PLAYER_GRADE_CASH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_QA_RS_PLAYER_GRADE_CASH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RQ_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RS_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RQ_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FA_UB_RS_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_REGIST_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_REGIST_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_LIST_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_LIST_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_LIST_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_LIST_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RQ_POP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RS_POP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RQ_POP_RANDOM_PLAYER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_POST_UB_RS_POP_RANDOM_PLAYER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RQ_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RS_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RQ_TRAINING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RS_TRAINING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RQ_SAVE_OPTION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_TRAINING_UB_RS_SAVE_OPTION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_NEXTMATCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_NEXTMATCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_GAME_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_GAME_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_SCHEDULE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_SCHEDULE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_MATCH_RESULT_REWARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_MATCH_RESULT_REWARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_IS_MATCH_REWARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_IS_MATCH_REWARD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_PRACTICE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_PRACTICE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RQ_GAME_RANK(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RS_GAME_RANK(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RQ_GAME_SPEC_GROUP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RS_GAME_SPEC_GROUP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RQ_MATCH_RECORD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UM_RS_MATCH_RECORD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RQ_LIVEMATCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RS_LIVEMATCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RQ_BROAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RS_BROAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RQ_BROAD_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RS_BROAD_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_REALEVENT_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_REALEVENT_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_REALEVENT_UB_RQ_ANSWER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_REALEVENT_UB_RS_ANSWER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PUSH_UP_RQ_REG_DIVICEID(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_PUSH_UP_RS_REG_DIVICEID(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_REGIONGROUP_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_REGIONGROUP_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_LOBBY_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_LOBBY_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_FIND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_PLAYER_FIND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_FOUND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_PLAYER_FOUND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_PLAYER_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REGIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SCOUT_UB_RS_AUCTION_DIRECTBUY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_STATISTICS_UB_RQ_PLAYER_RECORD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_STATISTICS_UB_RS_PLAYER_RECORD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RQ_HISTORY_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RS_HISTORY_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RQ_HISTORY_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RS_HISTORY_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RQ_INTERVIEW(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RS_INTERVIEW(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RQ_ANSWER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_INTERVIEW_UB_RS_ANSWER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RQ_LEVELUP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RS_LEVELUP(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RQ_USABLE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RS_USABLE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RQ_LOAD_MINE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RS_LOAD_MINE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RQ_RESET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RS_RESET(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RQ_USE_DOCTOR(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SKILL_UB_RS_USE_DOCTOR(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_SEARCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_SEARCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_OFFER(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_ACCEPT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_ACCEPT(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_OFFER_CALCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_OFFER_CALCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_CANCEL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_REGULARLEAGUE_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RQ_SNS_FRIEND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_UB_RS_SNS_FRIEND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RECOMMAND_UB_RQ_MYINFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RECOMMAND_UB_RS_MYINFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RECOMMAND_UB_RQ_RECOMMAND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RECOMMAND_UB_RS_RECOMMAND(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RQ_PLAYER_TOTAL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RS_PLAYER_TOTAL(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RQ_TEAM_RANK(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RS_TEAM_RANK(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RQ_NATION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RS_NATION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RQ_TEAM_HALLOFFAME(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_RANK_UB_RS_TEAM_HALLOFFAME(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SHOP_UB_RQ_GOODS_BUY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_SHOP_UB_RS_GOODS_BUY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_ITEM_UB_RQ_ITEM_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_ITEM_UB_RS_ITEM_LIST(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_CASH_UB_RQ_USE_COMM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_CASH_UB_RS_USE_COMM(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_POINT_RQ_USE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_FRIEND_POINT_RS_USE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_MATCH_BETTING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_MATCH_BETTING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RQ_MATCH_BETTING_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_MATCH_UB_RS_MATCH_BETTING_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_DORMANT_UB_RQ_RETURN(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_DORMANT_UB_RS_RETURN(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_DORMANT_UB_RQ_RESERVATION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_DORMANT_UB_RS_RESERVATION(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_OPTION_UB_RQ_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_OPTION_UB_RS_LOAD(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_OPTION_UB_RQ_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_OPTION_UB_RS_SAVE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_OPTION_UB_REP_LANGUAGE_CHANGE(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_BILLING_UB_RQ_ITEM_BUY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_XXXX_XX_XX_XXXX(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		public virtual void ON_PT_YYYY_YY_YY_YYYY(netCommon.socketBase client, netCommon.netPacketBase packet) { }
		#endregion To CLIENT
		#endregion AUTO GENERATED

		#region INITIALIZE
		public override void Initialize()
		{
			#region AUTO GENERATED
			#region To CLIENT
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_HELLO_COMM_RQ_HI, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_HELLO_COMM_RQ_HI.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_HELLO_COMM_RS_HI, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_HELLO_COMM_RS_HI.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RS_LOGIN_BY_COMMON, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UL_RS_LOGIN_BY_COMMON.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_ROUTE_COMM_RS_ECHO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_ROUTE_COMM_RS_ECHO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_GUEST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UB_RQ_LOGIN_BY_GUEST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_ROUTE_COMM_NT_REQUIRE_LOGIN, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_ROUTE_COMM_NT_REQUIRE_LOGIN.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_NT_DUPLOGINED, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_LOGIN_UB_NT_DUPLOGINED.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RQ_PLAYERS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAMCREATE_UB_RQ_PLAYERS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RS_PLAYERS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAMCREATE_UB_RS_PLAYERS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RQ_TEAMCREAT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAMCREATE_UB_RQ_TEAMCREAT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RS_TEAMCREAT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAMCREATE_UB_RS_TEAMCREAT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_MAIN, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RQ_MAIN.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_MAIN, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RS_MAIN.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_IS_POST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RQ_IS_POST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_IS_POST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RS_IS_POST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_NOTIFY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RQ_NOTIFY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_NOTIFY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RS_NOTIFY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_IS_USETRADEMARKET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RQ_IS_USETRADEMARKET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_IS_USETRADEMARKET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MAIN_UB_RS_IS_USETRADEMARKET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_REMOVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_REMOVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_REMOVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_REMOVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_RENEW_CONTRACT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_RENEW_CONTRACT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_RENEW_CONTRACT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_RENEW_CONTRACT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_TEAM_COLOR_SET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_TEAM_COLOR_SET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_TEAM_COLOR_SET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_TEAM_COLOR_SET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_TEAM_COLOR_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_TEAM_COLOR_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_TEAM_COLOR_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_TEAM_COLOR_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_NAME_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_NAME_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_POSITION_ADDITION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_POSITION_ADDITION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_POSITION_ADDITION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_POSITION_ADDITION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_POSITION_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_POSITION_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_POSITION_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_POSITION_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST_MARKET_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_LIST_MARKET_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST_MARKET_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_LIST_MARKET_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_KIND_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_KIND_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_KIND_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_KIND_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_INFO_CARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_INFO_CARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_INFO_CARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_INFO_CARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST_INTERVIEW, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RQ_LIST_INTERVIEW.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST_INTERVIEW, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_UB_RS_LIST_INTERVIEW.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_SKILL_UB_RQ_LEVEL_UP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PLAYER_SKILL_UB_RS_LEVEL_UP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PLAYER_SKILL_UB_RS_LEVEL_UP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TACTICS_UPDATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_TACTICS_UPDATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TACTICS_UPDATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_TACTICS_UPDATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TACTICS_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_TACTICS_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TACTICS_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_TACTICS_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMINFO_OTHER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_TEAMINFO_OTHER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMINFO_OTHER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_TEAMINFO_OTHER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_UNI_EM_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_UNI_EM_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_UNI_EM_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_UNI_EM_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_UNI_EM_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_UNI_EM_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_UNI_EM_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_UNI_EM_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMINFO_MY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_TEAMINFO_MY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMINFO_MY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_TEAMINFO_MY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_MANAGER_UPDATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_MANAGER_UPDATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_MANAGER_UPDATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_MANAGER_UPDATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_NT_APPEND_TEAMEXP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_NT_APPEND_TEAMEXP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RQ_NAME_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TEAM_UB_RS_NAME_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RQ_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RS_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RQ_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRIAL_UB_RS_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RQ_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RS_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_SET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RQ_SET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_SET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RS_SET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RQ_PLAYER_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_CREATE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RS_PLAYER_CREATE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_DELETE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RQ_PLAYER_DELETE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_DELETE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RS_PLAYER_DELETE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_GRADE_CASH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RQ_PLAYER_GRADE_CASH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_GRADE_CASH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_QA_RS_PLAYER_GRADE_CASH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RQ_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RS_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RQ_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FA_UB_RS_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_REGIST_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_REGIST_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_LIST_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_LIST_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_LIST_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_LIST_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_POP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RQ_POP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_POP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RS_POP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_POP_RANDOM_PLAYER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RQ_POP_RANDOM_PLAYER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_POP_RANDOM_PLAYER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_POST_UB_RS_POP_RANDOM_PLAYER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RQ_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RS_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_TRAINING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RQ_TRAINING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_TRAINING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RS_TRAINING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_SAVE_OPTION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RQ_SAVE_OPTION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_SAVE_OPTION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_TRAINING_UB_RS_SAVE_OPTION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_NEXTMATCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_NEXTMATCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_NEXTMATCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_NEXTMATCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_GAME_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_GAME_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_GAME_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_GAME_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_RESULT_REWARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_RESULT_REWARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_MATCH_RESULT_REWARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_IS_MATCH_REWARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_IS_MATCH_REWARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_IS_MATCH_REWARD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_IS_MATCH_REWARD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_SCHEDULE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_SCHEDULE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_SCHEDULE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_SCHEDULE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_PRACTICE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_PRACTICE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_PRACTICE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_PRACTICE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_GAME_RANK, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RQ_GAME_RANK.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_GAME_RANK, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RS_GAME_RANK.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_GAME_SPEC_GROUP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RQ_GAME_SPEC_GROUP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_GAME_SPEC_GROUP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RS_GAME_SPEC_GROUP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_MATCH_RECORD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RQ_MATCH_RECORD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_MATCH_RECORD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UM_RS_MATCH_RECORD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_LIVEMATCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RQ_LIVEMATCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_LIVEMATCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RS_LIVEMATCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RQ_BROAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RS_BROAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RQ_BROAD_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RS_BROAD_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_REALEVENT_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_REALEVENT_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RQ_ANSWER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_REALEVENT_UB_RQ_ANSWER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RS_ANSWER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_REALEVENT_UB_RS_ANSWER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PUSH_UP_RQ_REG_DIVICEID, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PUSH_UP_RQ_REG_DIVICEID.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_PUSH_UP_RS_REG_DIVICEID, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_PUSH_UP_RS_REG_DIVICEID.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_REGIONGROUP_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_REGIONGROUP_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_REGIONGROUP_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_REGIONGROUP_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_LOBBY_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_LOBBY_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_LOBBY_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_LOBBY_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_FIND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_PLAYER_FIND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_FIND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_PLAYER_FIND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_FOUND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_PLAYER_FOUND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_FOUND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_PLAYER_FOUND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_PLAYER_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_AUCTION_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REGIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_AUCTION_REGIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_DIRECTBUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SCOUT_UB_RS_AUCTION_DIRECTBUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RQ_PLAYER_RECORD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_STATISTICS_UB_RQ_PLAYER_RECORD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RS_PLAYER_RECORD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_STATISTICS_UB_RS_PLAYER_RECORD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_HISTORY_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RQ_HISTORY_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_HISTORY_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RS_HISTORY_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_HISTORY_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RQ_HISTORY_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_HISTORY_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RS_HISTORY_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_INTERVIEW, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RQ_INTERVIEW.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_INTERVIEW, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RS_INTERVIEW.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_ANSWER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RQ_ANSWER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_ANSWER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_INTERVIEW_UB_RS_ANSWER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_LEVELUP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RQ_LEVELUP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_LEVELUP, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RS_LEVELUP.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_USABLE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RQ_USABLE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_USABLE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RS_USABLE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_LOAD_MINE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RQ_LOAD_MINE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_LOAD_MINE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RS_LOAD_MINE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_RESET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RQ_RESET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_RESET, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RS_RESET.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_USE_DOCTOR, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RQ_USE_DOCTOR.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_USE_DOCTOR, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SKILL_UB_RS_USE_DOCTOR.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_SEARCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_SEARCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_SEARCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_SEARCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_OFFER.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_ACCEPT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_ACCEPT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_ACCEPT, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_ACCEPT.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_OFFER_CALCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_OFFER_CALCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_OFFER_CALCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_OFFER_CALCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_CANCEL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_CANCEL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_REGULARLEAGUE_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_SNS_FRIEND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RQ_SNS_FRIEND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_SNS_FRIEND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_UB_RS_SNS_FRIEND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RQ_MYINFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RECOMMAND_UB_RQ_MYINFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RS_MYINFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RECOMMAND_UB_RS_MYINFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RQ_RECOMMAND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RECOMMAND_UB_RQ_RECOMMAND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RS_RECOMMAND, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RECOMMAND_UB_RS_RECOMMAND.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_PLAYER_TOTAL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RQ_PLAYER_TOTAL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_PLAYER_TOTAL, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RS_PLAYER_TOTAL.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_TEAM_RANK, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RQ_TEAM_RANK.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_TEAM_RANK, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RS_TEAM_RANK.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_NATION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RQ_NATION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_NATION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RS_NATION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_TEAM_HALLOFFAME, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RQ_TEAM_HALLOFFAME.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_TEAM_HALLOFFAME, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_RANK_UB_RS_TEAM_HALLOFFAME.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SHOP_UB_RQ_GOODS_BUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SHOP_UB_RQ_GOODS_BUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_SHOP_UB_RS_GOODS_BUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_SHOP_UB_RS_GOODS_BUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_ITEM_UB_RQ_ITEM_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_ITEM_UB_RQ_ITEM_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_ITEM_UB_RS_ITEM_LIST, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_ITEM_UB_RS_ITEM_LIST.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_CASH_UB_RQ_USE_COMM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_CASH_UB_RQ_USE_COMM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_CASH_UB_RS_USE_COMM, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_CASH_UB_RS_USE_COMM.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_POINT_RQ_USE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_POINT_RQ_USE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_FRIEND_POINT_RS_USE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_FRIEND_POINT_RS_USE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_BETTING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_MATCH_BETTING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_BETTING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_MATCH_BETTING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_BETTING_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RQ_MATCH_BETTING_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_BETTING_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_MATCH_UB_RS_MATCH_BETTING_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RQ_RETURN, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_DORMANT_UB_RQ_RETURN.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RS_RETURN, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_DORMANT_UB_RS_RETURN.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RQ_RESERVATION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_DORMANT_UB_RQ_RESERVATION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RS_RESERVATION, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_DORMANT_UB_RS_RESERVATION.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RQ_COACH_BETTING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RS_COACH_BETTING.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RQ_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_OPTION_UB_RQ_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RS_LOAD, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_OPTION_UB_RS_LOAD.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RQ_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_OPTION_UB_RQ_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RS_SAVE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_OPTION_UB_RS_SAVE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_REP_LANGUAGE_CHANGE, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_OPTION_UB_REP_LANGUAGE_CHANGE.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_BILLING_UB_RQ_ITEM_BUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_BILLING_UB_RQ_ITEM_BUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_BILLING_UB_RS_ITEM_BUY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_BILLING_UB_RS_ITEM_BUY.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_XXXX_XX_XX_XXXX, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_XXXX_XX_XX_XXXX.Allocator));
			base.AddAllocFunction((int)eNetPacketTypeForClient.PT_YYYY_YY_YY_YYYY, new netCommon.netPacketDispatcherBase.fnAllocPacket(global::CPT_YYYY_YY_YY_YYYY.Allocator));

			base.AddDoFunction((int)eNetPacketTypeForClient.PT_HELLO_COMM_RQ_HI, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_HELLO_COMM_RQ_HI));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_HELLO_COMM_RS_HI, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_HELLO_COMM_RS_HI));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_ROUTE_COMM_RS_ECHO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_ROUTE_COMM_RS_ECHO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_ROUTE_COMM_NT_REQUIRE_LOGIN, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_ROUTE_COMM_NT_REQUIRE_LOGIN));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UL_RQ_CREATE_ACCOUNT_BY_DEVELOPER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UL_RS_CREATE_ACCOUNT_BY_DEVELOPER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UL_RS_LOGIN_BY_COMMON, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UL_RS_LOGIN_BY_COMMON));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_NT_DUPLOGINED, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UB_NT_DUPLOGINED));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_GUEST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UB_RQ_LOGIN_BY_GUEST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UB_RQ_LOGIN_BY_FACEBOOK));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UB_RQ_LOGIN_BY_FENVIRIO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_LOGIN_UB_RQ_LOGIN_BY_GOOGLEPLUS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RQ_PLAYERS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAMCREATE_UB_RQ_PLAYERS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RS_PLAYERS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAMCREATE_UB_RS_PLAYERS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RQ_TEAMCREAT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAMCREATE_UB_RQ_TEAMCREAT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAMCREATE_UB_RS_TEAMCREAT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAMCREATE_UB_RS_TEAMCREAT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_MAIN, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RQ_MAIN));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_MAIN, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RS_MAIN));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_IS_POST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RQ_IS_POST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_IS_POST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RS_IS_POST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_NOTIFY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RQ_NOTIFY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_NOTIFY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RS_NOTIFY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RQ_IS_USETRADEMARKET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RQ_IS_USETRADEMARKET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MAIN_UB_RS_IS_USETRADEMARKET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MAIN_UB_RS_IS_USETRADEMARKET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_REMOVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_REMOVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_REMOVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_REMOVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_RENEW_CONTRACT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_RENEW_CONTRACT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_RENEW_CONTRACT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_RENEW_CONTRACT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_TEAM_COLOR_SET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_TEAM_COLOR_SET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_TEAM_COLOR_SET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_TEAM_COLOR_SET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_TEAM_COLOR_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_TEAM_COLOR_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_TEAM_COLOR_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_TEAM_COLOR_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_NAME_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_NAME_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_POSITION_ADDITION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_POSITION_ADDITION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_POSITION_ADDITION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_POSITION_ADDITION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_POSITION_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_POSITION_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_POSITION_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_POSITION_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST_MARKET_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_LIST_MARKET_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST_MARKET_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_LIST_MARKET_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_KIND_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_KIND_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_KIND_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_KIND_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_INFO_CARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_INFO_CARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_INFO_CARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_INFO_CARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RQ_LIST_INTERVIEW, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RQ_LIST_INTERVIEW));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_UB_RS_LIST_INTERVIEW, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_UB_RS_LIST_INTERVIEW));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_SKILL_UB_RQ_LEVEL_UP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_SKILL_UB_RQ_LEVEL_UP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PLAYER_SKILL_UB_RS_LEVEL_UP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PLAYER_SKILL_UB_RS_LEVEL_UP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TACTICS_UPDATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_TACTICS_UPDATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TACTICS_UPDATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_TACTICS_UPDATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TACTICS_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_TACTICS_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TACTICS_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_TACTICS_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMINFO_OTHER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_TEAMINFO_OTHER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMINFO_OTHER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_TEAMINFO_OTHER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_UNI_EM_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_UNI_EM_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_UNI_EM_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_UNI_EM_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_UNI_EM_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_UNI_EM_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_UNI_EM_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_UNI_EM_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMINFO_MY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_TEAMINFO_MY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMINFO_MY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_TEAMINFO_MY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_MANAGER_UPDATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_MANAGER_UPDATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_MANAGER_UPDATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_MANAGER_UPDATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_NT_APPEND_TEAMEXP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_NT_APPEND_TEAMEXP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RQ_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RQ_NAME_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TEAM_UB_RS_NAME_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TEAM_UB_RS_NAME_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RQ_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RS_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RQ_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRIAL_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRIAL_UB_RS_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RQ_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RS_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_SET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RQ_SET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_SET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RS_SET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RQ_PLAYER_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_CREATE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RS_PLAYER_CREATE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_DELETE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RQ_PLAYER_DELETE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_DELETE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RS_PLAYER_DELETE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RQ_PLAYER_GRADE_CASH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RQ_PLAYER_GRADE_CASH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_QA_RS_PLAYER_GRADE_CASH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_QA_RS_PLAYER_GRADE_CASH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RQ_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RS_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RQ_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FA_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FA_UB_RS_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_REGIST_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_REGIST_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_REGIST_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_REGIST_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_LIST_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_LIST_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_WISHLIST_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_LIST_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_LIST_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_LIST_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_LIST_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_POP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RQ_POP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_POP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RS_POP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RQ_POP_RANDOM_PLAYER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RQ_POP_RANDOM_PLAYER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_POST_UB_RS_POP_RANDOM_PLAYER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_POST_UB_RS_POP_RANDOM_PLAYER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RQ_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RS_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_TRAINING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RQ_TRAINING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_TRAINING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RS_TRAINING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RQ_SAVE_OPTION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RQ_SAVE_OPTION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_TRAINING_UB_RS_SAVE_OPTION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_TRAINING_UB_RS_SAVE_OPTION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_NEXTMATCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_NEXTMATCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_NEXTMATCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_NEXTMATCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_GAME_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_GAME_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_GAME_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_GAME_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_RESULT_REWARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_MATCH_RESULT_REWARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_RESULT_REWARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_MATCH_RESULT_REWARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_IS_MATCH_REWARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_IS_MATCH_REWARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_IS_MATCH_REWARD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_IS_MATCH_REWARD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_SCHEDULE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_SCHEDULE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_SCHEDULE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_SCHEDULE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_PRACTICE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_PRACTICE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_PRACTICE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_PRACTICE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_GAME_RANK, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RQ_GAME_RANK));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_GAME_RANK, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RS_GAME_RANK));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_GAME_SPEC_GROUP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RQ_GAME_SPEC_GROUP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_GAME_SPEC_GROUP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RS_GAME_SPEC_GROUP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RQ_MATCH_RECORD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RQ_MATCH_RECORD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UM_RS_MATCH_RECORD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UM_RS_MATCH_RECORD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_LIVEMATCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RQ_LIVEMATCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_LIVEMATCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RS_LIVEMATCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RQ_BROAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RS_BROAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RQ_BROAD_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RS_BROAD_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_REALEVENT_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_REALEVENT_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RQ_ANSWER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_REALEVENT_UB_RQ_ANSWER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_REALEVENT_UB_RS_ANSWER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_REALEVENT_UB_RS_ANSWER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PUSH_UP_RQ_REG_DIVICEID, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PUSH_UP_RQ_REG_DIVICEID));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_PUSH_UP_RS_REG_DIVICEID, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_PUSH_UP_RS_REG_DIVICEID));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_REGIONGROUP_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_REGIONGROUP_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_REGIONGROUP_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_REGIONGROUP_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_LOBBY_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_LOBBY_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_LOBBY_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_LOBBY_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_FIND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_PLAYER_FIND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_FIND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_PLAYER_FIND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_FOUND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_PLAYER_FOUND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_FOUND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_PLAYER_FOUND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_PLAYER_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_PLAYER_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_AUCTION_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REGIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_AUCTION_REGIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RQ_AUCTION_DIRECTBUY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SCOUT_UB_RS_AUCTION_DIRECTBUY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SCOUT_UB_RS_AUCTION_DIRECTBUY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RQ_PLAYER_RECORD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_STATISTICS_UB_RQ_PLAYER_RECORD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_STATISTICS_UB_RS_PLAYER_RECORD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_STATISTICS_UB_RS_PLAYER_RECORD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_HISTORY_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RQ_HISTORY_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_HISTORY_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RS_HISTORY_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_HISTORY_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RQ_HISTORY_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_HISTORY_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RS_HISTORY_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_INTERVIEW, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RQ_INTERVIEW));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_INTERVIEW, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RS_INTERVIEW));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RQ_ANSWER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RQ_ANSWER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_INTERVIEW_UB_RS_ANSWER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_INTERVIEW_UB_RS_ANSWER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_LEVELUP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RQ_LEVELUP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_LEVELUP, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RS_LEVELUP));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_USABLE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RQ_USABLE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_USABLE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RS_USABLE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_LOAD_MINE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RQ_LOAD_MINE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_LOAD_MINE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RS_LOAD_MINE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_RESET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RQ_RESET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_RESET, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RS_RESET));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RQ_USE_DOCTOR, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RQ_USE_DOCTOR));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SKILL_UB_RS_USE_DOCTOR, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SKILL_UB_RS_USE_DOCTOR));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_SEARCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_SEARCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_SEARCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_SEARCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_OFFER, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_OFFER));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_ACCEPT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_ACCEPT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_ACCEPT, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_ACCEPT));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_OFFER_CALCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_OFFER_CALCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_OFFER_CALCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_OFFER_CALCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_CANCEL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_CANCEL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_REGULARLEAGUE_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_REGULARLEAGUE_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_REGULARLEAGUE_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RQ_SNS_FRIEND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RQ_SNS_FRIEND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_UB_RS_SNS_FRIEND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_UB_RS_SNS_FRIEND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RQ_MYINFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RECOMMAND_UB_RQ_MYINFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RS_MYINFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RECOMMAND_UB_RS_MYINFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RQ_RECOMMAND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RECOMMAND_UB_RQ_RECOMMAND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RECOMMAND_UB_RS_RECOMMAND, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RECOMMAND_UB_RS_RECOMMAND));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_PLAYER_TOTAL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RQ_PLAYER_TOTAL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_PLAYER_TOTAL, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RS_PLAYER_TOTAL));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_TEAM_RANK, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RQ_TEAM_RANK));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_TEAM_RANK, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RS_TEAM_RANK));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_NATION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RQ_NATION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_NATION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RS_NATION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RQ_TEAM_HALLOFFAME, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RQ_TEAM_HALLOFFAME));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_RANK_UB_RS_TEAM_HALLOFFAME, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_RANK_UB_RS_TEAM_HALLOFFAME));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SHOP_UB_RQ_GOODS_BUY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SHOP_UB_RQ_GOODS_BUY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_SHOP_UB_RS_GOODS_BUY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_SHOP_UB_RS_GOODS_BUY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_ITEM_UB_RQ_ITEM_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_ITEM_UB_RQ_ITEM_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_ITEM_UB_RS_ITEM_LIST, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_ITEM_UB_RS_ITEM_LIST));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_CASH_UB_RQ_USE_COMM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_CASH_UB_RQ_USE_COMM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_CASH_UB_RS_USE_COMM, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_CASH_UB_RS_USE_COMM));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_POINT_RQ_USE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_POINT_RQ_USE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_FRIEND_POINT_RS_USE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_FRIEND_POINT_RS_USE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_BETTING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_MATCH_BETTING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_BETTING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_MATCH_BETTING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RQ_MATCH_BETTING_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RQ_MATCH_BETTING_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_MATCH_UB_RS_MATCH_BETTING_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_MATCH_UB_RS_MATCH_BETTING_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RQ_RETURN, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_DORMANT_UB_RQ_RETURN));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RS_RETURN, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_DORMANT_UB_RS_RETURN));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RQ_RESERVATION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_DORMANT_UB_RQ_RESERVATION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_DORMANT_UB_RS_RESERVATION, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_DORMANT_UB_RS_RESERVATION));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RQ_COACH_BETTING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RS_COACH_BETTING));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RQ_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_OPTION_UB_RQ_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RS_LOAD, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_OPTION_UB_RS_LOAD));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RQ_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_OPTION_UB_RQ_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_RS_SAVE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_OPTION_UB_RS_SAVE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_OPTION_UB_REP_LANGUAGE_CHANGE, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_OPTION_UB_REP_LANGUAGE_CHANGE));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_BILLING_UB_RQ_ITEM_BUY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_BILLING_UB_RQ_ITEM_BUY));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_XXXX_XX_XX_XXXX, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_XXXX_XX_XX_XXXX));
			base.AddDoFunction((int)eNetPacketTypeForClient.PT_YYYY_YY_YY_YYYY, new netCommon.netPacketDispatcherBase.fnDoPacket(ON_PT_YYYY_YY_YY_YYYY));
			#endregion To CLIENT

			
			packetVector.AddAlloc("T_stPlayerInfo", new packetVector.fnAlloc(T_stPlayerInfo.Allocator));
			packetVector.AddAlloc("T_stPlayerMarketInfo", new packetVector.fnAlloc(T_stPlayerMarketInfo.Allocator));
			packetVector.AddAlloc("T_stTacticsTeam", new packetVector.fnAlloc(T_stTacticsTeam.Allocator));
			packetVector.AddAlloc("T_stTacticsPlayer", new packetVector.fnAlloc(T_stTacticsPlayer.Allocator));
			packetVector.AddAlloc("T_stTeamInfoBasic", new packetVector.fnAlloc(T_stTeamInfoBasic.Allocator));
			packetVector.AddAlloc("T_stTacticsPlayerDetail", new packetVector.fnAlloc(T_stTacticsPlayerDetail.Allocator));
			packetVector.AddAlloc("T_stTacticsPlayerRoll", new packetVector.fnAlloc(T_stTacticsPlayerRoll.Allocator));
			packetVector.AddAlloc("T_stTeamTrial", new packetVector.fnAlloc(T_stTeamTrial.Allocator));
			packetVector.AddAlloc("T_stPlayerTrial", new packetVector.fnAlloc(T_stPlayerTrial.Allocator));
			packetVector.AddAlloc("T_stPostInfo", new packetVector.fnAlloc(T_stPostInfo.Allocator));
			packetVector.AddAlloc("T_UNITKEY", new packetVector.fnAlloc(T_UNITKEY.Allocator));
			packetVector.AddAlloc("T_MATCHKEY", new packetVector.fnAlloc(T_MATCHKEY.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_Matchs", new packetVector.fnAlloc(T_stLoadMatch_Matchs.Allocator));
			packetVector.AddAlloc("T_stSaveMatch_Matchs", new packetVector.fnAlloc(T_stSaveMatch_Matchs.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_PrevMatchs", new packetVector.fnAlloc(T_stLoadMatch_PrevMatchs.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_Teams", new packetVector.fnAlloc(T_stLoadMatch_Teams.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_Players", new packetVector.fnAlloc(T_stLoadMatch_Players.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_TacticsPlayerLocation", new packetVector.fnAlloc(T_stLoadMatch_TacticsPlayerLocation.Allocator));
			packetVector.AddAlloc("T_stLoadMatch_Tactics", new packetVector.fnAlloc(T_stLoadMatch_Tactics.Allocator));
			packetVector.AddAlloc("T_stMatchInfo_Next", new packetVector.fnAlloc(T_stMatchInfo_Next.Allocator));
			packetVector.AddAlloc("T_stGameInfoSmall", new packetVector.fnAlloc(T_stGameInfoSmall.Allocator));
			packetVector.AddAlloc("T_stMatchInfoSchedule", new packetVector.fnAlloc(T_stMatchInfoSchedule.Allocator));
			packetVector.AddAlloc("T_stMatchInfoRank_Team", new packetVector.fnAlloc(T_stMatchInfoRank_Team.Allocator));
			packetVector.AddAlloc("T_stMatchInfoRank_LeagueStyle", new packetVector.fnAlloc(T_stMatchInfoRank_LeagueStyle.Allocator));
			packetVector.AddAlloc("T_stMatchInfoRank_TornStyleSchedule", new packetVector.fnAlloc(T_stMatchInfoRank_TornStyleSchedule.Allocator));
			packetVector.AddAlloc("T_stMatchInfoRank_TornStyleResult", new packetVector.fnAlloc(T_stMatchInfoRank_TornStyleResult.Allocator));
			packetVector.AddAlloc("T_stRealEventInfo", new packetVector.fnAlloc(T_stRealEventInfo.Allocator));
			packetVector.AddAlloc("T_stRealEventTalker", new packetVector.fnAlloc(T_stRealEventTalker.Allocator));
			packetVector.AddAlloc("T_stGameInfo", new packetVector.fnAlloc(T_stGameInfo.Allocator));
			packetVector.AddAlloc("T_stGameSpecNjoinGroup", new packetVector.fnAlloc(T_stGameSpecNjoinGroup.Allocator));
			packetVector.AddAlloc("T_stScout_RegionGroupInfo", new packetVector.fnAlloc(T_stScout_RegionGroupInfo.Allocator));
			packetVector.AddAlloc("T_stScout_RegionInfo", new packetVector.fnAlloc(T_stScout_RegionInfo.Allocator));
			packetVector.AddAlloc("T_stScout_PlayerAbil", new packetVector.fnAlloc(T_stScout_PlayerAbil.Allocator));
			packetVector.AddAlloc("T_stScout_PlayerBasic", new packetVector.fnAlloc(T_stScout_PlayerBasic.Allocator));
			packetVector.AddAlloc("T_stScout_AuctionBettingTeam", new packetVector.fnAlloc(T_stScout_AuctionBettingTeam.Allocator));
			packetVector.AddAlloc("T_stScout_GoodsInfo", new packetVector.fnAlloc(T_stScout_GoodsInfo.Allocator));
			packetVector.AddAlloc("T_stPlayerTraining", new packetVector.fnAlloc(T_stPlayerTraining.Allocator));
			packetVector.AddAlloc("T_stTrainingResult", new packetVector.fnAlloc(T_stTrainingResult.Allocator));
			packetVector.AddAlloc("T_stPlayerTrainingResult", new packetVector.fnAlloc(T_stPlayerTrainingResult.Allocator));
			packetVector.AddAlloc("T_stTrainingAdditionalPoint", new packetVector.fnAlloc(T_stTrainingAdditionalPoint.Allocator));
			packetVector.AddAlloc("T_stMatchRecordTeam", new packetVector.fnAlloc(T_stMatchRecordTeam.Allocator));
			packetVector.AddAlloc("T_stMatchRecordPlayer", new packetVector.fnAlloc(T_stMatchRecordPlayer.Allocator));
			packetVector.AddAlloc("T_stPlayerStateReson", new packetVector.fnAlloc(T_stPlayerStateReson.Allocator));
			packetVector.AddAlloc("T_stPlayerUniformNumber", new packetVector.fnAlloc(T_stPlayerUniformNumber.Allocator));
			packetVector.AddAlloc("T_stStatistics_PlayerRecord", new packetVector.fnAlloc(T_stStatistics_PlayerRecord.Allocator));
			packetVector.AddAlloc("T_stStatistics_PlayerRecord_TopRanks", new packetVector.fnAlloc(T_stStatistics_PlayerRecord_TopRanks.Allocator));
			packetVector.AddAlloc("T_stStatistics_PlayerRanksInGame", new packetVector.fnAlloc(T_stStatistics_PlayerRanksInGame.Allocator));
			packetVector.AddAlloc("T_stTeamInfoRecord", new packetVector.fnAlloc(T_stTeamInfoRecord.Allocator));
			packetVector.AddAlloc("T_stTeamInfoDetailOther", new packetVector.fnAlloc(T_stTeamInfoDetailOther.Allocator));
			packetVector.AddAlloc("T_stPlayerCardInfo", new packetVector.fnAlloc(T_stPlayerCardInfo.Allocator));
			packetVector.AddAlloc("T_stTeam_Uni_Em", new packetVector.fnAlloc(T_stTeam_Uni_Em.Allocator));
			packetVector.AddAlloc("T_stTeamInfoHistory", new packetVector.fnAlloc(T_stTeamInfoHistory.Allocator));
			packetVector.AddAlloc("T_stInterview_History", new packetVector.fnAlloc(T_stInterview_History.Allocator));
			packetVector.AddAlloc("T_stSkill_Info", new packetVector.fnAlloc(T_stSkill_Info.Allocator));
			packetVector.AddAlloc("T_stFriend_Attribute", new packetVector.fnAlloc(T_stFriend_Attribute.Allocator));
			packetVector.AddAlloc("T_stFriend_Info", new packetVector.fnAlloc(T_stFriend_Info.Allocator));
			packetVector.AddAlloc("T_stSkill_Usable", new packetVector.fnAlloc(T_stSkill_Usable.Allocator));
			packetVector.AddAlloc("T_stFriend_Skill", new packetVector.fnAlloc(T_stFriend_Skill.Allocator));
			packetVector.AddAlloc("T_stSkill_LevelUp", new packetVector.fnAlloc(T_stSkill_LevelUp.Allocator));
			packetVector.AddAlloc("T_stSeasonInfo", new packetVector.fnAlloc(T_stSeasonInfo.Allocator));
			packetVector.AddAlloc("T_stMainInfo", new packetVector.fnAlloc(T_stMainInfo.Allocator));
			packetVector.AddAlloc("T_stPlayerGradeChance", new packetVector.fnAlloc(T_stPlayerGradeChance.Allocator));
			packetVector.AddAlloc("T_stMatchRecordGoals", new packetVector.fnAlloc(T_stMatchRecordGoals.Allocator));
			packetVector.AddAlloc("T_stMatch1vs1Status", new packetVector.fnAlloc(T_stMatch1vs1Status.Allocator));
			packetVector.AddAlloc("T_stFriend_RegularLeague_Info", new packetVector.fnAlloc(T_stFriend_RegularLeague_Info.Allocator));
			packetVector.AddAlloc("T_stTrade_BettingTeam", new packetVector.fnAlloc(T_stTrade_BettingTeam.Allocator));
			packetVector.AddAlloc("T_stFA_PlayerInfo", new packetVector.fnAlloc(T_stFA_PlayerInfo.Allocator));
			packetVector.AddAlloc("T_stTradeMarket_PlayerList", new packetVector.fnAlloc(T_stTradeMarket_PlayerList.Allocator));
			packetVector.AddAlloc("T_stTradeMarket_PlayerList_MyReg", new packetVector.fnAlloc(T_stTradeMarket_PlayerList_MyReg.Allocator));
			packetVector.AddAlloc("T_stTradeMarket_PlayerListSort", new packetVector.fnAlloc(T_stTradeMarket_PlayerListSort.Allocator));
			packetVector.AddAlloc("T_stRankPlayer", new packetVector.fnAlloc(T_stRankPlayer.Allocator));
			packetVector.AddAlloc("T_stRankTeamRank", new packetVector.fnAlloc(T_stRankTeamRank.Allocator));
			packetVector.AddAlloc("T_stRankNation", new packetVector.fnAlloc(T_stRankNation.Allocator));
			packetVector.AddAlloc("T_stRankTeamHallOfFame", new packetVector.fnAlloc(T_stRankTeamHallOfFame.Allocator));
			packetVector.AddAlloc("T_stItem", new packetVector.fnAlloc(T_stItem.Allocator));
			packetVector.AddAlloc("T_stItem_Use", new packetVector.fnAlloc(T_stItem_Use.Allocator));
			packetVector.AddAlloc("T_stItemRemainBuyCount", new packetVector.fnAlloc(T_stItemRemainBuyCount.Allocator));
			packetVector.AddAlloc("T_stBillingParam", new packetVector.fnAlloc(T_stBillingParam.Allocator));
			packetVector.AddAlloc("T_stNotifyPost", new packetVector.fnAlloc(T_stNotifyPost.Allocator));
			packetVector.AddAlloc("T_stNotifyAuction", new packetVector.fnAlloc(T_stNotifyAuction.Allocator));
			packetVector.AddAlloc("T_stNotifyBoolean", new packetVector.fnAlloc(T_stNotifyBoolean.Allocator));
			packetVector.AddAlloc("T_stPlayerSkill", new packetVector.fnAlloc(T_stPlayerSkill.Allocator));
			packetVector.AddAlloc("T_stPlayerSkillAttribute", new packetVector.fnAlloc(T_stPlayerSkillAttribute.Allocator));
			packetVector.AddAlloc("T_stMatchBettingInfo", new packetVector.fnAlloc(T_stMatchBettingInfo.Allocator));
			packetVector.AddAlloc("T_stWorldcupCoachBettingNationSummary", new packetVector.fnAlloc(T_stWorldcupCoachBettingNationSummary.Allocator));
			packetVector.AddAlloc("T_stWorldcupCoachBetting", new packetVector.fnAlloc(T_stWorldcupCoachBetting.Allocator));
			packetVector.AddAlloc("BYTE", new utilCommon.packetVector.fnAlloc(AllocatorByte));
			packetVector.AddAlloc("byte", new utilCommon.packetVector.fnAlloc(AllocatorByte));
			packetVector.AddAlloc("SHORT", new utilCommon.packetVector.fnAlloc(AllocatorSHORT));
			packetVector.AddAlloc("short", new utilCommon.packetVector.fnAlloc(AllocatorSHORT));
			packetVector.AddAlloc("WORD", new utilCommon.packetVector.fnAlloc(AllocatorWORD));
			packetVector.AddAlloc("word", new utilCommon.packetVector.fnAlloc(AllocatorWORD));
			packetVector.AddAlloc("INT", new utilCommon.packetVector.fnAlloc(AllocatorINT));
			packetVector.AddAlloc("int32", new utilCommon.packetVector.fnAlloc(AllocatorINT));
			packetVector.AddAlloc("int", new utilCommon.packetVector.fnAlloc(AllocatorINT));
			packetVector.AddAlloc("DWORD", new utilCommon.packetVector.fnAlloc(AllocatorDWORD));
			packetVector.AddAlloc("UINT", new utilCommon.packetVector.fnAlloc(AllocatorDWORD));
			packetVector.AddAlloc("UInt32", new utilCommon.packetVector.fnAlloc(AllocatorDWORD));
			packetVector.AddAlloc("HMKEY", new utilCommon.packetVector.fnAlloc(AllocatorDWORD));
			packetVector.AddAlloc("INT64", new utilCommon.packetVector.fnAlloc(AllocatorINT64));
			packetVector.AddAlloc("ROUTEKEY", new utilCommon.packetVector.fnAlloc(AllocatorINT64));
			packetVector.AddAlloc("FLOAT", new utilCommon.packetVector.fnAlloc(AllocatorFLOAT));
			packetVector.AddAlloc("DOUBLE", new utilCommon.packetVector.fnAlloc(AllocatorDOUBLE));
			packetVector.AddAlloc("Tstring", new utilCommon.packetVector.fnAlloc(AllocatorTstring));
			packetVector.AddAlloc("INDEX", new utilCommon.packetVector.fnAlloc(AllocatorINDEX));
			#endregion AUTO GENERATED
		}
		public override void UnInitialize()
		{
			packetVector.AllocClear();
			base.UnInitialize();
		}
		#endregion INITIALIZE

		#region ALLOCATOR
		public static object AllocatorByte() { return (byte)0; }
		public static object AllocatorSHORT() { return (short)0; }
		public static object AllocatorWORD() { return (ushort)0; }
		public static object AllocatorINT() { return (int)0; }
		public static object AllocatorDWORD() { return (UInt32)0; }
		public static object AllocatorINT64() { return (Int64)0; }
		public static object AllocatorFLOAT() { return (float)0.0; }
		public static object AllocatorDOUBLE() { return (double)0.0; }
		public static object AllocatorTstring() { return new String(new char[0]); }
		public static object AllocatorINDEX() { return (ushort)0; }
		#endregion ALLOCATOR	
	} // class netPacketDispatcher : netCommon.netPacketDispatcherBase
#endif // __NO_EXCODE__
} // namespace contentsBase
