/*
 * Holds five top-rank counters for a player, one int each, as a plain value type.
 */
namespace appCommon
{
	//---------------------------------------------------------------------------
	// Player

	public struct stPlayerInfoRecord_TopRanks
	{
		public int nGoal;
		public int nAssist;
		public int nIntercept;
		public int nGoodDefense;
		public int nManOfMatch;
	}
}
