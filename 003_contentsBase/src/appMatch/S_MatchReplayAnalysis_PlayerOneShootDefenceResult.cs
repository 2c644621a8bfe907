/*
 * One keeper response to a shot: its time, the keeper action kind and one location.
 */
namespace appMatch
{
    public struct S_MatchReplayAnalysis_PlayerOneShootDefenceResult
    {
        public float				m_fTime;
        public eReplay_GKType		m_ShootDefenceType;
        public S_MatchBallPosition	m_vLocOut;
    }
}
