/*
 * Left, middle and right attack sides numbered 0 to 2; End at 3 is the count.
 */
namespace appMatch
{
	public enum eReplay_AttackSideType
	{
		Left = 0,
		Middle,
		Right,

		End
	}
}
