/*
 * One tackle event: its time, its tackle kind and where it took place.
 */
namespace appMatch
{
	public struct S_MatchReplayAnalysis_PlayerOneTackleResult
	{
		public float m_fTime;
		public eReplay_TackleType m_eTackleType;
		public S_MatchBallPosition	m_vLoc;
	}
}
