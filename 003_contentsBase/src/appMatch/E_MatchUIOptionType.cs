/*
 * UI display options; NumberStamina (3) equals Stamina (1) OR Number (2), and End is 4.
 */
namespace appMatch
{
    public enum E_MatchUIOptionType
    {
        None = 0,
        Stamina = 1,
        Number = 2,
        NumberStamina = 3,

        End
    }
}
