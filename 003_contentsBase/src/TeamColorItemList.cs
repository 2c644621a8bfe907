/*
 * Builds a vertical list of team-color rows inside a panel and tracks which row is selected.
 * AddItem initializes on first use, creates one active copy of a hidden prefab per item, stacks
 * the copies downward and names each with its position. SetData then settles on a valid selection,
 * sets the spring panel target and turns dragging on or off by row count. Selection can be forced
 * by item, by team-color index or by row position, or can come from a clicked row's name. The
 * position-based and click paths also pass the chosen row index to the parent TeamLineUpTeamColor.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using utilCommon;

public class TeamColorItemList : MonoBehaviour
{
    /// <summary>
    /// Set by InitializeUI; AddItem and SetData check it so that setup runs once, on whichever of
    /// them is called first.
    /// </summary>
    private bool m_bInitialized = false;

    /** Referred class */
    private TeamLineUpTeamColor m_parent = null;
    /** The prefab of the Item */
    public GameObject       m_objItemPrefab = null;
    /** The list to hold the item objects */
    public GameObject       m_objItemList = null;
    private float           m_fOriginalYOfPanel = 0.0f;

    /** The names of Items are sequential with this words*/
    private readonly string m_strNamePrefix = "obj_item_";
    /// <summary>
    /// The two lists grow together, so entry i of each describes the same row, and i is also the
    /// numeric suffix of that row's name.
    /// </summary>
    private List<GameObject> m_listObjItem = new List<GameObject>();
    private List<TeamColorSortable> m_listTeamColor = new List<TeamColorSortable>();

    /// <summary>
    /// Wraps one row object and looks up its child widgets by fixed child names on every call
    /// rather than caching them.
    /// </summary>
    private class MyItem
    {
        public GameObject m_gob = null;
        private readonly string m_strNamePrefix = "obj_item_";
        public MyItem(GameObject gob)
        {
            m_gob = gob;
        }

        public UILabel GetLabel()
        {
            return m_gob.transform.Find("lbl_TitleTeamColor").GetComponent<UILabel>();
        }

        public UISprite GetSprGrade()
        {
            return m_gob.transform.Find("spr_Grade").GetComponent<UISprite>();
        }

        public UISprite GetSprBGUp()
        {
            return m_gob.transform.Find("sspr_listBGUp").GetComponent<UISprite>();
        }

        public void SetName(int iIndex)
        {
            this.m_gob.name = m_strNamePrefix + iIndex.ToString();
        }

        public int GetIndex()
        {
            // Reads the number after the prefix, so "obj_item_12" gives 12; a non-numeric suffix
            // makes Convert throw.
            return System.Convert.ToInt32(this.m_gob.name.Substring(m_strNamePrefix.Length));
        }
    }

    /** Data are set, but now info. */
    private int             m_iSelectedForInfo = -1;

    private Color           m_colNormal = new Color(1.0f, 1.0f, 1.0f);                      // Not Select 
    private Color           m_colSelected = new Color(255.0f / 255.0f, 224.0f / 255.0f, 0.0f / 255.0f);	// Select 
    private Color           m_colDisabled = new Color(70.0f / 255.0f, 70.0f / 255.0f, 70.0f / 255.0f);	// Disable 

    private void InitializeUI()
    {
        // The parent transform must carry a TeamLineUpTeamColor, because the selection methods
        // call into m_parent.
        m_parent = this.transform.parent.GetComponent<TeamLineUpTeamColor>();
        // Hides the template so only its copies are visible; each copy is activated at the end of
        // AddItem.
        m_objItemPrefab.SetActive(false);
        m_bInitialized = true;

        m_fOriginalYOfPanel = this.m_objItemList.transform.localPosition.y;
    }

    public void Clear()
    {
        foreach (var objItem in this.m_listObjItem)
        {
            DestroyObject(objItem);
        }
        this.m_listObjItem.Clear();
        this.m_listTeamColor.Clear();
    }
    
    public void AddItem(TeamColorSortable item)
    {
        if (!m_bInitialized) { InitializeUI(); }
        // The count before adding is the new row's position: the first row gets 0.
        int iListCurrent = m_listObjItem.Count;

        GameObject objItem	= NGUITools.AddChild(m_objItemList, m_objItemPrefab);
        m_listObjItem.Add(objItem);
        m_listTeamColor.Add(item);

        // Rows are 61 units apart going down, so the row at position 2 sits at y = -122.
        objItem.transform.localPosition = new Vector3(0.0f, 0.0f - iListCurrent * 61.0f, -1.0f);
        objItem.transform.localScale = m_objItemPrefab.transform.localScale;
        objItem.name = m_strNamePrefix + iListCurrent.ToString();

        // When the Tactics UI is open, the parent's lineup script is cast to TacticsUI, otherwise
        // to SquadUI; if the script is the other type, the cast throws.
        if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
        {
            objItem.GetComponent<TeamColorBasicItem>().SetData(item, ((TacticsUI)(m_parent.m_scriptTeamLineup)).m_pPlayerData.m_listTeamColorToSend);
        }
        else
        {
            objItem.GetComponent<TeamColorBasicItem>().SetData(item, ((SquadUI)(m_parent.m_scriptTeamLineup)).m_pPlayerData.m_listTeamColorToSend);
        }

        objItem.SetActive(true);
    }

    public void SetData()
    {
        if (!m_bInitialized) { InitializeUI(); }

        // ------------------------------------------ Select ---------------------------------------
        // 선택되지 않았다.
        if (m_listObjItem.Count <= m_iSelectedForInfo || m_iSelectedForInfo < 0)
        {
            m_iSelectedForInfo = 0;
        }

        // On an empty list the stored selection is left at 0 and no row is selected.
        if (m_listObjItem.Count > 0)
        {
            ForceItemSelected(m_iSelectedForInfo);
        }

        // The spring panel is enabled and given fixed target coordinates each time data is set.
        var springpanelComponent = this.m_objItemList.GetComponent<SpringPanel>();
        if (springpanelComponent != null)
        {
            springpanelComponent.enabled = true;
            var target = springpanelComponent.target;
            target.x = 329.85f;
            target.y = -194.9399f;
            springpanelComponent.target = target;
        }

        // 팀컬러의 상황(variable length) 때문에 UIDragablePanel/UIScrollView의 이동에 문제가 발생하기 때문에, 6개보다 적으면 ScrollView를 disable 시킨다.
        if (m_listObjItem.Count <= 6)
        {
            // With six rows or fewer, dragging is switched off; seven or more switch it on.
            this.m_objItemList.GetComponent<UIDraggablePanel>().enabled = false;
        }
        else
        {
            this.m_objItemList.GetComponent<UIDraggablePanel>().enabled = true;
        }
    }

    public void ForceItemSelected(TeamColorBasicItem item)
    {
        // Runs through every row: a row whose team-color index matches gets OnClick and becomes
        // the stored selection, and every other row gets OnDown. The parent is not notified, and
        // if nothing matches the stored selection stays as it was.
        for (int i = 0; i < m_listObjItem.Count; i++)
        {
            var teamColorComponent = m_listObjItem[i].GetComponent<TeamColorBasicItem>();
            if (teamColorComponent.m_dataTeamColor.m_dataTeamColor.GetIndex() == item.m_dataTeamColor.m_dataTeamColor.GetIndex())
            {
                m_iSelectedForInfo = i;
                teamColorComponent.OnClick();
            }
            else
            {
                teamColorComponent.OnDown();
            }
        }
    }

    public void ForceItemSelected(ushort indexTeamColor)
    {
        for (int i = 0; i < m_listObjItem.Count; i++)
        {
            TeamColorBasicItem teamColor = m_listObjItem[i].GetComponent<TeamColorBasicItem>();
            if (teamColor.m_dataTeamColor.m_dataTeamColor.GetIndex() == indexTeamColor)
            {
                m_iSelectedForInfo = i;
                teamColor.OnClick();
            }
            else
            {
                teamColor.OnDown();
            }
        }
    }

    public void ForceItemSelected(int iIndex)
    {
        // An index at or beyond the row count is logged and ignored, and the current selection is
        // kept.
        if (iIndex >= m_listObjItem.Count)
        {
            appLog.LogError(string.Format("ERROR : COUNT {0} <= INDEX {1}", m_listObjItem.Count, iIndex));
            return;
        }

        // ---------------------- Not selected or Ppreveously Selected same as Currently selected ------------------
        // 이전에 선택된 것이 있으면 이전에 선택한 데이터는 선택되지 않은 것으로 처리한다.
        if (m_iSelectedForInfo >= 0)
        {
            // The previous row is reset before the new index is stored and reported, so at most
            // one row stays highlighted.
            m_listObjItem[m_iSelectedForInfo].GetComponent<TeamColorBasicItem>().OnDown();
        }
        m_iSelectedForInfo = iIndex;
        m_parent.OnItemSelected(m_iSelectedForInfo);
        m_listObjItem[m_iSelectedForInfo].GetComponent<TeamColorBasicItem>().OnClick();
    }

    public void OnItemSelected(int iIndex)
    {
        // Selecting the row that is already selected does nothing, so the parent is not notified
        // again. This path, unlike ForceItemSelected, does not call OnClick on the new row.
        if (m_iSelectedForInfo == iIndex) { return; }

        // ------------------------------- Selected and Previously other selected --------------------------------
        // 다른 항목이 선택되었으면 이전에 선택된 것은 다시 normal로 처리
        if (m_iSelectedForInfo >= 0)
        {
            m_listObjItem[m_iSelectedForInfo].GetComponent<TeamColorBasicItem>().OnDown();
        }
        m_iSelectedForInfo = iIndex;
        m_parent.OnItemSelected(iIndex);
    }

    public void OnItemSelected(GameObject gobSelected)
    {
        // Recovers the row position from the name suffix set in AddItem, for example "obj_item_3"
        // gives 3.
        int iIndex = System.Convert.ToInt32(gobSelected.name.Substring(m_strNamePrefix.Length));
        OnItemSelected(iIndex);
    }
}
