/*
 * Three shot zones numbered 0 to 2; End at 3 is the count.
 */
namespace appMatch
{
	public enum eReplay_ShotZoneType
	{
		a6YardBox = 0,
		a18YardBox,
		OutOfBox,

		End
	}
}
