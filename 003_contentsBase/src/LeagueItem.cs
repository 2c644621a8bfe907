/*
 * Fills a league ranking view from a TeamRankInGame result. ChangeRankingType shows exactly one of
 * three panels: normal standings, tournament bracket or notice. SetData adds a normal row for each
 * league team and a tournament row for each bracket entry. When both exist, the later Tournament
 * call decides which panel is visible. With neither, the notice is shown and the bottom menu is
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class LeagueItem : MonoBehaviour
{
    /// <summary>
    /// Selects which panel ChangeRankingType shows; None is not handled and only logs an error.
    /// </summary>
    public enum LeagueType
        : int
    {
        None = 0,
        Normal = 1,
        Tournament = 2,
        AllOff = 3,
    };

    /// <summary>
    /// Optional; hidden only when the data holds neither teams nor bracket entries, and only if
    /// assigned.
    /// </summary>
    public GameObject gobBotttomMenuObject;

    public GameObject gobNormalListGrid;
    public GameObject gobTournamentListGrid;

    public GameObject gobNormal;
    public GameObject gobTournament;
    public GameObject gobNotice;

    /// <summary>
    /// Each valid type turns on one panel and turns off the other two.
    /// </summary>
    public void ChangeRankingType(LeagueType type)
    {
        switch (type)
        {
            case LeagueType.Normal:
                this.gobNormal.SetActive(true);
                this.gobTournament.SetActive(false);
                this.gobNotice.SetActive(false);
                break;
            case LeagueType.Tournament:
                this.gobNormal.SetActive(false);
                this.gobTournament.SetActive(true);
                this.gobNotice.SetActive(false);
                break;
            case LeagueType.AllOff:
                this.gobNormal.SetActive(false);
                this.gobTournament.SetActive(false);
                this.gobNotice.SetActive(true);
                break;
            default:
                appLog.LogError("오류");
                break;
        }
    }

    /// <summary>
    /// Builds the normal rows first, then the tournament rows; bIsInvalid stays true only if both
    /// collections are empty.
    /// </summary>
    public void SetData(appCommon.TeamRankInGame data)
    {
        appLog.Log("LeagueItem::SetData() 시작함");
        
        
        bool bIsInvalid = true;

        if(0 != data.m_arrLeagueTeams.Count)
        {
            bIsInvalid = false;
            ChangeRankingType(LeagueType.Normal);
            bool normalGrid = false;

            // Competition index 1 sets the normal grid's cell height to 60 and passes true to each
            // row.
            if(1 == data.m_indexCompetition)
            {
                gobNormalListGrid.GetComponent<UIGrid>().cellHeight = 60f;
                normalGrid = true;
            }


        

            GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_NormalItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            int i = 0;
            foreach (appCommon.matchLeagueRank_Team teaminfo in data.m_arrLeagueTeams)
            {

                GameObject item = NGUITools.AddChild(this.gobNormalListGrid, pItemObject);
                // Appends the 1-based position in three digits, so the first row ends in "001".
                item.name = item.name + (i + 1).ToString("000");
                item.GetComponent<NormalItem>().SetData( data, teaminfo, normalGrid );
                ++i;
            }
        }

        

        if (0 != data.m_dicTorn.Count)
        {
            bIsInvalid = false;
            // Called after any Normal switch, so the tournament panel wins when both collections
            // have data.
            ChangeRankingType(LeagueType.Tournament);

            GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_TournamentItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            foreach (System.Collections.Generic.KeyValuePair<ushort, appCommon.matchInfoRank_Torn> keyValue in data.m_dicTorn)
            {
                appCommon.matchInfoRank_Torn matchInfo = keyValue.Value;
                GameObject item = NGUITools.AddChild(this.gobTournamentListGrid, pItemObject);
                // The tournament dictionary key, not a running counter, becomes the three-digit
                // suffix.
                item.name = item.name + keyValue.Key.ToString("000");
                item.GetComponent<TournamentItem>().SetData(matchInfo );

            }
        }

        if (bIsInvalid)
        {
            ChangeRankingType(LeagueType.AllOff);
        
            if (null != gobBotttomMenuObject)
            {
                this.gobBotttomMenuObject.SetActive(false);
            }
        }
    }
}
