/*
 * One shot event: its time, its shot kind and where the shot started and ended.
 */
namespace appMatch
{
	public struct S_MatchReplayAnalysis_PlayerOneShootResult
	{
		public float				m_fTime;
		public eReplay_ShootType	m_eShootType;
		public S_MatchBallPosition	m_vLocStart;
		public S_MatchBallPosition	m_vLocEnd;
	}
}
