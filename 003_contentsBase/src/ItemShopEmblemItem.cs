/*
 * One card in the emblem shop scroll list, holding widget references that
 * ItemShopEmblem.SetReusableItem fills along with m_hdItemData. The buy callback blocks repeat
 * clicks through the shop scene's flag and records this card on the scene. It then checks the
 * team's balance for the goods' payment type and opens either the buy popup or a shortage popup.
 * SetPurchasedEmblem swaps the buy buttons for the purchased marker, and GoBuyGoldPage sends the
 * shop to saved tab 5.
 */
using UnityEngine;

using dataCommon;
using utilCommon;
using contentsBase;

using appMgr;
using appCommon;
using netCommon;

public class ItemShopEmblemItem : MonoBehaviour {
    public UISprite m_sprBG;
    public UISprite m_sprBackHiglight;
    public UISprite m_sprBackShadow;
    public UISprite m_sprItemBG;
    public TextureFromBundle m_tfbItemIcon; // 이모티콘이나, Item은 중심점이 조금만 틀어져도 이미지가 흔들림

    public UISprite m_sprNew; // 뉴 마크
    public UISprite m_sprHot; // HOT 마크

    public UISprite m_sprSale; // SALE 마크
    public UILabel m_lblSale;// 할인율  


    public UIImageButton m_ibtNotSaleIbtn; //세일 하지 않는 물품의 버튼
    public UILabel m_lblNotSaleIbtnSum; // 금액
    public UISprite m_sprNotSaleIbtnIcon; // 라운드 심볼
    public UISprite m_sprNotSaleIbtnBg;
  

    public UIImageButton m_ibtSaleIbtn; // 세일 적용 상품의 버튼
    public UILabel m_lblSaleIbtnOrgSum; // 원가격 
    public UISprite m_sprSaleIbtnOrgIcon; // 원가격 심볼
    public UILabel m_lblSaleIbtnSum; // 할인 가격 금액
    public UISprite m_sprSaleIbtnIcon; //  할인 가격 심볼
    public UISprite m_sprSaleIbtnBg;

    public UILabel m_lblItemCount; // 갯수
    public UILabel m_lblItemGetMoney; // 머니
    public UISprite m_lblItemGetMoneyIcon; // 머니 심볼
    public UILabel m_lblItemDesc1; // 아이템 제목 
    public UILabel m_lblItemDesc2; // 아이템 설명

    public UILabel m_lblBonusText; // "보너스"

    /// <summary>
    /// Goods sold by this card, set by ItemShopEmblem.SetReusableItem; the buy callback reads its
    /// index, price and payment type.
    /// </summary>
    public hdShopGoods m_hdItemData;

    public UISprite m_sprUniformColor;
    public UISprite m_sprUniformColorPattern;

    /// <summary>
    /// Purchased marker, shown instead of the buy buttons for owned goods.
    /// </summary>
    public GameObject m_pPurchased;

    /// <summary>
    /// Button background, hidden when the team's league level is outside the goods' limits.
    /// </summary>
    public UISprite sprBtnBG;

    //---- NGUI CallBack 함수들 ----//
    void OnClickBuyButton()
    {
        // Runs through NGUI when the buy button is pressed; if a confirm popup clone already
        // exists, the click ends with no effect.
        appLog.Log("OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex());

        //팝업창이 있으면 리턴
        if (GameObject.Find("pfb_Popup_Confirm(Clone)") != null)
            return;

        //이모탈즈 상점
        GameObject Go = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
        if (Go != null)
        {
            ItemShopScene is_scene = Go.GetComponent<ItemShopScene>();
            if (is_scene != null)
            {
                // The scene flag lets only the first click through; this method sets it and never
                // clears it.
                if (is_scene.m_flagBuyBtnOnce == true)
                    return;
                else is_scene.m_flagBuyBtnOnce = true;
            }
        }

        if (Go != null)
        {
            ItemShopScene is_scene = Go.GetComponent<ItemShopScene>();
            // Stores this card on the scene as the current emblem card.
            if (is_scene != null)
                is_scene.m_pCurOwnedEmblem = this;
        }

        appCommon.appDataTeamBasic teamBasic = (appCommon.appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        // Without team data no balance can be checked, so the click ends with the scene flag
        // already set.
        if (null == teamBasic)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        // Real-money goods skip any balance check and always open the buy popup.
        if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
        {
            // The goods go into the shared GlobalConsumItem singleton as well as into the popup
            // through SetData.
            utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData
                = m_hdItemData;

            GameObject ObjectPanel = GameObject.Find("root_UI");
            GameObject ObjectPrefab = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
            GameObject ObjectItem = NGUITools.AddChild(ObjectPanel, ObjectPrefab);

            UIShopBuyPopup scr = ObjectItem.GetComponent<UIShopBuyPopup>();
            scr.SetData(m_hdItemData);
            
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_FriendPoint)
        {
            // Balances are compared with the original price, not the discount price, and an equal
            // amount is enough, e.g. 100 points buy goods priced 100.
            if (teamBasic.m_stTeamBasic.m_nFriendPoint >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData
                    = m_hdItemData;

                GameObject ObjectPanel = GameObject.Find("root_UI");
                GameObject ObjectPrefab = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                GameObject ObjectItem = NGUITools.AddChild(ObjectPanel, ObjectPrefab);

                UIShopBuyPopup scr = ObjectItem.GetComponent<UIShopBuyPopup>();
                scr.SetData(m_hdItemData);

            }
            else
            {
                GameObject ObjectPanel = GameObject.Find("root_UI");
                GameObject ObjectPrefab = Resources.Load("prefabs/pfb_ShopBuyLackMoneyBG") as GameObject;

                // The text is set on the loaded prefab before AddChild, so the new popup copies
                // it.
                UIShopBuyLackPopup scr = ObjectPrefab.GetComponent<UIShopBuyLackPopup>();
                scr.m_lblItemDesc.text = "$KeyString:UI_friendpoint_pop_1";
                GameObject ObjectItem = NGUITools.AddChild(ObjectPanel, ObjectPrefab);

            }
        }
        else if (m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_GameMoney)
        {
            // Checked against the fund balance; a shortage shows an alert popup with the warning
            // sound.
            if (teamBasic.m_stTeamBasic.m_n64Fund >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData
                    = m_hdItemData;

                GameObject ObjectPanel = GameObject.Find("root_UI");
                GameObject ObjectPrefab = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                GameObject ObjectItem = NGUITools.AddChild(ObjectPanel, ObjectPrefab);
                UIShopBuyPopup scr = ObjectItem.GetComponent<UIShopBuyPopup>();
                scr.SetData(m_hdItemData);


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
                                    appMgr.E_EffectSoundType.AlertAlarm, // 경고음
                                    string.Empty);

            }
        }
        else
        {
            // Every payment type not handled above, cash included, is checked against the team's
            // cash.
            if (teamBasic.m_stTeamBasic.m_n64Cash >= m_hdItemData.m_fPriceOrgin)
            {
                utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData
                    = m_hdItemData;

                GameObject ObjectPanel = GameObject.Find("root_UI");
                GameObject ObjectPrefab = Resources.Load("prefabs/pfb_ShopBuyItemBG") as GameObject;
                GameObject ObjectItem = NGUITools.AddChild(ObjectPanel, ObjectPrefab);

                UIShopBuyPopup scr = ObjectItem.GetComponent<UIShopBuyPopup>();
                scr.SetData(m_hdItemData);
                
            }
            else
            {
				// The shortage alert targets the system manager object with the NoCashPopup
				// callback name.
				utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(
					null,
					string.Empty,
					"$KeyString:UI_TEXT_pop_87",
					utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.gameObject,
					"NoCashPopup",
					null,
					string.Empty,
					null,
					string.Empty,
					"$KeyString:UI_Pop_Name_04",       // 캐시 부족
					"$KeyString:UI_Test_pop_4");


			}
        }
    }

    /// <summary>
    /// Hides both buy buttons and shows the purchased marker, the same state SetReusableItem sets
    /// for owned goods.
    /// </summary>
    public void SetPurchasedEmblem()
    {
        Debug.LogError("SetPurchasedEmblem");
     
        m_ibtNotSaleIbtn.gameObject.SetActive(false);
        m_ibtSaleIbtn.gameObject.SetActive(false);
        m_pPurchased.SetActive(true);
    }

    void GoBuyGoldPage()
    {
        GameObject Go = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.ItemShop);
        if (Go != null)
        {
            ItemShopScene is_scene = Go.GetComponent<ItemShopScene>();
            if (is_scene != null)
            {

                appDataMain mainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
                if (null != mainData)
                {
                    // Stores tab 5 before SelectNaviFromOut; nothing happens unless the shop UI,
                    // its scene and the main data all exist.
                    mainData.m_nShopMoveSaveTab = 5;
                    is_scene.SelectNaviFromOut();
                }
                    
            }
        }
    }
}
