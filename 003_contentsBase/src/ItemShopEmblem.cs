/*
 * Builds the emblem-kit tab of the item shop as a reusable scroll list. MakeItem gathers the
 * goods-display rows linked to the EMBLEMKIT category and sorts them by display order into
 * listEmblem. It then clears the ReusableItemList, which calls SetReusableItem for each slot.
 * SetReusableItem picks the goods that are on sale now for that slot. It fills an
 * ItemShopEmblemItem's labels, sprites and buttons from price, discount window, ownership, goods
 * element type, bonus money, league limits and payment type. Start sizes the drag collider before
 * it builds the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using appMgr;
using contentsBase;
using dataCommon;
using utilCommon;
using appCommon;
using netCommon;


public class ItemShopEmblem : MonoReusableItemSetter {

	/// <summary>
	/// Row height used by DrawItemList; with three items per row the collider covers three rows, 3
	/// * 441 = 1323 units.
	/// </summary>
	private const float m_con_fItemSpaceHeight = 441.0f;
	/// <summary>
	/// Top y of the first row; the collider center sits half the total height below it.
	/// </summary>
	private const float m_con_fItemStartPosY = -132.0f;

    // Unity---------------------------------------------------
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    // --------------------------------------------------------

    // members---------------------------------------------------
    List<ItemShopEmblemItem> m_pScrollItem;
    // ----------------------------------------------------------

	public BoxCollider DragBoxCollider;

    /// <summary>
    /// Displays in the emblem-kit category, filled and sorted by MakeItem; SetReusableItem returns
    /// false for any index at or past its count.
    /// </summary>
    List<hdShopGoodsDisplay> listEmblem = new List<hdShopGoodsDisplay>();
	/// <summary>
	/// Items per row; DrawItemList divides 6 by it with integer division, so 4 to 6 gives two rows,
	/// more than 6 gives one row, and 0 would throw.
	/// </summary>
	int m_iExpectedHorizontalItemCount = 3;

    /// <summary>
    /// The collider is sized first; MakeItem then clears the list, which starts the per-slot calls
    /// to SetReusableItem.
    /// </summary>
    void Start () {
        DrawItemList();
        MakeItem();
	}

	/// <summary>
	/// Rebuilds listEmblem from scratch on each call, so repeated calls don't stack entries.
	/// </summary>
	void MakeItem() {
       
        listEmblem.Clear();

        // 진열대
        dataLinkBase dlbGoodsDisplay = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsDisplay);
        List<IBaseData> linkedGoodsDisplay = dlbGoodsDisplay.GetLinked();
        foreach (hdShopGoodsDisplay data in linkedGoodsDisplay)
        {
            // 진열 인덱스 체크
            List<IBaseData> linkedShopCategory = data.m_linkShopCategory.GetLinked();
            foreach (IBaseData __data in linkedShopCategory)
            {
                // Category indexes are one-based while SHOPSELLTAP starts at zero, so category
                // index 1 maps to the first tab value.
                ItemShopScene.SHOPSELLTAP eShopTap = (ItemShopScene.SHOPSELLTAP)(__data.GetIndex() - 1);

                if (eShopTap != ItemShopScene.SHOPSELLTAP.EMBLEMKIT)
                    continue;

                // A display linked to the emblem-kit category more than once is added once per
                // link.
                listEmblem.Add(data);

            }
        }

        // Ascending by m_nDisplayOrder, e.g. orders 3, 1, 2 become 1, 2, 3; List.Sort is unstable,
        // so displays with equal order may come out in either order.
        listEmblem.Sort((delegate(hdShopGoodsDisplay obj_a, hdShopGoodsDisplay obj_b)
        {
            if (obj_a.m_nDisplayOrder > obj_b.m_nDisplayOrder)
                return 1;
            else if (obj_a.m_nDisplayOrder < obj_b.m_nDisplayOrder) return -1;
			else return 0;
        }));
        ReusableItemList scrollList = m_pnlScroll.GetComponent<ReusableItemList>();

		Vector3 vAppliedScreen = appConfig.GetAppliedScreen();

		// Only the x of the grid start is forced to 47; y and z keep their current values.
		scrollList.m_Grid_InitialPosition = new Vector3(47f, scrollList.m_Grid_InitialPosition.y ,scrollList.m_Grid_InitialPosition.z);

        scrollList.Clear(); // <=== 베이스의 SetReusableItem호출
    }

    /// <summary>
    /// Called by the reusable list for each slot; returning false tells it the slot has no data.
    /// The goods shown are chosen by a running count over the goods linked to every display in
    /// listEmblem. Ownership, display texts, league limits and payment type below come from the
    /// display at position iIndex itself.
    /// </summary>
    public override bool SetReusableItem(GameObject gobItem, int iIndex) {
        // With three displays, indexes 0 to 2 pass and 3 returns false; an empty list rejects
        // every index.
        if (listEmblem == null || listEmblem.Count <= 0 || listEmblem.Count < iIndex + 1){
            return false;
        }

        gobItem.name = "Item_" + iIndex.ToString("00000"); // 있을 필요 없지만 Inspector에서 구분 쉽게 하기 위해 넣음.
        // Only z is pinned to -1; x and y stay where the list placed the item.
        gobItem.transform.localPosition = new Vector3(gobItem.transform.localPosition.x, gobItem.transform.localPosition.y, -1);

        bool bOwnedItem = false;

        List<IBaseData> linkedGoodsDisplay = listEmblem[iIndex].m_linkShopGoods.GetLinked();

        appCommon.appDataMain dataMain = (appCommon.appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        appCommon.appDataTeamBasic teamBasic = (appCommon.appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        // Local now becomes the table's minute-date type so it compares directly with the sell and
        // discount dates, which dataMain also converts to local time.
        DateTime localDateTime = DateTime.Now;
        T_MINIDATETIME localMinidate; T_MINIDATETIME.Datetime2Minidate(ref localDateTime, out localMinidate);

        hdShopGoods hdSellItem = null;


        // Counts linked goods across all displays in sorted order; a goods row is taken only when
        // this count equals iIndex. Example: display A links goods 10 and 11, display B links
        // goods 20. For iIndex 1 the count reaches 1 on goods 11, so slot 1 shows goods 11 while
        // listEmblem[1] is B.
        int iBreakCount = 0;
        for (int i = 0; i < listEmblem.Count; i++)
        {
            List<IBaseData> linkedShopGoods = listEmblem[i].m_linkShopGoods.GetLinked();
            foreach (IBaseData data in linkedShopGoods)
            {
                dataLinkBase dlbShopGoods = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_Goods);
                List<IBaseData> lisLinkBase = dlbShopGoods.GetLinked();
                foreach (IBaseData _linkBase in lisLinkBase)
                {
                    hdShopGoods hdGoods = (hdShopGoods)_linkBase;
                    if (hdGoods.GetIndex() == data.GetIndex() && iBreakCount == iIndex)
                    {
                        T_MINIDATETIME localStart = dataMain.GetLocalMinidate(hdGoods.m_dateSellBegin);
                        T_MINIDATETIME localEnd = dataMain.GetLocalMinidate(hdGoods.m_dateSellEnd);

                        // Both ends of the sell window are inclusive; goods outside it leave
                        // hdSellItem null and the slot is rejected below. If several rows match,
                        // the last one wins.
                        if (localStart <= localMinidate && localEnd >= localMinidate)
                        {
                            hdSellItem = hdGoods;
                            appLog.LogWarning("hdSellItem = hdData : " + hdSellItem.GetIndex());

                        }
                    }
                }
                // Advances once per linked goods entry, whether or not a row matched.
                iBreakCount++;
            }
        }

        // No goods for this slot is inside its sell window, so the list gets false and nothing is
        // filled.
        if (hdSellItem == null)
        {
            appLog.Log("null == hdSellItem");
            return false;
        }

        ItemShopEmblemItem scr = gobItem.GetComponent<ItemShopEmblemItem>();
        // The card keeps the goods so its buy button knows what to sell.
        scr.m_hdItemData = hdSellItem;

        // Runs once per goods linked to this slot's display; every pass rewrites the same widgets,
        // so the last linked goods decides ownership and the texts taken from GoodsDisplay.
        foreach (IBaseData data in linkedGoodsDisplay)
        {
            hdShopGoods GoodsDisplay = (hdShopGoods)(utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, data.GetIndex()));
            bOwnedItem = utilSingleTon<appUIMgr>.Instance.CheckOwned(GoodsDisplay);

            // Hot and new marks follow the sell item's flags: zero hides the mark and any other
            // value shows it.
            if (hdSellItem.m_byIsHot == 0) scr.m_sprHot.gameObject.SetActive(false);
            else scr.m_sprHot.gameObject.SetActive(true);

            if (hdSellItem.m_byIsNewArrived == 0) scr.m_sprNew.gameObject.SetActive(false);
            else scr.m_sprNew.gameObject.SetActive(true);

            bool bSaleItem = false; // 세일 적용 아이템 여부를 결정
            T_MINIDATETIME localStart = dataMain.GetLocalMinidate(hdSellItem.m_dateDiscountBegin);
            T_MINIDATETIME localEnd = dataMain.GetLocalMinidate(hdSellItem.m_dateDiscountEnd);

            // The discount window is inclusive at both ends, the same test as the sell window.
            if (localStart <= localMinidate && localEnd >= localMinidate)
            {
                bSaleItem = true;
            }

            if (bSaleItem) // 세일을 할때는 항상 구입버튼이 보임, 세일을 안할때는 결재 형태에 따라 버튼을 선택하여 보여줌
            {
                scr.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                scr.m_sprNotSaleIbtnBg.gameObject.SetActive(false);

                scr.m_lblSale.gameObject.SetActive(true);
                // Shows the discount rate, e.g. 30 becomes 30%.
                scr.m_lblSale.text = hdSellItem.m_byRateDiscount.ToString() + "%";

                scr.m_ibtSaleIbtn.gameObject.SetActive(true);
                scr.m_lblSaleIbtnOrgSum.text = hdSellItem.m_fPriceOrgin.ToString();
                scr.m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
                scr.m_lblSaleIbtnSum.text = hdSellItem.m_fPriceDiscount.ToString();
                scr.m_sprSaleIbtnIcon.gameObject.SetActive(true);

                // Owned goods show the purchased marker in place of the sale buy button.
                if (bOwnedItem == true)
                { // 중체 아이템 목록
                    scr.m_pPurchased.SetActive(true);
                    scr.m_ibtSaleIbtn.gameObject.SetActive(false);
                }
                else
                {
                    scr.m_pPurchased.SetActive(false);
                    scr.m_ibtSaleIbtn.gameObject.SetActive(true);
                }
            }
            else
            {
                // Without a discount, the sale button, sale mark and rate label are hidden and
                // only the regular price button shows.
                scr.m_ibtSaleIbtn.gameObject.SetActive(false);
                scr.m_sprSaleIbtnBg.gameObject.SetActive(false);

                scr.m_sprSale.gameObject.SetActive(false);
                scr.m_lblSale.gameObject.SetActive(false);

                scr.m_ibtNotSaleIbtn.gameObject.SetActive(true);
                scr.m_lblNotSaleIbtnSum.text = hdSellItem.m_fPriceOrgin.ToString();

                if (bOwnedItem == true)
                { // 중체 아이템 목록
                    scr.m_pPurchased.SetActive(true);
                    scr.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                }
                else
                {
                    scr.m_pPurchased.SetActive(false);
                    scr.m_ibtNotSaleIbtn.gameObject.SetActive(true);
                    scr.m_lblNotSaleIbtnSum.text = hdSellItem.m_fPriceOrgin.ToString();
                }
            }

            // UNIFORM
            //   - hdShopGoodsElement.m_nParam1 => Uniform Color Index
            // SHOPGOODSTYPE = EMBLEM
            //   - hdShopGoodsElement.m_nParam1 => Emblem Type

            dataLinkBase dlbbElement = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
            // The whole goods-element table is scanned and each element's linked goods are
            // compared with hdSellItem, so every element tied to this goods updates the card.
            List<IBaseData> lisDlbbElement = dlbbElement.GetLinked();

            string itemEffect = string.Empty;

            foreach (IBaseData _dlbbElement in lisDlbbElement)
            {
                hdShopGoodsElement hdGoodElement = (hdShopGoodsElement)_dlbbElement;

                List<IBaseData> lisLinkedGoodsElement = hdGoodElement.m_linkShopGoods.GetLinked();
                foreach (IBaseData _linkedGoodsElement in lisLinkedGoodsElement)
                {

                    if (_linkedGoodsElement.GetIndex() == hdSellItem.GetIndex())
                    {

                        // Uniform swatches are hidden first and shown again only in the uniform
                        // branch.
                        scr.m_sprUniformColor.gameObject.SetActive(false);
                        scr.m_sprUniformColorPattern.gameObject.SetActive(false);

                        ItemTypeCheck(ref scr.m_tfbItemIcon, hdGoodElement.m_eShopGoodsType, hdSellItem.m_strIcon);

                        // A zero count means one unit, so the label reads the localized name
                        // followed by x 1; a count of 5 reads x 5.
                        if (hdGoodElement.m_nParam2 == 0)
                        {
                            scr.m_lblItemCount.gameObject.SetActive(true);

                            scr.m_lblItemCount.text =
                                UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x 1";
                        }
                        else
                        {
                            scr.m_lblItemCount.gameObject.SetActive(true);

                            scr.m_lblItemCount.text =
                                UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x " + hdGoodElement.m_nParam2.ToString();
                        }
                        // SHOPGOODSTYPE = ITEM
                        if (hdGoodElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
                        {
                            // The item effect text fills the first placeholder of the localized
                            // description.
                            itemEffect = ItemShopNH.GetStringItemEffect(hdGoodElement);

                            scr.m_lblItemDesc1.text = GoodsDisplay.m_strGoodsName;

                            scr.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strDesc), itemEffect);
                        }
                        else if (hdGoodElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
                        {
                            scr.m_lblItemDesc1.text = GoodsDisplay.m_strGoodsName;
                            scr.m_lblItemDesc2.text = GoodsDisplay.m_strDesc;

							// A literal "null" string in the table means no description; the label
							// is cleared and hidden.
							if (GoodsDisplay.m_strDesc == "null")
							{
								scr.m_lblItemDesc2.text = string.Empty;
								scr.m_lblItemDesc2.gameObject.SetActive(false);
							}
						}
                        else if (hdGoodElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                        {
                            scr.m_sprUniformColor.gameObject.SetActive(true);
                            scr.m_sprUniformColorPattern.gameObject.SetActive(true);

                            scr.m_lblItemDesc1.text = GoodsDisplay.m_strGoodsName;
                            scr.m_lblItemDesc2.text = GoodsDisplay.m_strDesc;
                            if (GoodsDisplay.m_strDesc == "null")
                            {
                                scr.m_lblItemDesc2.text = string.Empty;
                                scr.m_lblItemDesc2.gameObject.SetActive(false);
                            }
                            // Param1 selects the uniform color for the two swatch sprites.
                            UIDefineInfo.SetUniformDotPatternSprites(hdGoodElement.m_nParam1, scr.m_sprUniformColor, scr.m_sprUniformColorPattern);
                        }
                        else if (hdGoodElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            scr.m_lblItemDesc1.text = GoodsDisplay.m_strGoodsName;

                            scr.m_lblItemDesc2.text = GoodsDisplay.m_strDesc;
                        }
                        else if (hdGoodElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                        {
                            // The goods name is a localized format string; 1 fills its
                            // placeholder.
                            scr.m_lblItemDesc1.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strGoodsName), 1);

                            if (GoodsDisplay.m_strDesc == "null")
                            {
                                scr.m_lblItemDesc2.text = string.Empty;
                                scr.m_lblItemDesc2.gameObject.SetActive(false);
                            }
                            else scr.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strDesc), 1);
                        }

                    }
                }
                // if 보너스가 없음, 흐림 처리
                if (GoodsDisplay.m_nBonudGameMoney == 0)
                {
                    // With no bonus money, the bonus label, icon and amount are hidden and the
                    // count label moves to the bonus label's y.
                    scr.m_lblItemGetMoney.gameObject.SetActive(false);
                    scr.m_lblItemGetMoneyIcon.gameObject.SetActive(false);

                    scr.m_lblBonusText.gameObject.SetActive(false);

                    scr.m_lblItemCount.transform.localPosition = new Vector3(scr.m_lblItemCount.transform.localPosition.x,
                   scr.m_lblBonusText.transform.localPosition.y, scr.m_lblItemCount.transform.localPosition.z);
                }
                else
                {
                    scr.m_lblItemGetMoney.gameObject.SetActive(true);
                    scr.m_lblItemGetMoneyIcon.gameObject.SetActive(true);

                    scr.m_lblBonusText.gameObject.SetActive(true);

                    scr.m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";

                    Vector2 lblSize = scr.m_lblBonusText.relativeSize;
                    int iFontSizePX = scr.m_lblBonusText.font.size;
                    // The label's width in parent units is its relative width times its x scale,
                    // and the icon sits 5 units past that edge. Example: a label at x 10 with
                    // relative width 4 and scale 20 is 80 wide, so the icon goes to x 95.
                    float fResultSize = lblSize.x * scr.m_lblBonusText.transform.localScale.x;

                    scr.m_lblItemGetMoneyIcon.transform.localPosition =
                            new Vector3(scr.m_lblBonusText.transform.localPosition.x + fResultSize + 5.0f,
                           scr.m_lblItemGetMoneyIcon.transform.localPosition.y, scr.m_lblItemGetMoneyIcon.transform.localPosition.z);

                    // Formats with group separators, e.g. 12345 becomes 12,345 and 0 stays 0.
                    scr.m_lblItemGetMoney.text = GoodsDisplay.m_nBonudGameMoney.ToString("###,##0");
                    // The amount starts 5 units after the icon, using the icon's x scale as its
                    // width; an icon at 95 with scale 30 puts the amount at 130.
                    scr.m_lblItemGetMoney.transform.localPosition = new Vector3(scr.m_lblItemGetMoneyIcon.transform.localPosition.x + scr.m_lblItemGetMoneyIcon.transform.localScale.x + 5.0f,
                        scr.m_lblItemGetMoney.transform.localPosition.y, scr.m_lblItemGetMoney.transform.localPosition.z);
                }
            }
            // 리그 제한
            if (GoodsDisplay.m_byMinLeagueLevelLimit > teamBasic.m_stTeamBasic.m_byRegularLeagueLevel || GoodsDisplay.m_byMaxLeagueLevelLimit < teamBasic.m_stTeamBasic.m_byRegularLeagueLevel)
            {
                // When the team's regular league level is below the display's minimum or above its
                // maximum, all buy buttons and their backgrounds are hidden; a level equal to
                // either bound passes.
                scr.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                scr.m_ibtSaleIbtn.gameObject.SetActive(false);

                scr.m_sprNotSaleIbtnBg.gameObject.SetActive(false);
                scr.m_sprSaleIbtnBg.gameObject.SetActive(false);
                scr.sprBtnBG.gameObject.SetActive(false);
            }

            // Payment type only restyles the price labels and currency icons; real money keeps the
            // icons and only tints the regular price label green.
            switch (GoodsDisplay.m_ePaymentType)
            {
                case ePaymentType.ePaymentType_RealMoney:
                    scr.m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
                    break;
                case ePaymentType.ePaymentType_Cash:

                    scr.m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
                    scr.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";

                    scr.m_lblNotSaleIbtnSum.color = new Color(255, 203, 0);
                    scr.m_lblSaleIbtnOrgSum.color = new Color(255, 203, 0);
                    scr.m_lblSaleIbtnSum.color = new Color(255, 203, 0);

                    break;
                case ePaymentType.ePaymentType_GameMoney:

                    scr.m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                    scr.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";

                    scr.m_lblNotSaleIbtnSum.color = new Color(255, 255, 255);
                    scr.m_lblSaleIbtnOrgSum.color = new Color(255, 255, 255);
                    scr.m_lblSaleIbtnSum.color = new Color(255, 255, 255);

                    break;

                case ePaymentType.ePaymentType_FriendPoint:

                    scr.m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
                    scr.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";

                    scr.m_lblNotSaleIbtnSum.color = new Color(255, 255, 255);
                    scr.m_lblSaleIbtnOrgSum.color = new Color(255, 255, 255);
                    scr.m_lblSaleIbtnSum.color = new Color(255, 255, 255);

                    break;
            }
        }

        // True marks the slot as filled even when the display links no goods and the loop above
        // does nothing.
        return true;
    }

    public void SetListItems(List<hdShopGoodsDisplay> ltData)
    {
    }

    /// <summary>
    /// Destroys each cached item object from the last index down, so a removal never shifts an
    /// entry not yet visited. It then drops the list, so later calls see null and skip.
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("ItemShopNH::ClearScroll()");

        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for (int i = m_pScrollItem.Count - 1; 0 <= i; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }

            m_pScrollItem.Clear();
        }

        m_pScrollItem = null;
    }

    /// <summary>
    /// Shows the icon, loads its texture by name and scales it to a fixed size per goods type. Cash
    /// and fund share one size, and any type not listed gets the largest pair, 177 and 202.
    /// </summary>
    void ItemTypeCheck(ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName)
    {
        pTfb.gameObject.SetActive(true);
        pTfb.SetTextureRuntime(sItemName);
        float fWidthSize = 0;
        float fHeightSize = 0;
        switch (eType)
        {
            case eShopGoodsType.eShopGoodsType_Cash:
            case eShopGoodsType.eShopGoodsType_Fund:
                fWidthSize = 159;
                fHeightSize = 182;
                break;

            case eShopGoodsType.eShopGoodsType_RandomPlayer:
                fWidthSize = 169;
                fHeightSize = 192;
                break;

            case eShopGoodsType.eShopGoodsType_Emblem:
                fWidthSize = 125;
                fHeightSize = 125;
                break;

            case eShopGoodsType.eShopGoodsType_Uniform:
                fWidthSize = 150;
                fHeightSize = 173;
                break;
            default:
                fWidthSize = 177;
                fHeightSize = 202;
                break;
        }
        pTfb.transform.localScale = new Vector3(fHeightSize, fWidthSize, 1.0f);

    }

    /// <summary>
    /// 1 + 6/3 = 3 rows of 441 give 1323 units, centered at half the virtual width in x and at -132
    /// - 661.5 = -793.5 in y.
    /// </summary>
    void DrawItemList()
    { // <== 장비템의 행 높이가 조정되면, 그에 따른 BoxCollider 영역 계산에 적용되야 한다.
		UnityEngine.Vector2 virtualScreenSize = appConfig.GetVirtualScreen();
		float fTotalHeight = ((1 + (6 / m_iExpectedHorizontalItemCount)) * m_con_fItemSpaceHeight);

		DragBoxCollider.center = new Vector3(virtualScreenSize.x * 0.5f, (m_con_fItemStartPosY - fTotalHeight * 0.5f), 0.0f);

		// Width spans the full virtual screen, while a depth of 0.1 keeps the box thin.
		DragBoxCollider.size = new Vector3(virtualScreenSize.x, fTotalHeight, 0.1f);
    }
}
