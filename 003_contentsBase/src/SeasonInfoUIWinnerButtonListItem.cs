/*
 * Sets up one league tab button in the season info winner list. SetData stores the league type,
 * picks the title sprite and bar color, and sizes and moves the bar and tab for the selected
 * state. It then starts or stops the pulsing tweens and fills the rank label from the player's
 * team record for that league. SetButton must run before SetRecord, because SetRecord reads the
 * league type that SetButton stores.
 */
using UnityEngine;


public class SeasonInfoUIWinnerButtonListItem : MonoBehaviour
{
    public UILabel RankLabel;

    public UISprite LeagueTypeSprite; 
    public UISprite LeagueTypeColorSprite;
    public UISprite LeagueTypeArrowSprite; 
    TweenAlpha m_tweenAlphaBar;
    TweenScale m_tweenScaleBar;

    /// <summary>
    /// League type shown by this button; SetButton writes it and SetRecord reads it to choose which
    /// rank field to display.
    /// </summary>
    public contentsBase.eGameType m_eLeagueGameType;

    public void SetData(contentsBase.eGameType eLeagueGameType, bool bSelected)
    {
        SetButton(eLeagueGameType, bSelected);
        SetRecord(eLeagueGameType);
    }

    void SetButton(contentsBase.eGameType eLeagueGameType, bool bSelected)
    {
        m_eLeagueGameType = eLeagueGameType;

        // Game types other than the three cases below leave the title sprite unchanged and keep
        // this default all-zero color, so the bar becomes fully transparent.
        Color teamColor = new Color();

        switch (eLeagueGameType)
        {
            case contentsBase.eGameType.eGameType_RegularLeague:
                LeagueTypeSprite.spriteName = "LeagueTitle_RL";
                teamColor = UIDefineInfo.GetUIColor(53, 189, 16);
                break;
            case contentsBase.eGameType.eGameType_Champs:
                LeagueTypeSprite.spriteName = "LeagueTitle_CL";
                teamColor = UIDefineInfo.GetUIColor(204, 7, 7);
                break;
            case contentsBase.eGameType.eGameType_FACup:
                LeagueTypeSprite.spriteName = "LeagueTitle_FA";
                teamColor = UIDefineInfo.GetUIColor(239, 146, 0);
                break;
        }

        LeagueTypeColorSprite.color = teamColor;

        // bar size change
        LeagueTypeColorSprite.transform.localScale = new Vector3(LeagueTypeColorSprite.transform.localScale.x,
                                                                 bSelected ? 14 : 10,
                                                                 LeagueTypeColorSprite.transform.localScale.z);
        // bar position change
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,
                                                         bSelected ? -431 : -441,
                                                         gameObject.transform.localPosition.z);

        // When selected, the bar is 14 units tall and the item sits at y -431, ten units above the
        // unselected -441; the arrow shows only on the selected tab.
        LeagueTypeArrowSprite.gameObject.SetActive(true == (bSelected));

        //alphatween
        if (null == m_tweenAlphaBar)
        {
            // The tween is added once per item and kept in the field, so repeated SetData calls
            // reuse it instead of adding more components; it pulses the bar alpha between 1 and
            // 0.5.
            m_tweenAlphaBar = LeagueTypeColorSprite.gameObject.AddComponent<TweenAlpha>();
            m_tweenAlphaBar.style = UITweener.Style.PingPong;
            m_tweenAlphaBar.from = 1;
            m_tweenAlphaBar.to = 0.5f;
        }
        m_tweenAlphaBar.Reset();
        m_tweenAlphaBar.enabled = (true == bSelected) ? true : false;

        //scaletween
        if (null == m_tweenScaleBar)
        {
            m_tweenScaleBar = LeagueTypeColorSprite.gameObject.AddComponent<TweenScale>();
        }
        // From and to are recomputed on every call because the bar height has just changed:
        // selected gives 14 shrinking to 9, unselected gives 10 to 5, but the unselected tween
        // stays disabled.
        m_tweenScaleBar.style = UITweener.Style.PingPong;
        m_tweenScaleBar.from = LeagueTypeColorSprite.transform.localScale;
        m_tweenScaleBar.to = new Vector3(LeagueTypeColorSprite.transform.localScale.x,
                                         LeagueTypeColorSprite.transform.localScale.y - 5,
                                         LeagueTypeColorSprite.transform.localScale.z);
        m_tweenScaleBar.duration = 0.5f;
        if (bSelected)
        {
            m_tweenScaleBar.Reset();
        }
        m_tweenScaleBar.enabled = (true == bSelected) ? true : false;
    }

    void SetRecord(contentsBase.eGameType eLeagueGameType)
    {
        // Null when the player's team has no record for this league, in which case the label shows
        // a dash.
        contentsBase.T_stNewSeasonTeamInfo pNewSeasonTeamInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.GetMyTeamLeagueInfo(eLeagueGameType);

        if (null != pNewSeasonTeamInfo)
        {
            int rank = 0;
            // The regular league uses the overall league rank, and other leagues use the rank
            // within the last stage reached; either rank is turned into text together with that
            // stage index.
            if (m_eLeagueGameType == contentsBase.eGameType.eGameType_RegularLeague)
            {
                rank = pNewSeasonTeamInfo.m_LeagueRankNo;
            }
            else
            {
                rank = pNewSeasonTeamInfo.m_rankInLastStageIndex;
            }
            RankLabel.text = SeasonInfoUI.GetStringStageByRank(m_eLeagueGameType, pNewSeasonTeamInfo.m_lastStageIndex, rank);
        }
        else
        {
            RankLabel.text = "-";
        }
    }
}
