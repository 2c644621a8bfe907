
/// <summary>
/// Reward state of a sponsor mission (T_stSponsorMission.m_isReward): 0 until the reward is taken.
/// </summary>
public enum SPONSOR_REWARD_TYPE
{
	INCOMPLETE = 0,
}
