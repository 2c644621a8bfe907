/// <summary>
/// One leaderboard entry as the Play Games plugin reports it (read from its JSON by field name).
/// Ranks 1 to 3 are kept apart by the leaderboard screen; a rank of -1 means a private profile.
/// </summary>
public class GPGLeaderboard
{
	public string leaderboardId;
	public string leaderboardName;
	public string leaderboardImgUrl;
	public int leaderboardRank;
	public int leaderboardLevel;
	public long leaderboardScore;
}
