/*
 * Interpolation switch; ON is 0, so a default value means on.
 */
namespace appMatch
{
    public enum E_Interpolation
    {
        ON = 0,
        OFF
    }
}
