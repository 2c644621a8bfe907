using System.Collections.Generic;

namespace appMatch
{
	/// <summary>
	/// Who takes each role of a team in a match (captain, penalty, free kicks, corners, throw-ins):
	/// the players, by index in the team's player list, in order of preference.
	/// </summary>
	public class S_MatchRollInfo
	{
		private Dictionary<E_MatchRollType, List<byte>> m_dicRoll = new Dictionary<E_MatchRollType, List<byte>>();

		public List<byte> GetRollPlayer(E_MatchRollType eRoll)
		{
			List<byte> list;
			if (!m_dicRoll.TryGetValue(eRoll, out list))
			{
				list = new List<byte>();
				m_dicRoll.Add(eRoll, list);
			}
			return list;
		}
	}
}
