/*
 * Three pitch zones numbered 0 to 2; End at 3 is the count.
 */
namespace appMatch
{
	public enum eReplay_ActionZoneType
	{
		Defence = 0,
		Middle,
		Attack,

		End
	}
}
