/*
 * Declares the empty class contentsDefine, which has no members.
 */
namespace contentsBase
{
	public class contentsDefine
	{
	}
}
