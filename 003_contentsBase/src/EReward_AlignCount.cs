/// <summary>
/// Reward counts of a sponsor mission that SponsorMissionItem staggers with fixed offsets.
/// </summary>
public enum EReward_AlignCount
{
	eReward_OnlyOne = 1,
	eReward_OnlyTwo = 2,
	eReward_OnlyThree = 3,
}
