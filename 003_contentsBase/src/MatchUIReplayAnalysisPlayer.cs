using UnityEngine;
using appMatch;
using contentsBase;
using utilCommon;

/// <summary>
/// Player analysis page of the match result: a side list of one team's squad with two values per
/// player for the chosen analysis type, and pie panels that show the selected player's (or the
/// team's) share of each result type. The team, the analysis type and the selected player are read
/// by the pie panels below this object.
/// </summary>
public class MatchUIReplayAnalysisPlayer : MonoBehaviour
{
    public enum E_PlayerAnalysisType
    {
        Shoot = 0,
        Pass,
        Tackle,
        Heading,
        PlayingSection,
        GK,

        End,
    }

    public enum E_Constant
    {
        MAXPLAYERCOUNT = MatchDefine.con_iMatchPlayers,
    }

    // Titles and item names per analysis type, in E_PlayerAnalysisType order; the items follow
    // the eReplay_* result types of that analysis.
    public readonly string[] const_strAnalysisTitle = new string[]
    {
        "Shots", "Passes", "Tackles", "Headers", "Activity", "Goalkeeping",
    };

    public readonly string[][] const_strAnalysisItem = new string[][]
    {
        new string[] { "Missed", "On Target", "Woodwork", "Scored" },
        new string[] { "Missed", "Success", "Key Pass", "Assist" },
        new string[] { "Missed", "Success", "Key Tackle" },
        new string[] { "Success", "Key Header" },
        new string[] { "Defence Third", "Middle Third", "Attack Third" },
        new string[] { "Tried", "Punched", "Caught", "Conceded" },
    };

    public readonly string[] const_SummaryTitle = new string[]
    {
        "Total Shots", "Total Passes", "Total Tackles", "Total Headers", string.Empty, "Total Shots Faced",
    };

    // Second field name of the side list per analysis type; the first field is always the total.
    readonly string[] const_strField2Name = new string[]
    {
        "Scored", "Success", "Success", "Key", "Attack %", "Saves",
    };

    public readonly Color[] const_PieColor = new Color[]
    {
        new Color(0.78f, 0.78f, 0.78f),
        new Color(0.20f, 0.60f, 1.00f),
        new Color(1.00f, 0.80f, 0.20f),
        new Color(0.30f, 0.85f, 0.35f),
    };

    public readonly string const_PieTitle2 = "Total";
    public readonly string const_AnalysisTitle2 = "Analysis";

    public int                              m_iTeam             = 0;
    public E_PlayerAnalysisType             m_eType             = E_PlayerAnalysisType.Shoot;
    public int                              m_iSelectedPlayer   = -1;
    public MatchEventSetupGameInfo          m_EventSetupInfo    = null;
    MatchEventFormation[]                   m_arrEventFormation = null;

    public MatchUIReplayAnalysisPlayer_SideList m_scriptSideList = null;

    /// <summary>
    /// Refills the side list and every pie panel for the current team and analysis type. Nothing
    /// changes when the replay has not been analysed.
    /// </summary>
    public void SetData()
    {
        utilSingleTon<MatchDataMgr>.Instance.LoadReplay();
        MatchReplayAnalysis repAnalysis = utilSingleTon<MatchDataMgr>.Instance.m_replayAnalysis;
        if (repAnalysis == null)
        {
            appLog.LogError("MatchUIReplayAnalysisPlayer: no replay analysis");
            return;
        }

        m_EventSetupInfo = repAnalysis.m_EventSetupInfo;
        m_arrEventFormation = repAnalysis.m_arrEventFormation;

        if (m_scriptSideList == null)
            m_scriptSideList = GetComponentInChildren<MatchUIReplayAnalysisPlayer_SideList>();

        if (m_scriptSideList != null)
        {
            m_scriptSideList.m_gobTarget = gameObject;
            m_scriptSideList.m_strMethodName = "OnItemSelected";
            FillSideList(repAnalysis.m_Result[m_iTeam]);
        }

        m_iSelectedPlayer = -1;
        UpdatePiePanels();
    }

    void FillSideList(MatchReplayAnalysis_TeamPlayerResult teamResult)
    {
        m_scriptSideList.Clear();

        for (int i = 0; i < (int)E_Constant.MAXPLAYERCOUNT; ++i)
        {
            MatchReplayAnalysis_PlayerResult playerResult = teamResult.m_arrPlayerResult[i];

            int iValue1 = -1;
            int iValue2 = -1;
            GetFieldValues(playerResult, ref iValue1, ref iValue2);

            // Players who never ran show "-" and cannot be selected.
            m_scriptSideList.AddItem(i, GetPositionName(i), GetPlayerName(i), playerResult.m_bRun ? iValue1 : -1, playerResult.m_bRun ? iValue2 : -1, playerResult.m_bRun,
                m_eType == E_PlayerAnalysisType.PlayingSection ? "%" : string.Empty);
        }

        // The list is set up by its first row.
        m_scriptSideList.ChangeHomeAway(m_iTeam == (int)E_HometownType.Away);
        m_scriptSideList.ChangeFieldNames("Total", const_strField2Name[(int)m_eType]);
    }

    void GetFieldValues(MatchReplayAnalysis_PlayerResult playerResult, ref int iValue1, ref int iValue2)
    {
        switch (m_eType)
        {
            case E_PlayerAnalysisType.Shoot:
                iValue1 = playerResult.m_iSumShoot;
                iValue2 = playerResult.m_SumShootResult[(int)eReplay_ShootType.Scored];
                break;
            case E_PlayerAnalysisType.Pass:
                iValue1 = playerResult.m_iSumPass;
                iValue2 = playerResult.m_SumPassResult[(int)eReplay_PassType.Success] + playerResult.m_SumPassResult[(int)eReplay_PassType.Key] + playerResult.m_SumPassResult[(int)eReplay_PassType.Assist];
                break;
            case E_PlayerAnalysisType.Tackle:
                iValue1 = playerResult.m_iSumTackle;
                iValue2 = playerResult.m_SumTackleResult[(int)eReplay_TackleType.Success] + playerResult.m_SumTackleResult[(int)eReplay_TackleType.Key];
                break;
            case E_PlayerAnalysisType.Heading:
                iValue1 = playerResult.m_iSumHeading;
                iValue2 = playerResult.m_SumHeadingResult[(int)eReplay_HeadingType.Key];
                break;
            case E_PlayerAnalysisType.PlayingSection:
                iValue1 = playerResult.m_iSumActivity;
                iValue2 = playerResult.GetActivityPercent()[(int)eReplay_ActionZoneType.Attack];
                break;
            case E_PlayerAnalysisType.GK:
                iValue1 = playerResult.m_iSumGK;
                iValue2 = playerResult.m_SumGKResult[(int)eReplay_GKType.Punch] + playerResult.m_SumGKResult[(int)eReplay_GKType.Catch];
                break;
        }
    }

    string GetPlayerName(int iOriginalIndex)
    {
        if (m_EventSetupInfo == null || m_EventSetupInfo.m_Team[m_iTeam] == null)
            return string.Empty;

        return UIDefineInfo.GetLocalString(m_EventSetupInfo.m_Team[m_iTeam].m_stPlayerInfo[iOriginalIndex].m_szPlayerName);
    }

    /// <summary>
    /// Starters show their location in the team's formation broadcast (e.g. "DCL", the first byte
    /// of slot i's pair for player i); everyone else shows "SUB".
    /// </summary>
    string GetPositionName(int iOriginalIndex)
    {
        if (m_arrEventFormation == null || m_arrEventFormation[m_iTeam] == null)
            return string.Empty;

        if (iOriginalIndex < MatchDefine.con_iStarterPlayers)
            return ((eLocationPlayer)m_arrEventFormation[m_iTeam].arrFormation[iOriginalIndex * 2]).ToString().Replace("LOC_", string.Empty);

        return "SUB";
    }

    void UpdatePiePanels()
    {
        foreach (MatchUIReplayAnalysisPlayer_PiePanel panel in GetComponentsInChildren<MatchUIReplayAnalysisPlayer_PiePanel>())
            panel.SetData();
    }

    /// <summary>
    /// Sent by the side list on every selection change; -1 (nothing selected) shows team totals.
    /// </summary>
    void OnItemSelected()
    {
        m_iSelectedPlayer = (m_scriptSideList != null) ? m_scriptSideList.GetSelectedPlayerOriginalIndex() : -1;
        UpdatePiePanels();
    }

    void ChangeType(E_PlayerAnalysisType eType)
    {
        m_eType = eType;
        SetData();
    }

    void ChangeTeam(int iTeam)
    {
        m_iTeam = iTeam;
        SetData();
    }

    void OnShootClick()             { ChangeType(E_PlayerAnalysisType.Shoot); }
    void OnPassClick()              { ChangeType(E_PlayerAnalysisType.Pass); }
    void OnTackleClick()            { ChangeType(E_PlayerAnalysisType.Tackle); }
    void OnHeadingClick()           { ChangeType(E_PlayerAnalysisType.Heading); }
    void OnPlayingSectionClick()    { ChangeType(E_PlayerAnalysisType.PlayingSection); }
    void OnGKClick()                { ChangeType(E_PlayerAnalysisType.GK); }
    void OnHomeClick()              { ChangeTeam((int)E_HometownType.Home); }
    void OnAwayClick()              { ChangeTeam((int)E_HometownType.Away); }
}
