namespace appMatch
{
    /// <summary>
    /// Targets of a tactics change sent to the match server: a starter is its formation position,
    /// 0 up to POSITION_MAX (the 11 starters), and TEAM_DATA (255) targets the whole team.
    /// </summary>
    public enum E_MatchPosition
    {
        POSITION_MAX = MatchDefine.con_iStarterPlayers,
        TEAM_DATA = 255,
    }
}
