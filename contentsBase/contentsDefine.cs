/*
 * Declares contentsDefine as an empty class with no members.
 */
namespace contentsBase
{
    public class contentsDefine
    {
    }
}
