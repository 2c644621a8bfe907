/*
 * Builds a grid of shop goods. SetListItems clears the old cells, sorts the display entries by
 * display order and keeps the linked goods whose sell window contains the current local time. It
 * then clones a template cell for each linked goods and fills in its price, discount, ownership,
 * league limit, description, bonus and payment widgets. GetStringItemEffect turns an item's effect
 * parameters into the text placed in its description, and ItemTypeCheck loads and scales the goods
 * icon. ClearScroll destroys the cloned cells, and Start only sizes the drag collider, so the grid
 * stays empty until a caller passes data to SetListItems.
 */
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;
using contentsBase;
using dataCommon;
using System;

/// <summary>
/// MonoBehaviour that owns the cells it clones. The public panel, template and collider references
/// must be assigned in the scene, because the methods use them without null checks.
/// </summary>
public class ItemShopNH : MonoBehaviour
{
    //Panel
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    /// <summary>
    /// Template cell that every grid cell is cloned from. SetListItems turns it on only while
    /// cloning and hides it again afterwards, so only the clones stay visible.
    /// </summary>
    public UIDragPanelContents m_dbcScrollItem;
    /// <summary>
    /// Cloned cells in creation order. The list is null before the first fill, after ClearScroll,
    /// and after a fill with null or empty data.
    /// </summary>
    List<ItemShopNHItem> m_pScrollItem;

    //아이템 셀의 픽셀 높이
    const float m_con_fItemSpaceHeight = 441;
    //아이템 시작 위치의 픽셀 높이
    const float m_con_fItemStartPosY = -132;

    //기대되는 수평 개수. 3 or 4여야 한다.
    int m_iExpectedHorizontalItemCount = 3;
    //드래그 판정 용 콜라이더
    public BoxCollider DragBoxCollider;

    /// <summary>
    /// Only sizes the drag area. The list itself is filled when another component calls
    /// SetListItems.
    /// </summary>
    void Start()
    {
        DrawItemList();
    }

    /// <summary>
    /// Rebuilds the whole grid from the given display entries. The entries list is reordered in
    /// place, so the caller's list is sorted by display order afterwards.
    /// </summary>
    public void SetListItems(List<hdShopGoodsDisplay> ltData)
    {
        // Clearing first means that null or empty input leaves an empty grid instead of the
        // previous one.
        ClearScroll();

        if (null == ltData)
            return;

        if (0 >= ltData.Count)
            return;

        // Serves only as the swap slot in the sort below; the new instance is overwritten before
        // it is ever read.
        hdShopGoodsDisplay pTemp = new hdShopGoodsDisplay();

        //먼저 ltData안의 MenuOrder 순서대로 sort부터 한다.

        appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject(16, 0L);
        // Main data converts table dates to local mini dates, and team basic data supplies the
        // regular league level used for the purchase limit.
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject(3, 0L);

        // The current local time is converted once into the same mini date form as the table
        // dates, so every sell and discount window below is compared against one instant.
        DateTime cTime = DateTime.Now;
        T_MINIDATETIME mNow;
        T_MINIDATETIME.Datetime2Minidate(ref cTime, out mNow);

        // Exchange sort by ascending m_nDisplayOrder: any later entry with a smaller order is
        // swapped into slot i. For example, orders 3,1,2 become 1,3,2 and then 1,2,3. Entries with
        // equal orders are never swapped with each other.
        for (int i = 0; i < ltData.Count - 1; i++)
            for (int j = i + 1; j < ltData.Count; j++)
                if (ltData[i].m_nDisplayOrder > ltData[j].m_nDisplayOrder)
                {
                    //swap
                    pTemp = ltData[i];
                    ltData[i] = ltData[j];
                    ltData[j] = pTemp;
                }

        //이건 ShopLinkedTable
        //기간 조건을 확인하고 리스트에 넣어준다. 

        //그리고 이것이 최종인 리스트이다.
        List<hdShopGoods> ltResultList = new List<hdShopGoods>();
        // For each linked goods of each sorted entry, scans the whole goods table for rows with
        // the same index and keeps those whose sell window includes now. ltResultList therefore
        // follows the sorted display order.
        for (int i = 0; i < ltData.Count; i++)
        {
            List<IBaseData> ltBaseData = ltData[i].m_linkShopGoods.GetLinked();
            foreach (IBaseData pBaseData in ltBaseData)
            {                
                dataLinkBase pTableGoods = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_Goods);
                List<IBaseData> ltTemplateGoods = pTableGoods.GetLinked();
                foreach (IBaseData pTemplateData in ltTemplateGoods)
                {
                    hdShopGoods pdataShopGoods = (hdShopGoods)pTemplateData;
                    if (pdataShopGoods.GetIndex() == pBaseData.GetIndex())
                    {
                        T_MINIDATETIME mBegin = pDataMain.GetLocalMinidate(pdataShopGoods.m_dateSellBegin);
                        T_MINIDATETIME mEnd = pDataMain.GetLocalMinidate(pdataShopGoods.m_dateSellEnd);
                        // Both ends are inclusive, so goods whose begin or end equals now still
                        // count as on sale.
                        if ((mBegin <= mNow) && (mEnd >= mNow))
                            ltResultList.Add(pdataShopGoods);
                    }
                }
            }
        }

        // A fresh list is created here because ClearScroll always leaves the field null.
        m_pScrollItem = new List<ItemShopNHItem>();

        // The template is switched on before cloning so the clones come out active; it is switched
        // off again after the loop.
        m_dbcScrollItem.gameObject.SetActive(true);
        // One clone is added for each linked goods of each entry. The entry position n selects
        // both the cell in m_pScrollItem and the filtered goods row in ltResultList that fills it.
        for (int n = 0; n < ltData.Count; n++)
        {
            List<IBaseData> ltBaseData = ltData[n].m_linkShopGoods.GetLinked();
            bool isOwned = false;
            foreach (IBaseData pBaseData in ltBaseData)
            {
                // The goods row looked up here by the linked index drives the ownership check,
                // most name and description texts, the bonus money and the payment icon. Price,
                // discount, badge flags and league limits come from ltResultList[n] instead.
                hdShopGoods pdataShopGoods = (hdShopGoods)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Shop_Goods, pBaseData.GetIndex());
                isOwned = appUIMgr.Instance.CheckOwned(pdataShopGoods);
                // Cells are laid out three per row, 310 apart horizontally and 450 apart
                // vertically. For n = 4, (4+3)%3 = 1 gives an x offset of 310 and 4/3 = 1 gives a
                // y offset of 450, so the cell sits in the second column of the second row,
                // measured right of and below the template.
                float pv3X = ((n+3)%3) * 310;
                float pv3Y = (n/3) * 450;

                // Each clone is added as a child of the draggable panel's object, then placed,
                // given the template's layer and named.
                m_pScrollItem.Add(NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject).GetComponent<ItemShopNHItem>());


                m_pScrollItem[n].transform.localPosition = new Vector3(m_dbcScrollItem.transform.localPosition.x + pv3X, m_dbcScrollItem.transform.localPosition.y - pv3Y, m_dbcScrollItem.transform.localPosition.z);
                m_pScrollItem[n].gameObject.layer = m_dbcScrollItem.gameObject.layer;
                // Names cells with a zero-padded four-digit counter; for example, n = 7 gives
                // item_0007.
                m_pScrollItem[n].name = string.Format("item_{0:D4}", n);
                // The cell keeps its goods row, and the payment type and currency checks below
                // read it back through m_hdItemData.
                m_pScrollItem[n].m_hdItemData = ltResultList[n];

                //Sale정보 
                if (ltResultList[n].m_byIsHot == 0)
                    m_pScrollItem[n].m_sprHot.gameObject.SetActive(false);
                else
                    m_pScrollItem[n].m_sprHot.gameObject.SetActive(true);

                if (ltResultList[n].m_byIsNewArrived == 0)
                    m_pScrollItem[n].m_sprNew.gameObject.SetActive(false);
                else
                    m_pScrollItem[n].m_sprNew.gameObject.SetActive(true);

                //Discount Time Check
                bool bShowDiscountInfo = false;
                // The discount window uses the same inclusive rule as the sell window. When it
                // holds, the sale button shows the rate with a percent sign, the original price
                // and the discounted price; otherwise only the plain price button is shown.
                T_MINIDATETIME mBeginDiscount = pDataMain.GetLocalMinidate(ltResultList[n].m_dateDiscountBegin);
                T_MINIDATETIME mEndDiscount = pDataMain.GetLocalMinidate(ltResultList[n].m_dateDiscountEnd);
                if ((mBeginDiscount <= mNow) && (mEndDiscount >= mNow))
                    bShowDiscountInfo = true;

                if (bShowDiscountInfo)
                {
                    m_pScrollItem[n].m_ibtNotSaleIbtn.gameObject.SetActive(false);
                    m_pScrollItem[n].m_sprNotSaleIbtnBg.gameObject.SetActive(false);

                    m_pScrollItem[n].m_lblSale.gameObject.SetActive(true);
                    m_pScrollItem[n].m_lblSale.text = ltResultList[n].m_byRateDiscount.ToString() + "%";
                    m_pScrollItem[n].m_ibtSaleIbtn.gameObject.SetActive(true);
                    m_pScrollItem[n].m_lblSaleIbtnOrgSum.text = ltResultList[n].m_fPriceOrgin.ToString();
                    m_pScrollItem[n].m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
                    m_pScrollItem[n].m_lblSaleIbtnSum.text = ltResultList[n].m_fPriceDiscount.ToString();
                    m_pScrollItem[n].m_sprSaleIbtnIcon.gameObject.SetActive(true);


                    //광고 제거의 경우에는 무조건 USD로 표시한다.
                    if ((ltResultList[n].GetIndex() == 7)
                        || m_pScrollItem[n].m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                    {
                        m_pScrollItem[n].m_lblSaleIbtnOrgSum.pivot = UIWidget.Pivot.Center;
                        m_pScrollItem[n].m_lblSaleIbtnSum.pivot = UIWidget.Pivot.Center;

                        m_pScrollItem[n].m_lblSaleIbtnOrgSum.transform.localPosition =
                            new Vector3(m_pScrollItem[n].m_lblSaleIbtnOrgSum.transform.localPosition.x - 20,
                            m_pScrollItem[n].m_lblSaleIbtnOrgSum.transform.localPosition.y,
                            m_pScrollItem[n].m_lblSaleIbtnOrgSum.transform.localPosition.z);

                        m_pScrollItem[n].m_lblSaleIbtnSum.transform.localPosition =
                            new Vector3(m_pScrollItem[n].m_lblSaleIbtnSum.transform.localPosition.x - 15,
                            m_pScrollItem[n].m_lblSaleIbtnSum.transform.localPosition.y,
                            m_pScrollItem[n].m_lblSaleIbtnSum.transform.localPosition.z);

                        string strCurrencyDisplayValue;
                        // A cached display string from the scene's static dictionary is preferred;
                        // if there is none, ItemShopScene.GetStringCurrency builds the text from
                        // the goods index.
                        if (!ItemShopScene.m_sta_DicCurrentcy.TryGetValue(m_pScrollItem[n].m_hdItemData.GetIndex(), out strCurrencyDisplayValue))
                            m_pScrollItem[n].m_lblSaleIbtnOrgSum.text = ItemShopScene.GetStringCurrency(m_pScrollItem[n].m_hdItemData.GetIndex());
                        else
                            m_pScrollItem[n].m_lblSaleIbtnOrgSum.text = strCurrencyDisplayValue;
                        m_pScrollItem[n].m_sprSaleIbtnOrgIcon.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblSaleIbtnSum.text = "USD " + ltResultList[n].m_fPriceDiscount.ToString();
                        m_pScrollItem[n].m_sprSaleIbtnIcon.gameObject.SetActive(false);
                    }

                    // Owned goods show the purchased marker in place of the sale button.
                    if (isOwned)
                    {
                        m_pScrollItem[n].m_pPurchased.SetActive(true);
                        m_pScrollItem[n].m_ibtSaleIbtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_pScrollItem[n].m_pPurchased.SetActive(false);
                        m_pScrollItem[n].m_ibtSaleIbtn.gameObject.SetActive(true);
                    }
                }
                else
                {
                    // Outside the discount window all sale widgets are hidden and the plain price
                    // button is used, again replaced by the purchased marker when the goods are
                    // owned.
                    m_pScrollItem[n].m_ibtSaleIbtn.gameObject.SetActive(false);
                    m_pScrollItem[n].m_sprSaleIbtnBg.gameObject.SetActive(false);
                    m_pScrollItem[n].m_sprSale.gameObject.SetActive(false);
                    m_pScrollItem[n].m_lblSale.gameObject.SetActive(false);
                    m_pScrollItem[n].m_ibtNotSaleIbtn.gameObject.SetActive(true);
                    m_pScrollItem[n].m_lblNotSaleIbtnSum.text = ltResultList[n].m_fPriceOrgin.ToString();
                    if (isOwned)
                    {
                        m_pScrollItem[n].m_pPurchased.SetActive(true);
                        m_pScrollItem[n].m_ibtNotSaleIbtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_pScrollItem[n].m_pPurchased.SetActive(false);
                        m_pScrollItem[n].m_ibtNotSaleIbtn.gameObject.SetActive(true);
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.text = ltResultList[n].m_fPriceOrgin.ToString();
                    }
                }
                //리그 레벨 제한에 따른 처리 (직접구매 버튼만 제한)
                if (ltResultList[n].m_byMinLeagueLevelLimit > pDataTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel ||
                    ltResultList[n].m_byMaxLeagueLevelLimit < pDataTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel)
                {
                    // The buttons and their backgrounds are hidden when the team's regular league
                    // level is below the minimum or above the maximum. Both limits are inclusive,
                    // so a level equal to either bound keeps the buttons.
                    m_pScrollItem[n].m_ibtNotSaleIbtn.gameObject.SetActive(false);
                    m_pScrollItem[n].m_ibtSaleIbtn.gameObject.SetActive(false);
                    m_pScrollItem[n].m_sprNotSaleIbtnBg.gameObject.SetActive(false);
                    m_pScrollItem[n].m_sprSaleIbtnBg.gameObject.SetActive(false);
                    m_pScrollItem[n].sprBtnBG.gameObject.SetActive(false);
                }
                // Every goods element row is scanned. Each of its linked goods whose index equals
                // this cell's filtered goods sets the cell's count, icon and type-specific texts.
                dataLinkBase pTableGoodsElement = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
                List<IBaseData> ltTemplateGoodsElement = pTableGoodsElement.GetLinked();
                string strValue = string.Empty;
                foreach (IBaseData pTemplateData in ltTemplateGoodsElement)
                {
                    hdShopGoodsElement pShopGoodsElement = (hdShopGoodsElement)pTemplateData;//get ShopGoodsElement
                    List<IBaseData> ltElementShopGoods = pShopGoodsElement.m_linkShopGoods.GetLinked();
                    foreach (IBaseData pData in ltElementShopGoods)
                    {
                        if (pData.GetIndex() == ltResultList[n].GetIndex())
                        {
                            //이중 loop로 shopgoods data와 element data의 매칭이 끝난 상황이므로 여기서 찾아 세팅한다. 

                            if (pShopGoodsElement.m_nParam2 == 0)
                            {
                                // An m_nParam2 of 0 is shown as a count of 1; any other value is
                                // shown as is, so 5 gives " x 5" after the localized label.
                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(true);
                                m_pScrollItem[n].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x 1";

                            }
                            else
                            {
                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(true);
                                m_pScrollItem[n].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x " + pShopGoodsElement.m_nParam2.ToString();
                            }
                            // The uniform colour sprites are hidden first so that only the uniform
                            // branch turns them back on.
                            m_pScrollItem[n].m_sprUniformColor.gameObject.SetActive(false);
                            m_pScrollItem[n].m_sprUniformColorPattern.gameObject.SetActive(false);
                            // The icon is scaled by the element's type, but its texture name comes
                            // from the filtered goods row.
                            ItemTypeCheck(ref m_pScrollItem[n].m_tfbItemIcon, pShopGoodsElement.m_eShopGoodsType, ltResultList[n].m_strIcon);
                            if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
                            {
                                // For item goods, the effect text from GetStringItemEffect fills
                                // the {0} slot of the localized description format. A description
                                // stored as the literal text "null" hides the second label
                                // instead.
                                strValue = GetStringItemEffect(pShopGoodsElement);
                                m_pScrollItem[n].m_lblItemDesc1.text = pdataShopGoods.m_strGoodsName;
                                m_pScrollItem[n].m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(ltResultList[n].m_strDesc), strValue); if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }

                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
                            {
                                m_pScrollItem[n].m_lblItemDesc1.text = pdataShopGoods.m_strGoodsName;
                                m_pScrollItem[n].m_lblItemDesc2.text = pdataShopGoods.m_strDesc; if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }

                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                            {
                                m_pScrollItem[n].m_sprUniformColor.gameObject.SetActive(true);
                                m_pScrollItem[n].m_sprUniformColorPattern.gameObject.SetActive(true);
                                m_pScrollItem[n].m_lblItemDesc1.text = pdataShopGoods.m_strGoodsName;
                                m_pScrollItem[n].m_lblItemDesc2.text = pdataShopGoods.m_strDesc; if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }


                                // The element's m_nParam1 selects the uniform dot pattern drawn
                                // into the two colour sprites.
                                UIDefineInfo.SetUniformDotPatternSprites(pShopGoodsElement.m_nParam1,
                                    m_pScrollItem[n].m_sprUniformColor, m_pScrollItem[n].m_sprUniformColorPattern);
                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                            {
                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(false);
                                m_pScrollItem[n].m_lblItemDesc1.text = pdataShopGoods.m_strGoodsName;
                                m_pScrollItem[n].m_lblItemDesc2.text = pdataShopGoods.m_strDesc; if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }

                                // Cash goods centre the plain price label at x 0 with a line width
                                // of 170.
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.lineWidth = 170;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition =
                                    new Vector3(0,
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.y,
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.z);

                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                            {
                                //랜덤 선수 표기 포맷 적용
                                m_pScrollItem[n].m_lblItemDesc1.text = string.Format(UIDefineInfo.GetStringLocalizing(ltResultList[n].m_strGoodsName), 1);
                                // Random player goods format both the name and, unless it is the
                                // literal "null", the description with the value 1.
                                if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }
                                else
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(ltResultList[n].m_strDesc), 1);
                                }

                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                            {
                                // Fund goods show the name through GetLocalString, hide the count
                                // and centre the plain price label in the same way as cash goods.
                                if (pdataShopGoods.m_strDesc == "null")
                                {
                                    m_pScrollItem[n].m_lblItemDesc2.text = string.Empty;
                                    m_pScrollItem[n].m_lblItemDesc2.gameObject.SetActive(false);
                                }

                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(false);
                                m_pScrollItem[n].m_lblItemDesc1.text = UIDefineInfo.GetLocalString(pdataShopGoods.m_strGoodsName);

                                m_pScrollItem[n].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.lineWidth = 170;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition =
                                    new Vector3(0,
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.y,
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.z);
                            }
                            else if (pShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_UseTradeMarket)
                            {
                                // Trade market goods left-align the name and put a currency string
                                // in the plain price label, looked up the same way as for
                                // discounted real-money goods.
                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(false);
                                m_pScrollItem[n].m_lblItemDesc1.text = UIDefineInfo.GetLocalString(pdataShopGoods.m_strGoodsName);
                                m_pScrollItem[n].m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.lineWidth = 170;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition = new Vector3(0, m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.y, m_pScrollItem[n].m_lblNotSaleIbtnSum.transform.localPosition.z);
                                string strCurrencyDisplayValue;
                                if (!ItemShopScene.m_sta_DicCurrentcy.TryGetValue(m_pScrollItem[n].m_hdItemData.GetIndex(), out strCurrencyDisplayValue))
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency(m_pScrollItem[n].m_hdItemData.GetIndex());
                                else
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
                                m_pScrollItem[n].m_lblItemDesc2.maxLineCount = 6;
                            }
                            else
                            {
                                // An unknown element type only logs an error; the count label and
                                // icon set above stay as they are.
                                appLog.LogError("없는 아이템 타입입니다. : " + pShopGoodsElement.m_eShopGoodsType);
                            }
                            // Real-money goods, whatever their element type, hide the count and
                            // show a currency string in the plain price label.
                            if (m_pScrollItem[n].m_hdItemData.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                            {
                                m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(false);
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                m_pScrollItem[n].m_lblNotSaleIbtnSum.lineWidth = 170;

                                string strCurrencyDisplayValue;
                                if (!ItemShopScene.m_sta_DicCurrentcy.TryGetValue(m_pScrollItem[n].m_hdItemData.GetIndex(), out strCurrencyDisplayValue))
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency(m_pScrollItem[n].m_hdItemData.GetIndex());
                                else
                                    m_pScrollItem[n].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
                                m_pScrollItem[n].m_lblItemDesc2.maxLineCount = 6;//한줄 늘어나서 추가됩니다.

                            }
                        }

                    }
                    // This bonus block and the package block below sit inside the loop over every
                    // goods element, not only the matched ones, so they run once per element row
                    // and use the goods row looked up by linked index. When there is no bonus, the
                    // count label moves up to the bonus text's y position.
                    if (pdataShopGoods.m_nBonudGameMoney == 0)
                    { //필드가 0일 때는 표시하지 않습니다.
                        m_pScrollItem[n].m_lblItemGetMoney.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblItemGetMoneyIcon.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblBonusText.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblItemCount.transform.localPosition = new Vector3(m_pScrollItem[n].m_lblItemCount.transform.localPosition.x, m_pScrollItem[n].m_lblBonusText.transform.localPosition.y, m_pScrollItem[n].m_lblItemCount.transform.localPosition.z);
                    }
                    else
                    {
                        m_pScrollItem[n].m_lblItemGetMoney.gameObject.SetActive(true);
                        m_pScrollItem[n].m_lblItemGetMoneyIcon.gameObject.SetActive(true);
                        m_pScrollItem[n].m_lblBonusText.gameObject.SetActive(true);
                        m_pScrollItem[n].m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";
                        // The layout is chained left to right: the money icon sits 5 units past
                        // the bonus label's width times its x scale, and the amount sits 5 units
                        // past the icon's x plus its x scale.
                        Vector2 v2Size = m_pScrollItem[n].m_lblBonusText.relativeSize;
                        int iFontSize = m_pScrollItem[n].m_lblBonusText.font.size;
                        float fAdjust = v2Size.x * m_pScrollItem[n].m_lblBonusText.transform.localScale.x;
                        m_pScrollItem[n].m_lblItemGetMoneyIcon.transform.localPosition = new Vector3(m_pScrollItem[n].m_lblBonusText.transform.localPosition.x + fAdjust + 5, m_pScrollItem[n].m_lblItemGetMoneyIcon.transform.localPosition.y, m_pScrollItem[n].m_lblItemGetMoneyIcon.transform.localPosition.z);
                        // The format adds the current culture's digit grouping and keeps at least
                        // one digit; for example, 12345 gives 12,345 with a comma separator.
                        m_pScrollItem[n].m_lblItemGetMoney.text = pdataShopGoods.m_nBonudGameMoney.ToString("###,##0");
                        m_pScrollItem[n].m_lblItemGetMoney.transform.localPosition = new Vector3(m_pScrollItem[n].m_lblItemGetMoneyIcon.transform.localPosition.x + m_pScrollItem[n].m_lblItemGetMoneyIcon.transform.localScale.x + 5, m_pScrollItem[n].m_lblItemGetMoney.transform.localPosition.y, m_pScrollItem[n].m_lblItemGetMoney.transform.localPosition.z);

                    }
                    // A package flag of exactly 1 left-aligns the name, colours the plain price
                    // green, hides the count and allows seven description lines; any other value
                    // centres the name and allows five. Because this runs after the matching block
                    // on each pass, these line counts replace the six set there.
                    if (ltResultList[n].m_byIsPackageItem == 1)
                    {
                        m_pScrollItem[n].m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.color = (Color)new Color32(79, 187, 7, 255);
                        m_pScrollItem[n].m_lblItemCount.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblItemDesc2.maxLineCount = 7;
                    }
                    else
                    {
                        m_pScrollItem[n].m_lblItemDesc1.pivot = UIWidget.Pivot.Center;
                        m_pScrollItem[n].m_lblItemDesc2.maxLineCount = 5;
                    }
                }

                //가격 지불 수단 아이콘 업데이트
                switch (pdataShopGoods.m_ePaymentType)
                {
                    // The payment icon and price colour follow the goods row looked up by linked
                    // index. Real money hides the plain price icon and colours the price green,
                    // while cash, game money and friend points set a named sprite on both buttons.
                    // Other payment types leave the cell unchanged.
                    case ePaymentType.ePaymentType_RealMoney:
                        m_pScrollItem[n].m_sprNotSaleIbtnIcon.gameObject.SetActive(false);
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.color = (Color)new Color32(79, 187, 7, 255);
                        break;
                    case ePaymentType.ePaymentType_Cash:
                        m_pScrollItem[n].m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
                        m_pScrollItem[n].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.color = new Color(255.0f, 203.0f, 0.0f);
                        m_pScrollItem[n].m_lblSaleIbtnOrgSum.color = new Color(255.0f, 203.0f, 0.0f);
                        m_pScrollItem[n].m_lblSaleIbtnSum.color = new Color(255.0f, 203.0f, 0.0f);
                        break;
                    case ePaymentType.ePaymentType_GameMoney:
                        m_pScrollItem[n].m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                        m_pScrollItem[n].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.color = new Color(255.0f, 255.0f, 255.0f);
                        m_pScrollItem[n].m_lblSaleIbtnOrgSum.color = new Color(255.0f, 255.0f, 255.0f);
                        m_pScrollItem[n].m_lblSaleIbtnSum.color = new Color(255.0f, 255.0f, 255.0f);
                        break;
                    case ePaymentType.ePaymentType_FriendPoint:
                        m_pScrollItem[n].m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
                        m_pScrollItem[n].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";
                        m_pScrollItem[n].m_lblNotSaleIbtnSum.color = new Color(255.0f, 255.0f, 255.0f);
                        m_pScrollItem[n].m_lblSaleIbtnOrgSum.color = new Color(255.0f, 255.0f, 255.0f);
                        m_pScrollItem[n].m_lblSaleIbtnSum.color = new Color(255.0f, 255.0f, 255.0f);
                        break;
                }

            }
        }
        m_dbcScrollItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds the value shown in an item's description from its effect: the element's m_nParam1
    /// picks the item, and the item's m_nParam1 picks the effect. A missing item or effect gives an
    /// empty string.
    /// </summary>
    public static string GetStringItemEffect(hdShopGoodsElement phdShopGoodsElement)
    {
        //Item을 가져온다.
        hdItem pHDItem = (hdItem)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Item, (ushort)phdShopGoodsElement.m_nParam1);

        if (null == pHDItem)    return string.Empty;

        //Effect 가져온다.
        hdEffect pHDEffect = (hdEffect)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Effect, (ushort)pHDItem.m_nParam1);

        if (null == pHDEffect)      return string.Empty;

        switch (pHDEffect.m_eEffectType)
        {
            case eEffectType.eEffectType_Injury_Recovery_Types:
                {
                    // Injury recovery takes the absolute value of m_fParam02, truncates it to an
                    // int and divides by 24. For example, -48.7 gives 48 and then "2", and 36
                    // gives "1.5".
                    int iParam02 = (int)Mathf.Abs(pHDEffect.m_fParam02);
                    appLog.Log(iParam02);

                    float  resultVal;
                    resultVal = iParam02 / 24f;
                    appLog.Log(resultVal);

                    return resultVal.ToString();
                }
            case eEffectType.eEffectType_Stamina_Recovery:
                {
                    return pHDEffect.m_fParam01.ToString();
                }
            case eEffectType.eEffectType_Satisfaction_Recovery:
                // Satisfaction recovery returns the name of the first recovery row whose inclusive
                // m_nMin to m_nMax range holds m_fParam01. With no matching row it falls through
                // to the empty string.
                dataLinkBase pTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerSatisfactionRecovery);

                foreach (IBaseData pData in pTable.GetLinked())
                {
                    hdPlayerSatisfactionRecovery phd = (hdPlayerSatisfactionRecovery)pData;

                    if (phd.m_nMin <= pHDEffect.m_fParam01 && phd.m_nMax >= pHDEffect.m_fParam01)
                    {
                        return phd.m_strName;
                    }
                }
                break;
            // The three training rates are scaled by 100, so 0.25 gives "25".
            case eEffectType.eEffectType_Training_Technical_Rate:
                return (pHDEffect.m_fParam01 * 100).ToString();
            case eEffectType.eEffectType_Training_Physical_Rate:
                return (pHDEffect.m_fParam01 * 100).ToString();
            case eEffectType.eEffectType_Training_Mental_Rate:
                return (pHDEffect.m_fParam01 * 100).ToString();
            // Any other effect type gives an empty string.
            default:
                break;
        }

        return string.Empty;
    }

    /// <summary>
    /// Destroys every cloned cell, then drops the list. With no cells built, it only logs and sets
    /// the list to null.
    /// </summary>
    public void ClearScroll()
    {
        appLog.Log("ItemShopNH::ClearScroll()");

        if ((m_pScrollItem != null) &&
            m_pScrollItem.Count > 0)
        {

            // Iterating from the end keeps each index valid while Remove shortens the list.
            for (int i = m_pScrollItem.Count-1; i >=0; i--)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }

            m_pScrollItem.Clear();
        }
        m_pScrollItem = null;
    }

    /// <summary>
    /// Shows the icon, loads its texture by the goods icon name and sets a scale chosen by type.
    /// pTfb is passed by ref but never reassigned; only the object it points to is changed.
    /// </summary>
    void ItemTypeCheck(ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName)
    {
        pTfb.gameObject.SetActive(true);
        pTfb.SetTextureRuntime(sItemName);
        float adjustX = 0f;
        float adjustY = 0f;

        switch (eType)
        {
            case eShopGoodsType.eShopGoodsType_Cash:
            case eShopGoodsType.eShopGoodsType_Fund:
                // 테두리는 138 138
                adjustX = 159;
                adjustY = 182;
                break;
            case eShopGoodsType.eShopGoodsType_RandomPlayer:
                //테두리는 151 151
                adjustX = 169;
                adjustY = 192;
                break;
            case eShopGoodsType.eShopGoodsType_Emblem:
                adjustX = 125;
                adjustY = 125;
                break;
            case eShopGoodsType.eShopGoodsType_Uniform:
                adjustX = 150;
                adjustY = 173;
                break;
            default:
                //테두리는 157 157;
                adjustX = 177;
                adjustY = 202;
                break;
        }
        // The x scale takes adjustY and the y scale takes adjustX, so cash or fund goods get 182
        // by 159, while emblems stay square at 125.
        pTfb.transform.localScale = new Vector3(adjustY, adjustX, 1f);
    }

    /// <summary>
    /// 목록을 그린다. 드래그 판정 영역을 목록 크기에 맞춘다.
    /// </summary>
    void DrawItemList()
    {
        //드로잉 전에 하자. 드로잉 후에 하면 변경하는 시간이 보인다.
        Vector2 v = appConfig.GetVirtualScreen();

        // 6 / m_iExpectedHorizontalItemCount is integer division: a count of 3 gives (1+2)*441 =
        // 1323, and 4 gives (1+1)*441 = 882.
        float height = (1 + 6 / m_iExpectedHorizontalItemCount) * m_con_fItemSpaceHeight;

        //터치 가능 영역만들기.
        DragBoxCollider.center = new Vector3((v.x / 2), m_con_fItemStartPosY - height / 2f, 0f);
        // The collider spans the full virtual width, centred at half of it, and its centre lies
        // half the height below the start position. With a height of 1323 it is centred at y =
        // -132 - 661.5 = -793.5, which puts its top edge at -132.
        DragBoxCollider.size = new Vector3(v.x, height, 0.1f);
    }
}
