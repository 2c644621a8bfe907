/*
 * Shop row for a uniform item, where OnClickBuyButton starts a purchase. It ignores clicks while a
 * confirm popup exists or while ItemShopScene's m_flagBuyBtnOnce is set, and records this row as
 * the scene's current uniform. It then reads team basic data row 0 and branches on payment type.
 * Real-money goods open the buy popup directly. Friend point, game money and other goods first
 * compare the matching balance with m_fPriceOrgin, then open either the buy popup or a shortage
 * popup. SetPurchasedUniform swaps the price buttons for a purchased marker, and GoBuyGoldPage
 * redirects the shop scene to a stored tab.
 */
using appMgr;
using contentsBase;
using netCommon;
using UnityEngine;
using utilCommon;

public class ItemShopUniformItem : MonoBehaviour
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
    public UISprite m_sprUniformColor;
    public UISprite m_sprUniformColorPattern;
    /// <summary>
    /// Goods data read for payment type and price, and handed to GlobalConsumItem and the buy
    /// popup.
    /// </summary>
    public hdShopGoods m_hdItemData;
    public GameObject m_pPurchased;
    public UISprite sprBtnBG;

    private void OnClickBuyButton()
    {
        appLog.Log("OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex());

        // GameObject.Find matches by name, so this guard relies on the "(Clone)" name Unity gives
        // an instantiated pfb_Popup_Confirm. While such a popup is open, the click does nothing.
        if (GameObject.Find("pfb_Popup_Confirm(Clone)") != null)
            return;

        GameObject objBuyConfirmUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);

        if (objBuyConfirmUI != null)
        {
            var shopScene = objBuyConfirmUI.GetComponent<ItemShopScene>();
            if (shopScene != null)
            {
                // The first click sets the scene-wide flag and later clicks return early. The flag
                // is set before the data and balance checks, so it stays set even when no buy
                // popup opens.
                if (shopScene.m_flagBuyBtnOnce)
                    return;
                else
                    shopScene.m_flagBuyBtnOnce = true;
            }
        }

        if (null != objBuyConfirmUI)
        {
            var shopScene = objBuyConfirmUI.GetComponent<ItemShopScene>();
            if (shopScene != null)
            {
                shopScene.m_pCurOwendUniform = this;
            }
        }

        // Row 0 of the team basic table supplies the friend point, fund and cash balances. Without
        // it, the method logs and returns with no popup.
        appCommon.appDataTeamBasic dataDest = (appCommon.appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        if (dataDest == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        // Real-money goods skip any balance check. The goods go into GlobalConsumItem, and the buy
        // popup is added under root_UI and given the same data.
        if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
        {
            utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
           
                GameObject root = GameObject.Find("root_UI");
                GameObject shopBuyPopup = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                GameObject shopBuyObj = NGUITools.AddChild(root, shopBuyPopup);
                UIShopBuyPopup shopBuy = shopBuyObj.GetComponent<UIShopBuyPopup>();
                shopBuy.SetData((m_hdItemData));
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
        {
            // The balance is compared with the original price, not a sale price. For example, 50
            // friend points against a price of 60 lead to the shortage popup.
            if (dataDest.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
                
                    GameObject root = GameObject.Find("root_UI");
                    GameObject shopBuyPopup = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                    GameObject shopBuyObj = NGUITools.AddChild(root, shopBuyPopup);
                    UIShopBuyPopup shopBuy = shopBuyObj.GetComponent<UIShopBuyPopup>();
                    shopBuy.SetData((m_hdItemData));
            }
            else
            {
                GameObject root = GameObject.Find("root_UI");
                GameObject shopBuyPopup = Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG") as GameObject;

                // The description key is written on the prefab loaded from Resources before
                // AddChild instantiates it, so the new copy carries that text.
                UIShopBuyLackPopup shopLackBuy = shopBuyPopup.GetComponent<UIShopBuyLackPopup>();
                shopLackBuy.m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";

                GameObject shopBuyObj = NGUITools.AddChild(root, shopBuyPopup);
             
            }
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
        {
            // Game money is checked against m_n64Fund. A shortfall shows an alert popup with the
            // AlertAlarm sound instead of the shortage prefab.
            if (dataDest.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
               
                    GameObject root = GameObject.Find("root_UI");
                    GameObject shopBuyPopup = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                    GameObject shopBuyObj = NGUITools.AddChild(root, shopBuyPopup);
                    UIShopBuyPopup shopBuy = shopBuyObj.GetComponent<UIShopBuyPopup>();
                    shopBuy.SetData((m_hdItemData));
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }
        else
        {
            // Every other payment type is checked against m_n64Cash. A shortfall opens an alert
            // that names "NoCashPopup" on the sysMgr object as its callback.
            if (dataDest.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;
               
                    GameObject root = GameObject.Find("root_UI");
                    GameObject shopBuyPopup = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                    GameObject shopBuyObj = NGUITools.AddChild(root, shopBuyPopup);
                    UIShopBuyPopup shopBuy = shopBuyObj.GetComponent<UIShopBuyPopup>();
                    shopBuy.SetData((m_hdItemData));
            }
            else
            {
                utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty,"$KeyString:UI_Pop_Name_04","$KeyString:UI_Test_pop_4");
            }
        }
    }

    /// <summary>
    /// Hides both the sale and non-sale price buttons so the row can no longer be bought, and shows
    /// the purchased marker.
    /// </summary>
    public void SetPurchasedUniform()
    {
        Debug.LogError("SetPurchasedUniform");
        m_ibtNotSaleIbtn.gameObject.SetActive(false);
        m_ibtSaleIbtn.gameObject.SetActive(false);
        m_pPurchased.SetActive(true);      
    }

    /// <summary>
    /// Sets main data's m_nShopMoveSaveTab to 5 and then calls SelectNaviFromOut on the shop scene.
    /// Nothing happens if the shop UI, its ItemShopScene or main data row 0 is missing.
    /// </summary>
    private void GoBuyGoldPage()
    {
        GameObject objUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
        if (objUI != null)
        {
            ItemShopScene scene = objUI.GetComponent<ItemShopScene>();
            if (scene != null)
            {
                appCommon.appDataMain dataMine = (appCommon.appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

                if (dataMine != null)
                {
                    dataMine.m_nShopMoveSaveTab = 5;                    
                    scene.SelectNaviFromOut();
                }
            }
        }

    }
}
