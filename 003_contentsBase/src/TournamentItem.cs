/*
 * Fills the labels and emblem textures of one tournament tie from a matchInfoRank_Torn. Every
 * component is optional and is skipped when unassigned, so the same script serves layouts that
 * lack some of them.
 */
using UnityEngine;
using appCommon;

/// <summary>
/// One tie of a tournament table: home and away team with emblem and name, and the score of each
/// of the two legs once it has been played ("-" before).
/// </summary>
public class TournamentItem : MonoBehaviour
{
    public TextureFromBundle comHomeEmblem = null;
    public UILabel comHomeName = null;
    public TextureFromBundle comAwayEmblem = null;
    public UILabel comAwayName = null;
    public UILabel comFirstGameScore = null;
    public UILabel comSecondGameScore = null;
    public UILabel comTotalScore = null;

    /// <summary>
    /// Holds the last tie passed to SetData.
    /// </summary>
    public matchInfoRank_Torn m_MatchInfo = null;

    public void SetData(matchInfoRank_Torn matchInfo)
    {
        m_MatchInfo = matchInfo;

        if (comHomeName != null)    comHomeName.text = matchInfo.m_strHomeTeamName;
        if (comAwayName != null)    comAwayName.text = matchInfo.m_strAwayTeamName;
        if (comHomeEmblem != null)  comHomeEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(matchInfo.m_indexHomeEmblem));
        if (comAwayEmblem != null)  comAwayEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(matchInfo.m_indexAwayEmblem));

        // Any nonzero flag counts a leg as played. Until then the leg's score shows "-".
        bool bFirst = matchInfo.m_byIsFirstGameFinished != 0;
        bool bSecond = matchInfo.m_byIsSecondGameFinished != 0;

        if (comFirstGameScore != null)
            comFirstGameScore.text = bFirst ? string.Format("{0} : {1}", matchInfo.m_usFirstGameGoals, matchInfo.m_usFirstGameConcs) : "-";
        if (comSecondGameScore != null)
            comSecondGameScore.text = bSecond ? string.Format("{0} : {1}", matchInfo.m_usSecondGameGoals, matchInfo.m_usSecondGameConcs) : "-";
        if (comTotalScore != null)
        {
            // The aggregate adds only played legs. A first leg of 2:1 with the second unplayed
            // gives 2 : 1. Legs of 2:1 and 0:3 give 2 : 4.
            int iGoals = (bFirst ? matchInfo.m_usFirstGameGoals : 0) + (bSecond ? matchInfo.m_usSecondGameGoals : 0);
            int iConcs = (bFirst ? matchInfo.m_usFirstGameConcs : 0) + (bSecond ? matchInfo.m_usSecondGameConcs : 0);
            // The total stays "-" until at least one leg is played, so a shown 0 : 0 means real
            // zero scores, not missing legs.
            comTotalScore.text = (bFirst || bSecond) ? string.Format("{0} : {1}", iGoals, iConcs) : "-";
        }
    }
}
