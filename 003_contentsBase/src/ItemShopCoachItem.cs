/*
 * Holds the widgets of one coach shop tile, filled by ItemShopCoach, and the goods it shows in
 * m_hdItemData. OnClickBuyButton returns at once if a confirm popup is open or the item shop
 * scene's once-flag is already set. Otherwise it sets that flag and checks the team's balance for
 * the goods' payment type against the original price, opening a purchase popup or a shortage
 * notice. Before a purchase popup opens, the goods are stored on the GlobalConsumItem singleton.
 * GoBuyGoldPage switches the item shop to a stored tab.
 */
using UnityEngine;
using appMgr;
using appCommon;
using contentsBase;
using utilCommon;



public class ItemShopCoachItem : MonoBehaviour
{
	public UISprite m_sprBG;
	public UISprite m_sprBackHiglight;
	public UISprite m_sprBackShadow;
	public UISprite m_sprItemBG;

	public TextureFromBundle m_tfbItemIcon;
	
    public UISprite m_sprNew;
    public UISprite m_sprHot;
    
	public UISprite m_sprSale;
    public UILabel m_lblSale;
	
	public UIImageButton m_ibtNotSaleIbtn;
	public UILabel m_lblNotSaleIbtnSum;
	public UISprite m_sprNotSaleIbtnIcon;
	public UISprite m_sprNotSaleIbtnBg;
	
	public UIImageButton m_ibtSaleIbtn;
	public UILabel m_lblSaleIbtnOrgSum;
	public UISprite m_sprSaleIbtnOrgIcon;
	public UILabel m_lblSaleIbtnSum;
	public UISprite m_sprSaleIbtnIcon;
	public UISprite m_sprSaleIbtnBg;
	
    public UILabel m_lblItemCount;
    public UILabel m_lblItemGetMoney;
    public UISprite m_lblItemGetMoneyIcon;
    public UILabel m_lblItemDesc1;
    public UILabel m_lblItemDesc2;
	public UILabel m_lblBonusText;

	/// <summary>
	/// The goods this tile sells; set by ItemShopCoach and read by the buy handler.
	/// </summary>
	public hdShopGoods m_hdItemData;

	/// <summary>
	/// Hidden together with the buy buttons when the team's league level is outside the goods'
	/// range.
	/// </summary>
	public UISprite sprBtnBG;








	void OnClickBuyButton()
	{
		// A click made while a confirm popup clone exists does nothing.
		if ( GameObject.Find("pfb_Popup_Confirm(Clone)") != null )
		{
			return;
		}



		GameObject shopscene = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
		if (null != shopscene)
		{
			ItemShopScene ss = shopscene.GetComponent<ItemShopScene>();
			if (ss != null)
			{
				// The scene's flag blocks repeat purchases: once it is set here, later clicks
				// return for as long as it stays set.
				if (ss.m_flagBuyBtnOnce)
					return;
				ss.m_flagBuyBtnOnce = true;
			}
		}

		appCommon.appDataTeamBasic pDataTeam = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0) as appCommon.appDataTeamBasic;
		if (pDataTeam == null)
		{
			appLog.LogError("appDataTeamBasic 없음이 없습니다");
			return;
		}
		
		// Real money purchases open the buy popup without a balance check.
		if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
		{
			utilCommon.utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
			
			GameObject pRoot = GameObject.Find("root_UI");
			GameObject pResource = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
			GameObject pObj = NGUITools.AddChild(pRoot, pResource);
			
			pObj.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
		}
		else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
		{
			// Friend points are compared with the original price. The shortage prefab's text is
			// set on the loaded asset before cloning, so the clone carries that text.
			if (pDataTeam.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin)
			{
				utilCommon.utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;

				GameObject pRoot = GameObject.Find("root_UI");
				GameObject pResource = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
				GameObject pObj = NGUITools.AddChild(pRoot, pResource);
				
				pObj.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
			}
			else
			{
				GameObject pRoot = GameObject.Find("root_UI");
				GameObject pResource = Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG") as GameObject;
				pResource.GetComponent<UIShopBuyLackPopup>().m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
				GameObject pObj = NGUITools.AddChild(pRoot, pResource);
			}
		}
		else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
		{
			// Game money is compared against m_n64Fund; a shortage shows a plain alert with an
			// alarm sound.
			if (pDataTeam.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
			{
				utilCommon.utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
				
				GameObject pRoot = GameObject.Find("root_UI");
				GameObject pResource = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
				GameObject pObj = NGUITools.AddChild(pRoot, pResource);
				
				pObj.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
				
			}
			else
			{
				utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
				                                                        string.Empty,
				                                                        "$KeyString:UI_TEXT_pop_88",
				                                                        null,
				                                                        string.Empty,
				                                                        null,
				                                                        string.Empty,
				                                                        E_EffectSoundType.AlertAlarm,
				                                                        string.Empty);
			}
		}
		else
		{
			// Every other payment type, cash included, is compared against m_n64Cash; a shortage
			// shows an alert that passes the system manager's object and the name NoCashPopup.
			if (pDataTeam.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
			{
				utilCommon.utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
				
				GameObject pRoot = GameObject.Find("root_UI");
				GameObject pResource = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
				GameObject pObj = NGUITools.AddChild(pRoot, pResource);
				
				pObj.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);

			}
			else
			{
				utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI
					(null, string.Empty,
					 "$KeyString:UI_TEXT_pop_87",
					 utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.gameObject,
					 "NoCashPopup",
					 null, string.Empty,
					 null, string.Empty,
					 "$KeyString:UI_Pop_Name_04",
					 "$KeyString:UI_Test_pop_4");
			}
		}
	}

	/// <summary>
	/// Stores tab 5 in main data and then calls SelectNaviFromOut on the shop scene. Does nothing
	/// if the shop UI, its scene component or main data is missing.
	/// </summary>
	void GoBuyGoldPage()
	{
		GameObject ss = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
		if (ss != null)
		{
			ItemShopScene itemshop = ss.GetComponent<ItemShopScene>();
			if (itemshop != null)
			{
				appDataMain pDataMain = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;
				if (pDataMain != null)
				{
					pDataMain.m_nShopMoveSaveTab = 5;
					itemshop.SelectNaviFromOut();
				}
			}
		}
	}



}
