/*
 * Holds the widget references of one shop cell, which ItemShopFriendShip fills, and handles that
 * cell's buy click. The click is ignored while a confirm popup exists or while the item shop's
 * one-shot flag is set. Otherwise the flag is set, and the payment type together with the team's
 * balance decides between the purchase popup and a not-enough popup.
 */
using UnityEngine;
using utilCommon;
using appMgr;
using appCommon;
using contentsBase;

public class ItemShopFriendShipItem : MonoBehaviour 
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
    /// Goods shown in this cell; the list builder sets it, and the click reads its payment type and
    /// price.
    /// </summary>
    public hdShopGoods m_hdItemData;

    public UISprite sprBtnBG;

    void OnClickBuyButton()
    {
        // A confirm popup clone already present in the scene blocks the click.
        if (null != GameObject.Find("pfb_Popup_Confirm(Clone)"))
            return;

        GameObject go = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
		if(null != go)
		{
			ItemShopScene okInstance = go.GetComponent<ItemShopScene>();

			if(okInstance != null)
			{
				// The flag is set before any balance check, so one click blocks later clicks in
				// this handler; this method does not clear it.
				if(okInstance.m_flagBuyBtnOnce)
				{
					return;
				}
				
				okInstance.m_flagBuyBtnOnce = true;
			}
		}

        appDataTeamBasic theTeamBasic = utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( 3, 0 ) as appDataTeamBasic;
        if( null == theTeamBasic )
        {
            appLog.LogError( "appDataTeamBasic 정보가 없습니다" );
            return;
        }

        // Real money has no balance check here; the goods are stored in GlobalConsumItem and the
        // purchase popup is opened under root_UI.
        if( m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney )
        {
            utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
            GameObject goRoot = GameObject.Find("root_UI");
            GameObject preObj = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
            GameObject go2 = NGUITools.AddChild(goRoot, preObj);
            go2.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
        }
        else if( m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint )
        {
            // Balances are compared with the original price, and an equal balance counts as
            // enough; e.g. 100 points against a price of 100 opens the purchase popup.
            if( theTeamBasic.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin )
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
                GameObject goRoot = GameObject.Find("root_UI");
                GameObject preObj = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject go2 = NGUITools.AddChild(goRoot, preObj);
                go2.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
            }
            else
            {
                GameObject goRoot = GameObject.Find("root_UI");
                GameObject preObj = (GameObject)Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG");
                // The text is set on the loaded prefab before AddChild, so the new instance copies
                // it.
                preObj.GetComponent<UIShopBuyLackPopup>().m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
                NGUITools.AddChild(goRoot, preObj);
            }
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
        {
            if (theTeamBasic.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
                GameObject goRoot = GameObject.Find("root_UI");
                GameObject preObj = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject go2 = NGUITools.AddChild(goRoot, preObj);
                go2.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
            }
            else
            {
                //테스트 팝업
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }
        else // ePaymentType_Cash
        {
            // Covers cash and any other payment type: the cash balance is checked, and a short
            // balance opens an alert given the system manager object and NoCashPopup.
            if(theTeamBasic.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
                GameObject goRoot = GameObject.Find("root_UI");
                GameObject preObj = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject go2 = NGUITools.AddChild(goRoot, preObj);
                go2.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
            }
            else
            {
				//테스트 팝업
				utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null
				                                                    ,string.Empty,"$KeyString:UI_Pop_Name_04","$KeyString:UI_Test_pop_4");
            }
        }
    }
}
