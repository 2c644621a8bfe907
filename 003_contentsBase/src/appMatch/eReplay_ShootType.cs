/*
 * Four shot outcomes numbered 0 to 3; End at 4 is the count.
 */
namespace appMatch
{
	public enum eReplay_ShootType
	{
		Miss = 0,
		OnTarget,
		Woodwork,
		Scored,

		End
	}
}
