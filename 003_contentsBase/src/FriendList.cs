/*
 * Builds the scrollable friend list and the tab bar above it from the coach friend list in the
 * shared data store. SetData sorts that list for the chosen tab and highlights the tab. It then
 * rebuilds the grid with one row per friend and pads it with empty rows. UpdateList removes a
 * single friend, by team serial, from both the grid and the data list, then re-pads the grid.
 * TitleRightBtnClicked switches tabs by calling SetData again. Awake must run first, because it
 * caches the panel position that every rebuild springs back to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendList : MonoBehaviour
{
    /// <summary>
    /// Values double as indices into the button lists and into the size and colour arrays. Start is
    /// an alias equal to Level (0). End is only an upper bound for TitleRightBtnClicked, and None
    /// (-1) matches no button.
    /// </summary>
    public enum eFriendListViewType
        : int
    {
        None = -1,
        Start = Level,
        Level = 0,
        Scout,
        Coach,
        Doctor,
        FiancialExpert,
        End,
    }

    /// <summary>
    /// Tab currently shown; SetData writes it and TitleRightBtnClicked compares against it to
    /// detect a repeat click.
    /// </summary>
    private eFriendListViewType FriendListViewType;

    public UILabel comCount;
    public UISprite comSelectLine;
    public GameObject gobSelectBG;
    public List<UILabel> listComBtnLabel;
    public List<GameObject> listgobBtn;
    public GameObject gobEmptyNotice;
    public UIPanel comMainPanel;
    public GameObject gobMainGrid;

    /// <summary>
    /// Resting position of the scroll panel, used as the SpringPanel target so the list returns to
    /// its top after a rebuild or a repeat tab click.
    /// </summary>
    Vector3 m_vPanel_StartPos;
    /// <summary>
    /// Selection-background widths indexed by view type, applied as x scale; the five entries line
    /// up with Level through FiancialExpert.
    /// </summary>
    float[] m_arrfBtnSize = { 104f, 108f, 101f, 104f, 196f };
    /// <summary>
    /// Underline colour per tab, indexed like the widths; index 0 (Level) is white.
    /// </summary>
    private Color[] m_arrCoLine = { UIDefineInfo.GetUIColor(255.0f, 255.0f, 255.0f), UIDefineInfo.GetUIColor(0x12, 0x16, 0xD0), UIDefineInfo.GetUIColor(0x03, 0xA1, 0x0A), UIDefineInfo.GetUIColor(0xFF, 0x00, 0x00), UIDefineInfo.GetUIColor(0xE6, 0xA8, 0x00) };

    private void Awake()
    {
        m_vPanel_StartPos = comMainPanel.transform.localPosition;
    }

    /// <summary>
    /// Rebuilds the whole view for one tab: sort, highlight the tab, clear and refill the grid,
    /// update the count label, then pad to eight rows. If the coach data is missing it logs and
    /// returns, leaving the previous UI untouched.
    /// </summary>
    public void SetData(eFriendListViewType type = eFriendListViewType.Level)
    {
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.None;

        this.FriendListViewType = type;

        // Row 0 of the coach table holds the friend list that this class sorts and edits in place.
        appCommon.appDataCoach pDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
        if (pDataCoach == null)
        {
            appLog.LogError("appDataNextMatch 정보가 없습니다.");
            return;
        }
            
        // Stays None for an unknown type; the sort below still runs with None.
        appCommon.CCoachFriendComparer.eCCoachFriendComparerType eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.None;
        switch (this.FriendListViewType)
        {
            // Start has the same value as Level, so this case is the one the default argument
            // reaches.
            case eFriendListViewType.Start:
                eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.Level;
                break;
            case eFriendListViewType.Scout:
                eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.Scout;
                break;
            case eFriendListViewType.Coach:
                eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.Coach;
                break;
            case eFriendListViewType.Doctor:
                eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.Doctor;
                break;
            case eFriendListViewType.FiancialExpert:
                eSortType = appCommon.CCoachFriendComparer.eCCoachFriendComparerType.FinancialExpert;
                break;
            default:
                appLog.LogError("예외타입 : " + this.FriendListViewType);
                break;
        }
        // Sorts the shared list itself, so the new order is also seen by any other reader of the
        // coach data.
        pDataCoach.m_listCoachFriend.Sort(new appCommon.CCoachFriendComparer(eSortType, true));

        // Only the button whose index equals the view type is drawn at full alpha. The arrays use
        // the same index i, so the label list must not have more than five entries.
        for (int i = 0; i < this.listComBtnLabel.Count; ++i)
        {
            if (i == (int)this.FriendListViewType)
            {
                this.listComBtnLabel[i].alpha = 1.0f;
                this.gobSelectBG.transform.localPosition = this.listgobBtn[i].transform.localPosition;
                // Only the x scale changes; y and z keep whatever the background already had.
                this.gobSelectBG.transform.localScale = new Vector3(m_arrfBtnSize[i], this.gobSelectBG.transform.localScale.y, this.gobSelectBG.transform.localScale.z);

                this.comSelectLine.color = m_arrCoLine[i];
                this.comSelectLine.transform.localPosition = this.listgobBtn[i].transform.localPosition;
            }
            else
                this.listComBtnLabel[i].alpha = 0.5f;
        }

        // Springs the panel back to its cached start so the new list is shown from the top.
        SpringPanel.Begin(this.comMainPanel.gameObject, m_vPanel_StartPos, 13f);
        // Old rows are cleared first, otherwise rows from the previous tab would stay in the grid.
        UIDefineInfo.ClearChild(this.gobMainGrid);
        GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        int nCount;
        for (nCount = 0; nCount < pDataCoach.m_listCoachFriend.Count; ++nCount)
        {
            GameObject gobFriendItem = NGUITools.AddChild(this.gobMainGrid, pItemObject);
                
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());

            gobFriendItem.SetActive(true);

            gobFriendItem.GetComponent<FriendItem>().SetData(pDataCoach.m_listCoachFriend[nCount], FriendItem.eFriendItem.FriendList);
            // Custom numeric format with "A_" as literal text: index 12 becomes "A_00012"; filler
            // rows use a Z prefix instead.
            gobFriendItem.name = nCount.ToString("A_00000"); // 친구 목록은 A
        }

        // The maximum comes from config as a float, so three friends with a maximum of 30 give the
        // label "3/30".
        float fFriendMaxCount = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("friend_Max_Count");
        this.comCount.text = string.Format("{0}/{1}", nCount, fFriendMaxCount);

        // With no friends the empty notice is shown and dragging is disabled; the grid is then
        // padded with eight filler rows.
        if(0 == nCount)
        {
            this.gobEmptyNotice.SetActive(true);
            this.comMainPanel.GetComponent<UIDraggablePanel>().enabled = false;
        }
        else
        {
            this.comMainPanel.GetComponent<UIDraggablePanel>().enabled = true;
            this.gobEmptyNotice.SetActive(false);
        }

        // item 빈공간
        AddEmptyItem(pItemObject, nCount, 8);

        UIGrid pGrid = this.gobMainGrid.GetComponent<UIGrid>();
        // Cell width is a fixed fraction, just under half, of the applied screen width: 1280 gives
        // about 637.3.
        pGrid.cellWidth = appConfig.GetAppliedScreen().x * 0.49791666f;
        // Asks the grid to lay out its children again, picking up the new rows and cell width.
        pGrid.repositionNow = true;
    }

    /// <summary>
    /// Removes the row whose team serial matches, and recounts the rest. Filler rows (null
    /// m_pCoachFriend) are counted separately from real rows, and the matching row is counted in
    /// neither.
    /// </summary>
    public void UpdateList(long n64SerialTeam)
    {
        SpringPanel.Begin(this.comMainPanel.gameObject.gameObject, m_vPanel_StartPos, 13f);
        appLog.LogWarning("gobMainGrid.transform.childCount : " + this.gobMainGrid.transform.childCount);

        FriendItem pTargetFriendItem = null;
        int i64Real = 0;
        int i64Empty = 0;
        for (int nCount = 0; nCount < this.gobMainGrid.transform.childCount; ++nCount)
        {
            FriendItem pFriendItem = this.gobMainGrid.transform.GetChild(nCount).GetComponent<FriendItem>();

            if (null == pFriendItem.m_pCoachFriend)
            {
                ++i64Empty;
                continue;
            }

            // The matching row becomes the target and is excluded from the real count.
            if (n64SerialTeam == pFriendItem.m_pCoachFriend.m_infoFriend.m_serialTeam)
                pTargetFriendItem = pFriendItem;
            else
                ++i64Real;
        }


        // If no row matched, nothing is removed and every real row stays in the count.
        if (null != pTargetFriendItem)
        {
            appCommon.appDataCoach pDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
            if (pDataCoach == null)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                // Returning here skips the label and padding updates as well.
                return;
            }

            // Dropping the entry from the shared list keeps a later SetData from recreating the
            // row.
            pDataCoach.m_listCoachFriend.Remove(pTargetFriendItem.m_pCoachFriend);
            // Destroyed immediately rather than at frame end, so the reposition below no longer
            // includes it.
            DestroyImmediate(pTargetFriendItem.gameObject);
        }

        float fFriendMaxCount = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("friend_Max_Count");
        this.comCount.text = string.Format("{0}/{1}", i64Real, fFriendMaxCount);

        if (0 == i64Real)
        {
            this.gobEmptyNotice.SetActive(true);
            this.comMainPanel.GetComponent<UIDraggablePanel>().enabled = false;
        }
        else
        {
            this.comMainPanel.GetComponent<UIDraggablePanel>().enabled = true;
            this.gobEmptyNotice.SetActive(false);
        }

        // Pads to eight using the counts taken before removal. For example, 5 friends plus 3
        // fillers minus one removed gives 4 + 3 = 7, so one filler is added.
        AddEmptyItem(null, i64Real + i64Empty, 8);

        UIGrid pGrid = this.gobMainGrid.GetComponent<UIGrid>();
        pGrid.repositionNow = true;
    }

    /// <summary>
    /// Appends filler rows to the main grid for every index from `from` up to `to` - 1; nothing is
    /// added when `from` is already at or above `to`. The prefab is loaded here when the caller
    /// passes null.
    /// </summary>
    private void AddEmptyItem(GameObject gobPrefab, int from, int to)
    {
        if (null == gobPrefab)
        {
            gobPrefab = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        }

        for (; from < to; ++from)
        {
            GameObject gobFriendItem = NGUITools.AddChild(this.gobMainGrid, gobPrefab);
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());
            gobFriendItem.SetActive(true);
            gobFriendItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.Empty);
            // Filler names use the Z prefix, for example 5 becomes "Z_00005".
            gobFriendItem.name = from.ToString("Z_00000"); // 친구의 경우 Z 빈공간
        }
    }

    /// <summary>
    /// Handles a tab button index. A repeat click on the current tab only scrolls back to the top;
    /// any other index is range-checked and then rebuilds the view through SetData.
    /// </summary>
    private void TitleRightBtnClicked(int index)
    {
        appLog.Log("TitleRightBtnClicked!! : " + index);

        if (index == (int)this.FriendListViewType)
        {
            SpringPanel.Begin(this.comMainPanel.gameObject, m_vPanel_StartPos, 13f);
            return;
        }

        // Accepts only 0 up to End - 1, so None and out-of-range indices are ignored.
        if (0 <= index &&FriendList.eFriendListViewType.End > (eFriendListViewType)index)
        {
            SetData((eFriendListViewType)index);
        }
    }
}
