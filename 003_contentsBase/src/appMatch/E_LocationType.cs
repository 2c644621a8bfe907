/*
 * Lists 26 pitch locations: goalkeeper, then five lines of five slots running left, centre-left,
 * centre, centre-right and right.
 */
namespace appMatch
{
    public enum E_LocationType
    {
        /// <summary>
        /// START is the same value as GK, and END is 26, the number of locations.
        /// </summary>
        START = 0,
        GK = START,
        DL,
        DCL,
        DCC,
        DCR,
        DR,
        DML,
        DMCL,
        DMCC,
        DMCR,
        DMR,
        ML,
        MCL,
        MCC,
        MCR,
        MR,
        AML,
        AMCL,
        AMCC,
        AMCR,
        AMR,
        FL,
        FCL,
        FCC,
        FCR,
        FR,
        END,
    }
}
