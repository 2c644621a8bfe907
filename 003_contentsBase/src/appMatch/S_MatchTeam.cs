namespace appMatch
{
	/// <summary>
	/// A team of a match: its id and name (UTF-16 bytes), its index in the match (0 home, 1 away),
	/// its 18 players, starting eleven, tactics and roles, which player is in each live slot, and
	/// for each player the minutes spent in each of the pitch sections.
	/// </summary>
	public class S_MatchTeam
	{
		public long					m_lTeamID						= 0;
		public byte[]				m_szTeamName					= new byte[0];
		public byte					m_cTeamIndex					= 0;

		public S_MatchPlayerInfo[]	m_stPlayerInfo					= new S_MatchPlayerInfo[MatchDefine.con_iMatchPlayers];
		public S_MatchFormation		m_stFormation					= new S_MatchFormation();
		public S_MatchTactics		m_stTatics						= new S_MatchTactics();
		public S_MatchRollInfo		m_stRollInfo					= new S_MatchRollInfo();

		// 경기중 자리(live index) -> 선수 목록의 번호
		public byte[]				m_arrOriginalIndexByLiveIndex	= new byte[MatchDefine.con_iMatchPlayers];

		// [선수, 구역]
		public int[,]				m_arrPlayingSection				= new int[MatchDefine.con_iMatchPlayers, MatchDefine.con_iPlayingSection];

		public S_MatchTeam()
		{
			for (int i = 0; i < m_stPlayerInfo.Length; ++i)
			{
				m_stPlayerInfo[i] = new S_MatchPlayerInfo();
				m_arrOriginalIndexByLiveIndex[i] = (byte)i;
			}
		}

		public S_MatchTeam(byte cTeamIndex) : this()
		{
			m_cTeamIndex = cTeamIndex;
		}
	}
}
