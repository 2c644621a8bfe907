using utilDataHouse;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// The team's basic info from the main reply (money, cash, level, name, emblem ...), and the
	/// other-team info screen that waits for a player of that team.
	/// </summary>
	public class appDataTeamBasic : IObject
	{
		public T_stTeamInfoBasic	m_stTeamBasic		= null;
		public TeamInfoOtherUI		m_pTeamInfoOtherUI	= null;

		public appDataTeamBasic(int nTable, long n64Key) : base(nTable, n64Key)
		{
		}

		public static IObject Allocator(int nTable, long n64Key, object param)
		{
			return new appDataTeamBasic(nTable, n64Key);
		}
	}
}
