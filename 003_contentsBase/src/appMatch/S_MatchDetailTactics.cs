using System.Collections.Generic;

namespace appMatch
{
	/// <summary>
	/// The tactic values of a team or of one player in a match.
	/// </summary>
	public class S_MatchDetailTactics
	{
		public List<S_MatchDetailTacticsOption> m_listOption = new List<S_MatchDetailTacticsOption>();
	}
}
