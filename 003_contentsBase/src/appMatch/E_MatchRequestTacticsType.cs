/*
 * Kinds of tactics change request, None at 0 and then 1 to 3.
 */
namespace appMatch
{
	public enum E_MatchRequestTacticsType
	{
		None = 0,
		FormationChange,
		TacticsOptionChange,
		PlayerRollChange,
	}
}
