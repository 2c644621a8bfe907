/*
 * Background sound kinds, None at 0 and then 1 to 3.
 */
namespace appMgr
{
    public enum E_BackGroudSoundType
    {
        None = 0,

        Normal,
        MatchEntree,
        Match
    }
}
