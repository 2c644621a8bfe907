using UnityEngine;
using contentsBase;

/// <summary>
/// The man of the match card on the match result: picture, name, back number and rating of the
/// player the server chose.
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
            m_lblRating.text = stPlayerInfo.m_fRating.ToString("0.0");
        if (m_texPlayer != null)
            UIDefineInfo.SetPlayerImg(m_texPlayer, stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer, false, stPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType);
    }
}
