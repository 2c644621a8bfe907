/*
 * Sixteen coarse positions: GK, then left, centre and right across five lines; END is 16.
 */
namespace appMatch
{
    public enum E_PosType
    {
        START = 0,
        GK = START,
        DL,
        DC,
        DR,
        DML,
        DMC,
        DMR,
        ML,
        MC,
        MR,
        AML,
        AMC,
        AMR,
        FL,
        FC,
        FR,
        END
    }
}
