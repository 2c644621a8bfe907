/*
 * Shows one row of the world tour side list, either a league or a team of one difficulty, and
 * reacts to taps on it. SetData keeps the data item, installs the click handler and switches which
 * labels are visible. It then fills the row from progress data in WorldTourDataMgr: lock state,
 * clear state, rank, points and star rating, plus the shared selection sprite and bottom info for
 * the selected row. OnClickEvent reads the scene from the shared m_pWorldTourUI. A tap on an
 * unlocked, unselected row makes it the selection and rebuilds the list and map. A tap on the
 * selected row drills from a league to its teams or, for a team shown on the map, requests that
 * team's details.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using utilCommon;

public class WorldTourUIListItem : MonoBehaviour 
{
    public UISprite[] StarsSprite;                          // 팀 별 별명 표시
    public UILabel TeamCountLabel;                        // 내부 소속 팀 숫자 표시 / 리그 클리어 시즘
    public UILabel PointLabel;                        // 클리어 포인트 표시 / 팀 클리어 시즘
    /// <summary>
    /// State badge: KickOff for playable rows not yet finished, Closed for locked ones.
    /// </summary>
    public UISprite StateSprite;
    public UISprite ClearRankSprite;
    public UISprite ClearSprite;
    /// <summary>
    /// Shown over the row only while it is locked; see SetUsable.
    /// </summary>
    public UISprite CoverSprite;
    
    public UILabel TeamnameLabel;                         // TeamMode

    public TextureFromBundle EmblemTextrue;               // TeamMode

    public UILabel LeaguenameLabel;                       // LeagueMode

    /// <summary>
    /// The league or team this row shows. OnClickEvent casts it by the current scene type, so it
    /// must match the scene the list was built for.
    /// </summary>
    public IBaseData m_pData = null;

    // 리스트에 들어오는 팀 정보를 확인하여
    // 전체 UI를 초기화 하고 팀별로 입력 해줌.
    public void SetData(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType, IBaseData pData)
    {
        // Assigning onClick, rather than adding to it, keeps a single handler when a reused row is
        // filled again.
        UIEventListener.Get(gameObject).onClick = OnClickEvent;
        m_pData = pData;

        // Visibility is reset first because the same row object can be reused across league and
        // team lists.
        InitializeUI(eSceneType);

        switch (eSceneType)
        {
        case WorldTourUI.SceneType.LeagueLevel:
            SetUILeague(eLevelType);
        break;
        case WorldTourUI.SceneType.TeamLevel:
            SetUITeam(eLevelType);
        break;
        }
    }

    public void SetUILeague(WorldTourUI.LevelType eLevelType)
    {
        // The cast assumes the list was built for leagues.
        hdSingleTourLeague hdLeagueInfo = (hdSingleTourLeague)m_pData;

        appLog.LogWarning(hdLeagueInfo.m_szLeagueName);
        
        LeaguenameLabel.text = hdLeagueInfo.m_szLeagueName;

        // The label color follows the difficulty; a level type outside these four leaves new
        // Color(), which is all zeros including alpha.
        Color LeagueColor = new Color();
        switch (eLevelType)
        {
        case WorldTourUI.LevelType.Easy:
            LeagueColor = UIDefineInfo.GetUIColor(30, 210, 40);
            break;
        case WorldTourUI.LevelType.Normal:
            LeagueColor = UIDefineInfo.GetUIColor(255, 200, 0);
            break;
        case WorldTourUI.LevelType.Hard:
            LeagueColor = UIDefineInfo.GetUIColor(255, 100, 0);
            break;
        case WorldTourUI.LevelType.Hell:
            LeagueColor = UIDefineInfo.GetUIColor(255, 0, 0);
            break;
        }
        LeaguenameLabel.color = LeagueColor;
        
        // Null means the league has not been played on this difficulty, and that choice drives the
        // two branches below.
        T_stSingleTourPlayLeagueInfo pTeamInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo((ushort)eLevelType, hdLeagueInfo.GetIndex());

        // 위치 초기화
        TeamCountLabel.transform.localPosition = new Vector3(TeamCountLabel.transform.localPosition.x, -36, TeamCountLabel.transform.localPosition.z);
        // League rows use two text lines, the team count at y -36 and points or state at -62. Team
        // rows move these to -45, so each fill sets them again. The state sprite takes the count
        // label's x.
        PointLabel.transform.localPosition = new Vector3(PointLabel.transform.localPosition.x, -62, PointLabel.transform.localPosition.z);
        StateSprite.transform.localPosition = new Vector3(TeamCountLabel.transform.localPosition.x, -62, TeamCountLabel.transform.localPosition.z);

        bool bUse = false;
            List<IBaseData> ListTeam = utilSingleTon<WorldTourDataMgr>.Instance.GetListLeagueTeam((ushort)eLevelType, hdLeagueInfo.GetIndex());

            // Unplayed league: usable only if unlocked, shown as 0 of N teams with no rank, and
            // badged KickOff or Closed.
            if (null == pTeamInfo)
            {
                bUse = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUnlockLeague(eLevelType, hdLeagueInfo.GetIndex());

                ClearRankSprite.spriteName = "Rank_None";
                ClearSprite.gameObject.SetActive(false);
                TeamCountLabel.text = string.Format("{0}/{1}", (0), ListTeam.Count);
                PointLabel.gameObject.SetActive(false);
                StateSprite.spriteName = bUse ? "WT_Tit_KickOff": "WT_Tit_Closed";
                StateSprite.MakePixelPerfect();
                StateSprite.gameObject.SetActive(true);
            }
            else
            {
                // A played league is always usable. It counts as cleared when the cleared team
                // count equals the target count. With 5 of 8 teams cleared the label reads 5/8
                // under a KickOff badge. Once cleared, the clear sprite and the point sum show and
                // the badge hides.
                bUse = true;
                ClearRankSprite.spriteName = WorldTourUI.GetRankSprite(utilSingleTon<WorldTourDataMgr>.Instance.GetRankFromPoiont((ushort)eLevelType,hdLeagueInfo.GetIndex()));
                bool bClear = utilSingleTon<WorldTourDataMgr>.Instance.GetClearTeamIndex((ushort)eLevelType, hdLeagueInfo.GetIndex()) == pTeamInfo.m_nTagetCompletionCount;
                ClearSprite.gameObject.SetActive(bClear);
                PointLabel.text = string.Format("{0}Pts.", pTeamInfo.m_nSumPoint);
                PointLabel.gameObject.SetActive(bClear);
                StateSprite.spriteName = "WT_Tit_KickOff";
                StateSprite.MakePixelPerfect();
                StateSprite.gameObject.SetActive(!bClear);
                TeamCountLabel.text = string.Format("{0}/{1}", utilSingleTon<WorldTourDataMgr>.Instance.GetClearTeamIndex((ushort)eLevelType, hdLeagueInfo.GetIndex()), ListTeam.Count);
            }

            TeamCountLabel.gameObject.SetActive(true);

        // SetUsable runs after the content, so the dimming and cover reflect the final lock state.
        SetUsable(bUse);
        
        // The star rating comes from the average ability of the league's players, turned into a
        // star count by AverageForStarShow.
        float fAverageAbillityPlayers = utilSingleTon<WorldTourDataMgr>.Instance.GetAverageAbillityTourLeaguePlayers(eLevelType, hdLeagueInfo);
        
        WorldTourUI.SetAverageStarSrptie(ref StarsSprite, utilSingleTon<WorldTourDataMgr>.Instance.AverageForStarShow(fAverageAbillityPlayers));

        // Only the selected row moves the shared SelectedSprite, 2 units left and 4 up from the
        // row, which relies on the list placing the row before calling SetData. It also refreshes
        // the bottom info for this league.
        if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex == hdLeagueInfo.GetIndex())
        {
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SelectedSprite.transform.localPosition = new Vector3(transform.localPosition.x - 2f, transform.localPosition.y + 4f, transform.localPosition.z);
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SetBottomInfo(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, eLevelType, hdLeagueInfo.GetIndex());
        }
    }

    public void SetUITeam(WorldTourUI.LevelType eLevelType)
    {
        hdSingleTourTeam hdTeamInfo = (hdSingleTourTeam)m_pData;
        // The team name and emblem come from the first tactics formation whose deck number matches
        // the team's.
        dataLinkBase baseData = utilSingleTon<theManagerBaseData>.Instance.GetTableData((contentsBase.TTYPE.eData_Tactics_Formation));

        hdTactcis_Formation TacticsFormation = null;
        foreach (hdTactcis_Formation hdTactics in baseData.GetLinked())
        {
            if (hdTactics.m_nPlayerDeckNum == hdTeamInfo.m_nPlayerDeckNum)
            {
                TacticsFormation = hdTactics;
                break;
            }
        }

        ushort usDifficulty, usLeagueIndex, usTeamIndex;
        // Decodes the team's difficulty, league and team indices. The play info lookup, the
        // selection check and the star rating use these rather than eLevelType.
        utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData(hdTeamInfo, out usDifficulty, out usLeagueIndex, out usTeamIndex);
        
        // Without a matching formation the method stops here, before any team-specific content or
        // usability is set.
        if (null == TacticsFormation)
        {
            return;
        }

        // 위치 초기화
        TeamCountLabel.transform.localPosition = new Vector3(TeamCountLabel.transform.localPosition.x, -45, TeamCountLabel.transform.localPosition.z);
        StateSprite.transform.localPosition = new Vector3(StateSprite.transform.localPosition.x, -45, StateSprite.transform.localPosition.z);
        // Team rows use one text line at y -45 for points and state; the team count label is
        // hidden below.
        PointLabel.transform.localPosition = new Vector3(PointLabel.transform.localPosition.x, -45, PointLabel.transform.localPosition.z);

        T_stSingleTourPlayTeamInfo pTeamInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayTeamInfo(usDifficulty, usLeagueIndex, usTeamIndex);
        bool bUse = false;

        // Unplayed team: usable only if unlocked, with no rank or points, and badged KickOff or
        // Closed.
        if (null == pTeamInfo)
        {
            bUse = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUnlockTeam(hdTeamInfo);

            PointLabel.text = string.Format("{0}Pts.", 0);
            ClearRankSprite.spriteName = "Rank_None";
            ClearSprite.gameObject.SetActive(false);
            StateSprite.spriteName = bUse ? "WT_Tit_KickOff" : "WT_Tit_Closed";
            StateSprite.MakePixelPerfect();
            StateSprite.gameObject.SetActive(true);
            PointLabel.gameObject.SetActive(false);
        }
        else
        {
            bUse = true;
            // A best rank of 1 to 4 counts as cleared, and 0 means no rank. With best rank 3 and
            // 1200 best points the row shows the clear sprite, the rank sprite and 1200Pts. and
            // hides the badge. With 0 points only the KickOff badge shows.
            bool bClear = pTeamInfo.m_nBestRank <= 4 && pTeamInfo.m_nBestRank != 0;
            ClearSprite.gameObject.SetActive(bClear);
            ClearRankSprite.spriteName = WorldTourUI.GetRankSprite(pTeamInfo.m_nBestRank);
            PointLabel.text = string.Format("{0}Pts.", pTeamInfo.m_nBestPoint);
            PointLabel.gameObject.SetActive(pTeamInfo.m_nBestPoint > 0);
            StateSprite.spriteName = "WT_Tit_KickOff";
            StateSprite.MakePixelPerfect();
            StateSprite.gameObject.SetActive(pTeamInfo.m_nBestPoint == 0);
        }

        TeamCountLabel.gameObject.SetActive(false);

        SetUsable(bUse);
        
        float fAverageAbillityPlayers = utilSingleTon<WorldTourDataMgr>.Instance.GetAverageAbillityTourTeamPlayers((WorldTourUI.LevelType)usDifficulty, hdTeamInfo);

        WorldTourUI.SetAverageStarSrptie(ref StarsSprite, utilSingleTon<WorldTourDataMgr>.Instance.AverageForStarShow(fAverageAbillityPlayers));

        // For the selected team the shared SelectedSprite moves to this row, and the bottom info
        // is refreshed with the team's league index.
        if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex == usTeamIndex)
        {
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SelectedSprite.transform.localPosition = new Vector3(transform.localPosition.x - 2f, transform.localPosition.y + 4f, transform.localPosition.z);
            utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SetBottomInfo(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, eLevelType, usLeagueIndex);
        }
        TeamnameLabel.text = TacticsFormation.m_strTeamName;
        // The emblem texture is loaded at run time from the formation's emblem index.
        EmblemTextrue.SetTextureRuntime(UIDefineInfo.GetEmblemImage(TacticsFormation.m_indexEmblem));
    }
    
    private void InitializeUI(WorldTourUI.SceneType eSceneType)
    {
        // League rows show their name; team rows show a team name and emblem instead.
        bool isLeague = WorldTourUI.SceneType.LeagueLevel == eSceneType;
        // 리그명
        LeaguenameLabel.gameObject.SetActive(isLeague);
        // 팀명
        TeamnameLabel.gameObject.SetActive(!isLeague);
        // 엠블럼
        EmblemTextrue.gameObject.SetActive(!isLeague);
        // 별
        if (StarsSprite.Length <= 0)
        {
            // With no star sprites there is no star group to move.
            return;
        }

        // The star group is the parent of the first star. Its x moves to 17 in league rows and 86
        // in team rows, keeping its y and z.
        Vector3 pos = StarsSprite[0].transform.parent.localPosition;
        pos = new Vector3(isLeague ? 17f : 86f, pos.y, pos.z);
        StarsSprite[0].transform.parent.localPosition = pos;
    }

    /// <summary>
    /// Locked rows get the cover, half alpha on every label and a grey tint on the emblem. Usable
    /// rows are restored to full, so a reused row keeps no old dimming.
    /// </summary>
    private void SetUsable(bool bUse)
    {
        CoverSprite.gameObject.SetActive(bUse == false);
        TeamCountLabel.alpha = bUse ? 1f : 0.5f;
        PointLabel.alpha = bUse ? 1f : 0.5f;

        TeamnameLabel.alpha = bUse ? 1f : 0.5f;
        LeaguenameLabel.alpha = bUse ? 1f : 0.5f;
        EmblemTextrue.m_uiTexture.color = bUse ? new Color(1f, 1f, 1f) : new Color(0.5f, 0.5f, 0.5f);
    }

    /// <summary>
    /// The scene is read from shared state, not stored per row, and it decides how m_pData is cast.
    /// </summary>
    private void OnClickEvent(GameObject go)
    {
        appLog.LogWarning("OnClickEvent : " + go.name);
        WorldTourUI.SceneType eSceneType = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType;
        switch (eSceneType)
        {
        case WorldTourUI.SceneType.LeagueLevel:
            // First tap on another league: it is selected only if played or unlocked, and then the
            // list, map and bottom info are rebuilt for it.
            if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex != ((hdSingleTourLeague)m_pData).GetIndex())
            {
                bool bUse = false;
                T_stSingleTourPlayLeagueInfo pInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo((ushort)(int)utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType, ((hdSingleTourLeague)m_pData).GetIndex());
                if (null == pInfo)
                {
                    bUse = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUnlockLeague(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType, ((hdSingleTourLeague)m_pData).GetIndex());
                }
                else
                {
                    bUse = true;
                }
                
                if (bUse == false)
                {
                    return;
                }

                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex = ((hdSingleTourLeague)m_pData).GetIndex();
                // Rebuilding the list fills every row again, which moves SelectedSprite onto the
                // newly selected league.
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SetUI(eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);

                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.MapControlScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SetBottomInfo(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);

            }
            else
            {
                // A second tap on the selected league switches to the team view. m_bListChange
                // makes the list pick the team after the cleared ones and slide the rows in.
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType = WorldTourUI.SceneType.TeamLevel;
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_bListChange = true;

                appLog.LogWarning("WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex : " + utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.MapControlScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);
            }
        break;
        case WorldTourUI.SceneType.TeamLevel:

            ushort usDifficulty, usLeagueIndex, usTeamIndex;
            utilSingleTon<WorldTourDataMgr>.Instance.GetIndexTeamIndexData((hdSingleTourTeam)m_pData, out usDifficulty, out usLeagueIndex, out usTeamIndex);
            appLog.LogWarning(usDifficulty + " " + usLeagueIndex + " " + usTeamIndex);

            appLog.LogWarning("OnClickEvent - " + eSceneType + " : " + usTeamIndex);
            // First tap on another team: it is selected only if played or unlocked, the previous
            // selection is kept in m_usSelectTeamIndexPrev, and the map view is shown.
            if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex != usTeamIndex)
            {
                bool bUse = false;
                T_stSingleTourPlayTeamInfo pInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayTeamInfo(usDifficulty, usLeagueIndex, usTeamIndex);
                if (null == pInfo)
                {
                    bUse = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUnlockTeam((hdSingleTourTeam)m_pData);
                }
                else
                {
                    bUse = true;
                }

                if (bUse == false)
                {
                    return;
                }
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndexPrev = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex;
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectTeamIndex = usTeamIndex;
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SetUI(eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.Map);
                utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.MapControlScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType);
            }
            else
            {
                // 지도보기일때만 셋팅 하도록 함.
                if (utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eMapType != WorldTourUI.MapType.Map)
                {
                    // A second tap on the selected team does nothing unless the map view is
                    // showing.
                    return;
                }
            
                appLog.LogWarning("OnClickEvent - " + eSceneType + " : SendPacket");
                // The team's details are requested by its AI team serial, found through the league
                // team index; nothing is sent if no tour team info exists.
                T_stSingleTourTeamInfo pTourAI = utilSingleTon<WorldTourDataMgr>.Instance.GetTourTeamInfo(((hdSingleTourTeam)m_pData).m_nLeagueTeamIndex);

                if (null != pTourAI)
                {
                    utilSingleTon<WorldTourDataMgr>.Instance.SendPacketWorldTourTeamInfo(pTourAI.m_nAISerialTeam);
                }
            }
        break;
        }
    }
}
