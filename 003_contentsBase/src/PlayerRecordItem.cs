using UnityEngine;
using contentsBase;

/// <summary>
/// One ranking list of the league player records: the category title and the parent the ranked
/// player rows are added under. IsInitializDone is set once the rows have been built.
/// </summary>
public class PlayerRecordItem : MonoBehaviour
{
    public UILabel comTitle = null;
    public GameObject gobPlayerInfoList = null;
    public bool IsInitializDone = false;

    public eCategoryPlayerRank m_eRankType = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;

    public void SetData(eCategoryPlayerRank eRankType)
    {
        m_eRankType = eRankType;
        IsInitializDone = false;

        if (comTitle != null)
            comTitle.text = GetCategoryName(eRankType);
    }

    public static string GetCategoryName(eCategoryPlayerRank eRankType)
    {
        switch (eRankType)
        {
            case eCategoryPlayerRank.eCategoryPlayerRank_Goal:          return "Goals";
            case eCategoryPlayerRank.eCategoryPlayerRank_Assist:        return "Assists";
            case eCategoryPlayerRank.eCategoryPlayerRank_Intercept:     return "Interceptions";
            case eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense:   return "Good Defence";
            case eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch:    return "Man of the Match";
            case eCategoryPlayerRank.eCategoryPlayerRank_Matchs:        return "Matches";
        }
        return string.Empty;
    }
}
