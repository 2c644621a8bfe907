/*
 * Indexes player and team tactic settings. None is -1, real entries start at 0, and End gives the
 * count: 9 for players, 6 for teams.
 */
namespace appMatch
{
	public enum E_MatchDetailTacticsPlayerType
	{
		None			=	-1,
		
		PassLength		=	0,
		Dribble,
		LongShot,
		ThroughPass,
		Overlapping,
		Cross,

		PressureRange,

		DefenceType,
		Marking,

		End,
	}

	public enum E_MatchDetailTacticsTeamType
	{
		None			= -1,

		DefenceLine		= 0,
		PassDirection,
		OffsideTrap,
		WasteTime,
		Width,
		AttackTempo,

		End
	}
}
