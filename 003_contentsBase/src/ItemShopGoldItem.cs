/*
 * Backs one gold-shop entry: a buy click passes the item-shop scene's one-click guard, reads the
 * team's balances from the data house, then opens either the purchase popup for this entry or a
 * popup for a shortfall. The clicked goods record is written to GlobalConsumItem just before the
 * purchase popup is built, so that shared holder and the popup refer to the same entry. The scene
 * also keeps a reference to this entry when the goods can be bought only once per team.
 * SetPurchasedGold switches the entry to its bought state.
 */
using UnityEngine;
using appMgr;
using appCommon;
using utilCommon;
using netCommon;
using contentsBase;

public class ItemShopGoldItem : MonoBehaviour
{
    #region UI elements.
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
    public UIImageButton m_ibtnPresentbtn;
    #endregion
    /// <summary>
    /// Goods record this entry stands for; OnClickBuyButton reads it before any null check, so it
    /// must be assigned before the button can be clicked.
    /// </summary>
    public hdShopGoods m_hdItemData = null;
    public GameObject m_pPurchased;
    public UISprite sprBtnBG;

    /// <summary>
    /// Buy button handler. The confirm-popup check and the scene's m_flagBuyBtnOnce guard run
    /// before any balance lookup, so a click that fails either opens nothing. Each balance check
    /// compares against m_fPriceOrgin, the original price.
    /// </summary>
    void OnClickBuyButton()
    {
        appLog.Log("OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex());

        // A confirm popup already in the scene blocks the click; the name carries the "(Clone)"
        // suffix Unity gives instantiated prefabs.
        if (GameObject.Find("pfb_Popup_Confirm(Clone)") != null)
            return;

        GameObject pItemShopSceneObj = appUIMgr.Instance.GetUI(eUIType.ItemShop);
        if (null != pItemShopSceneObj)
        {
            ItemShopScene pItemShopScene = pItemShopSceneObj.GetComponent<ItemShopScene>();
            if (pItemShopScene != null)
            {
                // 가장 최근에 클릭한 아이템을 저장해 둔다.
                pItemShopScene.m_pCurOwnedGold = null;
                // The reference is cleared first, so it only points here for single-purchase
                // goods: with m_usMaxBuyCountPerTeam 1 the scene holds this entry, with 3 it holds
                // null.
                if (m_hdItemData.m_usMaxBuyCountPerTeam == 1)
                {
                    pItemShopScene.m_pCurOwnedGold = this;
                }

                // The first click sets the guard, and nothing in this method clears it, so later
                // clicks return here while it stays set; the owned-gold reference above is still
                // updated before that return.
                if (pItemShopScene.m_flagBuyBtnOnce)
                    return;

                // 터치
                pItemShopScene.m_flagBuyBtnOnce = true;
            }
        }
            
        // Team balances come from row 0 of the team-basic table; if that row is missing, the
        // method logs an error and returns without opening a popup.
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (pDataTeamBasic == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        // Real-money goods skip every balance check and go straight to the purchase popup.
        if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
        {
            //실제 돈으로 구미하는 경우
            GlobalConsumItem.Instance.m_hdItemData = m_hdItemData;
            GameObject root_popup = GameObject.Find("root_UI");
            GameObject prefab_popup = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
            GameObject new_popup = NGUITools.AddChild(root_popup, prefab_popup);
            UIShopBuyPopup pop = new_popup.GetComponent<UIShopBuyPopup>();
            pop.SetData(m_hdItemData);
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
        {
            // Friend points must be at least the price: 300 points against a price of 300 opens
            // the purchase popup, 299 opens the shortfall prefab.
            if (pDataTeamBasic.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin)
            {
                GlobalConsumItem.Instance.m_hdItemData = m_hdItemData;
                GameObject root_popup = GameObject.Find("root_UI");
                GameObject prefab_popup = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject new_popup = NGUITools.AddChild(root_popup, prefab_popup);
                UIShopBuyPopup pop = new_popup.GetComponent<UIShopBuyPopup>();
                pop.SetData(m_hdItemData);
            }
            else
            {
                GameObject root_popup = GameObject.Find("root_UI");
                GameObject prefab = (GameObject)Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG");
                // The description text is set on the loaded prefab before AddChild, so the
                // instantiated copy shows it.
                prefab.GetComponent<UIShopBuyLackPopup>().m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
                GameObject obj = NGUITools.AddChild(root_popup, prefab);
            }
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
        {
            // Game-money goods are checked against the team's fund; a shortfall shows a plain
            // alert popup instead of the shortfall prefab.
            if (pDataTeamBasic.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
            {
                GlobalConsumItem.Instance.m_hdItemData = m_hdItemData;
                GameObject root_popup = GameObject.Find("root_UI");
                GameObject prefab_popup = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject new_popup = NGUITools.AddChild(root_popup, prefab_popup);
                UIShopBuyPopup pop = new_popup.GetComponent<UIShopBuyPopup>();
                pop.SetData(m_hdItemData);
            }
            else
            {
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }
        else
        {
            // Any payment type not matched above is checked against cash; on a shortfall the alert
            // is given sysMgr's game object and the string "NoCashPopup".
            if (pDataTeamBasic.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
            {
                GlobalConsumItem.Instance.m_hdItemData = m_hdItemData;
                GameObject root_popup = GameObject.Find("root_UI");
                GameObject prefab_popup = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
                GameObject new_popup = NGUITools.AddChild(root_popup, prefab_popup);
                UIShopBuyPopup pop = new_popup.GetComponent<UIShopBuyPopup>();
                pop.SetData(m_hdItemData);
            }
            else
            {
                //유료캐쉬번 구매하는 경우

                appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", appDataMgr.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
            }
        }
    }

    void OnClickPresent()
    {
        appLog.Log("OnClickPresent()");
        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "미구현 입니다.", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
        return;
    }

    /// <summary>
    /// Moves the item shop to another tab. The tab value is written to row 0 of the main table
    /// before SelectNaviFromOut is called; if the shop UI, its ItemShopScene component or that row
    /// is missing, nothing happens.
    /// </summary>
    void GoBuyGoldPage()
    {
        GameObject pItemShopSceneObj = appUIMgr.Instance.GetUI(eUIType.ItemShop);
        if (null != pItemShopSceneObj)
        {
            ItemShopScene pItemShopScene = pItemShopSceneObj.GetComponent<ItemShopScene>();
            if (pItemShopScene != null)
            {
                appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
                if (pDataMain != null)
                {
                    pDataMain.m_nShopMoveSaveTab = 5;	// 유료캐시 입수화면으로 옮겨가기 위한 값 세팅
                    pItemShopScene.SelectNaviFromOut(); // 뛰어넘어가기
                }
            }
        }
    }


    // 구입된 아이템의 표시를 하고....
    public void SetPurchasedGold()
    {
        Debug.LogError("SetPurchasedGold");
        // Both price buttons, sale and non-sale, are hidden so the entry offers no buy action, and
        // the purchased marker takes their place.
        m_ibtNotSaleIbtn.gameObject.SetActive(false);
        m_ibtSaleIbtn.gameObject.SetActive(false);
        m_pPurchased.SetActive(true);
    }
}
