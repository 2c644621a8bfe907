/*
 * One heading event: its time, its heading kind and where it took place.
 */
namespace appMatch
{
	public struct S_MatchReplayAnalysis_PlayerOneHeadingResult
	{
		public float			m_fTime;
		public eReplay_HeadingType	m_eHeadingType;
		public S_MatchBallPosition	m_vLoc;
	}
}
