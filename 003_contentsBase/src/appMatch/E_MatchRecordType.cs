namespace appMatch
{
    /// <summary>
    /// Record codes for a match. General stats run from 0 to 23, shootout codes start at 51,
    /// crossbar is 60, possession rates are 100 to 103, the live buffer toggle is 201 and RecordEnd
    /// is 999.
    /// </summary>
    public enum E_MatchRecordType
    {
        None = -1,
        
        Score = 0,
        Assist,
        Shoot,
        ShootOnTarget,
        PassTry,
        PassSuccess,
        Intercept,
        Blocking,
        Heading,
        Steal,
        CornerKick,
        FreeKick,
        PenaltyKick,
        PKGoal,
        OwnGoal,
        Injury,
        Foul,
        YellowCard,
        RedCard,
        RunDistance,
        Stamina,
        Rating,
        GKLoseGoal,
        TackleTry,
        /// <summary>
        /// The codes jump from here on, so ShootoutSuccess is 52 and ShootoutFail is 53; values
        /// past TackleTry cannot index a dense array of 24 stats.
        /// </summary>
        ShootoutReady       = 51,
        ShootoutSuccess,
        ShootoutFail,
        HitCrossbar         = 60,
        PossessionRateTotal = 100,
        PossessionRateAttack,
        PossessionRateMiddle,
        PossessionRateDefence,
        LiveBufferOnOff     = 201,
        RecordEnd           = 999
    }
}
