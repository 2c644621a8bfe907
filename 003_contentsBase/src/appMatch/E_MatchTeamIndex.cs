/*
 * Team slot index, Left 0 and Right 1, with End at 2 as the array size.
 */
namespace appMatch
{
    public enum E_MatchTeamIndex
    {
        Left = 0,
        Right,
        End
    }
}
