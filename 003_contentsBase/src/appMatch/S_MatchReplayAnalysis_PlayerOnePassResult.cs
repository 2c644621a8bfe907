/*
 * One pass event: its time, its pass kind and where the pass started and ended.
 */
namespace appMatch
{
	public struct S_MatchReplayAnalysis_PlayerOnePassResult
	{
		public float				m_fTime;
		public eReplay_PassType		m_ePasstype;
		public S_MatchBallPosition	m_vLocStart;
		public S_MatchBallPosition	m_vLocEnd;
	}
}
