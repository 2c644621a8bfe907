/*
 * Shows a fixture schedule and a header card for the next match. SetData passes the schedule list
 * to the list component and to the date scroll. NextMatchInfo reads the next-match record from the
 * data house and calls ViewObject to show or hide the header widgets. It then fills either the
 * normal layout (emblems, flags, fame, names) or the World Cup layout (flags and full nation
 * names). Last, it sets the title key and icon sprite for the competition type.
 */
using System.Collections.Generic;
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;
using UnityEngine;

public class RenewalLeagueScheduleAll : MonoBehaviour
{    
    /// <summary>
    /// Receives the match list through AppDataMatch in SetData.
    /// </summary>
    public RenewalLeagueScheduleList m_pSchedul;
    /// <summary>
    /// Builds its scroll view from the same list in SetData.
    /// </summary>
    public RenewalLeagueScheduleDateList m_pSchedulData;

    // 홈/원정 BG블러 처리로 속성 추가
    public UISprite m_sprBG;
    public UISprite m_sprBG2;
    public UISprite m_sprTopLineBG;



    public UILabel m_lblLeagueTitle;
    public UILabel m_lblLeagueLevel;
    /// <summary>
    /// Shown for every competition except World Cup, while m_goWorldcup is shown only for World
    /// Cup; NextMatchInfo switches the pair together.
    /// </summary>
    public GameObject m_goNomal;
    public GameObject m_goWorldcup;

    public TextureFromBundle m_sprHomeEmblem;
    public TextureFromBundle m_sprHomeNation;
    public UISprite m_sprHomeFameIcon;
    public UILabel m_lblHomeFameValue;
    public UILabel m_lblHomeTeamName;
    public UILabel m_lblHomeRank;

    public TextureFromBundle m_sprAwayEmblem;
    public TextureFromBundle m_sprAwayNation;
    public UISprite m_sprAwayFameIcon;
    public UILabel m_lblAwayFameValue;
    public UILabel m_lblAwayTeamName;
    public UILabel m_lblAwayRank;

    public UISprite m_sprNextLeagueIcon;
    public UILabel m_lblNextLeagueTitle;
    public UISprite m_sprLeagueVS;
    public UILabel m_lblLeagueStadium;
    public UILabel m_lblRound;

    //  자동 출전 클럽원 리스트
    public GameObject m_goSetAuto;
    public GameObject m_goTitleSetAuto;
    public UILabel lbl_NoMatch;

    /// <summary>
    /// World Cup layout widgets; only the nation flags and full nation names get filled, and the
    /// name labels and emblems are hidden.
    /// </summary>
    public TextureFromBundle m_spr_WncHomeEmblem;
    public TextureFromBundle m_spr_WncHomeNation;
    public UILabel m_lbl_WncHomeTeamName;
    public UILabel m_lbl_WncHomeTeamNation;

    public TextureFromBundle m_spr_WncAwayEmblem;
    public TextureFromBundle m_spr_WncAwayNation;
    public UILabel m_lbl_WncAwayTeamName;
    public UILabel m_lbl_WncAwayTeamNation;



    /// <summary>
    /// Hands the same list reference to both child components, so they work from one set of
    /// matches.
    /// </summary>
    public void SetData(List<T_stMatchInfoSchedule> infoMatch)
    {
        m_pSchedul.AppDataMatch = infoMatch;
        m_pSchedulData.SetScroll(infoMatch);
    }

    /// <summary>
    /// Fills the header from the next-match table record, not from info; info only supplies the
    /// stage index for the normal layout.
    /// </summary>
    private void NextMatchInfo(T_stMatchInfoSchedule info)
    {
        // Looks up key 0L in eTable_NextMatch; the cast expects that slot to hold an
        // appDataNextMatch.
        appCommon.appDataNextMatch infoNextMatch = (appCommon.appDataNextMatch)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_NextMatch, 0L);

        // With no record, or no match inside it, ViewObject(false) hides the header widgets and
        // nothing else is filled.
        if (infoNextMatch == null)
        {
            appLog.Log("appDataNextMatch 정보가 없습니다");
            ViewObject(false);
            return;
        }

        if (infoNextMatch.m_stNextMatchInfo == null)
        {
            ViewObject(false);
            return;
        }
        // ViewObject must run first because it reactivates m_lblNextLeagueTitle, which both
        // branches below deactivate; swapping the order would leave the title showing.
        ViewObject(true);
        if (infoNextMatch.m_stNextMatchInfo.m_indexCompetition != (byte)eGameType.eGameType_WorldCup)
        {
            m_goNomal.SetActive(true);
            m_goWorldcup.SetActive(false);

            m_lblRound.gameObject.SetActive(false);
            // m_lblLeagueLevel stays hidden because ViewObject deactivates it on every call; only
            // its text changes here.
            m_lblLeagueLevel.text = info.m_usStageIdx.ToString();

            // 홈팀
            if (infoNextMatch.m_stNextMatchHomeTeamInfo != null)
            {
                // When the home info is null, the home widgets keep their previous content, but
                // the flag below is still moved using the current name text.
                m_sprHomeEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(infoNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem));
                m_sprHomeNation.SetTextureRuntime(UIDefineInfo.GetNation(infoNextMatch.m_stNextMatchHomeTeamInfo.m_indexNation));
                m_lblHomeFameValue.text = infoNextMatch.m_stNextMatchHomeTeamInfo.m_usFame.ToString();
                m_lblHomeTeamName.text = infoNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName;
            }
            // Rendered width is relativeSize.x times localScale.x; with relativeSize.x 3 and scale
            // 40 the length is 120, so a name at x 200 puts the flag at 200 - 120 - 10 = 70.
            Vector2 size = m_lblHomeTeamName.relativeSize;
            int pointSize = m_lblHomeTeamName.font.size;
            float length = size.x * m_lblHomeTeamName.transform.localScale.x;
            m_sprHomeNation.transform.localPosition = new Vector3(m_lblHomeTeamName.transform.localPosition.x - length - 10, m_sprHomeNation.transform.localPosition.y, m_sprHomeNation.transform.localPosition.z);
            // The normal layout uses an 82 by 82 emblem scale; the World Cup branch sets 115 by 82
            // on these same emblems.
            m_sprHomeEmblem.transform.localScale = new Vector3(82f, 82f, m_sprHomeEmblem.transform.localScale.z);

            // 원정팀
            m_sprAwayEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(infoNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem));
            m_sprAwayNation.SetTextureRuntime(UIDefineInfo.GetNation(infoNextMatch.m_stNextMatchAwayTeamInfo.m_indexNation));
            m_lblAwayFameValue.text = infoNextMatch.m_stNextMatchAwayTeamInfo.m_usFame.ToString();
            m_lblAwayTeamName.text = infoNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName;
            // Same width calculation for the away name, but the flag goes to the right of it, at x
            // + length + 10.
            size = m_lblAwayTeamName.relativeSize;
            pointSize = m_lblAwayTeamName.font.size;
            length = size.x * m_lblAwayTeamName.transform.localScale.x;
            // With a TopLeft pivot, the away flag's left edge sits at the computed x, so the flag
            // starts 10 units past the name.
            m_sprAwayNation.GetComponent<UITexture>().pivot = UIWidget.Pivot.TopLeft;
            m_sprAwayNation.transform.localPosition = new Vector3(m_lblAwayTeamName.transform.localPosition.x + length + 10, m_sprAwayNation.transform.localPosition.y, m_sprAwayNation.transform.localPosition.z);
            m_sprAwayEmblem.transform.localScale = new Vector3(82f, 82f, m_sprAwayEmblem.transform.localScale.z);
            m_lblNextLeagueTitle.gameObject.SetActive(false);
        }
        // 월드컵 화면
        else
        {
            m_goNomal.SetActive(false);
            m_goWorldcup.SetActive(true);

            m_lblLeagueTitle.gameObject.SetActive(false);

            m_lblNextLeagueTitle.gameObject.SetActive(false);

            // 4강전 에서는 월드컵 클럽이 배정되지 않아 홈팀, 원정팀의 국가명으로 변경
            m_lbl_WncHomeTeamName.gameObject.SetActive(false); 
            // Names and emblems are hidden on both sides, so only the flags and full English
            // nation names identify the teams.
            m_lbl_WncAwayTeamName.gameObject.SetActive(false); 
            m_spr_WncHomeEmblem.gameObject.SetActive(false);
            m_spr_WncAwayEmblem.gameObject.SetActive(false);
            // 홈팀
            if (infoNextMatch.m_stNextMatchHomeTeamInfo != null)
            {
                // The home flag and nation name are filled only when home info exists.
                m_spr_WncHomeNation.SetTextureRuntime(UIDefineInfo.GetNation(infoNextMatch.m_stNextMatchHomeTeamInfo.m_indexNation));
                m_lbl_WncHomeTeamNation.text = UIDefineInfo.GetNationFullEnglishName(infoNextMatch.m_stNextMatchHomeTeamInfo.m_indexNation);
            }

            // 원정팀
            m_spr_WncAwayNation.SetTextureRuntime(UIDefineInfo.GetNation(infoNextMatch.m_stNextMatchAwayTeamInfo.m_indexNation));
            m_lbl_WncAwayTeamNation.text = UIDefineInfo.GetNationFullEnglishName(infoNextMatch.m_stNextMatchAwayTeamInfo.m_indexNation);

            m_sprHomeEmblem.transform.localScale = new Vector3(115f, 82f, m_sprHomeEmblem.transform.localScale.z);
            m_sprAwayEmblem.transform.localScale = new Vector3(115f, 82f, m_sprAwayEmblem.transform.localScale.z);
        }

        // Runs for both layouts; a competition type without a case keeps the previous title key
        // and icon.
        switch ((eGameType)infoNextMatch.m_stNextMatchInfo.m_indexCompetition)
        {
            case eGameType.eGameType_RegularLeague:
                m_lblLeagueTitle.text = "$KeyString:Competition_1";
                m_sprNextLeagueIcon.gameObject.SetActive(true);
                m_sprNextLeagueIcon.spriteName = "Fixtures_Icon_RL_01";
                // After each sprite name change, MakePixelPerfect resizes the icon to match the
                // new sprite.
                m_sprNextLeagueIcon.MakePixelPerfect();
                break;
            case eGameType.eGameType_FACup:
                m_lblLeagueTitle.text = "$KeyString:Competition_3";
                m_sprNextLeagueIcon.gameObject.SetActive(true);
                m_sprNextLeagueIcon.spriteName = "Fixtures_Icon_FA_01"; 
                m_sprNextLeagueIcon.MakePixelPerfect();
                break;
            case eGameType.eGameType_Champs:
                m_lblLeagueTitle.text = "$KeyString:Competition_5";
                m_sprNextLeagueIcon.gameObject.SetActive(true);
                m_sprNextLeagueIcon.spriteName = "Fixtures_Icon_CL_01"; 
                m_sprNextLeagueIcon.MakePixelPerfect();
                break;
            // Friendly and practice share the regular league's title key but use their own icon.
            case eGameType.eGameType_Friendly:
            case eGameType.eGameType_Practice:
                m_lblLeagueTitle.text = "$KeyString:Competition_1";
                m_sprNextLeagueIcon.gameObject.SetActive(true);
                m_sprNextLeagueIcon.spriteName = "Fixtures_Icon_FM_01";
                m_sprNextLeagueIcon.MakePixelPerfect();
                break;
            case eGameType.eGameType_WorldCup:
                m_lblLeagueTitle.text = "$KeyString:Competition_2";
                m_sprNextLeagueIcon.gameObject.SetActive(true);
                m_sprNextLeagueIcon.spriteName = "Fixtures_Icon_WC_01";
                m_sprNextLeagueIcon.MakePixelPerfect();
                break;
        }
    }

    /// <summary>
    /// Shows or hides the header widgets, but the level label is hidden either way. The fame rows
    /// and name labels get fixed y positions (-145 and -168) while keeping their x. Each flag is
    /// placed beside its name's current text, which NextMatchInfo later replaces and re-measures.
    /// </summary>
    void ViewObject(bool bFlag)
    {
        m_lblLeagueLevel.gameObject.SetActive(false);

        m_sprHomeEmblem.gameObject.SetActive(bFlag);
        m_sprHomeNation.gameObject.SetActive(bFlag);
        m_sprHomeFameIcon.gameObject.SetActive(bFlag);
        m_lblHomeFameValue.gameObject.SetActive(bFlag);
        Vector2 size = m_lblHomeTeamName.relativeSize;
        int pointSize = m_lblHomeTeamName.font.size;
        float length = size.x * m_lblHomeTeamName.transform.localScale.x;
        m_sprHomeFameIcon.transform.localPosition = new Vector3(m_sprHomeFameIcon.transform.localPosition.x, -145, m_sprHomeFameIcon.transform.localPosition.z);
        m_lblHomeFameValue.transform.localPosition = new Vector3(m_lblHomeFameValue.transform.localPosition.x, -145, m_lblHomeFameValue.transform.localPosition.z);
        m_lblHomeTeamName.gameObject.SetActive(bFlag);
        // Only the name label's x feeds the flag position, so moving the label's y afterwards does
        // not change the result.
        m_sprHomeNation.transform.localPosition = new Vector3(m_lblHomeTeamName.transform.localPosition.x - length - 10, m_sprHomeNation.transform.localPosition.y, m_sprHomeNation.transform.localPosition.z);
        m_lblHomeTeamName.transform.localPosition = new Vector3(m_lblHomeTeamName.transform.localPosition.x, -168, m_lblHomeTeamName.transform.localPosition.z);

        m_sprAwayEmblem.gameObject.SetActive(bFlag);
        m_sprAwayNation.gameObject.SetActive(bFlag);
        m_sprAwayFameIcon.gameObject.SetActive(bFlag);
        m_lblAwayFameValue.gameObject.SetActive(bFlag);
        size = m_lblAwayTeamName.relativeSize;
        pointSize = m_lblAwayTeamName.font.size;
        length = size.x * m_lblAwayTeamName.transform.localScale.x;
        m_sprAwayFameIcon.transform.localPosition = new Vector3(m_sprAwayFameIcon.transform.localPosition.x, -145, m_sprAwayFameIcon.transform.localPosition.z);
        m_lblAwayFameValue.transform.localPosition = new Vector3(m_lblAwayFameValue.transform.localPosition.x, -145, m_lblAwayFameValue.transform.localPosition.z);
        m_lblAwayTeamName.gameObject.SetActive(bFlag);
        m_sprAwayNation.transform.localPosition = new Vector3(m_lblAwayTeamName.transform.localPosition.x + length + 10, m_sprAwayNation.transform.localPosition.y, m_sprAwayNation.transform.localPosition.z);
        m_lblAwayTeamName.transform.localPosition = new Vector3(m_lblAwayTeamName.transform.localPosition.x, -168, m_lblAwayTeamName.transform.localPosition.z);

        // The VS sprite, competition icon and next-league title follow bFlag; NextMatchInfo hides
        // the title again afterwards.
        m_sprNextLeagueIcon.gameObject.SetActive(bFlag);
        m_lblNextLeagueTitle.gameObject.SetActive(bFlag);
        m_sprLeagueVS.gameObject.SetActive(bFlag);
    }
}
