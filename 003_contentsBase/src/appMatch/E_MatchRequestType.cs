/*
 * Match request kinds numbered from 0, with End at 9 giving their count.
 */
namespace appMatch
{
	public enum E_MatchRequestType
	{
		Broadcast           = 0,
		SetupTeamAndPlayer,
		CurrentState,
		GoalRecord,
		GeneralRecord,
		FormationTactics,
		PlayingSection,
		PlayerAbnormalState,
		SubstitutionHistory,
		End
	}
}
