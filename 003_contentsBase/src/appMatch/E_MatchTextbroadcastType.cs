/*
 * Text broadcast event kinds, None at 0, then Goal 1 through Injury 5.
 */
namespace appMatch
{
    public enum E_MatchTextBroadcastType
    {
        None = 0,

        Goal,
        Assist,
        YellowCard,
        RedCard,
        Injury
    }
}
