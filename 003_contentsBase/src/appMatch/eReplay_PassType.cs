/*
 * Four pass outcomes numbered 0 to 3; End at 4 is the count.
 */
namespace appMatch
{
	public enum eReplay_PassType
	{
		Miss = 0,
		Success,
		Key,
		Assist,

		End
	}
}
