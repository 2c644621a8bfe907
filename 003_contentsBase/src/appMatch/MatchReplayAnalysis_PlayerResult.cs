using System.Collections.Generic;

namespace appMatch
{
	/// <summary>
	/// Everything the replay analysis found for one squad player: every pass, shot, header, tackle
	/// and save with its place and time, the count of each result type and the totals, and how
	/// often the player stood in each third of the pitch.
	/// </summary>
	public class MatchReplayAnalysis_PlayerResult
	{
		public bool m_bRun = false;

		public List<S_MatchReplayAnalysis_PlayerOnePassResult>			m_listPassResult			= new List<S_MatchReplayAnalysis_PlayerOnePassResult>();
		public List<S_MatchReplayAnalysis_PlayerOneShootResult>			m_listShootResult			= new List<S_MatchReplayAnalysis_PlayerOneShootResult>();
		public List<S_MatchReplayAnalysis_PlayerOneHeadingResult>		m_listHeadingResult			= new List<S_MatchReplayAnalysis_PlayerOneHeadingResult>();
		public List<S_MatchReplayAnalysis_PlayerOneTackleResult>		m_listTackleResult			= new List<S_MatchReplayAnalysis_PlayerOneTackleResult>();
		public List<S_MatchReplayAnalysis_PlayerOneShootDefenceResult>	m_listShootDefenceResult	= new List<S_MatchReplayAnalysis_PlayerOneShootDefenceResult>();

		public int[] m_SumPassResult		= new int[(int)eReplay_PassType.End];
		public int[] m_SumShootResult		= new int[(int)eReplay_ShootType.End];
		public int[] m_SumHeadingResult		= new int[(int)eReplay_HeadingType.End];
		public int[] m_SumTackleResult		= new int[(int)eReplay_TackleType.End];
		public int[] m_SumGKResult			= new int[(int)eReplay_GKType.End];

		public int m_iSumPass		= 0;
		public int m_iSumShoot		= 0;
		public int m_iSumHeading	= 0;
		public int m_iSumTackle		= 0;
		public int m_iSumGK			= 0;

		/// <summary>
		/// Position samples per third, counted in the player's own attacking direction.
		/// </summary>
		public int[] m_iActivity		= new int[(int)eReplay_ActivityType.End];
		public int m_iSumActivity		= 0;

		public void SetPlayerPosition(S_MatchPlayerPosition vLoc, float fReverseFactor)
		{
			m_iActivity[(int)MatchReplayAnalysis_TeamPlayerResult.GetThird(vLoc.x * fReverseFactor)]++;
			m_iSumActivity++;
		}

		/// <summary>
		/// Share of the position samples in each third, in percent; all zero before any sample.
		/// </summary>
		public int[] GetActivityPercent()
		{
			return MatchReplayAnalysis_TeamPlayerResult.ToPercent(m_iActivity, m_iSumActivity);
		}
	}
}
