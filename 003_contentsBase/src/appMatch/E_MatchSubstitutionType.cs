namespace appMatch
{
    /// <summary>
    /// None is -1, so a default zero reads as Waiting, not None.
    /// </summary>
    public enum E_MatchSubstitutionType
    {
        None = -1,

        Waiting         = 0, // OUT 확정, IN 대기 중
        Change,				// OUT-IN 완료
    }
}
