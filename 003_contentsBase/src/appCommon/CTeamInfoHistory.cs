using contentsBase;

namespace appCommon
{
	/// <summary>
	/// The team's record in one kind of competition, added up over the seasons of its history:
	/// matches, wins, draws, losses, goals, and how many times it won the competition.
	/// </summary>
	public class CTeamInfoHistory
	{
		public eGameType	m_eGameType;

		public int			m_nSeasonCount	= 0;	// 참가한 시즌 수
		public int			m_nWinCount		= 0;	// 우승 횟수

		public int			m_nMatchs		= 0;
		public int			m_nWin			= 0;
		public int			m_nDraw			= 0;
		public int			m_nLose			= 0;
		public int			m_nGoals		= 0;
		public int			m_nConcs		= 0;

		public CTeamInfoHistory(eGameType eType)
		{
			m_eGameType = eType;
		}

		public void Add(T_stTeamInfoHistory stHistory)
		{
			++m_nSeasonCount;

			// 결승 단계 1위 = 우승
			if (1 == stHistory.m_nRankInfinalStage)
				++m_nWinCount;

			m_nMatchs	+= stHistory.m_usTotalMatchs;
			m_nWin		+= stHistory.m_usTotalWin;
			m_nDraw		+= stHistory.m_usTotalDraw;
			m_nLose		+= stHistory.m_usTotalLose;
			m_nGoals	+= stHistory.m_usGoals;
			m_nConcs	+= stHistory.m_usConcs;
		}
	}
}
