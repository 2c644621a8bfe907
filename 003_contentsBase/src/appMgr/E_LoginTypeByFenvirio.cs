/*
 * Login kinds: None at 0, then 1 to 4, with Developer set apart at 99.
 */
namespace appMgr
{
    public enum E_LoginTypeByFenvirio
    {
        None = 0,
        Member,
        Guest,
        Facebook,
        Google,
        Developer = 99
    }
}
