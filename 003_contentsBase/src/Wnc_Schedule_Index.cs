/// <summary>
/// Stage index of the World Nations Cup rows in the competition stage time table
/// (hdCompetitonStageTime.m_usStageIdx). Stage 6 is the group stage of 32 nations, the only stage
/// with a draw prediction; stages from 3 to 9 show the key "UI_FA_menu_" plus 12 minus the index.
/// </summary>
public enum Wnc_Schedule_Index
{
	BallotComplete = 1,
	ListAnnounced = 2,
	SemiFinal = 3,
	QuarterFinal = 4,
	Round16 = 5,
	Round32 = 6,
	Winner = 7,
	ThirdThirdPlayoff = 8,
	Final = 9,
}
