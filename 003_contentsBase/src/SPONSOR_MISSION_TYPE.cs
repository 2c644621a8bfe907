
/// <summary>
/// Kind of a sponsor mission (hdSponsorMission.m_byType): 1 the daily mission, 2 the ordered
/// challenge mission, as SponsorMissionItem marks them ("sm_point_1day", "sm_point_order").
/// </summary>
public enum SPONSOR_MISSION_TYPE
{
	DAILY = 1,
	NewChallengeUnit = 2,
}
