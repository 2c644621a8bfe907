
/// <summary>
/// Mission types of the sponsor tutorial missions, the two that UIRenewalTutorialMgr.CreateTutorial
/// accepts: 201 the agency's main-menu tutorial, 202 the race-finish tutorial.
/// </summary>
public enum E_TutorialMission
{
	MainMenu = 201,
	MissionType_RaceFinish = 202,
}
