/*
 * Two heading outcomes, 0 and 1; End at 2 is the count.
 */
namespace appMatch
{
	public enum eReplay_HeadingType
	{
		Success = 0,
		Key,
		End
	}
}
