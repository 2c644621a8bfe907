/*
 * Holds references, assigned in the Unity inspector, to the NGUI sprites, labels and bundle-loaded
 * textures of a team information panel. It has no methods, so other code must fill every field.
 * The fields fall into sections: background and lights, nation, emblem and team name, photo, fame,
 * level and coach name, a regular league bar, home and away uniforms, coach skills, win, draw and
 * loss counts, GA, GD and GF points, and five stat values.
 */
using UnityEngine;
using contentsBase;

public class RenewalTeamInfoOther : MonoBehaviour
{
    public UISprite m_sprBG;
    public UISprite m_sprBottomBG;
    public TextureFromBundle m_sprBottomLight;
    public UISprite m_sprLight01;


    public UISprite m_sprTopBG01;
    public UISprite m_sprTOpBG02;

    public TextureFromBundle m_sprNation;
    public TextureFromBundle m_sprEmblem;
    public UILabel m_lblTeamName;

    public UISprite m_sprPhotoLine;
    public UISprite m_sprPhoto;
    public UITexture m_uitPhotoSns;

    public UISprite m_sprFameIcon;
    public UILabel m_lblFameCount;
    public UILabel m_lblTeamLevel;
    public UILabel m_lblCoachName;

    public UISprite m_sprRegularLeagueBG;
    public UISprite m_sprRegularLeagueBar;
    public UISprite m_sprRegularLeagueBarTop;
    public UILabel m_lblRegularLeagueTeamLevel;

    public GameObject m_goUniform;
    public UISprite m_sprHomeAwayBG;
    public UILabel m_lblHome;
    public UILabel m_lblAway;
    public UISprite m_sprShadow;
    public UISprite m_sprUniformLine;

    public TextureFromBundle m_sprUniformHomeLight;
    public TextureFromBundle m_sprUniformAwayLight;

    /// <summary>
    /// Home and away each take two TextureFromBundle slots, a plain one and one with the _1 suffix,
    /// in addition to the light textures above.
    /// </summary>
    public TextureFromBundle m_sprUniformHome;
    public TextureFromBundle m_sprUniformHome_1;
    public TextureFromBundle m_sprUniformAway;
    public TextureFromBundle m_sprUniformAway_1;

    public UISprite m_sprUniformHomeIcon;
    public UISprite m_sprUniformHomeIconPattern;
    public UISprite m_sprUniformAwayIcon;
    public UISprite m_sprUniformAwayIconPattern;

    public GameObject m_goRecord;
    public UISprite m_sprCoachSkillBG;
    public UISprite m_sprCoachSkillBGShadow;
    public UILabel m_lblCoachSkill;

    public UISprite m_sprHLine1;
    public UISprite m_sprHLine2;
    public UISprite m_sprWLine1;

    public UISprite m_sprWDLBG;
    public UISprite m_sprWDLBGShadow;
    public UILabel m_lblDraw;
    public UILabel m_lblLost;
    public UILabel m_lblWin;
    public UISprite m_sprWDLLine01;
    public UISprite m_sprWDLLine02;
    public UISprite m_sprWDLLine03;


    public UISprite m_sprPointBG;
    public UISprite m_sprPointBGShadow;
    public UILabel m_lblSkillPointGA;
    public UILabel m_lblSkillPointGD;
    public UILabel m_lblSkillPointGF;

    public UISprite m_sprPointLine01;
    public UISprite m_sprPointLine02;
    public UISprite m_sprPointLine03;

    /// <summary>
    /// The three coach skill icons pair by number with the three value labels below.
    /// </summary>
    public UISprite m_sprCoachSkillIcon01;
    public UISprite m_sprCoachSkillIcon02;
    public UISprite m_sprCoachSkillIcon03;

    public UILabel m_lblCoachSkillValue01;
    public UILabel m_lblCoachSkillValue02;
    public UILabel m_lblCoachSkillValue03;

    public UILabel m_lblWinPoint;
    public UILabel m_lblDrawPoint;
    public UILabel m_lblLostwPoint;
    public UILabel m_lblGAPoint;
    public UILabel m_lblGDPoint;
    public UILabel m_lblGFPoint;

    /// <summary>
    /// These five labels cover the same categories as the paired labels in
    /// RenewalTeamInfoOtherCenter: attack, defence, physical, mental and GK.
    /// </summary>
    public UILabel m_lblAttackValue;
    public UILabel m_lblDefenceValue;
    public UILabel m_lblPhysicalValue;
    public UILabel m_lblMentalValue;
    public UILabel m_lblGKValue;
}
