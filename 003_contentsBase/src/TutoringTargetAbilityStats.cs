/*
 * Shows a tutoring target card's player experience bar and its ability gauges (a keeper row or
 * attack and defence rows, then physical and mental), both as they stand and as they would be
 * after experience is gained. SetBasicData is the entry point and must run first. It works out
 * whether the card is a keeper, fills the talent shares through SetValue, and stores the card's
 * starting levels and experience in TutoringMgr.Instance.m_OriTargetCardExp. It then calls
 * SetTypeObject for each shown ability. SetTypeObject binds the shared "current gauge" widget
 * fields that SetBasicGauge, SetAddGauge and SetPercentLabel draw on. SetPlayerExp later splits
 * gained experience across the abilities, adds the amounts to running totals in
 * TutoringMgr.Instance.m_listBeforeTutoring, and redraws each gain gauge; SetAddExperienceGauge
 * previews the player experience bar the same way.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using netCommon;
using appCommon;
using dataCommon;
using utilCommon;

public class TutoringTargetAbilityStats : MonoBehaviour
{
    /// <summary>
    /// Each value except None is also the slot index into com_TypeObject, lbl_Percent,
    /// lbl_AbilityLv, com_BasicGauge, com_AddGauge, comLvBox and comFontPlus: GK 0, ATK 1, DEF 2,
    /// PHY 3, MEN 4. SetTypeObject indexes com_AddGauge with (int)eType, so the order of these
    /// members must match the order of the widget slots.
    /// </summary>
    public enum eGAUGETYPE
    {
        None = -1,
        GK,
        ATK,
        DEF,
        PHY,
        MEN
    }
    /// <summary>
    /// The per-ability widget arrays are indexed 0 to 4 throughout, so every array needs at least
    /// five entries, in eGAUGETYPE order.
    /// </summary>
    public GameObject[] com_TypeObject;   //능력치 Object
    public UILabel[] lbl_AbilityLv;
    public UILabel[] lbl_Percent = null;

    public UISprite[] com_BasicGauge; //원 선텁 게이지 표시
    /// <summary>
    /// SetAddGauge sizes this gauge to the gained share only. It places it at the base gauge's x
    /// plus the base gauge's width, or puts it over the base gauge after a level-up.
    /// </summary>
    public UISprite[] com_AddGauge; //추가 선텁 게이지 표시 -  기본 원의 오른쪽에 추가
    public UISprite[] comFontPlus;
    public UISprite[] comLvBox;

    private eGAUGETYPE eGaugeType = eGAUGETYPE.None;

    public UILabel comExpLevel = null;          // 경험치 '번째' 레벨
    public UISprite comExpBarGauge = null;      // 경험치 바 게이지
    public UISprite comAddExpBarGauge = null;   // 추가 경험치 바 게이지
    public GameObject comMexLevel = null;
    public UILabel comMexLevelLabel = null;

    /// <summary>
    /// Rebuilt by SetValue on every call, in the order ATK, DEF (or GK for a keeper), PHY, MEN.
    /// </summary>
    List<eGAUGETYPE> m_listComGaugeType = new List<eGAUGETYPE>();

    /// <summary>
    /// The x scale of a completely filled ability gauge; a gauge at a fraction f gets GaugeFullSize
    /// * f, so 0.25 gives 46.
    /// </summary>
    public float GaugeFullSize = 184f;
    /// <summary>
    /// The x scale of a full experience bar; half of a level's requirement gives 221 * 0.5 = 110.5.
    /// </summary>
    public float EXPGaugeFullSize = 221f;

    /// <summary>
    /// Ability levels of the target card, each the sum of that group's seven sub-stats. They are
    /// set in SetBasicData and read again by SetPlayerExp.
    /// </summary>
    private int iTargetAtkLv;
    private int iTargetDefLv;
    private int iTargetGKLv;
    private int iTargetPhyLv;
    private int iTargetMenLv;
    
    private int iTargetAbilityMaxLv;

    private bool bGK;
    private bool isableAbility = false;

    /// <summary>
    /// The row count of the player experience table, filled only when the card's experience level
    /// is above 0. It stays 0 otherwise, and then SetAddExperienceGauge returns at once because 0 -
    /// 1 = -1 is never above a level.
    /// </summary>
    private byte byMaxExperienceLevel = 0;
    /// <summary>
    /// The row count of the ability expansion table, capped at 10; a level whose next level would
    /// exceed this counts as maximum.
    /// </summary>
    private int iAbilityMaxLevel;
    private T_stPlayerAbilityExpand m_TargetAbilityExpand = new T_stPlayerAbilityExpand();
    private T_stPlayerInfo m_TargetCardInfo = new T_stPlayerInfo();

    /// <summary>
    /// The fraction, 0 to 1, of the stored experience toward each ability's next level. It is set
    /// to 100 in most at-maximum branches; SetBasicGauge does not read it in that case and draws a
    /// full gauge instead.
    /// </summary>
    private float fTargetOriPerAtk;
    private float fTargetOriPerDef;
    private float fTargetOriPerGk;
    private float fTargetOriPerPhy;
    private float fTargetOriPerMen;

    private float fTarget_Talent_Technical;
    private float fTarget_Talent_Physical;
    private float fTarget_Talent_Mental;

    /// <summary>
    /// Talent shares from SetValue that scale each ability's portion of gained experience in
    /// SetPlayerExp.
    /// </summary>
    private float fTechnicalValue;
    private float fPhysicalValue;
    private float fMentalValue;

    /// <summary>
    /// Copies of the target levels taken in SetPlayerExp; SetTypeObject loads them into
    /// iAfterTargetLv, which SetAddGauge then overwrites with its own result.
    /// </summary>
    private int iAtkLv;
    private int iDefLv;
    private int iPhyLv;
    private int iMenLv;
    private int iGKLv;

    /// <summary>
    /// The widgets of the gauge that SetTypeObject bound last. SetBasicGauge, SetAddGauge and
    /// SetPercentLabel draw only on these, so they give the wrong row unless SetTypeObject has just
    /// run for the intended ability.
    /// </summary>
    private UILabel comUpPerLabel;
    private UISprite comOriTypeGauge;
    private UISprite spr_AddGauge;
    private UILabel comAbilityLvLabel;
    private UISprite spr_LvBox;
    private UISprite spr_FontPlus;

    /// <summary>
    /// Ability table rows used inside SetAddGauge: the requirement for the next level above the
    /// starting level, and the requirement for the level after the computed result.
    /// </summary>
    private hdAbilExpand hdTargetAbilExpand;
    private hdAbilExpand hdRemainAbilExpand;

    /// <summary>
    /// OriPosition is the normal x of the level label, captured once from lbl_AbilityLv[4].
    /// MaxPosition is 5 units to its left and is used when the label reads "Max". InitData resets
    /// MaxPosition to zero.
    /// </summary>
    private Vector3 MaxPosition = new Vector3();
    private Vector3 OriPosition = new Vector3();

    /// <summary>
    /// Working values for the currently bound ability, loaded by SetTypeObject: starting level,
    /// resulting level, starting fill fraction, stored experience and accumulated gain.
    /// </summary>
    private int iOriTargetLv;
    private int iAfterTargetLv;
    private float fTargetOriPer;
    private float fTargetAbilityExpand_Exp;
    private float fAbilityTotalExp;

    /// <summary>
    /// Set by SetAddGauge when the gain passes the first level threshold; it decides where the full
    /// add gauge is placed at maximum.
    /// </summary>
    private bool isLevelUp;

    public void SetBasicData(T_stPlayerInfo pPlayerData)
    {
        appLog.Log("TargetCard m_serialPlayer : " + pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);

        // The keeper flag chooses between the single GK row and the ATK plus DEF rows, both here
        // and in SetValue, InitData and SetPlayerExp.
        bGK = false;
        if ((ePositionPlayer)UIDefineInfo.ConvertBestPosition(pPlayerData.m_stPosition) == ePositionPlayer.POS_GK)
            bGK = true;

        // Stored before SetValue, which reads the talents from this field.
        m_TargetCardInfo = pPlayerData;

        appDataPlayer pAppPlayerData;
        // Row 0 of the player table holds DicPlayerAbilityInfo, which is looked up below by the
        // card's serial to get its ability expansion data.
        pAppPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject(
            (int)eTableData.eTable_Player
            , 0);

        if (pAppPlayerData == null)
        {
            appLog.LogError("pAppPlayerData == null");
        }

        // Must follow the assignments to bGK and m_TargetCardInfo above, since the shares and the
        // gauge type list depend on both.
        SetValue();

        // 선수 경험치
        if (pPlayerData.m_byExperienceLevel == 0)
        {
            // Level 0 shows "?" and skips the max-level count, leaving byMaxExperienceLevel at the
            // value set by an earlier call, or 0.
            comExpLevel.text = "?";
        }
        else
        {
            // 최대 Lv 값.
            byMaxExperienceLevel = 0;

            // Debug mode also shows the current experience against the requirement for the next
            // level.
            if (appConfig.GetConfigBoolean(appConfig.E_ConfigType.DebugMode))
            {
                // 디버그 모드에 정상
                comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString() + " ( " + pPlayerData.m_nExp + "/" + UIDefineInfo.CalculateNextLvExp(pPlayerData.m_byExperienceLevel + 1, pPlayerData.m_stPlayerTalent.ab_tal_Genius) + " )";
            }
            else
            {
                comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString();
            }
  
            dataLinkBase linkData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerExp);
 
            List<IBaseData> pData = linkData.GetLinked();
            // Counts the rows of the player experience table, so byMaxExperienceLevel is the row
            // count. The highest reachable level is taken as count - 1; with 12 rows that is 11.
            foreach (IBaseData data in pData)
            {
                byMaxExperienceLevel++;
            }

            // 경험치가 최대 일 때 '최대'로 표시
            if (byMaxExperienceLevel != 0 && byMaxExperienceLevel - 1 == pPlayerData.m_byExperienceLevel)
            {
                comMexLevel.SetActive(true);
                comMexLevelLabel.text = string.Format("MAX {0}", (byMaxExperienceLevel - 1).ToString());
            }
            else
            {
                comMexLevel.SetActive(false);
            }
        }

        // Starts at 1 so that a card at the maximum level, which skips the block below, gets a
        // full bar.
        float fExpVal = 1f;

        // 경험치가 최대 Lvel이 아닐 떄.
        if (pPlayerData.m_byExperienceLevel < byMaxExperienceLevel - 1)
        {
            int iLevel;
            // iLevel is the level being worked toward, the current level plus 1; level 3 uses the
            // requirement for level 4.
            if (pPlayerData.m_byExperienceLevel == 0)
            {
                iLevel = 1;
            }
            else
            {
                iLevel = Convert.ToInt32(pPlayerData.m_byExperienceLevel) + 1;
            }

            int iGenius;
            if(pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0)
            {
                iGenius = 0;
            }
            else
            {
                iGenius = Convert.ToInt32(pPlayerData.m_stPlayerTalent.ab_tal_Genius);
            }
            
            int nPlayerExpFull
                = UIDefineInfo.CalculateNextLvExp(iLevel, iGenius);

            // A non-positive requirement leaves the bar empty instead of dividing by it.
            if (0 < nPlayerExpFull)
            {
                // Example: 150 experience against a requirement of 300 gives 0.5, so the bar is
                // 110.5 wide.
                fExpVal = (float)pPlayerData.m_nExp / nPlayerExpFull;
            }
            else
            {
                fExpVal = 0f;
            }
        }

        // Experience above the requirement would overfill the bar, so the fraction is clamped to
        // 1.
        if (fExpVal > 1f)
        {
            fExpVal = 1f;
        }

        Vector3 tempExpScale = comExpBarGauge.transform.localScale;
        tempExpScale.x = EXPGaugeFullSize * fExpVal;
        if (tempExpScale.x <= 0)
        {
            tempExpScale.x = 0;
        }
        comExpBarGauge.transform.localScale = tempExpScale;
        // A zero-width bar is hidden rather than drawn.
        comExpBarGauge.gameObject.SetActive((0 < tempExpScale.x));

        // 선수 경험치 정보 저장
        TutoringMgr.Instance.m_OriTargetCardExp = new TutoringMgr.spPlayerExp();
        TutoringMgr.Instance.m_OriTargetCardExp.ab_Experience_Lv = pPlayerData.m_byExperienceLevel;
        TutoringMgr.Instance.m_OriTargetCardExp.ab_Experience_exp = pPlayerData.m_nExp;

        iAbilityMaxLevel = 0;

        // Counts the ability table rows; a 15-row table still yields a maximum of 10.
        dataLinkBase abilityExpData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_AbilExpand);
        List<IBaseData> pAbilityEpxdData = abilityExpData.GetLinked();
        foreach (IBaseData data in pAbilityEpxdData)
        {
            iAbilityMaxLevel++;
        }

        if (iAbilityMaxLevel > 10)
            iAbilityMaxLevel = 10;

        MaxPosition = new Vector3();
        // Captured only while still 0, so later calls keep the first x and the label returns to
        // the same place after showing "Max".
        if (OriPosition.x == 0)
        {
            OriPosition.x = lbl_AbilityLv[4].transform.localPosition.x;
        }

        MaxPosition.x = OriPosition.x - 5f;

        // A card with no ability entry is reset by InitData to empty gauges. Its per-ability
        // levels and experience are not written into m_OriTargetCardExp here.
        if (!pAppPlayerData.DicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out m_TargetAbilityExpand))
        {
            InitData();
            isableAbility = false;
        }
        else
        {
            isableAbility = true;

            hdAbilExpand tempAbilExpand = new hdAbilExpand();
            float fVal = 0;
            float fPercentVal = 0;

            // A keeper shows slot 0 only and a field player shows slots 1 and 2; the PHY and MEN
            // percent labels are shown for both.
            com_TypeObject[1].SetActive(!bGK);
            com_TypeObject[2].SetActive(!bGK);
            com_TypeObject[0].SetActive(bGK);
            lbl_Percent[1].gameObject.SetActive(!bGK);
            lbl_Percent[2].gameObject.SetActive(!bGK);
            lbl_Percent[0].gameObject.SetActive(bGK);
            lbl_Percent[3].gameObject.SetActive(true);
            lbl_Percent[4].gameObject.SetActive(true);
             
            if (!bGK)        // 공격/수비 합
            {
                // The ability level is the sum of six sub-stats plus the group's point value.
                iTargetAtkLv = m_TargetAbilityExpand.ab_att_Cross + m_TargetAbilityExpand.ab_att_Dribble +
                    m_TargetAbilityExpand.ab_att_OffTheBall + m_TargetAbilityExpand.ab_att_Pass + m_TargetAbilityExpand.ab_att_Shoot +
                    m_TargetAbilityExpand.ab_att_Touch + m_TargetAbilityExpand.ab_att_Point;

                float fAtkExp;

                if (!isableAbility)
                {
                    fAtkExp = 0;
                }
                else
                {
                    fAtkExp = m_TargetAbilityExpand.ab_att_Exp;
                }

                // If the next level is above the table maximum (level 10 with a maximum of 10
                // needs 11), the gauge counts as full. Otherwise the fill is the stored experience
                // over the next row's m_nNeedExp, for example 40 / 160 = 0.25.
                if (iAbilityMaxLevel < iTargetAtkLv + 1)
                {
                    fTargetOriPerAtk = 100;
                }
                else
                {
                    tempAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                            (TTYPE.eData_AbilExpand, (UInt16)(iTargetAtkLv + 1));
                    fVal = tempAbilExpand.m_nNeedExp;

                    // 능력치 다음 Lv을 위한 필요 경험치.
                    fPercentVal = fAtkExp / fVal;                   

                    if (fPercentVal > 1f)
                        fPercentVal = 1f;

                    fTargetOriPerAtk= fPercentVal;
                }

                // Stored first because SetTypeObject reads the level back from here as
                // iOriTargetLv.
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_Lv = iTargetAtkLv;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_exp = fAtkExp;

                // Draws the ATK base gauge; it must come after fTargetOriPerAtk and the stored
                // level are set, since SetTypeObject copies both.
                SetTypeObject(eGAUGETYPE.ATK);

                iTargetDefLv = m_TargetAbilityExpand.ab_def_Concentration + m_TargetAbilityExpand.ab_def_Intercept +
                    m_TargetAbilityExpand.ab_def_Marking + m_TargetAbilityExpand.ab_def_Positioning + m_TargetAbilityExpand.ab_def_Pressure +
                    m_TargetAbilityExpand.ab_def_Tackle + m_TargetAbilityExpand.ab_def_Point;

                float fdefExp;

                if (!isableAbility)
                {
                    fdefExp = 0;
                }
                else
                {
                    fdefExp = m_TargetAbilityExpand.ab_def_Exp;
                }

                if (iAbilityMaxLevel < iTargetDefLv + 1)
                {
                    fTargetOriPerDef = 100;
                }
                else
                {
                    tempAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                            (TTYPE.eData_AbilExpand, (UInt16)(iTargetDefLv + 1));
                    fVal = tempAbilExpand.m_nNeedExp;

                    // 능력치 다음 Lv을 위한 필요 경험치.
                    fPercentVal = fdefExp / fVal;

                    if (fPercentVal > 1f)
                        fPercentVal = 1f;

                    fTargetOriPerDef = fPercentVal;
                }

                TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_Lv = iTargetDefLv;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_exp = fdefExp;

                SetTypeObject(eGAUGETYPE.DEF);

                // A field player has no keeper values, so they are zeroed in the snapshot.
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_Lv = 0;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_exp = 0;

                // Field layout: PHY and MEN sit below the ATK and DEF rows. The keeper layout
                // below shifts both up by 40.5 because it has one row fewer.
                com_TypeObject[3].transform.localPosition = new Vector3(0f, -274f, 0f);
                com_TypeObject[4].transform.localPosition = new Vector3(0f, -314.2f, 0f);
            }
            else
            {
                iTargetGKLv = m_TargetAbilityExpand.ab_gk_ArialAbility + m_TargetAbilityExpand.ab_gk_Command +
                    m_TargetAbilityExpand.ab_gk_GoalKick + m_TargetAbilityExpand.ab_gk_Handling + m_TargetAbilityExpand.ab_gk_OneOnOne +
                    m_TargetAbilityExpand.ab_gk_Reflex + m_TargetAbilityExpand.ab_gk_Point;

                float fvalGk;
                if (!isableAbility)
                {
                    fvalGk = 0;
                }
                else
                {
                    fvalGk = m_TargetAbilityExpand.ab_gk_Exp;
                }

                if (iAbilityMaxLevel < iTargetGKLv + 1)
                {
                    fTargetOriPerGk = 100;
                }
                else
                {
                    tempAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                            (TTYPE.eData_AbilExpand, (UInt16)(iTargetGKLv + 1));
                    fVal = tempAbilExpand.m_nNeedExp;
                    fPercentVal = fvalGk / fVal;

                    if (fPercentVal > 1f)
                        fPercentVal = 1f;

                    fTargetOriPerGk = fPercentVal;
                }

                TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_Lv = iTargetGKLv;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_exp = fvalGk;

                SetTypeObject(eGAUGETYPE.GK);

                com_TypeObject[3].transform.localPosition = new Vector3(0f, -233.5f , 0f);
                com_TypeObject[4].transform.localPosition = new Vector3(0f, -274, 0f);

                // A keeper has no attack or defence values, so they are zeroed in the snapshot.
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_Lv = 0;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_exp = 0;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_Lv = 0;
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_exp = 0;
            }

            #region phy Number

            iTargetPhyLv = m_TargetAbilityExpand.ab_phy_Accel + m_TargetAbilityExpand.ab_phy_Agility +
                    m_TargetAbilityExpand.ab_phy_Balance + m_TargetAbilityExpand.ab_phy_Jump + m_TargetAbilityExpand.ab_phy_Speed +
                    m_TargetAbilityExpand.ab_phy_Stamina + m_TargetAbilityExpand.ab_phy_Point;

            float fPhyExp;
            if (!isableAbility)
            {
                fPhyExp = 0;
            }
            else
            {
                fPhyExp = m_TargetAbilityExpand.ab_phy_Exp;
            }

            if (iAbilityMaxLevel < iTargetPhyLv + 1)
            {
                fTargetOriPerPhy = fPercentVal;
            }
            else
            {
                // The fill is the stored physical experience over the next level's requirement,
                // clamped to 1.
                tempAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                    (TTYPE.eData_AbilExpand, (UInt16)(iTargetPhyLv + 1));
                fVal = tempAbilExpand.m_nNeedExp;

                fPercentVal = fPhyExp / fVal;

                if (fPercentVal > 1f)
                        fPercentVal = 1f;

                fTargetOriPerPhy = fPercentVal;
            }

            TutoringMgr.Instance.m_OriTargetCardExp.ab_Phy_Lv = iTargetPhyLv;
            TutoringMgr.Instance.m_OriTargetCardExp.ab_Phy_exp = fPhyExp;

            SetTypeObject(eGAUGETYPE.PHY);

            #endregion phy Number

            #region men Number

            iTargetMenLv = m_TargetAbilityExpand.ab_men_Aggressive + m_TargetAbilityExpand.ab_men_Creativity +
                    m_TargetAbilityExpand.ab_men_Decision + m_TargetAbilityExpand.ab_men_Determination + m_TargetAbilityExpand.ab_men_Influence +
                    m_TargetAbilityExpand.ab_men_Vision + m_TargetAbilityExpand.ab_men_Point;

            float fMenExp;

            if (!isableAbility)
            {
                fMenExp = 0;
            }
            else
            {
                fMenExp = m_TargetAbilityExpand.ab_men_Exp;
            }

            // The same at-maximum test as the other abilities: past the table maximum the mental
            // fill is marked full.
            if (iAbilityMaxLevel < iTargetMenLv + 1)
            {
                fTargetOriPerMen = 100;
            }
            else
            {
                tempAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                                (TTYPE.eData_AbilExpand, (UInt16)(iTargetMenLv + 1));
                fVal = tempAbilExpand.m_nNeedExp;
                fPercentVal = fMenExp / fVal;

                if (fPercentVal > 1f)
                        fPercentVal = 1f;

                fTargetOriPerMen = fPercentVal;
            }

            TutoringMgr.Instance.m_OriTargetCardExp.ab_Men_Lv = iTargetMenLv;
            TutoringMgr.Instance.m_OriTargetCardExp.ab_Men_exp = fMenExp;

            SetTypeObject(eGAUGETYPE.MEN);

            #endregion men Number

            // Gain gauges stay hidden until SetPlayerExp draws them, and the experience gain bar
            // stays hidden until SetAddExperienceGauge runs.
            com_AddGauge[1].gameObject.SetActive(false);
            com_AddGauge[2].gameObject.SetActive(false);
            com_AddGauge[0].gameObject.SetActive(false);
            com_AddGauge[3].gameObject.SetActive(false);
            com_AddGauge[4].gameObject.SetActive(false);
            comAddExpBarGauge.gameObject.SetActive(false);  
        }
    }

    // 기본 게이지 설정
    public void SetBasicGauge()
    {
        // Draws the base gauge of whichever ability SetTypeObject bound last.
        Vector3 tempScale = new Vector3();
        float fAbilityLvExp = 0;

        if (!isableAbility)
        {
            fAbilityLvExp = 0;
        }
        else
        {
            fAbilityLvExp = fTargetAbilityExpand_Exp;
        }

        // Past the table maximum the gauge is full and the label shows 100%. Otherwise the width
        // is GaugeFullSize times the stored fraction: 0.25 gives 46 and 0 hides the gauge.
        if (iAbilityMaxLevel < iOriTargetLv + 1)
        {
            comOriTypeGauge.gameObject.SetActive(true);
            tempScale = comOriTypeGauge.transform.localScale;
            tempScale.x = GaugeFullSize;
            comOriTypeGauge.transform.localScale = tempScale;
            SetPercentLabel(iOriTargetLv,1);
        }
        else
        {
            tempScale = comOriTypeGauge.transform.localScale;
            tempScale.x = GaugeFullSize * fTargetOriPer;
            comOriTypeGauge.gameObject.SetActive((0 < tempScale.x));
            comOriTypeGauge.transform.localScale = tempScale;
            SetPercentLabel(iOriTargetLv,fTargetOriPer);
        }
    }

    /// <summary>
    /// Turns the card's three talents into shares of gained experience. For a field player
    /// technical is counted twice in the denominator, since it feeds both ATK and DEF. Technical
    /// 20, physical 10 and mental 10 give 20/60, 10/60 and 10/60, so ATK and DEF at 1/3 each plus
    /// 1/6 and 1/6 add up to 1. For a keeper the same talents give 20/40, 10/40 and 10/40.
    /// </summary>
    public void SetValue()
    {
        // A new list on each call, so repeated calls do not append duplicate gauge types.
        m_listComGaugeType = new List<eGAUGETYPE>();
        fTechnicalValue = 0f;
        fPhysicalValue = 0f;
        fMentalValue = 0f;

        fTarget_Talent_Technical = m_TargetCardInfo.m_stPlayerTalent.ab_tal_Technical ;
        fTarget_Talent_Physical = m_TargetCardInfo.m_stPlayerTalent.ab_tal_Physical;
        fTarget_Talent_Mental = m_TargetCardInfo.m_stPlayerTalent.ab_tal_Mental;

        if (!bGK)
        {
            fTechnicalValue = (fTarget_Talent_Technical /
                (fTarget_Talent_Technical + fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));
            fPhysicalValue = (fTarget_Talent_Physical /
                (fTarget_Talent_Technical + fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));
            fMentalValue = (fTarget_Talent_Mental /
                (fTarget_Talent_Technical + fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));

            m_listComGaugeType.Add(eGAUGETYPE.ATK);
            m_listComGaugeType.Add(eGAUGETYPE.DEF);
        }
        else
        {
            fTechnicalValue = (fTarget_Talent_Technical / (fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));
            fPhysicalValue = (fTarget_Talent_Physical / (fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));
            fMentalValue = (fTarget_Talent_Mental / (fTarget_Talent_Technical + fTarget_Talent_Physical + fTarget_Talent_Mental));
            
            m_listComGaugeType.Add(eGAUGETYPE.GK);
                        
        }

        m_listComGaugeType.Add(eGAUGETYPE.PHY);
        m_listComGaugeType.Add(eGAUGETYPE.MEN);
    }

    // 경험화 획득 정보
    public void SetPlayerExp(float fTakeExp, int iGrade = 1, ePositionPlayer m_eBestPosition = ePositionPlayer.POS_NONE)
    {
        // A gain of zero or less returns before anything is read or changed.
        if (fTakeExp <= 0)           
            return;

        float fPosExpAtkVal = 0f;
        float fPosExpDefVal = 0f;
        float fPosExpPhyVal = 0f;
        float fPosExpMenVal = 0f;
        float fPosExpGKVal = 0f;

        // The flag is 1 when the card's stored best position has raw value 0; it must match a
        // row's m_isPos_GK for that row to apply.
        int isPos_GK = 0;
        if ((UInt16)m_TargetCardInfo.m_stPlayerInfoBasic.m_eBestPosition == 0)
        {
            isPos_GK = 1;
        }

        dataLinkBase tempPosExpand = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PosExpand);
        List<IBaseData> pPosExpList = tempPosExpand.GetLinked();

        // Scans every position row and keeps the shares of the row whose position equals
        // m_eBestPosition and whose keeper flag matches. A later match overwrites an earlier one,
        // and with no match all shares stay 0.
        foreach (IBaseData data in pPosExpList)
        {
            hdPosExpand pPosExpand = (hdPosExpand)theManagerBaseData.Instance.GetBaseData
                        (TTYPE.eData_PosExpand, data.GetIndex());

            if ((UInt16)m_eBestPosition == pPosExpand.m_byPos && (isPos_GK == pPosExpand.m_isPos_GK))
            {
                fPosExpAtkVal = pPosExpand.m_byAtk;
                fPosExpDefVal = pPosExpand.m_byDef;
                fPosExpPhyVal = pPosExpand.m_byPhy;
                fPosExpMenVal = pPosExpand.m_byMen;
                fPosExpGKVal = pPosExpand.m_byGK;
            }
        }

        // 1 ~ 100 % 중 합을 빼 낸 나머지가 주력 포지션의 예상 획득 %
        float fNonDefaultPosVal = (100 - 1f * (fPosExpAtkVal + fPosExpDefVal + fPosExpPhyVal + fPosExpMenVal + fPosExpGKVal));

        dataLinkBase abilityExpData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_AbilExpand);
        List<IBaseData> pAbilityEpxdList = abilityExpData.GetLinked();

        // The ability table row numbered iGrade supplies m_nTakeExpPer, the percent of gain taken.
        hdAbilExpand pAbilityExpData = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData
                    (TTYPE.eData_AbilExpand, (UInt16)iGrade);
        float fAbilityExpPercentVal = 0;

        if (!bGK)
        {
            // 획득 경험치 계산,, (공격포지션 - 포지션비)/100*카드능력치별 획득증가율%*카드보유특성별 획득증가율%*경험치
            iAtkLv = iTargetAtkLv;
            // Example: (50 / 4 + 20) / 100 = 0.325. With m_nTakeExpPer 100 and a technical share
            // of 1/3 this becomes about 0.108, so a gain of 1000 adds about 108 to ATK.
            float fValExpAtkVal = ((fNonDefaultPosVal / 4) + fPosExpAtkVal) / 100f;

            fAbilityExpPercentVal = fValExpAtkVal * (pAbilityExpData.m_nTakeExpPer / 100f) * fTechnicalValue;

            float fBaseAtkExp = fTakeExp * fAbilityExpPercentVal;
            
            // Added rather than assigned, so repeated calls build a running total. SetTypeObject
            // reads that total back as fAbilityTotalExp.
            TutoringMgr.Instance.m_listBeforeTutoring.fATK_Exp += fBaseAtkExp;

            // Redraws the ATK gain gauge from the updated total.
            SetTypeObject(eGAUGETYPE.ATK, true);

            iDefLv = iTargetDefLv;
            float fValExpDefVal = ((fNonDefaultPosVal / 4) + fPosExpDefVal) / 100f;

            // Defence is also scaled by the technical share, matching the doubled technical count
            // in SetValue.
            fAbilityExpPercentVal = fValExpDefVal * (pAbilityExpData.m_nTakeExpPer / 100f) * fTechnicalValue;
            
            float fBaseDefExp = fTakeExp * fAbilityExpPercentVal;

            TutoringMgr.Instance.m_listBeforeTutoring.fDEF_Exp += fBaseDefExp;

            SetTypeObject(eGAUGETYPE.DEF, true);
        }
        else
        {
            iGKLv = iTargetDefLv;
            // A keeper splits the remainder three ways among GK, PHY and MEN.
            float fValExpGkVal = ((fNonDefaultPosVal / 3) + fPosExpGKVal) / 100f;

            fAbilityExpPercentVal = fValExpGkVal * (pAbilityExpData.m_nTakeExpPer / 100f) * fTechnicalValue;
            
            float fBaseGKExp = fTakeExp * fAbilityExpPercentVal;

            TutoringMgr.Instance.m_listBeforeTutoring.fGK_Exp += fBaseGKExp;

            SetTypeObject(eGAUGETYPE.GK, true);
        }
       
        iPhyLv = iTargetPhyLv;
        float fValExpPhyVal = 0f;
        if (!bGK)
        {
            fValExpPhyVal = ((fNonDefaultPosVal / 4) + fPosExpPhyVal) / 100f;
        }
        else
        {
            fValExpPhyVal = ((fNonDefaultPosVal / 3) + fPosExpPhyVal) / 100f;
        }

        // Physical gain is scaled by the physical talent share.
        fAbilityExpPercentVal = fValExpPhyVal * (pAbilityExpData.m_nTakeExpPer / 100f) * fPhysicalValue;
        
        float fBasePhyExp = fTakeExp * fAbilityExpPercentVal;

        TutoringMgr.Instance.m_listBeforeTutoring.fPHY_Exp += fBasePhyExp;

        SetTypeObject(eGAUGETYPE.PHY, true);

        /////////////  멘탈

        iMenLv = iTargetMenLv;
        float fValExpMenVal = 0f;
        if (!bGK)
        {
            fValExpMenVal = ((fNonDefaultPosVal / 4) + fPosExpMenVal) / 100f;
        }
        else
        {
            fValExpMenVal = ((fNonDefaultPosVal / 3) + fPosExpMenVal) / 100f;
        }

        // Mental gain is scaled by the mental talent share.
        fAbilityExpPercentVal = fValExpMenVal * (pAbilityExpData.m_nTakeExpPer / 100f) * fMentalValue;
        
        float fBaseMenExp = fTakeExp * fAbilityExpPercentVal;

        TutoringMgr.Instance.m_listBeforeTutoring.fMEN_Exp += fBaseMenExp;

        SetTypeObject(eGAUGETYPE.MEN, true);
    }
        
    // 획득 이펙트 보여줄 게이지
    public void SetAddGauge(eGAUGETYPE eType)
    {
        // Works out where the bound ability ends up after the accumulated gain. It adds the stored
        // experience to the gain, spends the total on successive level requirements, writes the
        // leftover into the matching *_AfterExp field of m_OriTargetCardExp, and then sizes and
        // places the add gauge and its "% (+%)" label.
        Vector3 tempScale = new Vector3();
        dataLinkBase abilityExpData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_AbilExpand);
        List<IBaseData> pAbilityEpxdList = abilityExpData.GetLinked();

        float fTargetNeedExp = 0;

        isLevelUp = false;

        int iOriLv = iOriTargetLv;

        hdTargetAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (UInt16)(iOriLv + 1));

        if (!isableAbility)
        {
            fTargetNeedExp = hdTargetAbilExpand.m_nNeedExp;
        }
        else
        {
            // At or above the table maximum the add gauge is simply full; the method returns
            // before any leftover is written.
            if(iAbilityMaxLevel <= iOriTargetLv)
            {
                spr_AddGauge.gameObject.SetActive(true);
                tempScale = spr_AddGauge.transform.localScale;
                tempScale.x = GaugeFullSize;
                spr_AddGauge.transform.localScale = tempScale;
                return;
            }

            if (iAbilityMaxLevel >= iOriLv + 1)
            {
                fTargetNeedExp = hdTargetAbilExpand.m_nNeedExp - fTargetAbilityExpand_Exp;
            }
            else
            {
                hdTargetAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (UInt16)(iOriLv));

                fTargetNeedExp = hdTargetAbilExpand.m_nNeedExp - fTargetAbilityExpand_Exp;
            }
        }

        float fTotalExp;

        // Stored experience counts only when positive; without ability data SetTypeObject has
        // already forced it to 0.
        if (0 < fTargetAbilityExpand_Exp)
            fTotalExp = fTargetAbilityExpand_Exp + fAbilityTotalExp;
        else
            fTotalExp = fAbilityTotalExp;

        float fTotalHistryExp = fTotalExp;       // 이력 총 경험치

        // 레벨업 확인
        if (hdTargetAbilExpand.m_nNeedExp < fTotalExp)
        {
            isLevelUp = true;
            fTotalHistryExp -= hdTargetAbilExpand.m_nNeedExp;
            iOriLv++;

            // On a level-up the base gauge is hidden, because the remaining bar belongs to a new
            // level.
            comOriTypeGauge.gameObject.SetActive(false);
        }
        else
        {
            comOriTypeGauge.gameObject.SetActive(true);
        }

        float fTotalHistoryExp = fTotalHistryExp;

        float fLevelUpCheckExp = 0;

        // Walks the rows above the reached level in table order. Each row's need is added to
        // fLevelUpCheckExp and compared with the remaining experience, which shrinks by that need
        // on success. With 250 left and needs of 100 then 200: 250 ≥ 100 leaves 150 and levels
        // once, then 150 against a cumulative 300 stops.
        foreach(IBaseData data in pAbilityEpxdList)
        {
            hdAbilExpand pAbilityData = (hdAbilExpand)data;
            
            if (iOriLv < data.GetIndex())
            {
                fLevelUpCheckExp += pAbilityData.m_nNeedExp;

                if (fTotalHistoryExp >= fLevelUpCheckExp)
                {
                    fTotalHistoryExp -= pAbilityData.m_nNeedExp;
                    iOriLv++;
                }
                else
                {
                    break;
                }
            }
        }

        // The result never goes past the table maximum.
        if (iOriLv > iAbilityMaxLevel)
        {
            iOriLv = iAbilityMaxLevel;
        }

         // Saves the leftover for the bound ability so TutoringMgr holds the post-gain experience
         // of each gauge.
         switch (eType)
         {
            case eGAUGETYPE.ATK:
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_AfterExp = fTotalHistoryExp;    
                break;

            case eGAUGETYPE.DEF:
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_AfterExp = fTotalHistoryExp;                
                break;

            case eGAUGETYPE.GK:
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_AfterExp = fTotalHistoryExp;                
                break;

            case eGAUGETYPE.PHY:
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Phy_AfterExp = fTotalHistoryExp;                
                break;

            case eGAUGETYPE.MEN:
                TutoringMgr.Instance.m_OriTargetCardExp.ab_Men_AfterExp = fTotalHistoryExp;                
                break;
        
         }

        iAfterTargetLv = iOriLv;

        comUpPerLabel.gameObject.SetActive(true);

        // Past the maximum the add gauge fills completely. After a level-up it is moved onto the
        // hidden base gauge so it starts from the left edge.
        if (iAbilityMaxLevel < iAfterTargetLv + 1)
        {
            spr_AddGauge.gameObject.SetActive(true);

            if (!isLevelUp)
            {
                tempScale = spr_AddGauge.transform.localScale;
                tempScale.x = GaugeFullSize;
                spr_AddGauge.transform.localScale = tempScale;
            }
            else
            {
                tempScale = spr_AddGauge.transform.localScale;
                tempScale.x = GaugeFullSize;
                spr_AddGauge.transform.localScale = tempScale;
                spr_AddGauge.transform.localPosition = comOriTypeGauge.transform.localPosition;
            }

            SetPercentLabel(iOriLv, fTargetOriPer);
        }
        else
        {
            if (iAfterTargetLv >= iAbilityMaxLevel)
            {//최고 레벨이면 넘어가지않고 최대 레벨에 머무르게 한다.
                hdRemainAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (UInt16)iAbilityMaxLevel);
            }
            else
            {
                hdRemainAbilExpand = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (UInt16)(iAfterTargetLv + 1));
            }

            // The leftover as a fraction of the next requirement, clamped to 1; 150 of 250 gives
            // 0.6.
            float fBackTotalHistoryExp = fTotalHistoryExp / hdRemainAbilExpand.m_nNeedExp;
            if (fBackTotalHistoryExp > 1f)
            {
                fBackTotalHistoryExp = 1f;
            }

            float fValOriTargetPer = 0;


            // After a level-up the add gauge shows the whole leftover from zero. Without one, the
            // total still contains the stored experience, so it is subtracted: 40 stored plus 60
            // gained over 160 gives 60 / 160 = 0.375, about 69 wide.
            if (iAfterTargetLv - iOriTargetLv > 0)
            {
                fValOriTargetPer = fTotalHistoryExp / hdRemainAbilExpand.m_nNeedExp;
            }
            else
            {
                fValOriTargetPer = (fTotalHistoryExp - fTargetAbilityExpand_Exp)
                    / hdRemainAbilExpand.m_nNeedExp;      // 차감되야 하는 식 - 
            }

                tempScale = spr_AddGauge.transform.localScale;
                tempScale.x = GaugeFullSize * fValOriTargetPer;
                spr_AddGauge.transform.localScale = tempScale;
                spr_AddGauge.gameObject.SetActive((0 < tempScale.x));

                float fUpPercent = 0;

                // 현재 보유경험치
                float fTargetAbilityValue = 0;

                // The starting fill: stored experience over the original next requirement, such as
                // 40 / 160 = 0.25; it is 0 without ability data or stored experience.
                if(!isableAbility)
                {
                    fTargetAbilityValue = 0;
                }
                else if (0 < fTargetAbilityExpand_Exp)
                {
                    fTargetAbilityValue = fTargetAbilityExpand_Exp / hdTargetAbilExpand.m_nNeedExp;
                }
                else
                {
                    fTargetAbilityValue = 0;
                }

                // The gain shown is 100 per level gained plus the new fill percent, minus the
                // truncated starting fill percent. One level with 0.6 new and 0.25 old gives 100 +
                // 60 - 25 = 135.
                if (iAfterTargetLv - iOriTargetLv > 0)
                {
                    fUpPercent = ((iAfterTargetLv - iOriTargetLv) * 100) + (fBackTotalHistoryExp * 100);
                    fUpPercent -= (int)(fTargetAbilityValue * 100);

                    spr_AddGauge.transform.localPosition = new Vector3(comOriTypeGauge.transform.localPosition.x, comOriTypeGauge.transform.localPosition.y, comOriTypeGauge.transform.localPosition.z);
                }
                else
                {
                    // With no level-up the add gauge starts where the base gauge ends, at its x
                    // plus its width, so the two read as one bar. The gain is the fill difference:
                    // 0.625 - 0.25 gives 37 after truncation.
                    float fTargetAbilityPosition =
                          comOriTypeGauge.transform.localPosition.x
                        + comOriTypeGauge.transform.localScale.x;

                    spr_AddGauge.transform.localPosition = new Vector3(fTargetAbilityPosition, spr_AddGauge.transform.localPosition.y, spr_AddGauge.transform.localPosition.z);

                    fUpPercent = (int)((fBackTotalHistoryExp - (fTargetAbilityValue)) * 100);
                }

                // The label shows the level reached, its new fill and the gain percent.
                SetPercentLabel(iOriLv, fBackTotalHistoryExp, fUpPercent, true);
        }
    }

    //능력치별 스텟바

    public void SetPercentLabel(int iAbilityLv, float fPercent = 0, float fUpPercent = 0, bool isUpDisplay = false)
    {
        // A level whose next level is past the table maximum reads "Max", shifted to MaxPosition
        // with the plus sprite hidden. Any other level is shown at OriPosition as a number, with 0
        // or less written as "0".
        if(iAbilityMaxLevel < iAbilityLv + 1)
        {
            comAbilityLvLabel.text = "Max";

            spr_FontPlus.gameObject.SetActive(false);

            comAbilityLvLabel.transform.localPosition = new Vector3(MaxPosition.x, comAbilityLvLabel.transform.localPosition.y
                    , comAbilityLvLabel.transform.localPosition.z);
        }
        else
        {
            spr_FontPlus.gameObject.SetActive(true);

            comAbilityLvLabel.transform.localPosition = new Vector3(OriPosition.x, comAbilityLvLabel.transform.localPosition.y
                    , comAbilityLvLabel.transform.localPosition.z);
             
            if (0 < iAbilityLv)
                comAbilityLvLabel.text = iAbilityLv.ToString();
            else
                comAbilityLvLabel.text = string.Format("0");
        }

        // The bracketed hex codes are NGUI color tags. Both values are truncated by the int cast,
        // so a fill of 0.6 with a gain of 135 reads "60% (+135%)" and 0.999 reads 99%.
        if (isUpDisplay)
        {
            comUpPerLabel.text = "[e6e6e6]" + ((int) ((fPercent * 100f))).ToString(string.Empty) + "%[ffC201] (+" + ((int)fUpPercent).ToString(string.Empty) + "%)";
        }
        else
        {
            // At the maximum the label reads 100% whatever fraction was passed in.
            if (iAbilityMaxLevel < iAbilityLv + 1)
            {
                comUpPerLabel.text = "[e6e6e6]" + (100).ToString(string.Empty) + "%";
            }
            else
            {
                 comUpPerLabel.text = "[e6e6e6]" + ((int) (fPercent * 100f)).ToString(string.Empty) + "%";
            }
        }

        // The level number, box sprite and plus sprite all take their look from TutoringMgr for
        // the shown level.
        comAbilityLvLabel.color = TutoringMgr.Instance.GetLevelSpriteColor(iAbilityLv);
        spr_LvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, iAbilityLv);

        spr_FontPlus.color = TutoringMgr.Instance.GetLevelSpriteColor(iAbilityLv);
    }

    // 능력치 정보 분류
    public void SetTypeObject(eGAUGETYPE eType, bool isAfter = false)
    {
        // Without ability data the stored experience is forced to 0; with data, each case below
        // overwrites it from the card's expansion record.
        if(!isableAbility)
        {
            fTargetAbilityExpand_Exp = 0;
        }

        // Binds the widget slots of the chosen ability and loads its working values. The starting
        // level comes from m_OriTargetCardExp, so SetBasicData must already have filled it, and
        // the gain comes from the running total in m_listBeforeTutoring.
        switch (eType)
        {
            case eGAUGETYPE.ATK:
                comUpPerLabel = lbl_Percent[1];
                comOriTypeGauge = com_BasicGauge[1];
                spr_AddGauge = com_AddGauge[1];
                comAbilityLvLabel = lbl_AbilityLv[1];
                spr_LvBox = comLvBox[1];
                spr_FontPlus = comFontPlus[1];
                iOriTargetLv = TutoringMgr.Instance.m_OriTargetCardExp.ab_Atk_Lv;
                iAfterTargetLv = iAtkLv;
                fTargetOriPer = fTargetOriPerAtk;
                if (isableAbility)
                {
                    fTargetAbilityExpand_Exp = m_TargetAbilityExpand.ab_att_Exp;
                }
                fAbilityTotalExp = TutoringMgr.Instance.
                    m_listBeforeTutoring.fATK_Exp;
                break;
            case eGAUGETYPE.DEF:
                comUpPerLabel = lbl_Percent[2];
                comOriTypeGauge = com_BasicGauge[2];
                spr_AddGauge = com_AddGauge[(int)eType];
                comAbilityLvLabel = lbl_AbilityLv[2];
                spr_LvBox = comLvBox[2];
                spr_FontPlus = comFontPlus[2];
                iOriTargetLv = TutoringMgr.Instance.m_OriTargetCardExp.ab_Def_Lv;
                iAfterTargetLv = iDefLv;
                fTargetOriPer = fTargetOriPerDef;
                if (isableAbility)
                {
                    fTargetAbilityExpand_Exp = m_TargetAbilityExpand.ab_def_Exp;
                }
                fAbilityTotalExp = TutoringMgr.Instance.
                    m_listBeforeTutoring.fDEF_Exp;
                break;
            case eGAUGETYPE.PHY:
                comUpPerLabel = lbl_Percent[3];
                comOriTypeGauge = com_BasicGauge[3];
                spr_AddGauge = com_AddGauge[(int)eType];
                comAbilityLvLabel = lbl_AbilityLv[3];
                spr_LvBox = comLvBox[3];
                spr_FontPlus = comFontPlus[3];
                iOriTargetLv = TutoringMgr.Instance.m_OriTargetCardExp.ab_Phy_Lv;
                iAfterTargetLv = iPhyLv;
                fTargetOriPer = fTargetOriPerPhy;
                if (isableAbility)
                {
                    fTargetAbilityExpand_Exp = m_TargetAbilityExpand.ab_phy_Exp;
                }
                fAbilityTotalExp = TutoringMgr.Instance.
                    m_listBeforeTutoring.fPHY_Exp;
                break;
            case eGAUGETYPE.MEN:
                comUpPerLabel = lbl_Percent[4];
                comOriTypeGauge = com_BasicGauge[4];
                spr_AddGauge = com_AddGauge[(int)eType];
                comAbilityLvLabel = lbl_AbilityLv[4];
                spr_LvBox = comLvBox[4];
                spr_FontPlus = comFontPlus[4];
                iOriTargetLv = TutoringMgr.Instance.m_OriTargetCardExp.ab_Men_Lv;
                iAfterTargetLv = iMenLv;
                fTargetOriPer = fTargetOriPerMen;
                if (isableAbility)
                {
                    fTargetAbilityExpand_Exp = m_TargetAbilityExpand.ab_men_Exp;
                }
                fAbilityTotalExp = TutoringMgr.Instance.
                    m_listBeforeTutoring.fMEN_Exp;
                break;
            case eGAUGETYPE.GK:
                comUpPerLabel = lbl_Percent[0];
                comOriTypeGauge = com_BasicGauge[0];
                spr_AddGauge = com_AddGauge[(int)eType];
                comAbilityLvLabel = lbl_AbilityLv[0];
                spr_LvBox = comLvBox[0];
                spr_FontPlus = comFontPlus[0];
                iOriTargetLv = TutoringMgr.Instance.m_OriTargetCardExp.ab_Gk_Lv;
                iAfterTargetLv = iGKLv;
                fTargetOriPer = fTargetOriPerGk;
                if (isableAbility)
                {
                    fTargetAbilityExpand_Exp = m_TargetAbilityExpand.ab_gk_Exp;
                }
                fAbilityTotalExp = TutoringMgr.Instance.
                    m_listBeforeTutoring.fGK_Exp;
                break;
        }

        // isAfter chooses the gain view from SetAddGauge over the starting view from
        // SetBasicGauge.
        if(isAfter) //획득 경험치 추가 게이지
        {
            SetAddGauge(eType);
        }
        else //원 게이지 보여주기
        {
            SetBasicGauge();
        }

    }


    //초기화
    public void InitData()
    {
        // Puts every ability row into an empty state. All base and add gauges get zero width, rows
        // are laid out for bGK as in SetBasicData, levels read "0" and the styles are those of
        // level 0. bGK must be set before the call.
        com_BasicGauge[0].transform.localScale = new Vector3(0, com_BasicGauge[0].transform.localScale.y 
                ,com_BasicGauge[0].transform.localScale.z);
        com_BasicGauge[1].transform.localScale = new Vector3(0, com_BasicGauge[1].transform.localScale.y
                ,com_BasicGauge[1].transform.localScale.z);
        com_BasicGauge[2].transform.localScale = new Vector3(0, com_BasicGauge[2].transform.localScale.y
                ,com_BasicGauge[2].transform.localScale.z);
        com_BasicGauge[3].transform.localScale = new Vector3(0, com_BasicGauge[3].transform.localScale.y
                ,com_BasicGauge[3].transform.localScale.z);
        com_BasicGauge[4].transform.localScale = new Vector3(0, com_BasicGauge[4].transform.localScale.y
                ,com_BasicGauge[4].transform.localScale.z);

        com_AddGauge[0].transform.localScale = new Vector3(0, com_AddGauge[0].transform.localScale.y
                ,com_AddGauge[0].transform.localScale.z);
        com_AddGauge[1].transform.localScale = new Vector3(0, com_AddGauge[1].transform.localScale.y
                ,com_AddGauge[1].transform.localScale.z);
        com_AddGauge[2].transform.localScale = new Vector3(0, com_AddGauge[2].transform.localScale.y
                ,com_AddGauge[2].transform.localScale.z);
        com_AddGauge[3].transform.localScale = new Vector3(0, com_AddGauge[3].transform.localScale.y
                ,com_AddGauge[3].transform.localScale.z);
        com_AddGauge[4].transform.localScale = new Vector3(0, com_AddGauge[4].transform.localScale.y
                ,com_AddGauge[4].transform.localScale.z);

        // Each add gauge starts at its base gauge's x, so a later gain is drawn from the same left
        // edge.
        com_AddGauge[0].transform.localPosition = new Vector3(com_BasicGauge[0].transform.localPosition.x, com_AddGauge[0].transform.localPosition.y, com_AddGauge[0].transform.localPosition.z);
        com_AddGauge[1].transform.localPosition = new Vector3(com_BasicGauge[1].transform.localPosition.x, com_AddGauge[1].transform.localPosition.y, com_AddGauge[1].transform.localPosition.z);
        com_AddGauge[2].transform.localPosition = new Vector3(com_BasicGauge[2].transform.localPosition.x, com_AddGauge[2].transform.localPosition.y, com_AddGauge[2].transform.localPosition.z);
        com_AddGauge[3].transform.localPosition = new Vector3(com_BasicGauge[3].transform.localPosition.x, com_AddGauge[3].transform.localPosition.y, com_AddGauge[3].transform.localPosition.z);
        com_AddGauge[4].transform.localPosition = new Vector3(com_BasicGauge[4].transform.localPosition.x, com_AddGauge[4].transform.localPosition.y, com_AddGauge[4].transform.localPosition.z);

        com_TypeObject[1].SetActive(!bGK);
        com_TypeObject[2].SetActive(!bGK);
        com_TypeObject[0].SetActive(bGK);
        // The same two row layouts that SetBasicData uses for a keeper and for a field player.
        if (bGK)
        {
            com_TypeObject[3].transform.localPosition = new Vector3(0f, -233.5f, 0f);
            com_TypeObject[4].transform.localPosition = new Vector3(0f, -274, 0f);
        }
        else
        {
            com_TypeObject[3].transform.localPosition = new Vector3(0f, -274f, 0f);
            com_TypeObject[4].transform.localPosition = new Vector3(0f, -314.2f, 0f);
        }

        comAddExpBarGauge.gameObject.SetActive(false);
        com_AddGauge[0].gameObject.SetActive(false);
        com_AddGauge[1].gameObject.SetActive(false);
        com_AddGauge[2].gameObject.SetActive(false);
        com_AddGauge[3].gameObject.SetActive(false);
        com_AddGauge[4].gameObject.SetActive(false);
        
        comMexLevel.SetActive(false);
        
        lbl_AbilityLv[1].text = string.Format("0");
        // Percent labels are hidden; SetBasicData shows them again only for cards that have
        // ability data.
        lbl_Percent[1].gameObject.SetActive(false);

        lbl_AbilityLv[2].text = string.Format("0");
        lbl_Percent[2].gameObject.SetActive(false);

        lbl_AbilityLv[0].text = string.Format("0");
        lbl_Percent[0].gameObject.SetActive(false);

        lbl_AbilityLv[3].text = string.Format("0");
        lbl_Percent[3].gameObject.SetActive(false);

        lbl_AbilityLv[4].text = string.Format("0");
        lbl_Percent[4].gameObject.SetActive(false);

        comLvBox[1].spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, 0);
        comLvBox[2].spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, 0);
        comLvBox[0].spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, 0);
        comLvBox[3].spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, 0);
        comLvBox[4].spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(0, 0);

        comFontPlus[1].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        comFontPlus[2].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        comFontPlus[0].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        comFontPlus[3].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        comFontPlus[4].color = TutoringMgr.Instance.GetLevelSpriteColor(0);

        lbl_AbilityLv[1].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        lbl_AbilityLv[2].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        lbl_AbilityLv[0].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        lbl_AbilityLv[3].color = TutoringMgr.Instance.GetLevelSpriteColor(0);
        lbl_AbilityLv[4].color = TutoringMgr.Instance.GetLevelSpriteColor(0);

        // Clears the "Max" label position, including the value that SetBasicData computed just
        // before calling here.
        MaxPosition = new Vector3();
    }    

    // 경험치 획득 게이지
    public void SetAddExperienceGauge(float exp)
    {
        // Previews the player experience bar after gaining exp. It starts from the card's original
        // level and experience each time, so a second call replaces the preview instead of adding
        // to it.
        float fValPerExp = 0f;
        bool bLevelUp = false;

        int iGenius = m_TargetCardInfo.m_stPlayerTalent.ab_tal_Genius;
        int iLevel = m_TargetCardInfo.m_byExperienceLevel;
        int iExp = m_TargetCardInfo.m_nExp;

        // Returns at or above the maximum level, which includes every card when
        // byMaxExperienceLevel is 0.
        if (byMaxExperienceLevel - 1 <= iLevel)
            return;

        // 선수 다음 경험치
        int nPlayerExpFull
            = UIDefineInfo.CalculateNextLvExp(iLevel + 1, iGenius);

        // 현재 경험치
        float fNowHavingExp = iExp + exp;
        // 경험치 확인
        float fTotalHistoryExp = fNowHavingExp;

        // 레벨 확인
        int iIdxLevel = iLevel;
       
        // Strictly greater: 250 held plus 100 gained against a requirement of 300 levels once and
        // leaves 50.
        if (nPlayerExpFull < fNowHavingExp)
        {
            bLevelUp = true;
            fTotalHistoryExp -= nPlayerExpFull;     // 현재 경험치 - 필요경험치
            iIdxLevel += 1;

            // 경험치바 초기화
            comExpBarGauge.gameObject.SetActive(false);
        }
        else
        {
            comExpBarGauge.gameObject.SetActive(true);
        }

        float fTotalHistoryExpVal = fTotalHistoryExp;
        float fIdxNextLevelUpCheckVal = 0;

        dataLinkBase tempPlayerExp = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerExp);
        List<IBaseData> pPlayerExp = tempPlayerExp.GetLinked();

        // Walks the rows above the reached level. The cumulative requirement is compared with the
        // shrinking remainder, and each success spends that level's requirement and adds one
        // level.
        foreach(IBaseData data in pPlayerExp)
        {
            if (iIdxLevel < data.GetIndex())
            {
                fIdxNextLevelUpCheckVal += UIDefineInfo.CalculateNextLvExp(iIdxLevel + 1, iGenius);

                if (fTotalHistoryExpVal > fIdxNextLevelUpCheckVal)
                {
                    // The base bar is hidden once the preview passes the card's starting level.
                    comExpBarGauge.gameObject.SetActive(false);

                    fTotalHistoryExpVal -= UIDefineInfo.CalculateNextLvExp(iIdxLevel + 1, iGenius);
                    iIdxLevel += 1;
                }
                else
                {
                    break;
                }
            }
        }
               

        // 경험치, 레벨 표기
        if (iIdxLevel == 0)
        {
            comExpLevel.text = "?";
        }
        else
        {
            // The shown level never exceeds the table's top level of row count minus 1.
            if(iIdxLevel > byMaxExperienceLevel - 1)
            {
                iIdxLevel = byMaxExperienceLevel - 1;
            }

            if (appConfig.GetConfigBoolean(appConfig.E_ConfigType.DebugMode))
            {
                // 디버그용
                comExpLevel.text = "Lv." + iIdxLevel.ToString() + " ( " + fTotalHistoryExpVal + "/" + UIDefineInfo.CalculateNextLvExp(iIdxLevel + 1, iGenius) + " )";
            }
            else
            {
                comExpLevel.text = "Lv." + iIdxLevel.ToString();
            }
            
            // The MAX badge is shown only when the preview level equals 11 and the table has rows;
            // it is hidden otherwise.
            if (byMaxExperienceLevel != 0)
            {
                if (iIdxLevel == 11)     // 선수 경험치 최고 레벨
                {
                    comMexLevel.SetActive(true);
                    comMexLevelLabel.text = string.Format("MAX {0}", (byMaxExperienceLevel - 1).ToString());
                }
                else
                {
                    comMexLevel.SetActive(false);
                }
            }
            else
            {
                comMexLevel.SetActive(false);
            }
        }

        // Below the maximum the bar shows the leftover over the next requirement, so 50 of 400
        // gives 0.125, about 27.6 wide; a non-positive requirement fills the bar.
        if (iIdxLevel < byMaxExperienceLevel - 1)
        {
            int iNextLevel;

            if (0 == iIdxLevel)
            {
                iNextLevel = 1;
            }
            else
            {
                iNextLevel = Convert.ToInt32(iIdxLevel) + 1;
            }

            int nNextLevelExpFull
                = UIDefineInfo.CalculateNextLvExp(iNextLevel, iGenius);

            if (0 < nNextLevelExpFull)
            {
                fValPerExp = fTotalHistoryExpVal / nNextLevelExpFull;
            }
            else
            {
                fValPerExp = 1f;
            }

            if (fValPerExp > 1f)
            {
                fValPerExp = 1f;
            }
        }
        else if(iIdxLevel >= byMaxExperienceLevel - 1)
        {
            // 경험치 최대일 경우 경험치바 full
            fValPerExp = 1f;
        }
        
        // Both branches place the add bar at the base bar's x.
        if (iLevel == iIdxLevel)
        {
            comAddExpBarGauge.transform.localPosition = new Vector3(comExpBarGauge.transform.localPosition.x
                , comAddExpBarGauge.transform.localPosition.y, comAddExpBarGauge.transform.localPosition.z);
        }
        else
        {
            comAddExpBarGauge.transform.localPosition = new Vector3(comExpBarGauge.transform.localPosition.x
                    , comAddExpBarGauge.transform.localPosition.y, comAddExpBarGauge.transform.localPosition.z);
        }

        Vector3 tempExpScale = comAddExpBarGauge.transform.localScale;
        tempExpScale.x = EXPGaugeFullSize * fValPerExp;
        if(tempExpScale.x > EXPGaugeFullSize)
        {
            tempExpScale.x = EXPGaugeFullSize;
        }
        comAddExpBarGauge.transform.localScale = tempExpScale;
        comAddExpBarGauge.gameObject.SetActive((0 < tempExpScale.x));

        // When the add bar ends up hidden at zero width, the base bar is shown again if it still
        // has width, so the row does not go blank.
        if (!comAddExpBarGauge.gameObject.activeSelf)
        {
            if(0 < comExpBarGauge.transform.localScale.x)
            {
                comExpBarGauge.gameObject.SetActive(true);
            }
        }

    }
}
