/*
 * Supplies shop tiles for one category tab to a reusable scroll list. Start first sizes the drag
 * collider from constants, then MakeItem builds listUniform: every goods-display entry linked to
 * the SUPPORT category, sorted by display order. MakeItem then resets the ReusableItemList. For
 * each slot index it is given, SetReusableItem finds the goods whose sell window contains the
 * current time and fills an ItemShopUniformItem with badges, the discounted or normal price
 * button, owned state, icon, texts, bonus money, league limits and payment styling. ClearScroll
 * destroys any tracked scroll item objects.
 */
using System.Security.AccessControl;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using dataCommon;
using System.Xml.Serialization;
using utilCommon;
using UnityEngine;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;
using System.Collections.Generic;
using System;

public class ItemShopUniform : MonoReusableItemSetter
{
    //----------------
    // Public Members
    //
    public UIPanel                  m_pnlScroll;
    /// <summary>
    /// Drag panel and its contents for the scroll area; DragBoxCollider below is the collider that
    /// DrawItemList sizes.
    /// </summary>
    public UIDraggablePanel         m_dbpScroll;
    public UIDragPanelContents      m_dbcScrollItem;
    public BoxCollider              DragBoxCollider;

    //----------------
    // Private Members
    //
    List<hdShopGoodsDisplay>         listUniform = new List<hdShopGoodsDisplay>();
    /// <summary>
    /// Only ClearScroll touches this list, destroying each entry's object and then dropping the
    /// reference.
    /// </summary>
    List<ItemShopUniformItem>       m_pScrollItem;

    /// <summary>
    /// Only used by DrawItemList, where the integer division 4 / 3 yields 1.
    /// </summary>
    int                             m_iExpectedHorizontalItemCount = 3;
    /// <summary>
    /// Height of one row, used to compute the drag area height.
    /// </summary>
    const float m_con_fItemSpaceHeight = 441f;
    /// <summary>
    /// Vertical start of the list; the collider centre is placed below it by half the scroll
    /// height.
    /// </summary>
    const float m_con_fItemStartPosY   = -132f;

    //----------------
    // Methods
    //
    void Start()
    {
        // DrawItemList reads only constants and the screen size, so it does not depend on
        // listUniform, which MakeItem then rebuilds.
        DrawItemList();
        MakeItem();
    }

    void MakeItem()
    {
        // Cleared first so that calling MakeItem again rebuilds the list instead of appending
        // duplicates.
        listUniform.Clear();

        dataLinkBase tableData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsDisplay);
        List<IBaseData> tempLinked = tableData.GetLinked();

        hdShopGoodsDisplay data;
        List<IBaseData> goodsLink;

        foreach (IBaseData idata in tempLinked)
        {
            data = (hdShopGoodsDisplay)idata;
            goodsLink = data.m_linkShopCategory.GetLinked();

            foreach (IBaseData tCategory in goodsLink)
            {
                // Category indices are mapped to tabs by subtracting 1, so category index 1
                // becomes tab value 0; only links that land on SUPPORT add the display entry.
                ItemShopScene.SHOPSELLTAP categoryType = (ItemShopScene.SHOPSELLTAP)(tCategory.GetIndex() - 1);
                switch (categoryType)
                {
                    case ItemShopScene.SHOPSELLTAP.SUPPORT:
                        {
                            listUniform.Add(data);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // Ascending by m_nDisplayOrder; List.Sort is not stable, so entries with equal order may
        // end up in any relative order.
        listUniform.Sort(delegate(hdShopGoodsDisplay obj_a, hdShopGoodsDisplay obj_b)
        {
            if (obj_a.m_nDisplayOrder > obj_b.m_nDisplayOrder)
            {
                return 1;
            }
            else if (obj_a.m_nDisplayOrder < obj_b.m_nDisplayOrder)
            {
                return -1;
            }
            return 0;
        }
        );

        //정렬 완료 후 스크롤리스트에 띄우기 전 start전에 리스트 초기화
        ReusableItemList List = m_pnlScroll.GetComponent<ReusableItemList>();

		Vector2 virtualScreen = appConfig.GetAppliedScreen();
		// Only the x of the grid start position is replaced with 47; y and z are kept.
		List.m_Grid_InitialPosition = new Vector3(47f, List.m_Grid_InitialPosition.y, List.m_Grid_InitialPosition.z);
        List.Clear();
    }

    /// <summary>
    /// Fills the reusable slot gobItem for position iIndex and returns false when there is nothing
    /// to show there, leaving the slot unfilled. The guard checks iIndex against the number of
    /// display entries, e.g. with 3 entries, iIndex 3 fails because 3 &lt; 4.
    /// </summary>
    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        if (listUniform == null || listUniform.Count <= 0)
            return false;

        if (listUniform.Count < iIndex + 1)
            return false;

        // Zero-padded to five digits, e.g. index 12 gives "Item_00012"; z is pinned to -1.
        gobItem.name = "Item_" + iIndex.ToString("00000");
        gobItem.transform.localPosition = new Vector3(gobItem.transform.localPosition.x, gobItem.transform.localPosition.y, -1f);

        bool bIsAsset = false;

        // Goods linked to the display entry at iIndex; each one drives one pass of the fill loop
        // further down.
        List<IBaseData> temLinked = listUniform[iIndex].m_linkShopGoods.GetLinked();

        appDataMain dataMine = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        appDataTeamBasic team = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        // Current local time in the same T_MINIDATETIME form as the sell and discount dates, so
        // they can be compared directly.
        DateTime since = DateTime.Now;
        T_MINIDATETIME currentTime;
        T_MINIDATETIME.Datetime2Minidate(ref since, out currentTime);

        hdShopGoods hdSellItem = null;

        // Counts goods links across all display entries in list order; it equals a display entry's
        // own list index only while each entry links exactly one goods.
        int nPos = 0;


        for (int i = 0; i < listUniform.Count; i++)
        {
            List<IBaseData> temLinkedEx = listUniform[i].m_linkShopGoods.GetLinked();
            foreach (IBaseData tempArrived in temLinkedEx)
            {
                dataLinkBase tableData     = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_Goods);
                List<IBaseData> tempLinked = tableData.GetLinked();
                foreach (IBaseData hdTemp in tempLinked)
                {
                    hdShopGoods shopGoods = (hdShopGoods)hdTemp;
                    // Only the link at flat position iIndex is considered. For example, if entry A
                    // links two goods and entry B links one, positions 0 and 1 belong to A and
                    // position 2 belongs to B. If several table rows share the index, the last one
                    // whose window matches wins.
                    if (shopGoods.GetIndex() == tempArrived.GetIndex() && nPos == iIndex)
                    {
                        T_MINIDATETIME begin = dataMine.GetLocalMinidate(shopGoods.m_dateSellBegin);
                        T_MINIDATETIME end = dataMine.GetLocalMinidate(shopGoods.m_dateSellEnd);
                        // Both ends of the sell window are inclusive and are converted to local
                        // time by GetLocalMinidate first.
                        if (begin <= currentTime && end >= currentTime)
                        {
                            hdSellItem = shopGoods;
                            appLog.LogWarning("hdSellItem = hdData : " + hdSellItem.GetIndex());
                        }
                    }
                }
                nPos++;
            }
        }

        // Reached when the goods at that position is outside its sell window or is not found in
        // the goods table.
        if (hdSellItem == null)
        {
            appLog.Log("null == hdSellItem");
            return false;
        }

        ItemShopUniformItem itemUI = gobItem.GetComponent<ItemShopUniformItem>();
        itemUI.m_hdItemData = hdSellItem;

        // Every step below is repeated for each goods linked to the entry, so with several links
        // the slot ends up showing the state written by the last one. Badges, discount dates and
        // most prices come from hdSellItem, while ownership, payment type, bonus money and league
        // limits come from hdData.
        foreach (IBaseData hdTemp in temLinked)
        {
            hdShopGoods hdData = (hdShopGoods)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_Goods, hdTemp.GetIndex());

            // Ownership decides later whether the purchased marker or the buy button is shown.
            bIsAsset = utilCommon.utilSingleTon<appUIMgr>.Instance.CheckOwned(hdData);

            // A non-zero flag shows the badge; zero hides it, so a reused slot never keeps a badge
            // from earlier data.
            if (hdSellItem.m_byIsHot == 0)            //hot 
            {
                itemUI.m_sprHot.gameObject.SetActive(false);
            }
            else
            {
                itemUI.m_sprHot.gameObject.SetActive(true);
            }

            if (hdSellItem.m_byIsNewArrived == 0)   //new
            {
                itemUI.m_sprNew.gameObject.SetActive(false);
            }
            else
            {
                itemUI.m_sprNew.gameObject.SetActive(true);
            }

            bool bIsDicount = false;

            T_MINIDATETIME beginDiscount = dataMine.GetLocalMinidate(hdSellItem.m_dateDiscountBegin);
            T_MINIDATETIME endDiscount = dataMine.GetLocalMinidate(hdSellItem.m_dateDiscountEnd);
            // Same inclusive local-time comparison as the sell window; outside it the normal-price
            // button is used.
            if (beginDiscount <= currentTime && endDiscount >= currentTime)
            {
                bIsDicount = true;
            }

            if (bIsDicount)
            {
                itemUI.m_ibtNotSaleIbtn.gameObject.SetActive(false);//할인 안된 상태가 보이지 않음
                itemUI.m_sprNotSaleIbtnBg.gameObject.SetActive(false);

                itemUI.m_sprSale.gameObject.SetActive(true);
                itemUI.m_lblSale.gameObject.SetActive(true);
                // Rate shown as a percentage, e.g. a discount rate of 30 becomes "30%".
                itemUI.m_lblSale.text = hdSellItem.m_byRateDiscount.ToString() + "%";
                itemUI.m_ibtSaleIbtn.gameObject.SetActive(true);
                itemUI.m_lblSaleIbtnOrgSum.text = hdSellItem.m_fPriceOrgin.ToString();

                itemUI.m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
                itemUI.m_lblSaleIbtnSum.text = hdSellItem.m_fPriceDiscount.ToString();
                itemUI.m_sprSaleIbtnIcon.gameObject.SetActive(true);

                // For goods index 7 or real-money payment, the price texts replace the values set
                // just above. The labels are centred and nudged left by 20 and 15. The original
                // price comes from the cached currency string when
                // ItemShopScene.m_sta_DicCurrentcy has one for this goods, otherwise from
                // GetStringCurrency. The discounted price is shown as "USD " plus the number (e.g.
                // 0.99 gives "USD 0.99"), and both currency icons are hidden.
                if(hdData.GetIndex() == 7 || hdData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                {
                    itemUI.m_lblSaleIbtnOrgSum.pivot = UIWidget.Pivot.Center;
                    itemUI.m_lblSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                    itemUI.m_lblSaleIbtnOrgSum.transform.localPosition = new Vector3(itemUI.m_lblSaleIbtnOrgSum.transform.localPosition.x - 20, itemUI.m_lblSaleIbtnOrgSum.transform.localPosition.y, itemUI.m_lblSaleIbtnOrgSum.transform.localPosition.z);
                    itemUI.m_lblSaleIbtnSum.transform.localPosition = new Vector3(itemUI.m_lblSaleIbtnSum.transform.localPosition.x - 15, itemUI.m_lblSaleIbtnSum.transform.localPosition.y, itemUI.m_lblSaleIbtnSum.transform.localPosition.z);

                    string _strAmount;
                    if (!ItemShopScene.m_sta_DicCurrentcy.TryGetValue(hdData.GetIndex(), out _strAmount))
                    {
                        itemUI.m_lblSaleIbtnOrgSum.text = ItemShopScene.GetStringCurrency(hdData.GetIndex());
                    }
                    else
                    {
                        itemUI.m_lblSaleIbtnOrgSum.text = _strAmount;
                    }

                    itemUI.m_sprSaleIbtnOrgIcon.gameObject.SetActive(false);
                    itemUI.m_lblSaleIbtnSum.text = "USD " + hdData.m_fPriceDiscount.ToString();
                    itemUI.m_sprSaleIbtnIcon.gameObject.SetActive(false);
                }

                // Owned goods show the purchased marker in place of the sale button.
                if (bIsAsset)
                {
                    itemUI.m_pPurchased.SetActive(true);
                    itemUI.m_ibtSaleIbtn.gameObject.SetActive(false);
                }
                else
                {
                    itemUI.m_pPurchased.SetActive(false);
                    itemUI.m_ibtSaleIbtn.gameObject.SetActive(true);
                }
            }
            else
            {
                itemUI.m_ibtSaleIbtn.gameObject.SetActive(false);//할인 상태가 보이지 않음
                itemUI.m_sprSaleIbtnBg.gameObject.SetActive(false);

                itemUI.m_sprSale.gameObject.SetActive(false);
                itemUI.m_lblSale.gameObject.SetActive(false);
                itemUI.m_ibtNotSaleIbtn.gameObject.SetActive(true);//할인 상태가 보이지 않음

                // Same currency-string lookup as the discounted case, but the single price label
                // is centred at x 0 with a line width of 120; other payment types show
                // m_fPriceOrgin as plain text.
                if (hdData.GetIndex() == 7 || hdData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                {
                    itemUI.m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                    itemUI.m_lblNotSaleIbtnSum.transform.localPosition = new Vector3(0, itemUI.m_lblNotSaleIbtnSum.transform.localPosition.y, itemUI.m_lblNotSaleIbtnSum.transform.localPosition.z);
                    itemUI.m_lblNotSaleIbtnSum.lineWidth = 120;

                    string _strAmount;
                    if (!ItemShopScene.m_sta_DicCurrentcy.TryGetValue(hdData.GetIndex(), out _strAmount))
                    {
                        itemUI.m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency(hdData.GetIndex());
                    }
                    else
                    {
                        itemUI.m_lblNotSaleIbtnSum.text = _strAmount;
                    }
                }
                else
                {
                    itemUI.m_lblNotSaleIbtnSum.text = hdSellItem.m_fPriceOrgin.ToString();
                }

                // Owned goods show the purchased marker in place of the normal-price button.
                if (bIsAsset)
                {
                    itemUI.m_pPurchased.SetActive(true);
                    itemUI.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                }
                else
                {
                    itemUI.m_pPurchased.SetActive(false);
                    itemUI.m_ibtNotSaleIbtn.gameObject.SetActive(true);
                }
            }


            dataLinkBase tableData              = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
            List<IBaseData> tableLinked         = tableData.GetLinked();
            // Both uniform colour sprites are hidden first; only the Uniform branch below passes
            // them on to SetUniformDotPatternSprites.
            itemUI.m_sprUniformColor.gameObject.SetActive(false);
            itemUI.m_sprUniformColorPattern.gameObject.SetActive(false);

            string strEffect = string.Empty;

            foreach (IBaseData tableHd in tableLinked)
            {
                hdShopGoodsElement data = (hdShopGoodsElement)tableHd;
                List<IBaseData> linked = data.m_linkShopGoods.GetLinked();

                foreach (IBaseData templinked in linked)
                {
                    // Only goods-element rows that link to the chosen goods set the icon, count
                    // and texts.
                    if (templinked.GetIndex() == hdSellItem.GetIndex())
                    {
                        ItemTypeCheck(ref itemUI.m_tfbItemIcon, data.m_eShopGoodsType, hdSellItem.m_strIcon);

                        // The literal string "null" in the data means there is no description, so
                        // the second description line is emptied and hidden.
                        if (hdSellItem.m_strDesc == "null")
                        {
                            itemUI.m_lblItemDesc2.text = string.Empty;
                            itemUI.m_lblItemDesc2.gameObject.SetActive(false);
                        }

                        // A count of 0 is shown as "x 1"; otherwise the count is used, e.g. 5
                        // gives the localized label followed by " x 5".
                        if (data.m_nParam2 == 0)
                        {
                            itemUI.m_lblItemCount.gameObject.SetActive(true);
                            itemUI.m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x 1";
                        }
                        else
                        {
                            itemUI.m_lblItemCount.gameObject.SetActive(true);
                            itemUI.m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x " + data.m_nParam2.ToString();
                        }

                        if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
                        {
                            // Items replace the count text with the bare count, e.g. "x5". The
                            // localized description has the effect text from GetStringItemEffect
                            // inserted as its {0}.
                            itemUI.m_lblItemCount.text = "x" + data.m_nParam2.ToString();

                            strEffect = ItemShopNH.GetStringItemEffect(data);
                            itemUI.m_lblItemDesc1.text = hdData.m_strGoodsName;

                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strDesc), strEffect);
                        }
                        else if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
                        {
                            itemUI.m_lblItemDesc1.text = hdData.m_strGoodsName;
                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = hdData.m_strDesc;
                        }
                        else if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                        {
                            itemUI.m_lblItemDesc1.text = hdData.m_strGoodsName;
                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = hdData.m_strDesc;

                            UIDefineInfo.SetUniformDotPatternSprites(data.m_nParam1, itemUI.m_sprUniformColor, itemUI.m_sprUniformColorPattern);

                        }
                        else if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            itemUI.m_lblItemCount.gameObject.SetActive(false);
                            itemUI.m_lblItemDesc1.text = hdData.m_strGoodsName;
                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = hdData.m_strDesc;
                        }
                        else if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                        {
                            itemUI.m_lblItemCount.gameObject.SetActive(false);
                            // Name and description are localized format strings whose {0} is
                            // always filled with 1.
                            itemUI.m_lblItemDesc1.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strGoodsName), 1); //intended
                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdSellItem.m_strDesc), 1);    //intended
                        }
                        else if (data.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                        {
                            if (hdData.m_strDesc != "null")
                                itemUI.m_lblItemDesc2.text = hdData.m_strDesc;

                            itemUI.m_lblItemCount.gameObject.SetActive(false);
                            // Fund names go through GetLocalString instead of being shown raw.
                            itemUI.m_lblItemDesc1.text = UIDefineInfo.GetLocalString(hdData.m_strGoodsName);
                        }
                    }
                }

                // Runs once per goods-element row, matched or not, and depends only on hdData, so
                // every pass writes the same result. With no bonus, the bonus widgets are hidden
                // and the count label moves up to the bonus label's y.
                if (hdData.m_nBonudGameMoney == 0)
                {
                    itemUI.m_lblItemGetMoney.gameObject.SetActive(false);
                    itemUI.m_lblItemGetMoneyIcon.gameObject.SetActive(false);
                    itemUI.m_lblBonusText.gameObject.SetActive(false);
                    itemUI.m_lblItemCount.transform.localPosition = new Vector3(itemUI.m_lblItemCount.transform.localPosition.x, itemUI.m_lblBonusText.transform.localPosition.y, itemUI.m_lblItemCount.transform.localPosition.z);
                }
                else
                {
                    itemUI.m_lblItemGetMoney.gameObject.SetActive(true);
                    itemUI.m_lblItemGetMoneyIcon.gameObject.SetActive(true);
                    itemUI.m_lblBonusText.gameObject.SetActive(true);

                    itemUI.m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";
                    Vector2 lblSize = itemUI.m_lblBonusText.relativeSize;
                    int fontSize = itemUI.m_lblBonusText.font.size;
                    float temp = (lblSize.x * itemUI.m_lblBonusText.transform.localScale.x);
                    // The icon is placed 5 units after the label's rendered width (relativeSize.x
                    // times scale.x). For example, label x 10, relative width 4 and scale 20 give
                    // a width of 80, putting the icon at 95.
                    itemUI.m_lblItemGetMoneyIcon.transform.localPosition = new Vector3(itemUI.m_lblBonusText.transform.localPosition.x + (temp) + 5, itemUI.m_lblItemGetMoneyIcon.transform.localPosition.y, itemUI.m_lblItemGetMoneyIcon.transform.localPosition.z);
                    // Grouped with commas, e.g. 1500 becomes "1,500". The amount is placed 5 units
                    // past the icon's x plus its scale.x width, e.g. an icon at 95 with width 30
                    // puts the amount at 130.
                    itemUI.m_lblItemGetMoney.text = hdData.m_nBonudGameMoney.ToString("###,##0");
                    itemUI.m_lblItemGetMoney.transform.localPosition = new Vector3(itemUI.m_lblItemGetMoneyIcon.transform.localPosition.x + itemUI.m_lblItemGetMoneyIcon.transform.localScale.x + 5, itemUI.m_lblItemGetMoney.transform.localPosition.y, itemUI.m_lblItemGetMoney.transform.localPosition.z);
                }
            }
            // The team's regular league level must lie within the goods' minimum and maximum
            // limits, both inclusive. Otherwise, e.g. limits 3 to 5 with level 6, both buy buttons
            // and their backgrounds are hidden, overriding the owned-state choice made above.
            if (hdData.m_byMinLeagueLevelLimit > team.m_stTeamBasic.m_byRegularLeagueLevel ||
                hdData.m_byMaxLeagueLevelLimit < team.m_stTeamBasic.m_byRegularLeagueLevel)
            {
                itemUI.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                itemUI.m_ibtSaleIbtn.gameObject.SetActive(false);
                itemUI.m_sprNotSaleIbtnBg.gameObject.SetActive(false);
                itemUI.m_sprSaleIbtnBg.gameObject.SetActive(false);
                itemUI.sprBtnBG.gameObject.SetActive(false);
            }

            // Payment types not listed here keep their current icons and colours.
            switch (hdData.m_ePaymentType)
            {
                case ePaymentType.ePaymentType_RealMoney:
                    {
                        // Real money hides the normal currency icon and the count label and
                        // colours the price green.
                        itemUI.m_sprNotSaleIbtnIcon.gameObject.SetActive(false);
                        itemUI.m_lblItemCount.gameObject.SetActive(false);

                        itemUI.m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
                    }
                    break;
                case ePaymentType.ePaymentType_Cash:
                    {
                        // Cash, game money and friend point each set both price icons to their own
                        // sprite and set the price label colours.
                        itemUI.m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
                        itemUI.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";

                        itemUI.m_lblNotSaleIbtnSum.color = new Color(255f, 203f, 0f);
                        itemUI.m_lblSaleIbtnOrgSum.color = new Color(255f, 203f, 0f);
                        itemUI.m_lblSaleIbtnSum.color = new Color(255f, 203f, 0f);
                    }
                    break;
                case ePaymentType.ePaymentType_GameMoney:
                    {
                        itemUI.m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                        itemUI.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";

                        itemUI.m_lblNotSaleIbtnSum.color = new Color(255f, 255f, 255f);
                        itemUI.m_lblSaleIbtnOrgSum.color = new Color(255f, 255f, 255f);
                        itemUI.m_lblSaleIbtnSum.color    = new Color(255f, 255f, 255f);
                    }
                    break;
                case ePaymentType.ePaymentType_FriendPoint:
                    {
                        itemUI.m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
                        itemUI.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";

                        itemUI.m_lblNotSaleIbtnSum.color = new Color(255f, 255f, 255f);
                        itemUI.m_lblSaleIbtnOrgSum.color = new Color(255f, 255f, 255f);
                        itemUI.m_lblSaleIbtnSum.color = new Color(255f, 255f, 255f);
                    }
                    break;
            }
        }
        return true;
    }

    public void SetListItems(List<hdShopGoodsDisplay> ltData)
    {

    }

    /// <summary>
    /// Walking from the last entry to the first keeps the remaining indices valid as each one is
    /// removed. The reference is then nulled, so a second call finds null and does nothing.
    /// </summary>
    public void ClearScroll()
    {
        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for (int i = (m_pScrollItem.Count - 1); i >= 0; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }

            m_pScrollItem.Clear();
        }

        m_pScrollItem = null;
    }

    /// <summary>
    /// Turns on the icon texture, loads it at runtime by icon name, and sets its local scale by
    /// goods type: 182x159 for Cash and Fund, 192x169 for RandomPlayer, 125x125 for Emblem, 173x150
    /// for Uniform and 202x177 for all others. The z scale is always 1.
    /// </summary>
    private void ItemTypeCheck(ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName)
    {
        pTfb.gameObject.SetActive(true);
        pTfb.SetTextureRuntime(sItemName);


        float transformY = 0f;
        float transformX = 0f;
        switch (eType)
        {
            case eShopGoodsType.eShopGoodsType_Cash:
            case eShopGoodsType.eShopGoodsType_Fund:
                {
                    transformY = 159f;
                    transformX = 182;
                }
                break;
            case eShopGoodsType.eShopGoodsType_RandomPlayer:
                {
                    transformY = 169f;
                    transformX = 192f;
                }
                break;
			case eShopGoodsType.eShopGoodsType_Emblem:
				{
					transformY = 125f;
					transformX = 125f;
				}
				break;
			case eShopGoodsType.eShopGoodsType_Uniform:
                {
                    transformY = 150f;
                    transformX = 173f;
                }
                break;
            default:
                {
                    transformY = 177f;
                    transformX = 202f;
                }
                break;
        }

        pTfb.transform.localScale = new Vector3(transformX, transformY, 1f);
    }




    void DrawItemList()
    { 
        Vector2 virtualArea = appConfig.GetVirtualScreen();

        // Integer division: 4 / 3 gives 1, so the height is (1 + 1) * 441 = 882.
        // m_iExpectedHorizontalItemCount must not be 0.
        float fScrollHeight = (1 + 4 / m_iExpectedHorizontalItemCount) * m_con_fItemSpaceHeight;

        // The collider spans the full virtual width and is centred at half that width. Vertically
        // it is centred at -132 - 882 / 2 = -573, so it runs down from the list start by the whole
        // scroll height, with a thin depth of 0.1.
        DragBoxCollider.center = new Vector3(virtualArea.x / 2, m_con_fItemStartPosY - fScrollHeight / 2, 0);
        DragBoxCollider.size = new Vector3(virtualArea.x, fScrollHeight, 0.1f);

    }


}
