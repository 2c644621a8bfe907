/*
 * In-game page codes; Shop_ManagerItem is fixed at 9, which leaves 8 unused, and the pages after
 * it continue up to 19.
 */
namespace appMgr
{
	public enum E_InGamePageByFenvirio
	{
		None = 0,
		Shop_HnN,
		Shop_Cash,
		Friend,
		Inventory,
		Option,
		UserInfo,
		Shop_EmblemKit,
		Shop_ManagerItem = 9,
		Shop_SocialPoint,
		Shop_Support,
		Squad,
		PlayerInfo,
		Tryout,
		Scout,
		FAMarket,
		WorldCup,
		Ranking_Fame,
		Ranking_Nation
	}
}
