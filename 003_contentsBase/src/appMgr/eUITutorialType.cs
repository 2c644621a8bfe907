namespace appMgr
{
	/// <summary>
	/// The pages of the first-play tutorial, in the order they are shown. The page reached is
	/// saved (appConfig Tutorial) as this number and moved on by one for each page, so the members
	/// must stay in order without gaps; Tutorial_End is past the last page.
	/// </summary>
	public enum eUITutorialType
	{
		Tutorial_01_01_Welcome_Tutorial_Start_Popup = 0,
		Tutorial_01_02_Welcome_Teamcreate_PlayerList,
		Tutorial_01_03_Welcome_MainRobby_Popup,

		Tutorial_02_01_CoachSkill_MainRobby_MenuToClubManage,
		Tutorial_02_02_CoachSkill_ClubManagement_MenuToCoach,
		Tutorial_02_03_CoachSkill_CoachManage_Attribute_Select,
		Tutorial_02_04_CoachSkill_CoachManage_Skill_Select,
		Tutorial_02_05_CoachSkill_Robby_Back_LineUp,

		Tutorial_03_01_PlayerManage_MenuToLineUp_StarterPack,
		Tutorial_03_02_PlayerManage_PlayerItem_Select,
		Tutorial_03_03_PlayerManage_PlayerCard_Select,
		Tutorial_03_04_PlayerManage_PlayerDetail_View,
		Tutorial_03_05_PlayerManage_Position_Select,
		Tutorial_03_06_PlayerManage_Position_Change,
		Tutorial_03_07_PlayerManage_Save,

		Tutorial_04_01_Exhibition_Schedule_View,
		Tutorial_04_02_Exhibition_Match_Playing,

		Tutorial_05_01_SNS_Tutorial_End_Popup,

		Tutorial_End,
	}
}
