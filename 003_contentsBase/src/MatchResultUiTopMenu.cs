/*
 * Drives a match-result top menu. When a page is set, it reads a two-digit index from the page
 * object's name and asks the record or analysis component on the page's first child to load its
 * data. It then shows only the bottom-menu object at that index. Re-showing the current page
 * refreshes only the team record page.
 */
using UnityEngine;

public class MatchResultUITopMenu : UITopMenu 
{
    public TweenAlpha[] BottomMenu;
    public override void SetPage(GameObject goPage)
    {
        appLog.Log("SetPage "+goPage.name);
        // Pages whose content child is inactive are skipped entirely, so neither the data nor the
        // bottom menu changes.
        if(!goPage.transform.GetChild(0).gameObject.activeSelf)return;
        // Characters 5 and 6 of the name give the index: "01" there yields 1, the team record. A
        // shorter or non-numeric name throws.
        int idx = System.Convert.ToInt32(goPage.name.Substring(5,2));
        switch (idx)
        {
            case 1:
                SetTeamRecord(goPage);
                break;
            case 2:
                SetPlayerRecord(goPage);
                break;
            case 3:
                SetTeamAnalysis(goPage);
                break;
            case 4:
                SetPlayerAnalysis(goPage);
                break;
        }
        SetBottomMenu(idx);
    }
    void SetPlayerAnalysis(GameObject goPage)
    {
        // pagecontent is child(0)
        MatchUIReplayAnalysisPlayer _Comp = goPage.transform.GetChild(0).GetComponent<MatchUIReplayAnalysisPlayer>();        
        // A page without the expected component is left as is.
        if(null == _Comp)
        {
            return;
        }
        _Comp.SetData();
    }
    void SetTeamAnalysis(GameObject goPage)
    {
        MatchUIReplayAnalysis_Team _comp = goPage.transform.GetChild(0).GetComponent<MatchUIReplayAnalysis_Team>();
        if(null == _comp)
        {
            return;
        }

        _comp.SetData();
    }
    void SetTeamRecord(GameObject TeamrecordPage)
    {
        MatchUIRecordTeam _comp = TeamrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordTeam>();
        if(null == _comp)
        {
            return;
        }

        _comp.SetData();
    }
    void SetPlayerRecord(GameObject PlayerrecordPage)
    {
        MatchUIRecordPlayer _comp = PlayerrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordPlayer>();
        if(null == _comp)
        {
            return;
        }
        _comp.SetData();
    }
    public override void OnShowPage()
    {
        int idx = System.Convert.ToInt32(m_goCurPage.name.Substring(5,2));
        switch (idx)
        {
            case 1:
                OnShowTeamRecord(m_goCurPage);
                break;
            case 2:
                // Index 2 and any other index only update the bottom menu.
                break;
        }
        SetBottomMenu(idx);
    }
    
    void OnShowTeamRecord(GameObject TeamrecordPage)
    {
        MatchUIRecordTeam _comp = TeamrecordPage.transform.GetChild(0).GetComponent<MatchUIRecordTeam>();
        if(null == _comp)
        {
            return;
        }
        _comp.OnShow();
    }
    void SetBottomMenu(int idx)
    {
        
        appLog.Log("SetBottomMenu "+idx);
        // The loop is bounded by the menu list length, so BottomMenu needs at least that many
        // slots. Null slots are skipped.
        for (int i = 0; i < m_strMenuList.Length; i++)
        {
            if (null == BottomMenu[i]) continue;
            BottomMenu[i].gameObject.SetActive( i==idx);

            appLog.Log(BottomMenu[i].gameObject.name+" is "+(i==idx)+", result "+BottomMenu[i].gameObject.activeSelf);
        }
    }
}
