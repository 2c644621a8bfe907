/*
 * Fills the nation side of the bid panel. Init passes one nation index to the UIDefineInfo lookups
 * for the flag, initials, full English name and continent, and writes the score and last-ranking
 * text directly.
 */
using UnityEngine;

public class WncBidCoachLeftNation : MonoBehaviour
{
    public TextureFromBundle m_tfbNationFlag;
    public UILabel m_ulNationInitials;
    public UILabel m_ulNationName;
    public UILabel m_ulScore;
    public UILabel m_LastRanking;
    public UILabel m_ulContinent;

    public void Init(int nNation, int nScore, string szLastRanking)
    {
        SetNationFlag(nNation);
        SetNationInitials(nNation);
        SetNationName(nNation);
        SetScore(nScore);
        SetLastRanking(szLastRanking);
        SetContinent(nNation);
    }

    public void SetNationFlag(int nNation)
    {
        m_tfbNationFlag.SetTextureRuntime(UIDefineInfo.GetNation(nNation));
    }

    public void SetNationInitials(int nNation)
    {
        m_ulNationInitials.text = UIDefineInfo.GetNationAbbrev(nNation);
    }

    public void SetNationName(int nNation)
    {
        m_ulNationName.text = UIDefineInfo.GetNationFullEnglishName(nNation);
    }

    public void SetScore(int nScore)
    {
        // The score is shown as a plain integer with no digit grouping, unlike the N0 money
        // labels.
        m_ulScore.text = nScore.ToString();
    }

    public void SetLastRanking(string szLastRanking)
    {
        // szLastRanking must be non-null, because ToString is called on it.
        m_LastRanking.text = szLastRanking.ToString();
    }

    public void SetContinent(int nNation)
    {
        m_ulContinent.text = UIDefineInfo.GetNationContinentName(nNation);
    }
}
