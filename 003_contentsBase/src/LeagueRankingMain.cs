using UnityEngine;
using contentsBase;

/// <summary>
/// Main page of the league ranking screen: on start it shows the player records of the
/// competition set here, goals first; the tabs switch the category.
/// </summary>
public class LeagueRankingMain : MonoBehaviour
{
    public LeaguePlayerRecord comPlayerRecord = null;
    /// <summary>
    /// 1-based competition (eGameType) whose records are shown.
    /// </summary>
    public ushort m_indexCompetition = (ushort)eGameType.eGameType_RegularLeague;
    public eCategoryPlayerRank m_eRankType = eCategoryPlayerRank.eCategoryPlayerRank_Goal;

    public void InitializeMain()
    {
        ShowCategory(m_eRankType);
    }

    public void ShowCategory(eCategoryPlayerRank eRankType)
    {
        m_eRankType = eRankType;
        if (comPlayerRecord != null)
            comPlayerRecord.SetData(m_indexCompetition, eRankType);
    }

    void OnGoalClick()          { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_Goal); }
    void OnAssistClick()        { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_Assist); }
    void OnInterceptClick()     { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_Intercept); }
    void OnGoodDefenseClick()   { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense); }
    void OnManOfMatchClick()    { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch); }
    void OnMatchsClick()        { ShowCategory(eCategoryPlayerRank.eCategoryPlayerRank_Matchs); }
}
