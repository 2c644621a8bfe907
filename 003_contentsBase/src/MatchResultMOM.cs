using UnityEngine;
using contentsBase;
using appMatch;
using utilCommon;

/// <summary>
/// The man of the match card on the match result: picture, name, back number and the rating the
/// player the server chose had in this match (his record among the match's records).
/// </summary>
public class MatchResultMOM : MonoBehaviour
{
    public TextureFromBundle    m_texPlayer         = null;
    public UILabel              m_lblPlayerName     = null;
    public UILabel              m_lblBackNumber     = null;
    public UILabel              m_lblRating         = null;

    public void SetMOM(T_stPlayerInfo stPlayerInfo)
    {
        if (stPlayerInfo == null)
            return;

        if (m_lblPlayerName != null)
            m_lblPlayerName.text = stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
        if (m_lblBackNumber != null)
            m_lblBackNumber.text = stPlayerInfo.m_byUniformNumber.ToString();
        if (m_lblRating != null)
            m_lblRating.text = GetMatchRating(stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer).ToString("0.0");
        if (m_texPlayer != null)
            UIDefineInfo.SetPlayerImg(m_texPlayer, stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer, false, stPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType);
    }

    /// <summary>
    /// The player's rating in the match's records (kept in tenths), 0 when he has none.
    /// </summary>
    static float GetMatchRating(long serialPlayer)
    {
        MatchDataMgr pMgr = utilSingleTon<MatchDataMgr>.Instance;
        for (int iTeam = 0; iTeam < MatchDefine.con_iTeams; ++iTeam)
        {
            for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
            {
                if (pMgr.m_MatchTeam[iTeam].m_stPlayerInfo[i].m_lPlayerID == serialPlayer)
                    return pMgr.m_RecordHistory.m_Player[iTeam, i].m_iRating / 10.0f;
            }
        }
        return 0.0f;
    }
}
