/*
 * Thirds of the pitch numbered 0 to 2; End at 3 is the count.
 */
namespace appMatch
{
	public enum eReplay_ActivityType
	{
		Home_Third = 0,
		Middle_Third,
		Away_Third,

		End
	}
}
