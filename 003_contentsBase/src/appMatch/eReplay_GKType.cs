/*
 * Four keeper action kinds numbered 0 to 3; End at 4 is the count.
 */
namespace appMatch
{
	public enum eReplay_GKType
	{
		Try = 0,
		Punch,
		Catch,
		Conceed,

		End
	}
}
