/*
 * Fills a reusable, scrolling shop grid with goods cards. MakeItem sorts the display entries in
 * listhdDisplay by display order, sizes the clipping panel and grid origin to the screen, and
 * resets the reusable list. The list then calls SetReusableItem for each slot, and it fills an
 * ItemShopItem from the shop-goods and goods-element tables: prices, discount, currency, badges,
 * league limits, icon and description. listItem is the shared state between these calls, so
 * listhdDisplay must be filled and MakeItem called before any slot is filled. Start separately
 * sizes the drag collider to the expected scroll height.
 */
using System.Collections.Generic;
using appMgr;
using appCommon;
using contentsBase;
using dataCommon;
using UnityEngine;
using utilCommon;
using netCommon;

public class ItemShopPage : MonoReusableItemSetter
{
    /// <summary>
    /// Height of one grid row. DrawItemList multiplies it by the row count to get the drag area
    /// height.
    /// </summary>
    const float m_con_fItemSpaceHeight = 441;
    /// <summary>
    /// Y at which the first row starts. The drag collider is centred half its height below this
    /// value.
    /// </summary>
    const float m_con_fItemStartPosY = -132f;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    public ReusableItemList m_objReuse;
    private List<ItemShopItem> m_pScrollItem;

    public BoxCollider DragBoxCollider;

    /// <summary>
    /// Base local positions for the original-price and sale-price labels. Only their x components
    /// are read, to place those labels in SetReusableItem.
    /// </summary>
    private Vector3 m_OrilblSaleIbtnOrgSumVec = new Vector3(-30.0f, 10.0f, -40.0f);
    private Vector3 m_OrilblSaleIbtnSumVec = new Vector3(65.0f, 10.0f, -40.0f);

    public List<hdShopGoodsDisplay> listhdDisplay = new List<hdShopGoodsDisplay>();
    List<hdShopGoodsDisplay> listItem = new List<hdShopGoodsDisplay>();

    /// <summary>
    /// Divides the fixed count of 6 in DrawItemList to give the extra rows beyond the first.
    /// </summary>
    private int m_iExpectedHorizontalItemCount = 3;

    /// <summary>
    /// Only the drag collider is sized here. The grid content comes from MakeItem and
    /// SetReusableItem.
    /// </summary>
    private void Start()
    {
        DrawItemList();
    }


    /// <summary>
    /// Must run after listhdDisplay is filled, since every later SetReusableItem call indexes
    /// listItem.
    /// </summary>
    public void MakeItem()
    {
        listItem.Clear();
        // From here listItem refers to the same list as listhdDisplay, so the sort below reorders
        // listhdDisplay itself.
        listItem = listhdDisplay;
        // Sorts ascending by m_nDisplayOrder, so a lower order value appears earlier in the grid.
        // Equal orders compare as 0, and List.Sort is not stable, so ties may come out in any
        // order.
        listItem.Sort((hdShopGoodsDisplay obj_a, hdShopGoodsDisplay obj_b) =>
        {
            if (obj_a.m_nDisplayOrder > obj_b.m_nDisplayOrder) return 1;
            if (obj_a.m_nDisplayOrder < obj_b.m_nDisplayOrder) return -1;
            return 0;
        });

        Vector3 vec3ScreenSize = appConfig.GetAppliedScreen();
        // The clip window is centred at half the screen width, spans the full width, and is 502
        // high. The y centre is kept as it was.
        m_pnlScroll.clipRange = new Vector4(vec3ScreenSize.x / 2, m_pnlScroll.clipRange.y, vec3ScreenSize.x, 502);
        // Grid x start is half of the leftover width plus 32, so partial cells are split between
        // the sides. For example, screen 1280 and cell 300 give 1280 % 300 = 80, then (80 + 32) /
        // 2 = 56.
        m_objReuse.m_Grid_InitialPosition = new Vector3((vec3ScreenSize.x % m_objReuse.GetCellSize().x + 32) / 2, m_objReuse.m_Grid_InitialPosition.y, m_objReuse.m_Grid_InitialPosition.z);
        m_objReuse.Clear();
    }

    /// <summary>
    /// Fills one grid slot and returns false when the slot has nothing valid to show. The goods for
    /// slot iIndex are found by counting every goods link across all display entries in order. It
    /// then configures price buttons, badges, league restriction, icon and texts from that goods
    /// record and its element rows.
    /// </summary>
    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        if (listItem == null || listItem.Count <= 0) return false;
        // Rejects an index past the number of display entries. The goods lookup below counts
        // links, not entries.
        if (listItem.Count < iIndex + 1) return false;

        gobItem.name = "Item_" + iIndex.ToString("00000");

        // Pushes the slot to z = -1 while keeping its x and y.
        gobItem.transform.localPosition = new Vector3(gobItem.transform.localPosition.x, gobItem.transform.localPosition.y, -1);
        bool isOwned = false;
        // Each entry linked to the display at iIndex runs the whole card setup once, further
        // below.
        List<IBaseData> listServer = listItem[iIndex].m_linkShopGoods.GetLinked();

        appDataMain appReource = theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;
        appDataTeamBasic appTeamInfo = theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0) as appDataTeamBasic;

        // Current local time converted to the mini date format, so it can be compared with the
        // table's sell and discount windows.
        System.DateTime now = System.DateTime.Now;
        T_MINIDATETIME NowMinidate;
        T_MINIDATETIME.Datetime2Minidate(ref now, out NowMinidate);

        // cnt is the flattened position over every goods link of every display entry. Only the
        // shop goods whose index matches the link at position iIndex is considered. For example,
        // if display A links two goods and display B links one, iIndex 2 picks B's first link.
        hdShopGoods hdItem = null;
        int cnt = 0;
        for (int i = 0; i <listItem.Count; i++)
        {
            List<IBaseData> listRandomInIndex = listItem[i].m_linkShopGoods.GetLinked();
            foreach (IBaseData itemRandomInIndex in listRandomInIndex)
            {
                dataLinkBase dataShopGoods = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_Goods);

                List<IBaseData> shopitem = dataShopGoods.GetLinked();
                foreach (IBaseData item in shopitem)
                {
                    hdShopGoods hditem = (hdShopGoods)item;
                    if (hditem.GetIndex() == itemRandomInIndex.GetIndex() && cnt == iIndex)
                    {
                        T_MINIDATETIME BeginMini = appReource.GetLocalMinidate(hditem.m_dateSellBegin);
                        T_MINIDATETIME EndMini = appReource.GetLocalMinidate(hditem.m_dateSellEnd);
                        // A match counts only while now lies inside the inclusive sell window. If
                        // several table rows match, the last one in the window wins.
                        if (BeginMini <= NowMinidate && EndMini >= NowMinidate)
                        {
                            hdItem = hditem;
                        }
                    }
                    
                }
                cnt++;
            }
        }

        // No goods at this position, or its sell window does not include now, so the slot is left
        // unfilled.
        if (hdItem == null)
        {
            appLog.Log("null == hdSellItem");
            return false;
        }
        ItemShopItem StoreItem = gobItem.GetComponent<ItemShopItem>();
        StoreItem.m_hdItemData = hdItem;

        foreach (IBaseData item in listServer)
        {
            // Ownership decides whether the purchased marker or a buy button is shown.
            isOwned = utilSingleTon<appUIMgr>.Instance.CheckOwned(hdItem);
            if (hdItem.m_byIsHot == 0)
            {
                StoreItem.m_sprHot.gameObject.SetActive(false);
            }
            else
            {
                StoreItem.m_sprHot.gameObject.SetActive(true);
            }

            if (hdItem.m_byIsNewArrived == 0)
            {
                StoreItem.m_sprNew.gameObject.SetActive(false);
            }
            else
            {
                StoreItem.m_sprNew.gameObject.SetActive(true);
            }

            bool bSetDiscount = false;

            // The discount applies only when now lies inside the inclusive discount window.
            // Otherwise the regular price button path is used.
            T_MINIDATETIME BeginMini = appReource.GetLocalMinidate(hdItem.m_dateDiscountBegin);
            T_MINIDATETIME EndMini = appReource.GetLocalMinidate(hdItem.m_dateDiscountEnd);
            if (BeginMini <= NowMinidate && EndMini >= NowMinidate)
            {
                bSetDiscount = true;
            }
            string strGoldPriceText;
            dataLinkBase dataShopGoodsEle = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);

            List<IBaseData> shopitemele = dataShopGoodsEle.GetLinked();
            string strDisplayItemDesc = string.Empty;
            // Scans every goods-element row and acts on the ones that link to this goods. Each
            // matching row overwrites the card's icon, count and texts, so the last matching row
            // decides what is shown.
            foreach (IBaseData item2 in shopitemele)
            {
                hdShopGoodsElement hdele = (hdShopGoodsElement) item2;
                List<IBaseData> linkedShopGoods = hdele.m_linkShopGoods.GetLinked();
                foreach (var eleshopitem in linkedShopGoods)
                {
                    if (eleshopitem.GetIndex() == hdItem.GetIndex())
                    {
                        // The uniform colour swatches start hidden and are shown again only for
                        // uniform goods below.
                        StoreItem.m_sprUniformColor.gameObject.SetActive(false);
                        StoreItem.m_sprUniformColorPattern.gameObject.SetActive(false);

                        
                        if (bSetDiscount == true)
                        {
                            StoreItem.m_pPurchased.SetActive(isOwned);
                            StoreItem.m_ibtSaleIbtn.gameObject.SetActive(!isOwned);
                            
                            float fPer = 0f;

                            // m_byRateDiscount is a percentage. It is shown as "N%" and used below
                            // as N * 0.01.
                            fPer = hdItem.m_byRateDiscount;
                            StoreItem.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                            StoreItem.m_sprNotSaleIbtnBg.gameObject.SetActive(false);
                            StoreItem.m_lblSale.gameObject.SetActive(true);
                            StoreItem.m_lblSale.text = fPer + "%";


                            StoreItem.m_lblSaleIbtnOrgSum.text = hdItem.m_fPriceOrgin.ToString();
                            StoreItem.m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
                            StoreItem.m_lblSaleIbtnSum.text = hdItem.m_fPriceDiscount.ToString();
                            StoreItem.m_sprSaleIbtnIcon.gameObject.SetActive(true);

                            StoreItem.m_sprSalebtnBg.pivot = UIWidget.Pivot.Left;
                            Vector3 oldlblpos = StoreItem.m_sprSalebtnBg.transform.localPosition;
                            // fRight is the sale button background's right edge: its left-pivot x
                            // plus its width, taken from localScale.x.
                            float fRight = oldlblpos.x + StoreItem.m_sprSalebtnBg.transform.localScale.x;
                            float fInterval = 0f;

                            // For real-money goods the prices are currency strings, so the
                            // discounted price is computed from the original price text instead of
                            // m_fPriceDiscount.
                            if (hdItem.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                            {
                                StoreItem.m_lblSaleIbtnOrgSum.pivot = UIWidget.Pivot.Left;
                                StoreItem.m_lblSaleIbtnSum.pivot = UIWidget.Pivot.Right;
                                StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition = new Vector3(m_OrilblSaleIbtnOrgSumVec.x-60, StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.z);
                                StoreItem.m_lblSaleIbtnSum.transform.localPosition = new Vector3(m_OrilblSaleIbtnSumVec.x+35, StoreItem.m_lblSaleIbtnSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnSum.transform.localPosition.z);

                                string strOrgPriceCurrent = string.Empty;
                                // A cached price string for this goods index takes precedence.
                                // Otherwise a currency string from ItemShopScene is localized and
                                // used.
                                if (ItemShopScene.m_sta_DicCurrentcy.TryGetValue(StoreItem.m_hdItemData.GetIndex(), out strGoldPriceText) == false)
                                {
                                    StoreItem.m_lblSaleIbtnOrgSum.text = UIDefineInfo.GetStringLocalizing(ItemShopScene.GetStringCurrency(StoreItem.m_hdItemData.GetIndex()));
                                }
                                else
                                {
                                    StoreItem.m_lblSaleIbtnOrgSum.text = strGoldPriceText;
                                }

                                strOrgPriceCurrent = StoreItem.m_lblSaleIbtnOrgSum.text;

                                double DefaultNum, iPercentNum;
                                string strCurrent;
                                bool isRight;
                                UIDefineInfo.GetMoneyInfoFormString(strOrgPriceCurrent, out DefaultNum, out strCurrent, out isRight);
                                // For example, an original price of 10 with a 20 percent rate
                                // gives 10 * (1 - 0.2) = 8.
                                iPercentNum = (DefaultNum) * (1 - fPer*0.01);

                                var builder = new System.Text.StringBuilder();
                                builder.Append(UIDefineInfo.GetUIMoneyDouble(iPercentNum));

                                // When isRight is true the currency text goes in front, with a
                                // space only when it is longer than one character. So "$" gives
                                // "$8" and "USD" gives "USD 8". Otherwise " currency" is appended
                                // after the number.
                                if (isRight == true)
                                {
                                    string StrBlank = (strCurrent.Length > 1 ? " " : string.Empty);
                                    builder.Insert(0, string.Format("{0}{1}", strCurrent, StrBlank));
                                }
                                else
                                {
                                    builder.Insert(builder.Length, string.Format(" {0}", strCurrent));
                                }

                                StoreItem.m_lblSaleIbtnSum.text = builder.ToString();

                                fInterval = StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.x;
                                // fInterval is the gap from the background's left edge to the
                                // original-price label.
                                fInterval = oldlblpos.x - fInterval;
                                
                                StoreItem.m_lblSaleIbtnSum.transform.localPosition = new Vector3(fRight + fInterval, StoreItem.m_lblSaleIbtnSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnSum.transform.localPosition.z);
                            }
                            else
                            {
                                // Both labels are first placed at their base x with centre pivots.
                                // They then switch to left pivots, so the gap measured next is
                                // taken from the label's left edge.
                                StoreItem.m_lblSaleIbtnOrgSum.pivot = UIWidget.Pivot.Center;
                                StoreItem.m_lblSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition = new Vector3(m_OrilblSaleIbtnOrgSumVec.x, StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.z);
                                StoreItem.m_lblSaleIbtnSum.transform.localPosition = new Vector3(m_OrilblSaleIbtnSumVec.x, StoreItem.m_lblSaleIbtnSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnSum.transform.localPosition.z);
                                
                                StoreItem.m_lblSaleIbtnOrgSum.pivot = UIWidget.Pivot.Left;
                                // Gap between the original-price icon and its label. The sale
                                // label is placed the same distance to the left of its own icon.
                                // For example, an icon at 10 and a label at -30 give a gap of 40,
                                // so with the sale icon at 110 the sale label goes to 70.
                                fInterval = StoreItem.m_sprSaleIbtnOrgIcon.transform.localPosition.x - StoreItem.m_lblSaleIbtnOrgSum.transform.localPosition.x;
                                StoreItem.m_lblSaleIbtnSum.pivot = UIWidget.Pivot.Left;
                                StoreItem.m_lblSaleIbtnSum.transform.localPosition = new Vector3(StoreItem.m_sprSaleIbtnIcon.transform.localPosition.x - fInterval, StoreItem.m_lblSaleIbtnSum.transform.localPosition.y, StoreItem.m_lblSaleIbtnSum.transform.localPosition.z);
                            }
                        }
                        else
                        {
                            // Without a discount, the card shows either the purchased marker or
                            // the single regular-price button, and the sale widgets are hidden.
                            if (isOwned)
                            {
                                StoreItem.m_pPurchased.SetActive(true);
                                StoreItem.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                            }
                            else
                            {
                                StoreItem.m_pPurchased.SetActive(false);
                                StoreItem.m_ibtNotSaleIbtn.gameObject.SetActive(true);
                                StoreItem.m_lblNotSaleIbtnSum.text = hdItem.m_fPriceOrgin.ToString();
                            }

                            StoreItem.m_ibtSaleIbtn.gameObject.SetActive(false);
                            StoreItem.m_sprSaleIbtnBg.gameObject.SetActive(false);
                            StoreItem.m_sprSale.gameObject.SetActive(false);
                            StoreItem.m_lblSale.gameObject.SetActive(false);

                            if (hdItem.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                            {
                                StoreItem.m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
                                // Real-money prices are centred in a 170-wide line and take their
                                // text from the currency cache or ItemShopScene. Unlike the sale
                                // path, this text is not passed through GetStringLocalizing.
                                StoreItem.m_lblNotSaleIbtnSum.lineWidth = 170;
                                StoreItem.m_lblNotSaleIbtnSum.transform.localPosition = new Vector3(0.0f, StoreItem.m_lblNotSaleIbtnSum.transform.localPosition.y, StoreItem.m_lblNotSaleIbtnSum.transform.localPosition.z);

                                if (ItemShopScene.m_sta_DicCurrentcy.TryGetValue(StoreItem.m_hdItemData.GetIndex(), out strGoldPriceText) == false)
                                {
                                    StoreItem.m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency(StoreItem.m_hdItemData.GetIndex());
                                }
                                else
                                {
                                    StoreItem.m_lblNotSaleIbtnSum.text = strGoldPriceText;
                                }
                            }
                        }

                        // Hides every buy button and background when the team's regular league
                        // level is outside the inclusive min to max range. For example, with
                        // limits 3 to 5, level 2 or 6 hides them.
                        if (hdItem.m_byMinLeagueLevelLimit > appTeamInfo.m_stTeamBasic.m_byRegularLeagueLevel 
                            ||hdItem.m_byMaxLeagueLevelLimit < appTeamInfo.m_stTeamBasic.m_byRegularLeagueLevel)
                        {
                            StoreItem.m_ibtNotSaleIbtn.gameObject.SetActive(false);
                            StoreItem.m_ibtSaleIbtn.gameObject.SetActive(false);
                            StoreItem.m_sprNotSaleIbtnBg.gameObject.SetActive(false);
                            StoreItem.m_sprSaleIbtnBg.gameObject.SetActive(false);
                            StoreItem.sprBtnBG.gameObject.SetActive(false);
                        }


                        // Loads the icon texture and scales it to the size chosen for this goods
                        // type.
                        ItemTypeCheck(ref StoreItem.m_tfbItemIcon, hdele.m_eShopGoodsType, hdItem.m_strIcon);
                        StoreItem.m_lblItemCount.gameObject.SetActive(true);
                       

                        // A quantity of 0 in m_nParam2 is shown as "x 1".
                        if (hdele.m_nParam2 == 0)
                        {
                            StoreItem.m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x 1";
                        }
                        else
                        {
                            StoreItem.m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x " + hdele.m_nParam2;
                        }


                        // For ordinary items, the effect value from GetStringItemEffect fills the
                        // {0} slot of the localized description.
                        if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
                        {
                            strDisplayItemDesc = GetStringItemEffect(hdele);
                            StoreItem.m_lblItemDesc1.text = hdItem.m_strGoodsName;
                            StoreItem.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItem.m_strDesc), strDisplayItemDesc);
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
                        {
                            StoreItem.m_lblItemDesc1.text = hdItem.m_strGoodsName;
                            StoreItem.m_lblItemDesc2.text = hdItem.m_strDesc;
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
                        {
                            StoreItem.m_sprUniformColor.gameObject.SetActive(true);
                            StoreItem.m_sprUniformColorPattern.gameObject.SetActive(true);
                            StoreItem.m_lblItemDesc1.text = hdItem.m_strGoodsName;
                            StoreItem.m_lblItemDesc2.text = hdItem.m_strDesc;
                            UIDefineInfo.SetUniformDotPatternSprites(hdele.m_nParam1, StoreItem.m_sprUniformColor, StoreItem.m_sprUniformColorPattern);
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                        {
                            StoreItem.m_lblItemCount.gameObject.SetActive(false);
                            StoreItem.m_lblItemDesc1.text = hdItem.m_strGoodsName;
                            StoreItem.m_lblItemDesc2.text = hdItem.m_strDesc;
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                        {
                            StoreItem.m_lblItemCount.gameObject.SetActive(false);
                            StoreItem.m_lblItemDesc1.text = hdItem.m_strGoodsName;
                            StoreItem.m_lblItemDesc2.text = hdItem.m_strDesc;
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
                        {
                            // Random-player goods fill the {0} in both localized name and
                            // description with 1.
                            StoreItem.m_lblItemDesc1.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItem.m_strGoodsName), 1);
                            StoreItem.m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(hdItem.m_strDesc), 1);
                        }
                        else if (hdele.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_UseTradeMarket || hdItem.m_ePaymentType == ePaymentType.ePaymentType_RealMoney)
                        {
                            StoreItem.m_lblItemCount.gameObject.SetActive(false);
                            StoreItem.m_lblItemDesc1.text = UIDefineInfo.GetLocalString(hdItem.m_strGoodsName);
                            StoreItem.m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
                            StoreItem.m_lblItemDesc2.maxLineCount = 6;
                        }
                        else
                        {
                            // Any other goods type logs an error naming that type and leaves the
                            // texts as they were.
                            appLog.LogError("없는 아이템 타입입니다. : " + hdele.m_eShopGoodsType);
                        }

                        // A description stored as the literal text "null" hides the description
                        // label entirely.
                        if (hdItem.m_strDesc == "null")
                        {
                            StoreItem.m_lblItemDesc2.text = string.Empty;
                            StoreItem.m_lblItemDesc2.gameObject.SetActive(false);
                        }
                    }
                }

                // This block and the bonus block run for every goods-element row, matched or not.
                // They depend only on hdItem, so repeating them gives the same layout each time.
                // Package goods get a left-aligned title, seven description lines and no count
                // label.
                if (hdItem.m_byIsPackageItem == 1)
                {
                    StoreItem.m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
                    StoreItem.m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
                    StoreItem.m_lblItemCount.gameObject.SetActive(false);
                    StoreItem.m_lblItemDesc2.maxLineCount = 7;
                }
                else 
                {
                    StoreItem.m_lblItemDesc1.pivot = UIWidget.Pivot.Center;
                    StoreItem.m_lblItemDesc2.maxLineCount = 5;
                }
                // With no bonus game money, the bonus widgets are hidden and the item count label
                // takes the bonus text's y position.
                if( hdItem.m_nBonudGameMoney == 0)
                {
                    StoreItem.m_lblItemGetMoney.gameObject.SetActive(false);
                    StoreItem.m_lblItemGetMoneyIcon.gameObject.SetActive(false);
                    StoreItem.m_lblBonusText.gameObject.SetActive(false);
                    StoreItem.m_lblItemCount.transform.localPosition = new Vector3(StoreItem.m_lblItemCount.transform.localPosition.x, StoreItem.m_lblBonusText.transform.localPosition.y, StoreItem.m_lblItemCount.transform.localPosition.z);
                }
                else
                {
                    StoreItem.m_lblItemGetMoney.gameObject.SetActive(true);
                    StoreItem.m_lblItemGetMoneyIcon.gameObject.SetActive(true);
                    StoreItem.m_lblBonusText.gameObject.SetActive(true);
                    StoreItem.m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";
                    Vector2 size = StoreItem.m_lblBonusText.relativeSize;
                    int fontsize = StoreItem.m_lblBonusText.font.size;
                    // Rendered width of the bonus text: its relative width times its x scale. The
                    // icon is placed 5 units past that width, and the amount another 5 units past
                    // the icon's width.
                    float fFontSize = size.x * StoreItem.m_lblBonusText.transform.localScale.x;
                
                    StoreItem.m_lblItemGetMoneyIcon.transform.localPosition = new Vector3(StoreItem.m_lblBonusText.transform.localPosition.x + fFontSize + 5.0f , 
                                                                                         StoreItem.m_lblItemGetMoneyIcon.transform.localPosition.y, 
                                                                                         StoreItem.m_lblItemGetMoneyIcon.transform.localPosition.z);
                    // Digits are grouped by thousands, so 12345 shows as "12,345" and 0 shows as
                    // "0".
                    StoreItem.m_lblItemGetMoney.text = hdItem.m_nBonudGameMoney.ToString("###,##0");
                    StoreItem.m_lblItemGetMoney.transform.localPosition = new Vector3(StoreItem.m_lblItemGetMoneyIcon.transform.localPosition.x + StoreItem.m_lblItemGetMoneyIcon.transform.localScale.x + 5.0f ,
                                                                                     StoreItem.m_lblItemGetMoney.transform.localPosition.y,
                                                                                     StoreItem.m_lblItemGetMoney.transform.localPosition.z);
                }
            }

            // Sets the currency icons and price colours for the payment type. Real money hides the
            // icons, since its price strings carry the currency. Other payment types leave the
            // widgets unchanged.
            switch (hdItem.m_ePaymentType)
            {
                case ePaymentType.ePaymentType_RealMoney:
                    StoreItem.m_sprSaleIbtnOrgIcon.gameObject.SetActive(false);
                    StoreItem.m_sprSaleIbtnIcon.gameObject.SetActive(false);
                    StoreItem.m_sprNotSaleIbtnIcon.gameObject.SetActive(false);
                    StoreItem.m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
                    break;
                case ePaymentType.ePaymentType_Cash:
                    StoreItem.m_sprSaleIbtnOrgIcon.spriteName = "Results_icon_cash";
                    StoreItem.m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
                    StoreItem.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";
                    StoreItem.m_lblNotSaleIbtnSum.color = new Color32(255, 203, 0, 255);
                    StoreItem.m_lblSaleIbtnOrgSum.color = new Color32(165, 149, 90, 255);
                    StoreItem.m_lblSaleIbtnSum.color = new Color32(255, 203, 0, 255);
                    break;
                case ePaymentType.ePaymentType_GameMoney:
                    StoreItem.m_sprSaleIbtnOrgIcon.spriteName = "Results_icon_rmoney";
                    StoreItem.m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                    StoreItem.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";
                    StoreItem.m_lblNotSaleIbtnSum.color = new Color32(255, 255, 255, 255);
                    StoreItem.m_lblSaleIbtnOrgSum.color = new Color32(100, 100, 100, 255);
                    StoreItem.m_lblSaleIbtnSum.color = new Color32(255, 255, 255, 255);
                    break;
                case ePaymentType.ePaymentType_FriendPoint:
                    StoreItem.m_sprSaleIbtnOrgIcon.spriteName = "Results_icon_friendship";
                    StoreItem.m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
                    StoreItem.m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";
                    StoreItem.m_lblNotSaleIbtnSum.color = new Color32(255, 255, 255, 255);
                    StoreItem.m_lblSaleIbtnOrgSum.color = new Color32(100, 100, 100, 255);
                    StoreItem.m_lblSaleIbtnSum.color = new Color32(255, 255, 255, 255);
                    break;
            }
        }

        return true;
    }

    /// <summary>
    /// Builds the value inserted into an item's description. It goes from the goods element's
    /// m_nParam1 to an item, then from the item's m_nParam1 to an effect. Both ids are cast to
    /// ushort, and a missing item or effect gives an empty string.
    /// </summary>
    public static string GetStringItemEffect(hdShopGoodsElement phdShopGoodsElement)
    {
        hdItem hditem = (hdItem)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Item, (ushort)phdShopGoodsElement.m_nParam1);
        if (hditem == null)
            return string.Empty;

        hdEffect hdEffect = (hdEffect)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Effect, (ushort)hditem.m_nParam1);
        if (hdEffect == null)
            return string.Empty;

        switch(hdEffect.m_eEffectType)
        {
            case eEffectType.eEffectType_Injury_Recovery_Types:
                // Takes the absolute value of m_fParam02, truncates it to an int and divides by
                // 24. For example, -48 gives "2" and 36 gives "1.5".
                int totalMin = (int)Mathf.Abs(hdEffect.m_fParam02);
                appLog.Log(totalMin);
                float hour = totalMin / 24f;
                appLog.Log(hour);
                return hour.ToString();
            case eEffectType.eEffectType_Stamina_Recovery:
                return hdEffect.m_fParam01.ToString();
            case eEffectType.eEffectType_Satisfaction_Recovery:
                dataLinkBase dataTable = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerSatisfactionRecovery);
                List<IBaseData> linkPlayerSatisRecovery = dataTable.GetLinked();
                // Returns the name of the first recovery row whose inclusive m_nMin to m_nMax
                // range contains m_fParam01. If no row matches, the switch breaks and the result
                // is empty.
                foreach (IBaseData item in linkPlayerSatisRecovery)
                {
                    hdPlayerSatisfactionRecovery itemPlayerSatisRecovery = (hdPlayerSatisfactionRecovery)item;
                    if(itemPlayerSatisRecovery.m_nMin <= hdEffect.m_fParam01 && itemPlayerSatisRecovery.m_nMax >= hdEffect.m_fParam01 )
                    {
                        return itemPlayerSatisRecovery.m_strName;
                    }
                }
                break;
            case eEffectType.eEffectType_Training_Technical_Rate:
                // Rate parameters are shown multiplied by 100, so 0.15 becomes "15".
                return (hdEffect.m_fParam01 * 100f).ToString();
            case eEffectType.eEffectType_Training_Physical_Rate:
                return (hdEffect.m_fParam01 * 100f).ToString();
            case eEffectType.eEffectType_Training_Mental_Rate:
                return (hdEffect.m_fParam01 * 100f).ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Destroys each tracked scroll item from last to first, then drops the list. The field stays
    /// null until something assigns a new list.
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
    /// Activates the icon, loads its texture by name, then sets its scale from the goods type. The
    /// second size value becomes x and the first becomes y: cash and fund goods get x 182 and y
    /// 159, and unlisted types fall to the default 202 by 177.
    /// </summary>
    private void ItemTypeCheck(ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName)
    {
        pTfb.gameObject.SetActive(true);
        pTfb.SetTextureRuntime(sItemName);

        float fx = 0.0f;
        float fy = 0.0f;
        switch (eType)
        {
            case eShopGoodsType.eShopGoodsType_Cash:
            case eShopGoodsType.eShopGoodsType_Fund:
                fx = 159.0f;
                fy = 182.0f;
                break;
            case eShopGoodsType.eShopGoodsType_RandomPlayer:
                fx = 169.0f;
                fy = 192.0f;
                break;
            case eShopGoodsType.eShopGoodsType_Emblem:
                fx = 125.0f;
                fy = 125.0f;
                break;
            case eShopGoodsType.eShopGoodsType_Uniform:
                fx = 150.0f;
                fy = 173.0f;
                break;
            default:
                fx = 177.0f;
                fy = 202.0f;
                break;
        }
        pTfb.transform.localScale = new Vector3(fy, fx, 1.0f);
    }

    /// <summary>
    /// Sizes the drag collider to the full virtual screen width. It is centred horizontally and
    /// hangs below the start y.
    /// </summary>
    private void DrawItemList()
    {
        Vector2 vScreenSize = appConfig.GetVirtualScreen();
        // Integer division: 6 / 3 = 2, so the height is (1 + 2) * 441 = 1323. The collider centre
        // is then at -132 - 661.5 = -793.5.
        float fScrollHeight = (1 + (6 / m_iExpectedHorizontalItemCount)) * m_con_fItemSpaceHeight;

        DragBoxCollider.center = new Vector3(vScreenSize.x / 2, m_con_fItemStartPosY - (fScrollHeight / 2), 0.0f);
        DragBoxCollider.size = new Vector3(vScreenSize.x, fScrollHeight, 0.1f);
    }
}
