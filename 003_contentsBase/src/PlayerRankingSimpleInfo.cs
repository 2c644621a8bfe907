using UnityEngine;
using contentsBase;

/// <summary>
/// One row of a player ranking list: rank, player name, optionally the team, and the ranked value.
/// RePosition stacks the row under the rows added to the same list before it.
/// </summary>
public class PlayerRankingSimpleInfo : MonoBehaviour
{
    public UILabel comRank = null;
    public UILabel comPlayerName = null;
    public UILabel comTeamName = null;
    public TextureFromBundle comEmblem = null;
    public UILabel comValue = null;
    public float m_fRowHeight = 40.0f;

    public T_stStatistics_PlayerRanksInGame m_pData = null;

    public void SetData(T_stStatistics_PlayerRanksInGame pData, bool bShowTeam)
    {
        m_pData = pData;

        if (comRank != null)
            comRank.text = pData.m_nRankInCatergory.ToString();
        if (comPlayerName != null)
            comPlayerName.text = pData.m_stPlayerInfoBasic.m_strPlayerName;
        if (comTeamName != null)
        {
            comTeamName.gameObject.SetActive(bShowTeam);
            comTeamName.text = pData.m_strTeamName;
        }
        if (comEmblem != null)
        {
            comEmblem.gameObject.SetActive(bShowTeam);
            if (bShowTeam)
                comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_indexTeamEmblem));
        }
        if (comValue != null)
            comValue.text = pData.m_fRankValue.ToString();
    }

    /// <summary>
    /// The row is the last child of its list, so it goes one row height below the one before it.
    /// </summary>
    public void RePosition()
    {
        if (transform.parent == null)
            return;

        int iIndex = transform.parent.childCount - 1;
        Vector3 vPos = transform.localPosition;
        vPos.y = -m_fRowHeight * iIndex;
        transform.localPosition = vPos;
    }
}
