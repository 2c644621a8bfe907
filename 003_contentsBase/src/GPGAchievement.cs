/// <summary>
/// One Play Games achievement as the plugin reports it (read from its JSON by field name).
/// The unlocked or revealed image is shown according to achievementState.
/// </summary>
public class GPGAchievement
{
	public string achievementName;
	public string achievementDescription;
	public GooglePlayGameUtil.eAS achievementState;
	public int achievementXp;
	public string achievementUnlockedImageUrl;
	public string achievementRevealedImageUrl;
}
