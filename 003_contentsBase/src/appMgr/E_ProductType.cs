/*
 * Build kind, DEBUG 0 and RELEASE 1; without an access modifier it is internal to its assembly.
 */
namespace appMgr
{
    enum E_ProductType
    {
        DEBUG = 0,
        RELEASE = 1
    }
}
