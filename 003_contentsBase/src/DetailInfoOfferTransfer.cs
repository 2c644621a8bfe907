/*
 * Holds scene references for a transfer-offer detail view: two labels, two objects, a popup, a
 * template item and market player data starting null.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using dataCommon;

public class DetailInfoOfferTransfer : MonoBehaviour {
	public UILabel comTime;
	public UILabel comWishNotice;

	public GameObject gobWishIcon;
	public GameObject gobItemListGrid;

	public OfferTransferMarketPopup comOfferTransferMarketPopup;
	public GameObject gobBasicItem;
	
	private CMarketPlayerListData m_pMarketPlayerData = null;
}
