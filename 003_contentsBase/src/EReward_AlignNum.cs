/// <summary>
/// Whether a sponsor mission shows an even or an odd number of rewards (the count modulo 2),
/// which decides how SponsorMissionItem spreads them around the centre.
/// </summary>
public enum EReward_AlignNum
{
	eRewardNum_Even = 0,
	eRewardNum_Odd = 1,
}
