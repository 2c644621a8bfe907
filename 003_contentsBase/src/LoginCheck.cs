/*
 * Builds the attendance reward popup. InitUI walks the reward-attendance table in order and clones
 * one row per record under the grid. For each row it works out the label, icon, count, pivot and
 * line width, either from the linked shop goods or from the record's own fund and cash fields. It
 * hands these to LoginCheckItem.SetData, together with whether that day is reached and whether it
 * is the latest day. Start wires the OK button, the X button and the background to one handler
 * that destroys the popup, and the destruction marks attendance as seen and moves on to the season
 * info UI and the sponsor result request.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using netCommon;
using utilCommon;
using dataCommon;
using contentsBase;

public class LoginCheck : MonoBehaviour 
{
    public UILabel  m_lblSeq = null;
    /// <summary>
    /// Template row cloned once per attendance record; each clone is explicitly activated after
    /// cloning.
    /// </summary>
    public GameObject   m_pItemObj;
    /// <summary>
    /// Parent of the cloned rows; its Reposition is called once, after all rows are added.
    /// </summary>
    public UIGrid       m_pGrid;
    public GameObject   m_pOKBtn;
    public GameObject   m_pXBtn;
    public GameObject   m_pBG;

	// Use this for initialization
	void Start () 
    {
        // All three targets share one handler, so tapping OK, X or the background closes the popup
        // the same way and triggers the same OnDestroy chain.
        UIEventListener.Get(m_pOKBtn).onClick = OnClickOkButton;
        UIEventListener.Get(m_pXBtn).onClick = OnClickOkButton;
        UIEventListener.Get(m_pBG).onClick = OnClickOkButton;
	}

    /// <summary>
    /// Fills the grid with one row per reward-attendance record. nLastDay is compared with each
    /// record's 1-based position in the table, not with its m_usAccAttendance value, to decide
    /// which rows show as reached. Existing children are never removed, so a second call adds
    /// another full set of rows.
    /// </summary>
    public void InitUI(int nLastDay)
    {
        dataLinkBase linkAccAttendance = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_RewardAttendance);
        List<IBaseData> plistAccAttendance = linkAccAttendance.GetLinked();
        // 1-based position counter; it also advances past null records, so positions stay aligned
        // with table order.
        int i = 1;
        foreach (hdRewardAttendance phdRewardAttendance in plistAccAttendance)
        {
            if (phdRewardAttendance != null)
            {
                GameObject pObj = NGUITools.AddChild(m_pGrid.gameObject, m_pItemObj);
                // Suffixes the clone name with the zero-padded position, e.g. position 7 appends
                // 007, giving each clone a distinct name.
                pObj.name += i.ToString("000");

                appLog.Log("phdRewardAttendance.m_indexProtoShopGoods : " + phdRewardAttendance.m_indexProtoShopGoods + " phdRewardAttendance.m_usAccAttendance : " + phdRewardAttendance.m_usAccAttendance);

                if (pObj != null)
                {
                    pObj.SetActive(true);
                    LoginCheckItem pLoginCheckItem = pObj.GetComponent<LoginCheckItem>();
                    string szName = string.Empty;
                    string szIcon = string.Empty;
                    string szCount = string.Empty;
                    UIWidget.Pivot ePivot = UIWidget.Pivot.Center;
                    int nLineWidth = 0;
                    // Defaults apply when no branch below sets them: empty name, icon and count,
                    // centred pivot and line width 0. A row keeps all of them when its shop goods
                    // is missing, when no element links to it, or when fund and cash are both
                    // zero.
                    if (pLoginCheckItem != null)
                    {
                        // A nonzero shop goods index takes precedence: the row is described by
                        // that goods' elements, and the record's own m_nFund is not consulted.
                        if (phdRewardAttendance.m_indexProtoShopGoods != 0)
                        {
                            hdShopGoods phdShopGoods = (hdShopGoods)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, phdRewardAttendance.m_indexProtoShopGoods);
                            if (phdShopGoods != null)
                            {
                                appLog.Log("Index : " + phdShopGoods.GetIndex() + " name : " + UIDefineInfo.GetStringLocalizing(phdShopGoods.m_strGoodsName));
                                List<IBaseData> linkShopGoodsElement = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement).GetLinked();
                                // Scans every goods element and each goods it links to, looking
                                // for a matching index. If several elements match, the later one
                                // overwrites the values; if none match, the defaults above remain.
                                foreach (hdShopGoodsElement phdShopGoodsElement in linkShopGoodsElement)
                                {
                                    List<IBaseData> linkShopGoods = phdShopGoodsElement.m_linkShopGoods.GetLinked();
                                    foreach (IBaseData pIBaseData in linkShopGoods)
                                    {
                                        if (pIBaseData.GetIndex() == phdShopGoods.GetIndex())
                                        {
                                            // Fund elements show m_nParam1 as a money amount with
                                            // the cash icon and a centred label of width 123.
                                            if (phdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund)
                                            {
                                                szName = "$ " + UIDefineInfo.GetUIMoney(phdShopGoodsElement.m_nParam1, true);
                                                szIcon = "Item_Cash_01";
                                                ePivot = UIWidget.Pivot.Center;
                                                nLineWidth = 123;
                                            
                                            }
                                            else if (phdShopGoodsElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
                                            {
                                                // Cash elements label the amount from m_nParam1 but
                                                // choose the gold icon tier from the attendance
                                                // record's m_nCash.
                                                szName = phdShopGoodsElement.m_nParam1 + "Gold";

                                                // Tier bands are inclusive: up to 20 gives 01, 21 to
                                                // 53 gives 02, 54 to 110 gives 03, 111 to 230 gives
                                                // 04, 231 to 600 gives 05, and 601 or more gives 06.
                                                // For example, m_nCash 100 falls in 54 to 110 and
                                                // picks Item_Gold_03.
                                                if (phdRewardAttendance.m_nCash <= 20)
                                                {
                                                    szIcon = "Item_Gold_01";
                                                }
                                                else if (phdRewardAttendance.m_nCash >= 21 && phdRewardAttendance.m_nCash <= 53)
                                                {
                                                    szIcon = "Item_Gold_02";
                                                }
                                                else if (phdRewardAttendance.m_nCash >= 54 && phdRewardAttendance.m_nCash <= 110)
                                                {
                                                    szIcon = "Item_Gold_03";
                                                }
                                                else if (phdRewardAttendance.m_nCash >= 111 && phdRewardAttendance.m_nCash <= 230)
                                                {
                                                    szIcon = "Item_Gold_04";
                                                }
                                                else if (phdRewardAttendance.m_nCash >= 231 && phdRewardAttendance.m_nCash <= 600)
                                                {
                                                    szIcon = "Item_Gold_05";
                                                }
                                                else if (phdRewardAttendance.m_nCash >= 601)
                                                {
                                                    szIcon = "Item_Gold_06";
                                                }
                                                ePivot = UIWidget.Pivot.Center;
                                                nLineWidth = 123;
                                            }
                                            else
                                            {
                                                // Any other element type uses the goods' own name
                                                // and icon, shows m_nParam2 as a separate count, and
                                                // left-aligns the name with a narrower width of 90.
                                                szName = phdShopGoods.m_strGoodsName;
                                                szCount = phdShopGoodsElement.m_nParam2.ToString();
                                                szIcon = phdShopGoods.m_strIcon;
                                                ePivot = UIWidget.Pivot.Left;
                                                nLineWidth = 90;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                appLog.Log("phdShopGoods is null, nCnt : " + i + " phdRewardAttendance.m_indexProtoShopGoods : " + phdRewardAttendance.m_indexProtoShopGoods + " phdShopGoods : " + phdShopGoods);
                            }
                        }
                        else if (phdRewardAttendance.m_indexProtoShopGoods == 0)
                        {
                            if (phdRewardAttendance.m_nFund != 0)
                            {
                                szName = "$ " + UIDefineInfo.GetUIMoney(phdRewardAttendance.m_nFund, true);
                                szIcon = "Item_Cash_01";
                            }
                            else if (phdRewardAttendance.m_nCash != 0)
                            {
                                szName = phdRewardAttendance.m_nCash + "Gold";
                                // Same inclusive tiers as the shop goods cash case, read from the
                                // same m_nCash value.
                                if (phdRewardAttendance.m_nCash <= 20)
                                {
                                    szIcon = "Item_Gold_01";
                                }
                                else if (phdRewardAttendance.m_nCash >= 21 && phdRewardAttendance.m_nCash <= 53)
                                {
                                    szIcon = "Item_Gold_02";
                                }
                                else if (phdRewardAttendance.m_nCash >= 54 && phdRewardAttendance.m_nCash <= 110)
                                {
                                    szIcon = "Item_Gold_03";
                                }
                                else if (phdRewardAttendance.m_nCash >= 111 && phdRewardAttendance.m_nCash <= 230)
                                {
                                    szIcon = "Item_Gold_04";
                                }
                                else if (phdRewardAttendance.m_nCash >= 231 && phdRewardAttendance.m_nCash <= 600)
                                {
                                    szIcon = "Item_Gold_05";
                                }
                                else if (phdRewardAttendance.m_nCash >= 601)
                                {
                                    szIcon = "Item_Gold_06";
                                }
                            }
                        }

                        // With nLastDay 3, positions 1 to 3 get the success mark and only position
                        // 3 also plays the stamp animation; nLastDay 0 or below marks nothing.
                        bool flagSuccess    = i <= nLastDay;
                        bool flagEffect     = i == nLastDay;
                        appLog.Log("출석체크! nCnt : " + i + " nLastDay : " + nLastDay + " flagSuccess : " + flagSuccess + " flagEffect : " + flagEffect + " szName : " + UIDefineInfo.GetStringLocalizing(szName) + " szIcon : " + szIcon);
                        // The sequence label shows the record's m_usAccAttendance value, while the
                        // reached state comes from the position counter.
                        pLoginCheckItem.SetData(phdRewardAttendance.m_usAccAttendance.ToString(), szIcon, szName, szCount, ePivot, nLineWidth, flagSuccess, flagEffect);
                    }
                }
            }
            
            i++;
        }

        // Lays out all new children in one pass; rows added after this call would stay unarranged
        // until another Reposition.
        m_pGrid.Reposition();
    }

    void OnClickOkButton(GameObject pGO)
    {
        // Destroying the popup's root object is the only close path; all follow-up work lives in
        // OnDestroy.
        Destroy(gameObject);
    }

    /// <summary>
    /// Runs for any destruction of this object, including a scene unload, so the attendance flag is
    /// set and the season info UI and sponsor request follow even if no button was pressed.
    /// </summary>
    void OnDestroy()
    {
        utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsAttendance = true;
        utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
        utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
    }
}
