/*
 * Drives one shop goods entry, whose public fields hold its UI parts and goods record. A buy click
 * is dropped while a confirm popup clone exists or once the item shop scene's buy flag is set.
 * Otherwise the flag is set and, for goods paid in friend points, fund or cash, the team balance
 * is compared with the original price. Enough balance, or real-money payment, stores the record in
 * the GlobalConsumItem singleton and opens the buy popup; too little opens a shortage popup.
 * SetPurchasedNH swaps the price buttons for the purchased marker.
 */
using UnityEngine;
using appMgr;
using appCommon;
using netCommon;
using utilCommon;
public class ItemShopNHItem : MonoBehaviour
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
	/// Goods record read by the buy click; its payment type picks the branch and its original price
	/// is the value compared with the balance.
	/// </summary>
	public contentsBase.hdShopGoods m_hdItemData;
	public UISprite m_sprUniformColor;
	public UISprite m_sprUniformColorPattern;
	public GameObject m_pPurchased;
	public UISprite sprBtnBG;
	private void OnClickBuyButton()
	{
		appLog.Log( "OnClickBuyButton" );
		// An open confirm popup, found by its clone name, blocks a second purchase flow.
		if( GameObject.Find( "pfb_Popup_Confirm(Clone)" ) != null ) 
		{
			return;
		}
		GameObject _pGOForScene0 = utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.ItemShop );
		if( null != _pGOForScene0 ) 
		{
			ItemShopScene _ISScene0 = _pGOForScene0.GetComponent<ItemShopScene>();
			if( _ISScene0 != null )
			{
				// Only goods limited to one purchase per team are registered on the scene, and
				// this happens before the flag check, so a blocked click still records this entry.
				if( m_hdItemData.m_usMaxBuyCountPerTeam == 1 )
				{
					_ISScene0.m_pCurOwnedNH = this;
				}
				appLog.Log( "pItemShopScene.m_flagBuyBtnOnce : " + _ISScene0.m_flagBuyBtnOnce );
				if( _ISScene0.m_flagBuyBtnOnce == true )
				{
					return;
				}
				// The flag is set here and not cleared in this file, so later clicks on any entry
				// return early. Without the scene or its component, no flag is checked at all.
				_ISScene0.m_flagBuyBtnOnce = true;
			}
		}

		appLog.Log( "OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex() );
		

		// A missing team record ends the click after the flag has already been set.
		appDataTeamBasic _pDataTeam = ( appDataTeamBasic )utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( 3, 0L );
		if( _pDataTeam == null )
		{
			appLog.LogError( "appDataTeamBasic 데이터 없습니다" );
			return;
		}
		// Real-money goods skip any balance check and go straight to the buy popup.
		if( m_hdItemData.m_ePaymentType == contentsBase.ePaymentType.ePaymentType_RealMoney )
		{
			utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;

			GameObject pUIParent = GameObject.Find( "root_UI" );
			GameObject pItemPopUp = ( GameObject )Resources.Load( "prefabs/pfb_ShopBuyItemBG" );
			GameObject pPopUp = NGUITools.AddChild( pUIParent, pItemPopUp );
			pPopUp.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
		}
		else if( m_hdItemData.m_ePaymentType == contentsBase.ePaymentType.ePaymentType_FriendPoint )
		{
			// A balance equal to the price is enough: 100 friend points buy goods priced 100,
			// while 99 do not.
			if( _pDataTeam.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin )
			{
				utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
				GameObject pUIParent = GameObject.Find( "root_UI" );
				GameObject pItemPopUp = ( GameObject )Resources.Load( "prefabs/pfb_ShopBuyItemBG" );
				GameObject pPopUp = NGUITools.AddChild( pUIParent, pItemPopUp );
				pPopUp.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
			}
			else
			{
				GameObject pUIParent = GameObject.Find( "root_UI" );
				GameObject pItemPopUp = ( GameObject )Resources.Load( "prefabs/pfb_ShopBuyLackMoneyBG" );
				// The shortage popup gets its description key before it is added under root_UI.
				pItemPopUp.GetComponent<UIShopBuyLackPopup>().m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
				NGUITools.AddChild( pUIParent, pItemPopUp );
			}
		}
		else if( m_hdItemData.m_ePaymentType == contentsBase.ePaymentType.ePaymentType_GameMoney )
		{
			if(_pDataTeam.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
			{
				utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
				GameObject pUIParent = GameObject.Find( "root_UI" );
				GameObject pItemPopUp = ( GameObject )Resources.Load( "prefabs/pfb_ShopBuyItemBG" );
				GameObject pPopUp = NGUITools.AddChild( pUIParent, pItemPopUp );
				pPopUp.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
					null,
					string.Empty,
					"$KeyString:UI_TEXT_pop_88",
					null,
					string.Empty,
					null,
					string.Empty,
					E_EffectSoundType.AlertAlarm,
					string.Empty );
			}
		}
		else
		{
			// Any payment type not matched above is checked against cash.
			if(_pDataTeam.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
			{
				utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
				GameObject pUIParent = GameObject.Find( "root_UI" );
				GameObject pItemPopUp = ( GameObject )Resources.Load( "prefabs/pfb_ShopBuyItemBG" );
				GameObject pPopUp = NGUITools.AddChild( pUIParent, pItemPopUp );		
				pPopUp.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
			}
			else
			{
				// Unlike the fund shortage case, this alert passes the system manager object with
				// "NoCashPopup", plus title and button keys.
				utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(
					null,
					string.Empty,
					"$KeyString:UI_TEXT_pop_87",				
					utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject, 
					"NoCashPopup",
					null,
					string.Empty,
					null,
					string.Empty,
					"$KeyString:UI_Pop_Name_04",
					"$KeyString:UI_Test_pop_4");
			}			
		}		
	}

	/// <summary>
	/// Marks the entry as bought: both price buttons are hidden and the purchased marker is shown,
	/// whichever button was active.
	/// </summary>
	public void SetPurchasedNH()
	{
		Debug.LogError("SetPurchasedNH");
		
		m_ibtNotSaleIbtn.gameObject.SetActive(false);
		m_ibtSaleIbtn.gameObject.SetActive(false);
		m_pPurchased.SetActive(true);
	}

	void GoBuyGoldPage()
	{
		GameObject _pGOForScene0 = utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.ItemShop );
		if( null != _pGOForScene0 ) 
		{
			ItemShopScene _ISScene0 = _pGOForScene0.GetComponent<ItemShopScene>();
			if( _ISScene0 != null )
			{
				appDataMain _pDataMain = ( appDataMain )utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( 16, 0L );
				if( _pDataMain != null )
				{
					// The tab value is saved in the main data first, then the scene reselects its
					// navigation; a missing scene, component or main record leaves both untouched.
					_pDataMain.m_nShopMoveSaveTab = 5;
					_ISScene0.SelectNaviFromOut();
				}
			}
		}
	}
}
