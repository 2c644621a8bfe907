/*
 * Runs the item shop screen. Start registers the screen, maps a tab saved by other screens to a
 * navigation button, fills the page with that tab's goods and offers to resend any stored purchase
 * receipt. SetShopItemList sorts the goods-display table into per-tab lists, hands the chosen list
 * to ItemShopPage and refreshes the fund, cash and friend-point labels. OnBuyItem reads the item
 * held in the GlobalConsumItem singleton: real-money goods go through the stored receipt or the
 * Android store, and everything else goes out as a lobby buy packet. After a purchase,
 * RefreshMoney and the SetPurchased methods update the balance and the owned-index list in
 * appUIMgr.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

using appCommon;
using appMgr;
using netCommon;
using utilCommon;
using contentsBase;
using dataCommon;



public class ItemShopScene : MonoBehaviour
{
    /// <summary>
    /// Shop tabs. Each value from HOTNEW to FRIENDSHIP equals a shop category index minus one,
    /// which is how SetShopItemList sorts goods. NONE is the state before any tab is chosen, and
    /// LAST lies past the real tabs.
    /// </summary>
    public enum SHOPSELLTAP
    {
        NONE = -1, HOTNEW = 0, GOLD, EMBLEMKIT, SUPPORT, COACH, FRIENDSHIP, LAST,
    }

    /// <summary>
    /// Static, so it is shared by every instance of the scene.
    /// </summary>
    public static Dictionary<UInt16, string> m_sta_DicCurrentcy = new Dictionary<UInt16, string>();

    public ItemShopPage m_pItemShopPage = null;
    public UILabel m_lblGameMoney = null;
    public UILabel m_lblChshMoney = null;
    public UILabel m_lblFriendShip = null;
    public GameObject m_goMoney = null;
    /// <summary>
    /// Local x position of the money widget, read once in Start.
    /// </summary>
    public float m_fMoneyX = 0;

    public NavigationBase m_pNavigationBase = null;
    /// <summary>
    /// Navigation button index. Values 0 to 5 mean HOTNEW, EMBLEMKIT, COACH, FRIENDSHIP, SUPPORT
    /// and GOLD, which is not the order of SHOPSELLTAP; SetShopItemList converts between the two.
    /// </summary>
    public int m_nSetNavigationTab = 0;

    /// <summary>
    /// Cleared by RefreshMoney and by the real-money path of OnBuyItem, so the buy button can be
    /// used again once a purchase has been answered.
    /// </summary>
    public bool m_flagBuyBtnOnce = false;
    /// <summary>
    /// Items waiting for their purchased state. Each one is consumed and set back to null by its
    /// matching SetPurchased method.
    /// </summary>
    public ItemShopNHItem m_pCurOwnedNH = null;
    public ItemShopEmblemItem m_pCurOwnedEmblem = null;
    public ItemShopUniformItem m_pCurOwendUniform = null;

    public ItemShopGoldItem m_pCurOwnedGold = null;

    public ItemShopItem m_pCurOwnedItem = null;

    /// <summary>
    /// Starts at NONE. SetShopItemList keeps the last value when it gets a tab number outside 0 to
    /// 5.
    /// </summary>
    private SHOPSELLTAP m_eTapType = SHOPSELLTAP.NONE;
    public SHOPSELLTAP TapType
    {
        set
        {
            m_eTapType = value;
        }
        get
        {
            return m_eTapType;
        }
    }

    /// <summary>
    /// The scroll panel's clip range as it was at Start. NaviBtnClicked puts it back whenever the
    /// tab changes.
    /// </summary>
    private Vector4 m_uipanlClippingRange = new Vector4();

    public GameObject m_gobOfferwallBtn = null;

    // Use this for initialization
    void Start()
    {
        // Must run before any NaviBtnClicked call, because the saved range is what each tab switch
        // restores.
        m_uipanlClippingRange = m_pItemShopPage.m_pnlScroll.clipRange;

        utilSingleTon<appUIMgr>.Instance.m_eCurUIType = eUIType.ItemShop;

        utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive = false;

        // Paired with UnregisterUI in OnDestroy. OnBuyItem finds this scene again through
        // GetUI(eUIType.ItemShop).
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.ItemShop, gameObject);

        UITopStateIcon.UIHelpType = eUIHelpType.Help_Shop;

        m_fMoneyX = m_goMoney.transform.localPosition.x;

        // The offer-wall button starts hidden every time the scene opens.
        m_gobOfferwallBtn.SetActive(false);

        // Chooses m_nSetNavigationTab before the next line uses it to build the first list.
        SelectNaviFromOut();

        SetShopItemList(m_nSetNavigationTab);
        // Runs last, so a pending receipt popup appears over a page that is already filled.
        OnCheckReceipt();
    }

    /// <summary>
    /// Maps a goods index to a localization key for its currency name. Any index not listed returns
    /// string.Empty, so callers get an empty key rather than an exception.
    /// </summary>
    public static string GetStringCurrency(UInt16 usIndexGoods)
    {
        switch (usIndexGoods)
        {
            case 1: return "$KeyString:UI_Shop_monetary_1";
            case 2: return "$KeyString:UI_Shop_monetary_2";
            case 3: return "$KeyString:UI_Shop_monetary_3";
            case 4: return "$KeyString:UI_Shop_monetary_4";
            case 5: return "$KeyString:UI_Shop_monetary_5";
            case 6: return "$KeyString:UI_Shop_monetary_6";
            case 7: return "$KeyString:UI_Shop_monetary_7";
            case 9001: return "$KeyString:UI_Shop_monetary_8";
            case 9002: return "$KeyString:UI_Shop_monetary_9";
            case 9003: return "$KeyString:UI_Shop_monetary_10";
            case 60036: return "$KeyString:UI_Shop_monetary_11";
            case 60037: return "$KeyString:UI_Shop_monetary_12";
            case 60038: return "$KeyString:UI_Shop_monetary_13";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Converts the tab that another screen saved in appDataMain into a navigation index and clicks
    /// that button. For example, a saved 6 becomes index 4, which SetShopItemList shows as SUPPORT.
    /// Saved values 1 and 2 both open index 1.
    /// </summary>
    public void SelectNaviFromOut()
    {
        appDataMain tpDataMain = utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;

        m_nSetNavigationTab = tpDataMain.m_nShopMoveSaveTab;

        switch (m_nSetNavigationTab)
        {
            case 0: m_nSetNavigationTab = 0; break;
            case 1:
            case 2: m_nSetNavigationTab = 1; break;
            case 3: m_nSetNavigationTab = 2; break;
            case 4: m_nSetNavigationTab = 3; break;
            case 5: m_nSetNavigationTab = 5; break;
            case 6: m_nSetNavigationTab = 4; break;
            // Any saved value outside 0 to 6 is logged and falls back to the HOTNEW index 0.
            default: appLog.LogError("���� ��ȣ�Դϴ�!    :  " + m_nSetNavigationTab); m_nSetNavigationTab = 0; break;
        }

        // Clears the saved tab, so the next visit opens on HOTNEW unless another screen saves a
        // tab again.
        tpDataMain.m_nShopMoveSaveTab = 0;

        if (null != m_pNavigationBase)
        {
            // GetHashCode on an enum returns its underlying value, so this compares the index with
            // 0.
            if (m_nSetNavigationTab != SHOPSELLTAP.HOTNEW.GetHashCode())
            {
                if (null != m_pNavigationBase.GetItem()[m_nSetNavigationTab])
                {
                    m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
                }
                else
                {
                    appLog.LogWarning(string.Format("m_pNavigationBase.GetItem()[m_nSetNavigationTab]) : null"));
                    // Falls back to the first button when the requested slot in the navigation
                    // list is empty.
                    m_nSetNavigationTab = SHOPSELLTAP.HOTNEW.GetHashCode();
                    m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
                }
            }
            else
            {
                m_pNavigationBase.NaviBasicItemClicked(m_pNavigationBase.GetItem()[m_nSetNavigationTab]);
            }
        }
        else
        {
            appLog.LogWarning("m_pNavigationBase : Null");
        }
    }

    /// <summary>
    /// Returns true only when a stored receipt exists. In that case a popup asks the user to resend
    /// it, and the popup's confirm calls SendPacketReceipt by name on this gameObject.
    /// </summary>
    public bool OnCheckReceipt()
    {
        appLog.Log("OnCheckReceipt");

        CPT_BILLING_UB_RQ_ITEM_BUY pLoadData = UIDefineInfo.LoadItemReceipt();
        if (null == pLoadData)
        {
            appLog.Log("null == SendPackReceipt");
            return false;
        }

        // "SendPacketReceipt" is a method name passed as a string, so renaming that method breaks
        // the popup callback.
        utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_44", gameObject,
                             "SendPacketReceipt", null, string.Empty, E_EffectSoundType.AlertAlarm);

        return true;
    }
    public void SendPacketReceipt()
    {
        appLog.Log("SendPacketReceipt");
        // Loads the receipt again instead of keeping the one from OnCheckReceipt. If it was
        // cleared while the popup was open, nothing is sent.
        CPT_BILLING_UB_RQ_ITEM_BUY pLoadData = UIDefineInfo.LoadItemReceipt();
        if (null == pLoadData)
        {
            return;
        }

        // The loading overlay lasts 5 seconds and covers the wait for the lobby server's reply.
        UIDefineInfo.AddLoadingPage(5f);
        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pLoadData, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Asks the lobby for the user's uniform and emblem list, then for the user's mail list. Both
    /// requests are routed by the logged-in user's serial.
    /// </summary>
    void GetOwnedList()
    {
        appDataLogin pLogInData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

        CPT_TEAM_UB_RQ_UNI_EM_LIST sendPacket = new CPT_TEAM_UB_RQ_UNI_EM_LIST();
        sendPacket.m_keyRoute = pLogInData.m_serialUser;

        UIDefineInfo.AddLoadingPage(5f);
        appLog.Log("CPT_TEAM_UB_RQ_UNI_EM_LIST ����");
        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

        appDataLogin pLogInData2 = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

        // The mail request is sent only when login data exists.
        if (pLogInData2 != null)
        {
            CPT_POST_UB_RQ_LIST sendPostListPacket = new CPT_POST_UB_RQ_LIST();
            sendPostListPacket.m_keyRoute = pLogInData2.m_serialUser;
            appLog.Log("CPT_POST_UB_RQ_LIST ��Ŷ ����");

            utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPostListPacket, SERVER_TYPE.SERVER_Lobby);
        }
    }

    /// <summary>
    /// Q switches straight to navigation index 5, the GOLD tab. Escape leaves for the main lobby.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            NaviBtnClicked(5);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Open buy and lack-money popups are found by their clone names. Renaming those
            // prefabs would let Escape close the shop behind them.
            GameObject pGobOpenedTicketBuyBG = GameObject.Find("pfb_ShopBuyItemBG(Clone)");
            GameObject pGobLackMoneyBG = GameObject.Find("pfb_ShopBuyLackMoneyBG(Clone)");

            // The shop closes only when the UI manager allows a back action and neither popup is
            // open.
            if (utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
            {
                if (null != pGobOpenedTicketBuyBG) return;
                if (null != pGobLackMoneyBG) return;

                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

                CLoadScene load = CLoadScene.Allocator(eUIType.MainRobby);
                load.ChangeScene();
            }
        }
    }

    /// <summary>
    /// Turns navigation index nType into TapType, sorts every goods-display row into per-tab lists
    /// by its linked categories, shows the chosen list and refreshes the three balance labels.
    /// </summary>
    public void SetShopItemList(Int32 nType)
    {
        appLog.LogWarning("SetShopItemList() nTYpe : " + nType);
        // Index to tab: 0 HOTNEW, 1 EMBLEMKIT, 2 COACH, 3 FRIENDSHIP, 4 SUPPORT, 5 GOLD. Any other
        // index leaves TapType as it was.
        if (nType == 0)
        {
            TapType = ItemShopScene.SHOPSELLTAP.HOTNEW;
        }
        else if (nType == 1)
        {
            TapType = ItemShopScene.SHOPSELLTAP.EMBLEMKIT;
        }
        else if (nType == 2)
        {
            TapType = ItemShopScene.SHOPSELLTAP.COACH;
        }
        else if (nType == 3)
        {
            TapType = ItemShopScene.SHOPSELLTAP.FRIENDSHIP;
        }
        else if (nType == 4)
        {
            TapType = ItemShopScene.SHOPSELLTAP.SUPPORT;
        }
        else if (nType == 5)
        {
            TapType = ItemShopScene.SHOPSELLTAP.GOLD;
        }


        // New lists are built on every call, so the page never holds items from the previous tab.
        List<hdShopGoodsDisplay> pHotNewList = new List<hdShopGoodsDisplay>();
        List<hdShopGoodsDisplay> pEmblemKitList = new List<hdShopGoodsDisplay>();
        List<hdShopGoodsDisplay> pSupportList = new List<hdShopGoodsDisplay>();
        List<hdShopGoodsDisplay> pCoachList = new List<hdShopGoodsDisplay>();
        List<hdShopGoodsDisplay> pGoldList = new List<hdShopGoodsDisplay>();
        List<hdShopGoodsDisplay> pFriednShipList = new List<hdShopGoodsDisplay>();
        
        dataLinkBase pBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsDisplay);
        List<IBaseData> lstBaseDatas = pBase.GetLinked();
        
        foreach (IBaseData baseData in lstBaseDatas)
        {
            hdShopGoodsDisplay pHDSGD = (hdShopGoodsDisplay)baseData;
            List<IBaseData> lstBaseDatasLinked = pHDSGD.m_linkShopCategory.GetLinked();
            // A row linked to several categories is added to each matching list, so it can appear
            // on more than one tab.
            foreach (IBaseData baseDataLinked in lstBaseDatasLinked)
            {
                // The category index minus one gives the tab. For example, category 3 becomes 2,
                // which is EMBLEMKIT. Categories that map to NONE, LAST or beyond match no case
                // and are skipped.
                switch ((SHOPSELLTAP)(baseDataLinked.GetIndex() - 1))
                {
                    case SHOPSELLTAP.HOTNEW:
                        pHotNewList.Add(pHDSGD);
                        break;
                    case SHOPSELLTAP.EMBLEMKIT:
                        pEmblemKitList.Add(pHDSGD);
                        break;
                    case SHOPSELLTAP.SUPPORT:
                        pSupportList.Add(pHDSGD);
                        break;
                    case SHOPSELLTAP.COACH:
                        pCoachList.Add(pHDSGD);
                        break;
                    case SHOPSELLTAP.GOLD:
                        pGoldList.Add(pHDSGD);
                        break;
                    case SHOPSELLTAP.FRIENDSHIP:
                        pFriednShipList.Add(pHDSGD);
                        break;
                }
            }
        }


        // Empties the list object the page held before. The page then receives a new list below.
        m_pItemShopPage.listhdDisplay.Clear();

        // The page has to be active before MakeItem builds its entries.
        if (!m_pItemShopPage.gameObject.activeSelf)
        {
            m_pItemShopPage.gameObject.SetActive(true);
        }

        appLog.LogWarning("TapType : " + TapType);
        // When TapType is still NONE, no case matches and the page keeps the empty, cleared list.
        switch (TapType)
        {
            case SHOPSELLTAP.HOTNEW:
                m_pItemShopPage.listhdDisplay = pHotNewList;
                break;
            case SHOPSELLTAP.EMBLEMKIT:
                m_pItemShopPage.listhdDisplay = pEmblemKitList;
                break;
            case SHOPSELLTAP.SUPPORT:
                m_pItemShopPage.listhdDisplay = pSupportList;
                break;
            case SHOPSELLTAP.COACH:
                m_pItemShopPage.listhdDisplay = pCoachList;
                break;
            case SHOPSELLTAP.GOLD:
                m_pItemShopPage.listhdDisplay = pGoldList;
                break;
            case SHOPSELLTAP.FRIENDSHIP:
                m_pItemShopPage.listhdDisplay = pFriednShipList;
                break;
        }

        // The item list is already shown when the checks below run, so missing team data only
        // skips the balance labels.
        m_pItemShopPage.MakeItem();
        appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (null == pTeamBasicData)
        {
            appLog.LogError("appDataTeamBasic ������ �����ϴ�");
            return;
        }

        if (null == pTeamBasicData.m_stTeamBasic)
        {
            appLog.LogError("pTeamBasicData.m_stTeamBasic ������ �����ϴ�");
            return;
        }

        utilCommon.utilSingleTon<appDataMgr>.Instance.m_bIsMatchScene = false;
        // The format "###,##0" adds thousands separators and always prints at least one digit. For
        // example, 1234567 shows as "1,234,567" and 0 shows as "0".
        m_lblGameMoney.text = pTeamBasicData.m_stTeamBasic.m_n64Fund.ToString("###,##0");
        m_lblChshMoney.text = pTeamBasicData.m_stTeamBasic.m_n64Cash.ToString("###,##0");
        m_lblFriendShip.text = pTeamBasicData.m_stTeamBasic.m_nFriendPoint.ToString("###,##0");

        // Each label must carry a UIMoneyEffect component. The effect is given the same amount the
        // label text already shows.
        UIMoneyEffect moneyEffect = m_lblGameMoney.GetComponent<UIMoneyEffect>();
        moneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_n64Fund, true, null, null, false);
        moneyEffect = m_lblChshMoney.GetComponent<UIMoneyEffect>();
        moneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_n64Cash, true, null, null, false);
        moneyEffect = m_lblFriendShip.GetComponent<UIMoneyEffect>();
        moneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_nFriendPoint, true, null, null, false);

    }


    /// <summary>
    /// Handles a navigation click. val must be a boxed int, because the (int) cast unboxes it.
    /// </summary>
    public void NaviBtnClicked(object val)
    {
        appLog.LogWarning("NaviBtnClicked()               val : " + val);

        UIPanel pnlScroll = m_pItemShopPage.m_pnlScroll.GetComponent<UIPanel>();
        if (null != pnlScroll)
        {
            // Resets the scroll panel's position and clip range, so the new tab starts at the top
            // of the list.
            pnlScroll.transform.localPosition = new Vector3(0f, 0f, 0f);
            pnlScroll.clipRange = m_uipanlClippingRange;
        }
        SetShopItemList((int)val);
    }

    /// <summary>
    /// Clears the cached team-info and inventory data when they exist, so other screens reload
    /// them.
    /// </summary>
    void BackBtnClick()
    {
        appLog.Log("BackBtnClick");
        appDataTeamInfoMe pTeamInfoMe = (appDataTeamInfoMe)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamInfoMe, 0);
        appLog.Log(pTeamInfoMe);
        if (null != pTeamInfoMe)
        {
            pTeamInfoMe.ClearAll();
        }

        appDataInven pInvenData = (appDataInven)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Inven, 0);
        if (null != pInvenData)
        {
            pInvenData.ClearAll();
        }
    }

    /// <summary>
    /// Adds m_nDeltaPrice to the balance for the given payment type and animates that label. The
    /// sign of the delta sets the direction: cash 1000 with a delta of -300 becomes 700.
    /// </summary>
    public void RefreshMoney(ePaymentType eType, Int32 m_nDeltaPrice)
    {
        // The flag is cleared before the null check, so it is released even when the team data is
        // missing.
        m_flagBuyBtnOnce = false;

        appLog.Log("RefreshMoney()");

        // Changes the cached team data itself, so other readers of eTable_TeamBasic see the new
        // balance too.
        appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (null == pTeamBasicData)
        {
            appLog.LogError("appDataTeamBasic ������ �����ϴ�");
            return;
        }

        UIMoneyEffect rankModeMoneyEffect = null;
        // Payment types other than cash, friend point and game money change no balance here.
        switch (eType)
        {
            case ePaymentType.ePaymentType_Cash:
                {
                    // The Int32 delta is widened and added to the 64-bit cash total.
                    pTeamBasicData.m_stTeamBasic.m_n64Cash += m_nDeltaPrice;
                    rankModeMoneyEffect = m_lblChshMoney.GetComponent<UIMoneyEffect>();
                    rankModeMoneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_n64Cash, true, null, null, false);
                }
                break;

            case ePaymentType.ePaymentType_FriendPoint:
                {
                    pTeamBasicData.m_stTeamBasic.m_nFriendPoint += m_nDeltaPrice;
                    rankModeMoneyEffect = m_lblFriendShip.GetComponent<UIMoneyEffect>();
                    rankModeMoneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_nFriendPoint, true, null, null, false);
                }
                break;

            case ePaymentType.ePaymentType_GameMoney:
                {
                    pTeamBasicData.m_stTeamBasic.m_n64Fund += m_nDeltaPrice;
                    rankModeMoneyEffect = m_lblGameMoney.GetComponent<UIMoneyEffect>();
                    rankModeMoneyEffect.SetMoneyEffect(pTeamBasicData.m_stTeamBasic.m_n64Fund, true, null, null, false);
                }
                break;
        }
    }

    /// <summary>
    /// Adds the pending emblem's index to the shared owned list, tells the emblem item to show its
    /// purchased state, then drops the reference. A second call does nothing.
    /// </summary>
    public void SetPurchasedEmblem()
    {
        Debug.LogError("SetPurchasedEmblem");
        if (m_pCurOwnedEmblem != null)
        {
            // The Contains check keeps each index in the owned list only once.
            if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(m_pCurOwnedEmblem.m_hdItemData.GetIndex()))
            {
                appLog.Log("        ������ : " + m_pCurOwnedEmblem.m_hdItemData.GetIndex());
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Add(m_pCurOwnedEmblem.m_hdItemData.GetIndex());
            }

            m_pCurOwnedEmblem.SetPurchasedEmblem();
            m_pCurOwnedEmblem = null;
        }
    }

    /// <summary>
    /// Same steps as SetPurchasedEmblem, for the pending uniform item.
    /// </summary>
    public void SetPurchasedUniform()
    {
        Debug.LogError("SetPurchasedUniform");
        if (m_pCurOwendUniform != null)
        {
            if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(m_pCurOwendUniform.m_hdItemData.GetIndex()))
            {
                appLog.Log("        ������ : " + m_pCurOwendUniform.m_hdItemData.GetIndex());
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Add(m_pCurOwendUniform.m_hdItemData.GetIndex());
            }

            m_pCurOwendUniform.SetPurchasedUniform();
            m_pCurOwendUniform = null;
        }
    }

    /// <summary>
    /// Same steps as SetPurchasedEmblem, for the pending item held in m_pCurOwnedNH.
    /// </summary>
    public void SetPurchasedNH()
    {
        Debug.LogError("SetPurchasedNH");
        if (m_pCurOwnedNH != null)
        {
            if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(m_pCurOwnedNH.m_hdItemData.GetIndex()))
            {
                appLog.Log("        ������ : " + m_pCurOwnedNH.m_hdItemData.GetIndex());
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Add(m_pCurOwnedNH.m_hdItemData.GetIndex());
            }

            m_pCurOwnedNH.SetPurchasedNH();
            m_pCurOwnedNH = null;
        }
    }

    /// <summary>
    /// Same steps as SetPurchasedEmblem, for the pending gold item.
    /// </summary>
    public void SetPurchasedGold()
    {
        Debug.LogError("SetPurchasedGold");
        if (m_pCurOwnedGold != null)
        {
            if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(m_pCurOwnedGold.m_hdItemData.GetIndex()))
            {
                appLog.Log("        ���� : " + m_pCurOwnedGold.m_hdItemData.GetIndex());
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Add(m_pCurOwnedGold.m_hdItemData.GetIndex());
            }

            m_pCurOwnedGold.SetPurchasedGold();
            m_pCurOwnedGold = null;
        }
    }

    /// <summary>
    /// Same steps as the other SetPurchased methods, for the general pending item, but without
    /// logging.
    /// </summary>
    public void SetPurchasedItem()
    {
        if (m_pCurOwnedItem != null)
        {
            if (!utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(m_pCurOwnedItem.m_hdItemData.GetIndex()))
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_lstOwnedItemIndex.Add(m_pCurOwnedItem.m_hdItemData.GetIndex());
            }

            m_pCurOwnedItem.SetPurchasedItem();
            m_pCurOwnedItem = null;
        }
    }


    void OnDestroy()
    {
        appLog.Log("InroUI - OnDestroy");
        // Removes the registration made in Start, so GetUI no longer returns this destroyed scene.
        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.ItemShop);
    }
    /// <summary>
    /// Buys the item held in GlobalConsumItem. Real-money goods return early after a receipt resend
    /// or a store purchase. All other goods send CPT_SHOP_UB_RQ_GOODS_BUY to the lobby.
    /// </summary>
    void OnBuyItem()
    {
        appDataLogin pLogInData = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pLogInData == null)
        {
            appLog.LogError("GetAllMail::�α��μ��� ���� �������� ����");
            return;
        }

        if (utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
        {
            // Looks up the registered shop scene through the UI manager instead of using this
            // instance, then clears its buy flag.
            GameObject pGobItemShop = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
            if (null != pGobItemShop)
            {
                ItemShopScene pSceneItemShop = pGobItemShop.GetComponent<ItemShopScene>();
                if (null != pSceneItemShop)
                {
                    pSceneItemShop.m_flagBuyBtnOnce = false;
                }
            }

            // The default store product id is the fixed prefix followed by the goods index. The
            // Android branches below may replace it.
            string strConsumItemID = string.Format("{0}{1}", "com.DorneVia.OneForEleven.", utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex());
            appLog.Log(strConsumItemID + " : " + utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_fPriceOrgin + " : "
                + Convert.ToDouble(utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_fPriceDiscount) + " : "
                + ((hdShopGoodsElement)utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.m_linkShopGoodsElement.GetFirstData()).m_nParam1);

            // A non-empty Receipt config value means a stored receipt is resent to the lobby
            // instead of starting a new store purchase.
            if (string.Empty != appConfig.GetConfig(appConfig.E_ConfigType.Receipt))
            {
                UIDefineInfo.AddLoadingPage(5);
                CPT_BILLING_UB_RQ_ITEM_BUY pLoadData = UIDefineInfo.LoadItemReceipt();

                appLog.LogWarning("pLoadData.m_indexShopGoods : " + pLoadData.m_indexShopGoods);
                appLog.LogWarning("pLoadData.m_keyRoute : " + pLoadData.m_keyRoute);
                appLog.LogWarning("pLoadData.m_receiverSerialTeam : " + pLoadData.m_receiverSerialTeam);
                appLog.LogWarning("pLoadData.m_stBillingParam : " + pLoadData.m_stBillingParam);
                appLog.LogWarning("pLoadData.m_stBillingParam.m_eMarket : " + pLoadData.m_stBillingParam.m_eMarket);
                appLog.LogWarning("pLoadData.m_stBillingParam.m_strAppId : " + pLoadData.m_stBillingParam.m_strAppId);
                appLog.LogWarning("pLoadData.m_stBillingParam.m_stBillingParam.m_strOrderId : " + pLoadData.m_stBillingParam.m_strOrderId);
                appLog.LogWarning("pLoadData.m_stBillingParam.m_strProductId : " + pLoadData.m_stBillingParam.m_strProductId);
                appLog.LogWarning("pLoadData.m_stBillingParam.m_strReceipt : " + (string.IsNullOrEmpty(pLoadData.m_stBillingParam.m_strReceipt) ? "(empty)" : "(hidden)"));
                appLog.LogWarning("pLoadData.m_stBillingParam.m_strSignature : " + (string.IsNullOrEmpty(pLoadData.m_stBillingParam.m_strSignature) ? "(empty)" : "(hidden)"));

                utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pLoadData, SERVER_TYPE.SERVER_Lobby);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                // The m_flagAmazon branch finds the product through the goods-element table.
                if (utilSingleTon<appUIMgr>.Instance.m_flagAmazon)
                {
                    dataLinkBase pBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
                    List<IBaseData> lstBaseDatas = pBase.GetLinked();

                    ushort usIndex = 0;
                    ushort usIndexCounter = 1;
                    // usIndexCounter is the 1-based position of each goods element. If the third
                    // element links to the item, usIndex becomes 3. If none does, it stays 0.
                    foreach (IBaseData baseData in lstBaseDatas)
                    {
                        hdShopGoodsElement pHGE = (hdShopGoodsElement)baseData;
                        List<IBaseData> lstBaseDatasLinked = pHGE.m_linkShopGoods.GetLinked();
                        foreach (IBaseData baseDataLinked in lstBaseDatasLinked)
                        {
                            if (utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex() == baseDataLinked.GetIndex())
                            {
                                usIndex = usIndexCounter;
                                break;
                            }
                        }

                        // Stops at the first element that matches. The inner break only leaves the
                        // linked list.
                        if (0 != usIndex)
                        {
                            break;
                        }
                        ++usIndexCounter;
                    }

                    // The position found above is used as the key for looking up the element.
                    hdShopGoodsElement hdShopGoodsElement = (hdShopGoodsElement)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_GoodsElement, usIndex);
                    if (null == hdShopGoodsElement)
                    {
                        appLog.Log("null == shopGoodsElement");
                        return;
                    }

                    // A parameter of 1000 uses one fixed event product id. Fund goods use
                    // "1411_pts_" followed by the parameter, and other goods use "1411_pay_". For
                    // example, a fund element with parameter 50 gives "1411_pts_50".
                    if (hdShopGoodsElement.m_nParam1 == 1000)
                    {
                        strConsumItemID = "1411_pay_event";
                    }
                    else if (hdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                    {
                        strConsumItemID = string.Format("1411_pts_{0}", hdShopGoodsElement.m_nParam1);
                    }
                    else
                    {
                        strConsumItemID = string.Format("1411_pay_{0}", hdShopGoodsElement.m_nParam1);
                    }

                    appLog.Log(string.Format("Name : {0}", strConsumItemID));
                    utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(false, false, 10f, null, string.Empty);
                    // m_bBilling is set before the store call starts the purchase.
                    utilSingleTon<appDataMgr>.Instance.m_bBilling = true;
                    AmazonManagerTALDAVEX.OninitiatePurchaseRequest(strConsumItemID);
                }
                else
                {
                    dataLinkBase pBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsProductId);
                    List<IBaseData> lstBaseDatas = pBase.GetLinked();
                    // Scans every product-id row for this goods index on the eMarket_GooglePlay
                    // market. There is no break, so the last matching row wins. With no match, the
                    // default id is kept.
                    foreach (IBaseData baseData in lstBaseDatas)
                    {
                        hdShopGoodsProductId pHGE = (hdShopGoodsProductId)baseData;
                        if (utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex() == pHGE.m_indexShopGoods
                            && eMarket.eMarket_GooglePlay == pHGE.m_eMarket)
                        {
                            appLog.Log("m_indexShopGoods : " + pHGE.m_indexShopGoods +
                                "   ,  m_strProductId : " + pHGE.m_strProductId);
                            strConsumItemID = pHGE.m_strProductId;
                        }
                    }

                    appLog.Log(string.Format("Name : {0}", strConsumItemID));
                    utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(false, false, 10f, null, string.Empty);
                    utilSingleTon<appDataMgr>.Instance.m_bBilling = true;
                    // m_flagSamsubg picks which purchase call gets the product id.
                    if (utilSingleTon<appUIMgr>.Instance.m_flagSamsubg)
                    {
                        AndroidManagerTALDAVEX.BuyItem_SamsungIAP(strConsumItemID);
                    }
                    else
                    {
                        AndroidManagerTALDAVEX.BuyItem(strConsumItemID);
                    }
                }
            }
            // Real-money goods never reach the lobby buy packet below. On platforms other than
            // Android with no stored receipt, this branch sends nothing.
            return;
        }

        ushort indexShopGoods = utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData.GetIndex();
        CPT_SHOP_UB_RQ_GOODS_BUY sendPacket = new CPT_SHOP_UB_RQ_GOODS_BUY();
        sendPacket.m_keyRoute = pLogInData.m_serialUser;
        sendPacket.m_indexShopGoods = indexShopGoods;

        // Read only for the log line. The balance changes later through RefreshMoney.
        appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        appLog.Log("1 pTeamBasicData.m_stTeamBasic.m_n64Fund : " + pTeamBasicData.m_stTeamBasic.m_n64Fund + ", pTeamBasicData.m_stTeamBasic.m_n64Cash : " + pTeamBasicData.m_stTeamBasic.m_n64Cash);
        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
        appLog.Log("CPT_SHOP_UB_RQ_GOODS_BUY   ����..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute
            + " sendPacket.m_indexShopGoods : " + sendPacket.m_indexShopGoods);

        // Clears the held item only on this path. Another OnBuyItem call needs GlobalConsumItem's
        // item set again first.
        utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = null;
    }

    /// <summary>
    /// Shows an alert built from localized text with the mail limit of 100 inserted, followed by a
    /// second key on a new line. Its confirm calls "MailBoxOK" by name on this gameObject.
    /// </summary>
    public void FullMailBoxCheck()
    {
        string text = UIDefineInfo.GetStringLocalizing("$KeyString:NewHelp_INVENTORY_Des_9");
        Int32 mail_max_num = 100;
        appLog.Log(text + " " + mail_max_num);
        string desc = string.Format(text, mail_max_num);

        utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, "$KeyString:UI_Pop_title_2", desc + "\n$KeyString:UI_ERROR_pop_48", gameObject,
                        "MailBoxOK", this.gameObject, string.Empty, null, string.Empty, "$KeyString:UI_Test_pop_4", "$KeyString:UI_TEXT_pop_148");
    }

    public void OfferWallBtnClick()
    {
        // Unity's SendMessage calls a method named ShowOfferWall on the components of sysMgr's
        // gameObject.
        utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.SendMessage("ShowOfferWall");
    }
}
