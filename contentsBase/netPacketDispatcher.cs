using System;
using System.Net.Sockets;
using netCommon;
using utilCommon;

namespace contentsBase
{
#if !__NO_EXCODE__
	public partial class netPacketDispatcher : netCommon.netPacketDispatcherBase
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
		#endregion To CLIENT
		#endregion AUTO GENERATED

		#region INITIALIZE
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
		public static object AllocatorINT() { return 0; }
		public static object AllocatorDWORD() { return (UInt32)0; }
		public static object AllocatorINT64() { return (Int64)0; }
		public static object AllocatorFLOAT() { return (float)0.0; }
		public static object AllocatorDOUBLE() { return 0.0; }
		public static object AllocatorTstring() { return new String(new char[0]); }
		public static object AllocatorINDEX() { return (ushort)0; }
		#endregion ALLOCATOR	
	} // class netPacketDispatcher : netCommon.netPacketDispatcherBase
#endif // __NO_EXCODE__
} // namespace contentsBase
