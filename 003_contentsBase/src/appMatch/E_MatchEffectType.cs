/*
 * Lists match effect kinds with None at 0. The names after None follow E_MatchState, but the
 * numbers are one higher, since Waiting is 1 here and 0 there.
 */
namespace appMatch
{
    public enum E_MatchEffectType
    {
        None = 0,
        Waiting,
        KickOff,
        Playing,
        CornerKick,
        FreeKick,
        Goal,
        Throwing,
        GoalKick,
        HalfTime,
        Finish,
        PlayerWaiting,
        PlayerChange,
        YellowCard,
        RedCard,
        Injury,
        Score,
        Assist,
        PlayerChangeIn,
        PlayerChangeOut,
    }
}
