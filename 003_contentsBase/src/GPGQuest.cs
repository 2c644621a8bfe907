/// <summary>
/// One Play Games quest as the plugin reports it (read from its JSON by field name).
/// questEndTimestamp reads like "2014-12-20 07:11:51.0"; arrNQuestEndTime holds it split into
/// year, month, day, hour, minute and second once the quest list arrives.
/// </summary>
public class GPGQuest
{
	public string questID;
	public string questName;
	public string questDescription;
	public string questImageUrl;
	public GooglePlayGameUtil.GPGQuestState questState;
	public long questCurrentProgress;
	public long questTargetProgress;
	public string questEndTimestamp;
	public int[] arrNQuestEndTime;
}
