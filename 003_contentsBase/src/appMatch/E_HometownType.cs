/*
 * Marks a side as home (0) or away (1).
 */
namespace appMatch
{
    public enum E_HometownType
    {
        Home = 0,
        Away
    }
}
