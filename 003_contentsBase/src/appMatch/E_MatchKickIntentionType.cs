namespace appMatch
{
    /// <summary>
    /// Kinds of intent behind a kick, with None at 0 and the 13 real kinds numbered 1 to 13.
    /// </summary>
    public enum E_MatchKickIntentionType
    {
        None = 0,

        Shoot,
        Pass,
        Clear,
        Dribble,
        KickAndRush,
        Touch,
        Hold,
        Block,
        Tackle,
        GKHold,
        Cross,
        LongPass,
        Punch
    }
}
