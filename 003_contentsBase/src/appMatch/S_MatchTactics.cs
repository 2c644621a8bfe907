namespace appMatch
{
	/// <summary>
	/// Tactics of a team in a match: the team's values and each player's (by index in the team's
	/// player list).
	/// </summary>
	public class S_MatchTactics
	{
		public S_MatchDetailTactics		m_stTeamDetail		= new S_MatchDetailTactics();
		public S_MatchDetailTactics[]	m_stPlayerDetail	= new S_MatchDetailTactics[MatchDefine.con_iMatchPlayers];

		public S_MatchTactics()
		{
			for (int i = 0; i < m_stPlayerDetail.Length; ++i)
				m_stPlayerDetail[i] = new S_MatchDetailTactics();
		}
	}
}
