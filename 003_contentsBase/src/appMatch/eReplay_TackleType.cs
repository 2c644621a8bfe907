/*
 * Three tackle outcomes numbered 0 to 2; End at 3 is the count.
 */
namespace appMatch
{
	public enum eReplay_TackleType
	{
		Miss = 0,
		Success,
		Key,

		End
	}
}
