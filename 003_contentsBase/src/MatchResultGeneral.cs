using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;

/// <summary>
/// General page of the match result (its goals), and the helpers the other result pages share:
/// the name of a competition and whether the match was won, drawn or lost.
/// </summary>
public class MatchResultGeneral : MonoBehaviour
{
    public enum E_Result
    {
        Win = 0,
        Draw,
        Lose,
    }

    public GameObject gobBasicItem;
    public GameObject gobHomeGoals;
    public GameObject gobAwayGoals;

    /// <summary>
    /// The Result page: the match's goals as thePacketManager_PvP lists them, each under its side
    /// with its minute and scorer.
    /// </summary>
    void Start()
    {
        appDataMatchResult pMatchResult = (appDataMatchResult)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
        if (pMatchResult == null)
            return;
        foreach (S_PlayerHistoryItem goal in pMatchResult.m_listHistoryGoals)
        {
            GameObject gob = NGUITools.AddChild(goal.m_bHome ? gobHomeGoals : gobAwayGoals, gobBasicItem);
            gob.SetActive(true);
            gob.GetComponent<WorldTourUIAnimationReviewMatchResultItem>().SetData(goal);
        }
    }

    /// <summary>
    /// The language key of a competition: "$KeyString:Competition_" followed by its eGameType value,
    /// e.g. Competition_1 for the regular league.
    /// </summary>
    public static string GetStringGameType(int indexCompetition)
    {
        return string.Format("$KeyString:Competition_{0}", indexCompetition);
    }

    /// <summary>
    /// Compares the goals of the last match result from the given side; level goals are decided by
    /// the penalty shoot-out when there was one. Without a match result it answers Draw.
    /// </summary>
    public static E_Result PleaseLetMeKnow_WinDrawLose(bool bHomeTeam)
    {
        appDataMatchResult pMatchResult = (appDataMatchResult)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
        if (pMatchResult == null)
        {
            appLog.LogError("appDataMatchResult is null");
            return E_Result.Draw;
        }

        int iMine = bHomeTeam ? pMatchResult.m_Reward.m_usGoals_Home : pMatchResult.m_Reward.m_usGoals_Away;
        int iOther = bHomeTeam ? pMatchResult.m_Reward.m_usGoals_Away : pMatchResult.m_Reward.m_usGoals_Home;

        if (iMine == iOther)
        {
            iMine = bHomeTeam ? pMatchResult.m_usPenaltyShootoutHome : pMatchResult.m_usPenaltyShootoutAway;
            iOther = bHomeTeam ? pMatchResult.m_usPenaltyShootoutAway : pMatchResult.m_usPenaltyShootoutHome;
        }

        if (iMine > iOther)
            return E_Result.Win;
        if (iMine < iOther)
            return E_Result.Lose;
        return E_Result.Draw;
    }
}
