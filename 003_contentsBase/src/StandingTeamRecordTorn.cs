using UnityEngine;
using System.Collections.Generic;
using appCommon;
using contentsBase;

/// <summary>
/// Tournament stage of the standings: the competition title with level and icon, and one row per
/// tie of the selected stage and group, home team, away team and the score once it is played.
/// Rows are clones of gobBasicItem with the child labels lbl_Home, lbl_Away and lbl_Score.
/// </summary>
public class StandingTeamRecordTorn : MonoBehaviour
{
    public UILabel comTitle;
    public UILabel comLv;
    public UISprite comIcon;

    public GameObject gobGrid;
    public GameObject gobBasicItem;

    CStandingGameRank m_pStandingGameRank = null;

    public void SetData(eGameType type, CStandingInfo pStandingInfo)
    {
        if (null != comTitle)
            comTitle.text = string.Format("$KeyString:Competition_{0}", (int)type);

        ClearGridList();

        if (pStandingInfo == null)
        {
            if (null != comLv)
                comLv.text = "Lv.-";
            return;
        }

        CStandingGameSpecNjoinGroup pStandingGameSpecNjoinGroup = null;
        if (pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(pStandingInfo.m_usSelectStageIndx, out pStandingGameSpecNjoinGroup) == false)
        {
            appLog.LogError("StandingTeamRecordTorn: no stage " + pStandingInfo.m_usSelectStageIndx);
            return;
        }

        if (pStandingGameSpecNjoinGroup.m_dicStandingGameRank.TryGetValue(pStandingInfo.m_usSelectJoinGroupIndx, out m_pStandingGameRank) == false)
        {
            appLog.LogError("StandingTeamRecordTorn: no group " + pStandingInfo.m_usSelectJoinGroupIndx);
            return;
        }

        if (null != comLv)
            comLv.text = string.Format("Lv.{0}", m_pStandingGameRank.m_usDivision);

        // Ties in schedule row order.
        List<T_stMatchInfoRank_TornStyleSchedule> listSchedule = new List<T_stMatchInfoRank_TornStyleSchedule>(m_pStandingGameRank.m_dicMatchInfoRank_TornStyleSchedule.Values);
        listSchedule.Sort((a, b) => a.m_usRowNumber.CompareTo(b.m_usRowNumber));

        gobBasicItem.SetActive(true);
        int i = 0;
        foreach (T_stMatchInfoRank_TornStyleSchedule pSchedule in listSchedule)
        {
            GameObject go = NGUITools.AddChild(gobGrid, gobBasicItem);
            go.name = string.Format("{0}{1}", go.name, i.ToString("0000"));

            SetLabel(go, "lbl_Home", GetTeamName(pSchedule.m_usHomeSeed));
            SetLabel(go, "lbl_Away", GetTeamName(pSchedule.m_usAwaySeed));
            SetLabel(go, "lbl_Score", GetScore(pSchedule));
            ++i;
        }
        gobBasicItem.SetActive(false);

        UIGrid grid = gobGrid.GetComponent<UIGrid>();
        if (null != grid)
            grid.repositionNow = true;
    }

    string GetTeamName(ushort usSeed)
    {
        T_stMatchInfoRank_Team pTeam;
        if (m_pStandingGameRank.m_dicMatchInfoRank_Team.TryGetValue(usSeed, out pTeam))
            return pTeam.m_strTeamName;
        return "-";
    }

    /// <summary>
    /// "home : away" from the home team's result of that match, "VS" before it is played.
    /// </summary>
    string GetScore(T_stMatchInfoRank_TornStyleSchedule pSchedule)
    {
        T_stMatchInfoRank_TornStyleResult pResult;
        if (pSchedule.m_byIsFinished == 0 || m_pStandingGameRank.m_dicMatchInfoRank_TornStyleResult.TryGetValue(pSchedule.m_serialMatch, out pResult) == false)
            return "VS";

        ushort usHome = (pSchedule.m_usHomeSeed == pResult.m_usTeamSeed) ? pResult.m_usGoals : pResult.m_usConcs;
        ushort usAway = (pSchedule.m_usHomeSeed == pResult.m_usTeamSeed) ? pResult.m_usConcs : pResult.m_usGoals;
        return string.Format("{0} : {1}", usHome, usAway);
    }

    static void SetLabel(GameObject go, string strChild, string strText)
    {
        Transform tr = go.transform.FindChild(strChild);
        if (null != tr && null != tr.GetComponent<UILabel>())
            tr.GetComponent<UILabel>().text = strText;
    }

    public void ClearGridList()
    {
        if (null == gobGrid)
            return;

        // The template row may sit inside the grid; it is kept.
        for (int i = gobGrid.transform.childCount - 1; i >= 0; --i)
        {
            GameObject goChild = gobGrid.transform.GetChild(i).gameObject;
            if (goChild != gobBasicItem)
                NGUITools.Destroy(goChild);
        }
    }
}
