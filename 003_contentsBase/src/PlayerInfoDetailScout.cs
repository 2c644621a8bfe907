/*
 * Puts a player-info panel into scout mode by hiding the general buttons, mid menu and detail
 * pages and showing the scout offer page. It then fills that page with scout data, and a list
 * selection switches between ability and offer pages.
 */
using UnityEngine;

public class PlayerInfoDetailScout : MonoBehaviour {
	public CreatePlayerInfoUI	playerInfoUI		= null;
	public LeagueRankingUITopMenu detailInfoMidMenu		= null;
	public DetailInfoMain detailInfoMain		= null;

	public GameObject GeneralButtonGroup = null;
	public GameObject ScoutButtonsGroup = null;
	

	public GameObject scoutOfferPage = null;
	public PlayerInfoUIScoutOfferInfo offerInfo = null;
	public UILabel listLabel;

	public void SetScoutDetail()
	{
		detailInfoMidMenu.gameObject.SetActive(false);
		GeneralButtonGroup.SetActive(false);
		ScoutButtonsGroup.SetActive(true);

		detailInfoMain.comDetailInfoBase.gameObject.SetActive(false);
		detailInfoMain.comDetailInfoAbility.gameObject.SetActive(false);
		detailInfoMain.comDetailInfoRecord.gameObject.SetActive(false);

		scoutOfferPage.SetActive(true);
	}


	/// <summary>
	/// Calls SetScoutDetail first, so the offer page is shown before offerInfo receives the data.
	/// </summary>
	public void SetDeta(contentsBase.T_stScout_PlayerAbil stScoutPlayerAbil)
	{
		SetScoutDetail();

		offerInfo.SetData(stScoutPlayerAbil);
	}



	void OnSelectionChange()
	{
		appLog.LogError("PlayerInfoDetailScout - OnSelectionChange()");
		// Matches the label's raw key string. Any other text leaves both pages as they are.
		switch(listLabel.text)
		{
		case "$KeyString:UI_PlayerInformation_menu_4":
			detailInfoMain.comDetailInfoAbility.gameObject.SetActive(true);
			scoutOfferPage.SetActive(false);
			break;

		case "$KeyString:UI_scout_menu_20":
			detailInfoMain.comDetailInfoAbility.gameObject.SetActive(false);
			scoutOfferPage.SetActive(true);
			break;
		}
	}
}
