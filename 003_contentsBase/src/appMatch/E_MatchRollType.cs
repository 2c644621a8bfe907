/*
 * Captain and set-piece roles; None is -1, the real roles run 0 to 7, and RollEnd at 8 is the
 * count.
 */
namespace appMatch
{
    public enum E_MatchRollType
    {
        None = -1,

        Captain = 0,
        PaneltyKick,
        FreeKick_Left,
        FreeKick_Right,
        CornerKick_Left,
        CornerKick_Right,
        ThrowIn_Left,
        ThrowIn_Right,

        RollEnd
    }
}
