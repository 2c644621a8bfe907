namespace appMatch
{
	/// <summary>
	/// Records of a match up to m_fTime: each team's totals and each player's (by team and index in
	/// the team's player list), and the state of the penalty shoot-out.
	/// </summary>
	public class S_RecordHistory
	{
		public float					m_fTime				= 0.0f;
		public S_RecordBroadcast[]		m_Team				= new S_RecordBroadcast[MatchDefine.con_iTeams];
		public S_RecordBroadcast[,]		m_Player			= new S_RecordBroadcast[MatchDefine.con_iTeams, MatchDefine.con_iMatchPlayers];
		public E_MatchRecordType		m_eShootoutType		= E_MatchRecordType.None;

		public S_RecordHistory()
		{
			for (int i = 0; i < MatchDefine.con_iTeams; ++i)
			{
				m_Team[i] = new S_RecordBroadcast();
				for (int j = 0; j < MatchDefine.con_iMatchPlayers; ++j)
					m_Player[i, j] = new S_RecordBroadcast();
			}
		}
	}
}
