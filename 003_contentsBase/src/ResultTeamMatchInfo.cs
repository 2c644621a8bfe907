/// <summary>
/// Match result codes that key the world tour result reward table (hdSingleTourResultReward):
/// win 1, draw 2, lose 3, as WorldTourUIAnimation passes them to GetRewardMatch.
/// </summary>
public enum ResultTeamMatchInfo
{
	eRESULT_WIN = 1,
	eRESULT_DRAW = 2,
	eRESULT_LOSE = 3,
}
