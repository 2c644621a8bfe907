/*
 * Six talent kinds; START is the same value as Technical and END is 6.
 */
namespace appMatch
{
    public enum E_TalentType
    {
        START = 0,
        Technical = START,
        Physical,
        Mental,
        Hardworking,
        Injury,
        Genious,
        END
    }

}
