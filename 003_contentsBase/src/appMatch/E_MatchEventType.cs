namespace appMatch
{
    /// <summary>
    /// Every member has an explicit number, which leaves 14 to 20 and 22 to 30 unnamed. Casting a
    /// number from those gaps gives a value that matches no member.
    /// </summary>
    public enum E_MatchEventType
    {
        //===========================================================
        // None. Valid 하지 않은 이벤트.
        None = 0,

        //===========================================================
        // Setup GameInfo. 경기 정보 셋팅. (최초 Capture or Alias after Seek)
        SetupGameInfo = 1,

        //===========================================================
        // Location Broadcast.
        Location = 2,

        //===========================================================
        // Record Broadcast.
        Record = 3,

        //===========================================================
        // Substitution history Broadcast.
        Substitution = 4,

        //===========================================================
        // Match state Broadcast.
        MatchState = 5,

        //===========================================================
        // Extended Location Broadcast.
        ExtendedLocation = 6,
        
        //===========================================================
        // Formation Broadcast.
        Formation = 7,
        
        //===========================================================
        // Tactics about Option. 
        TacticsOption = 8,

        //===========================================================
        // Goal record Broadcast.
        GoalRecord = 9,

        //===========================================================
        // kick Broadcast.
        Kick = 10,

        //===========================================================
        // Playing section info.
        PlayingSection = 11,

        //===========================================================
        // PlayerRoll.
        PlayerRoll = 12,

        //===========================================================
        // ShootOut History.
        ShootoutHistory = 13,

        //===========================================================
        // TextData.
        TextData = 21,

        //===========================================================
        // SetupGameData+ . 경기 정보 셋팅. (최초 Capture or Alias after Seek)
        SetupGameInfoPlus = 31,

        //===========================================================
        // Location Extension Broadcast.
        LocationVariable = 32,

        //===========================================================
        // Playing section info, byte encoded.
        PlayingSectionByteEncode = 33,
    }
}
