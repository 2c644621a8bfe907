/*
 * Backs one general item-shop entry. A buy click passes the same confirm-popup and one-click
 * guards as the gold entry. It then asks CheckLack whether the team can pay, and opens either the
 * purchase popup or a popup chosen by the shortfall's payment type. For single-purchase goods the
 * scene keeps a reference to the entry, and SetPurchasedItem switches the entry to its bought
 * state.
 */
using UnityEngine;
using appMgr;
using appCommon;
using utilCommon;
using netCommon;
using contentsBase;


public class ItemShopItem : MonoBehaviour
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
    public UISprite m_sprSalebtnBg;
    public UILabel m_lblSaleIbtnOrgSum;
    public UISprite m_sprSaleIbtnOrgIcon;
    public UILabel m_lblSaleIbtnSum;
    public UISprite m_sprSaleIbtnIcon;
    public UISprite m_sprBeforeLine;
    public UISprite m_sprSaleIbtnBg;
    public UILabel m_lblItemCount;
    public UILabel m_lblItemGetMoney;
    public UISprite m_lblItemGetMoneyIcon;
    public UILabel m_lblItemDesc1;
    public UILabel m_lblItemDesc2;
    public UILabel m_lblBonusText;
    #endregion
    /// <summary>
    /// Goods record this entry stands for; it is read before any null check, so it must be assigned
    /// before the buy button is clicked.
    /// </summary>
    public hdShopGoods m_hdItemData		= null;
    // 순가조화용
    public UISprite m_sprUniformColor;
    public UISprite m_sprUniformColorPattern;
    public GameObject m_pPurchased;
    public UISprite sprBtnBG;

    /// <summary>
    /// Buy button handler; the guard checks run before any balance lookup, so a blocked click opens
    /// nothing.
    /// </summary>
    void OnClickBuyButton()
    {
        appLog.Log("OnClickBuyButton");
        if (GameObject.Find("pfb_Popup_Confirm(Clone)") != null)
        return;

        GameObject pItemShopSceneObj = appUIMgr.Instance.GetUI(eUIType.ItemShop);
        if (null != pItemShopSceneObj)
        {
            ItemShopScene pItemShopScene = pItemShopSceneObj.GetComponent<ItemShopScene>();
            if (pItemShopScene != null)
            {
                // 가장 최근에 클릭한 아이템을 저장해 둔다.
                if (m_hdItemData.m_usMaxBuyCountPerTeam == 1)
                {
                    // The scene's reference is not cleared first, so a click on multi-purchase
                    // goods leaves any earlier single-purchase entry in m_pCurOwnedItem.
                    pItemShopScene.m_pCurOwnedItem = this;
                }

                appLog.Log("pItemShopScene.m_flagBuyBtnOnce : " + pItemShopScene.m_flagBuyBtnOnce);

                // The first click sets the guard and this method never clears it, so later clicks
                // stop here while it stays set.
                if (pItemShopScene.m_flagBuyBtnOnce)
                    return;
                // 터치
                pItemShopScene.m_flagBuyBtnOnce = true;
            }
        }

        appLog.Log("OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex());

        // Without row 0 of the team-basic table the method logs and returns before CheckLack is
        // reached.
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (pDataTeamBasic == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }
        // CheckLack returns false only on a shortfall and always returns true for real money, so
        // both real-money goods and affordable goods fall through to the purchase popup in the
        // else branch.
        if (this.CheckLack() == false && m_hdItemData.m_ePaymentType != ePaymentType.ePaymentType_RealMoney)
        {
            if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
            {
                GameObject root_popup = GameObject.Find("root_UI");
                GameObject prefab = (GameObject)Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG");
                // The text is set on the loaded prefab before AddChild, so the instantiated
                // shortfall popup shows it.
                prefab.GetComponent<UIShopBuyLackPopup>().m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
                GameObject obj = NGUITools.AddChild(root_popup, prefab);
            }
            else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
            {
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            else
            {
                // Any payment type other than friend points or game money is treated as cash here,
                // matching the last branch of CheckLack.
                appUIMgr.Instance.AttachPopupAlertUI( null, string.Empty, "$KeyString:UI_TEXT_pop_87", appDataMgr.Instance.sysMgr.gameObject, "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");
            }
        }
        else
        {
            // The shared holder is filled before the popup is built, so both refer to this entry's
            // goods.
            GlobalConsumItem.Instance.m_hdItemData = m_hdItemData;
            GameObject root_popup = GameObject.Find("root_UI");
            GameObject prefab_popup = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
            GameObject new_popup = NGUITools.AddChild(root_popup, prefab_popup);
            UIShopBuyPopup pop = new_popup.GetComponent<UIShopBuyPopup>();
            pop.SetData(m_hdItemData);

        }
    }

    /// <summary>
    /// Returns true when the balance for the item's payment type is at least m_fPriceOrgin: friend
    /// points, fund for game money, cash for any other type, and always true for real money.
    /// Example: fund 1000 against a price of 1200 returns false.
    /// </summary>
    private bool CheckLack()      // 재화부족체크
    {
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (pDataTeamBasic == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
        }

        if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
        {
            return true;
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
        {
            if (pDataTeamBasic.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
        {
            if (pDataTeamBasic.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            if (pDataTeamBasic.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    // 구입된 아이템의 표시를 하고....
    public void SetPurchasedItem()
    {
        // Both price buttons are hidden so the entry offers no buy action, and the purchased
        // marker is shown in their place.
        m_ibtNotSaleIbtn.gameObject.SetActive(false);
        m_ibtSaleIbtn.gameObject.SetActive(false);
        m_pPurchased.SetActive(true);
    }
}
