
/// <summary>
/// Web help topics passed to appDataMgr.OnWebViewHelp: MAIN (0) opens the tips index, every
/// other value is the tips category id.
/// </summary>
public enum eWebViewHelp
{
	MAIN = 0,
	MANAGE_SQUADLINEUP,
	MANAGE_TRAINING,
	TRANSFERMARKET,
	LEAGUE,
	FIXTURES,
	CLUBNEWS,
	CLUB,
	RANK,
	WORLDCUP,
	SHOP,
	SETTING,
	EVENT,
}
