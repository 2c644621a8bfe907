namespace appMatch
{
	/// <summary>
	/// Match phases: None is -1, the phases of play run 0 to 19, and NoGame is set apart at 101.
	/// </summary>
	public enum E_MatchState
	{
		None			=	-1,

		Waiting         =	0,
		KickOff			,
		Playing,
		CornerKick		,
		FreeKick		, 
		Goal			, 
		Throwing		,
		GoalKick		,
		HalfTime		,
		Finish			,
		PaneltyKick		, 
		FinishRegularTime,
		HalfTimeOT,
		FinishOT,
		BeforeInFinish,
		ShootoutSetup,
		ShootoutPlace,
		ShootoutReady,
		ShootoutAfter,
		ShootoutResult,

		NoGame			= 101,
	}
}
