namespace appMatch
{
	/// <summary>
	/// One kick as the replay analysis remembers it: who kicked, with what intention, where the ball
	/// started and where it was when the next kick came. A default value has no intention (None).
	/// </summary>
	public struct S_MatchReplayKickInfo
	{
		public E_MatchKickIntentionType	m_eKickIntention;
		public int						m_iKickerTeamIndex;
		public int						m_iKickerPlayerIndex;
		public S_MatchBallPosition		m_vLocKickStart;
		public S_MatchBallPosition		m_vLocKickEnd;
		public float					m_fTime;

		public bool IsSameTeam(ref S_MatchReplayKickInfo other)
		{
			return m_iKickerTeamIndex == other.m_iKickerTeamIndex;
		}

		/// <summary>
		/// Same team and same original player index.
		/// </summary>
		public bool IsSamePlayer(ref S_MatchReplayKickInfo other)
		{
			return m_iKickerTeamIndex == other.m_iKickerTeamIndex && m_iKickerPlayerIndex == other.m_iKickerPlayerIndex;
		}
	}
}
