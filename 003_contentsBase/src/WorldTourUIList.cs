/*
 * Builds the side list of leagues or teams for one difficulty and scrolls and animates it so the
 * selected row is in view. SetUI reads and writes selection state on the shared m_pWorldTourUI,
 * reached through the WorldTourDataMgr singleton. It may reset the league or team selection, finds
 * the row holding the selection, and fills each row through WorldTourUIListItem.SetData. Rows
 * under ListGroupObject are reused, new ones are cloned, and leftover ones are destroyed before
 * the spring panel target is set. The m_bListChange flag decides whether selections are reset and
 * rows slide in, and SetUI clears it once the rows are built.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using utilCommon;

public class WorldTourUIList : MonoBehaviour
{
    /// <summary>
    /// Rows are stacked downward from this start: row 0 sits at (10, -198), row 1 at -298, row 2 at
    /// -398, each m_con_fItemSpace apart.
    /// </summary>
    private const float m_con_fItemPositionX = 10f;
    private const float m_con_fItemPositionY = -198f;
    private const float m_con_fItemSpace = 100f;
    /// <summary>
    /// Number of rows treated as visible at once; it decides whether dragging is enabled, how far
    /// back the tween stagger reaches, and the scroll target.
    /// </summary>
    private const int m_con_iViewItemCount = 3;

    public GameObject BasicItem;
    public GameObject ListGroupObject;
    
    public UILabel TitleLabel;

    public UISprite SelectedSprite;

    void Awake()
    {
        // BasicItem is only a template: it stays hidden and is cloned for new rows, which SetUI
        // activates one by one.
        BasicItem.SetActive(false);
    }

    /// <summary>
    /// Called again whenever the selection, scene or difficulty changes; row clicks call
    /// SideListScript.SetUI after changing the selection.
    /// </summary>
    public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
    {
        string strTitle = string.Empty;
        WorldTourUIListItem TempUIItem = null;
        List<IBaseData> ListData = null;
        ushort usCount = 0;
                
        switch (eSceneType)
        {
        case WorldTourUI.SceneType.LeagueLevel:
        {
                // Showing leagues resets the team selection to 1, so a league opened later starts
                // from its first team unless m_bListChange picks another.
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex = 1;
                strTitle = "$KeyString:UI_WorldTour_Main_33";

                utilSingleTon<WorldTourDataMgr>.Instance.m_DicDifficulty.TryGetValue(eLevelType, out ListData);

                // When the side menu's difficulty differs from the one last shown, the list is
                // treated as new: the menu's level is adopted, rows will animate in, and the first
                // league of the difficulty becomes the selection.
                if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideMenuScript.m_eMenuLevelType != utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType)
                {
                    utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_bListChange = true;
                    utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideMenuScript.m_eMenuLevelType;
                    if (null != ListData && ListData.Count > 0)
                    {
                        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex = ((hdSingleTourLeague)ListData[0]).GetIndex();
                    }
                }
        } break;
        case WorldTourUI.SceneType.TeamLevel:
        {
                // The team selection is moved only for a fresh list; otherwise the current
                // m_usSelectTeamIndex is kept.
                if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_bListChange)
                {
                    List<IBaseData> ListLeagueData = utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);

                    if (null != ListLeagueData)
                    {
                        int iClearTeamIndex = 0;
                        int iTeamCount = ListLeagueData.Count;
                        T_stSingleTourPlayLeagueInfo pInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo((ushort)eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
                        if (null != pInfo)
                        {
                            // The selection goes to the team after the cleared ones: with 2 teams
                            // cleared it becomes 3, and with no play info iClearTeamIndex stays 0,
                            // so team 1 is selected.
                            iClearTeamIndex = utilSingleTon<WorldTourDataMgr>.Instance.GetClearTeamIndex((ushort)eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
                        }
                        // If the clear index is above the team count, the selection is left as it
                        // was.
                        if (iClearTeamIndex <= iTeamCount)
                        {
                            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex = (ushort)(iClearTeamIndex + 1);
                        }
                    }
                    else
                    {
                        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex = 1;
                    }
                }
                strTitle = "$KeyString:UI_WorldTour_Main_34";

                // The rows are the selected league's teams for this difficulty, fetched after any
                // selection change above.
                ListData = utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
        } break;
        }

        TitleLabel.text = strTitle;

        // usCurrentIndex starts as a league or team index and is replaced below by the position of
        // the row that holds it.
        ushort usCurrentIndex = eSceneType == WorldTourUI.SceneType.LeagueLevel ? utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex : utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;
        ushort usLastIndex = 0;

        bool bFind = false;
        // Linear search for the row matching the selection: leagues compare GetIndex, and teams
        // compare the team index decoded by GetIndexTeamIndexData.
        for (ushort i = 0; i < ListData.Count; i++)
        {
            if (eSceneType == WorldTourUI.SceneType.LeagueLevel)
            {
                if (usCurrentIndex == ((hdSingleTourLeague)ListData[i]).GetIndex())
                {
                    usCurrentIndex = i;
                    bFind = true;
                    break;
                }
            }
            else
            {
                ushort usDifficulty, usLeagueIndex, usTeamIndex;
                utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData((hdSingleTourTeam)ListData[i], out usDifficulty, out usLeagueIndex, out usTeamIndex);

                if (usCurrentIndex == usTeamIndex)
                {
                    usCurrentIndex = i;
                    bFind = true;
                    break;
                }
            }
        }
        // When the selection is not in this list, the first row becomes the selection and the
        // position falls back to 0. For teams the old selection is kept in
        // m_usSelectTeamIndexPrev, as the click handler also does.
        if (false == bFind)
        {
            if (eSceneType == WorldTourUI.SceneType.LeagueLevel)
            {
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex = ((hdSingleTourLeague)ListData[0]).GetIndex();
            }
            else
            {
                ushort usDifficulty, usLeagueIndex, usTeamIndex;
                utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData((hdSingleTourTeam)ListData[0], out usDifficulty, out usLeagueIndex, out usTeamIndex);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndexPrev = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex = usTeamIndex;
            }
            
            usCurrentIndex = 0;
        }
        
        // From here on usCurrentIndex is one-based: selecting the third row gives 3, which is
        // compared with usLastIndex, the row count.
        usLastIndex = (ushort)ListData.Count;

        usCurrentIndex++;
        appLog.LogWarning("usCurrentIndex : " + usCurrentIndex + " usLastIndex : " + usLastIndex);

        while (null != ListData && usCount < ListData.Count)
        {
            // Existing children are reused by position; a new clone of BasicItem is added only
            // when the list has grown past the current child count.
            if (ListGroupObject.transform.childCount <= usCount)
            {
                GameObject load_obj = NGUITools.AddChild(ListGroupObject, BasicItem);
                TempUIItem = load_obj.GetComponent<WorldTourUIListItem>();
            }
            else
            {
                TempUIItem = ListGroupObject.transform.GetChild(usCount).GetComponent<WorldTourUIListItem>();
            }

            // 위치 재조정
            TempUIItem.name = string.Format("item_{0}", usCount);
            // The row is placed before SetData, which reads this position to move SelectedSprite
            // onto the selected row, and before the tween, which uses it as its end point.
            TempUIItem.transform.localPosition = new Vector3(m_con_fItemPositionX, m_con_fItemPositionY - m_con_fItemSpace * usCount, TempUIItem.transform.localPosition.z);

            // 데이터 셋팅
            TempUIItem.SetData(eSceneType, eLevelType, ListData[usCount]);
            TempUIItem.gameObject.SetActive(true);

            if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_bListChange)
            {
                // Rows slide in 200 units from the right, staggered by 0.1 s. The stagger starts
                // about three rows above the selection. With the selection at position 5,
                // iListIndex is 2. Rows 0 and 1 get a negative delay and snap into place, row 2
                // starts at once, and row 3 starts after 0.1 s. iListIndex never goes below -1,
                // so a selection near the top animates from row 0 with a 0.1 s delay.
                int iListIndex = usCurrentIndex - m_con_iViewItemCount;
                if (iListIndex < -1)
                {
                    iListIndex = -1;
                }

                // The tween component is added once and then reused; Reset and Play(true) restart
                // it from its from position each time the list changes.
                TweenPosition ItemTween = TempUIItem.GetComponent<TweenPosition>();
                if (null == ItemTween)
                {
                    ItemTween = TempUIItem.gameObject.AddComponent<TweenPosition>();
                    ItemTween.method = UITweener.Method.EaseOut;
                }
                ItemTween.duration = .25f;
                ItemTween.delay = (usCount - iListIndex) * 0.1f;
                ItemTween.from = new Vector3(TempUIItem.transform.localPosition.x + 200f, TempUIItem.transform.localPosition.y, TempUIItem.transform.localPosition.z);
                if (ItemTween.delay < 0)
                {
                    ItemTween.duration = 0f;
                    ItemTween.delay = 0f;
                    ItemTween.from = TempUIItem.transform.localPosition;
                }
                ItemTween.to = TempUIItem.transform.localPosition;
                ItemTween.Reset();
                ItemTween.Play(true);

                // usCurrentIndex is one-based here, so this matches the selected row. The
                // selection sprite gets the same delay, so it slides in with its row and ends
                // where SetData placed it.
                if (usCurrentIndex - 1 == usCount)
                {
                    ItemTween = SelectedSprite.GetComponent<TweenPosition>();
                    if (null == ItemTween)
                    {
                        ItemTween = SelectedSprite.gameObject.AddComponent<TweenPosition>();
                        ItemTween.method = UITweener.Method.EaseOut;
                    }
                    ItemTween.duration = .25f;
                    ItemTween.delay = (usCount - iListIndex) * 0.1f;
                    ItemTween.from = new Vector3(SelectedSprite.transform.localPosition.x + 200f, SelectedSprite.transform.localPosition.y, SelectedSprite.transform.localPosition.z);
                    if (ItemTween.delay < 0)
                    {
                        ItemTween.duration = 0f;
                        ItemTween.delay = 0f;
                        ItemTween.from = SelectedSprite.transform.localPosition;
                    }
                    ItemTween.to = SelectedSprite.transform.localPosition;
                    ItemTween.Reset();
                    ItemTween.Play(true);
                }
            }

            usCount++;
        }
        // Cleared only after all rows are built, so every row in this pass sees the same flag.
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_bListChange = false;

        UIDraggablePanel pTempUIDraggingPanel = ListGroupObject.transform.parent.GetComponent<UIDraggablePanel>();
        if (null != pTempUIDraggingPanel)
        {
            // Dragging is allowed only when the rows outnumber the three visible ones; with 3 or
            // fewer rows the list stays fixed.
            pTempUIDraggingPanel.enabled = ListData.Count > m_con_iViewItemCount;
        }

        // Rows beyond the current data are removed. Unity's Destroy takes effect at the end of the
        // frame, so childCount stays the same while this loop walks the indices.
        for (; usCount < ListGroupObject.transform.childCount; usCount++)
        {
            Destroy(ListGroupObject.transform.GetChild(usCount).gameObject);
        }

        SpringPanel TempSpringPanel = ListGroupObject.transform.parent.gameObject.GetComponent<SpringPanel>();
        if (null == TempSpringPanel)
        {
            TempSpringPanel = ListGroupObject.transform.parent.gameObject.AddComponent<SpringPanel>();
        }

        // Selections in rows 1 or 2 show the top of the list. With 10 rows and row 5 selected,
        // usCurrentIndex becomes 6 and the panel moves up (6 - 3) * 100 = 300. Selecting the last
        // row keeps 10 and gives 700.
        if (usCurrentIndex < m_con_iViewItemCount)
        {
            TempSpringPanel.target = Vector3.zero;
        }
        else
        {
            if (usCurrentIndex < usLastIndex)
            {
                usCurrentIndex++;
            }
            TempSpringPanel.target = new Vector3(0, (usCurrentIndex - m_con_iViewItemCount) * m_con_fItemSpace, 0);
        }
        // Enabling the spring panel starts its move toward the new target.
        TempSpringPanel.enabled = true;
    }
}
