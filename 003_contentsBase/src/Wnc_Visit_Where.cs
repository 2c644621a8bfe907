/// <summary>
/// The outcome a match prediction picks, sent as "modeWhere": home win 1, draw 2, away win 3,
/// the same values the betting popup sends (its button index plus one).
/// </summary>
public enum Wnc_Visit_Where
{
	HomeWin = 1,
	Draw = 2,
	AwatWin = 3,
}
