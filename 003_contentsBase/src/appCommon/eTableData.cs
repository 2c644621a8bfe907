/*
 * Identifies data tables by kind, with 0 kept for invalid and the rest numbered upward in order,
 * so adding a member in the middle shifts every later value.
 */
namespace appCommon
{
	public enum eTableData
	{
		eTable_Invalid = 0,
		eTable_Login,
		eTable_ServerInfo,
		eTable_TeamBasic,
		eTable_NextMatch,
		eTable_Record,
		eTable_Interview,
		eTable_Coach,
		eTable_Team,
		eTable_Player,
		eTable_Trade,
		eTable_Scene,
		eTable_Item,
		eTable_Game,
		eTable_MatchSchedule,
		eTable_Match,
		eTable_Main,
		eTable_RealEvent,
		eTable_Inven,
		eTable_Scout,
		eTable_Auction,
		eTable_MatchResult,
		eTable_Config,					//< CSV Reference Save Data.
		eTable_TransferMarket,
		eTable_TeamInfoMe,
		eTable_Financial
	}
}
