/*
 * Fills one marker from a player's info, an optional record and optional uniform colours in a
 * single SetData call, skipping each widget that is not assigned.
 */
using UnityEngine;
using appMatch;
using contentsBase;

/// <summary>
/// One player marker on a formation: the uniform in the team's colours with the back number, and
/// the player's name; with a record, the player's goals beside it.
/// </summary>
public class MatchUIWaitingFormationPlayer : MonoBehaviour
{
    public UISprite UniformMainSprite;
    public UISprite UniformPatternSprite;
    public UILabel BackNumberLabel;
    public UILabel NameLabel;
    public UILabel GoalLabel;

    /// <summary>
    /// Holds the last player passed to SetData.
    /// </summary>
    public S_MatchPlayerInfo m_PlayerInfo;

    public void SetData(S_MatchPlayerInfo playerInfo, S_RecordBroadcast playerRecord, hdColorUniform colorUniform)
    {
        m_PlayerInfo = playerInfo;

        if (null != NameLabel)
            NameLabel.text = UIDefineInfo.GetLocalString(playerInfo.m_szPlayerName);

        if (null != BackNumberLabel)
            BackNumberLabel.text = playerInfo.m_byBackNumber.ToString();

        // With no uniform, the sprites and the back number keep whatever colours they already had.
        if (null != colorUniform)
        {
            if (null != UniformMainSprite)
                UniformMainSprite.color = UIDefineInfo.GetColorDataTable(colorUniform.m_strColorMain);
            if (null != UniformPatternSprite)
                UniformPatternSprite.color = UIDefineInfo.GetColorDataTable(colorUniform.m_strColorPattern);
            if (null != BackNumberLabel)
                BackNumberLabel.color = UIDefineInfo.GetColorDataTable(colorUniform.m_strColorFont);
        }

        if (null != GoalLabel)
        {
            // A null record or a score of 0 hides the label; a score of 2 shows it with "2".
            bool bGoal = (null != playerRecord && playerRecord.m_iScore > 0);
            GoalLabel.gameObject.SetActive(bGoal);
            // The text is only written when shown, so a hidden label keeps its old text.
            if (bGoal)
                GoalLabel.text = playerRecord.m_iScore.ToString();
        }
    }
}
