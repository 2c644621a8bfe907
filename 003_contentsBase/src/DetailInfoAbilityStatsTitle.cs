/*
 * Builds one ability-group panel of a player detail screen. It shows six ability rows, a header
 * with their whole-number average, and a level gauge for the group. SetData is the only public
 * entry that fills the panel. It reloads the level limits and gauge width through SetMaxLevel,
 * clears rows cloned on an earlier call, looks up the player's expanded-ability record
 * (owned-player table first, then the transfer-market table) and totals any team-color buffs. It
 * then clones one row per ability through AddValueItem and finishes with SetGauge. The fields
 * PlayerAbility, isableAbility, iMaxLevel, fGaugeFullSize and the two positions are shared state
 * that SetGauge, SetPlusBtnCheck and ClickDetailInfoAbility read, so those three only give the
 * right result after SetData has run for the current player.
 */
using System.Collections.Generic;
using UnityEngine;

using appCommon;
using appMgr;
using contentsBase;
using dataCommon;

/// <summary>
/// 선수 능력치 1depth 기능
/// </summary>
public class DetailInfoAbilityStatsTitle : MonoBehaviour
{
    /// <summary>
    /// Header labels: comTitle gets the group's localization key and comValue the average of the
    /// group's six base abilities, coloured by that average.
    /// </summary>
    public UILabel comTitle;
    public UILabel comValue;
    /// <summary>
    /// Tinted in SetData with the colour of the player's best position type, not of the ability
    /// group.
    /// </summary>
    public UISprite comTitleType;

    /// <summary>
    /// Template row that AddValueItem clones for each ability. SetData activates it before cloning
    /// so the clones are active, and deactivates it again at the end so only the clones show.
    /// </summary>
    public GameObject gobBasicItem;

    /// <summary>
    /// Number of rows added since SetData last reset it. It drives each row's vertical offset and
    /// stripe colour, and it is the divisor of the header average, so it must be 6 when the average
    /// is computed.
    /// </summary>
    int m_nValueCount = 0;

    /// <summary>
    /// gobStats is the summary view this panel belongs to. gobStatsDetail is the detail view that
    /// ClickDetailInfoAbility switches to, and its AutoRelocator sets the gauge width.
    /// </summary>
    public GameObject gobStats;
    public GameObject gobStatsDetail;

    /// <summary>
    /// Vertical spacing between cloned rows in local units. Row n is placed n * 27 below the
    /// template.
    /// </summary>
    const float m_fCellY = 27.0f;


    /// <summary>
    /// The back button and bottom menu are only touched by ClickDetailInfoAbility, which puts both
    /// into their ability-detail mode.
    /// </summary>
    public DetailInfoBackbutton m_comBackButton;
    public DetailInfoBottomMenu comBottomMenu;

    /// <summary>
    /// Every row component created by AddValueItem is appended here in creation order.
    /// </summary>
    List<DetailInfoAbilityStatsValue> m_listStatsValue = new List<DetailInfoAbilityStatsValue>();

    /// <summary>
    /// Group chosen by the last SetData call. SetGauge, SetPlusBtnCheck and ClickDetailInfoAbility
    /// all switch on it, and None matches none of their cases.
    /// </summary>
    public eDetailInfoAbilityStatsType m_eCurrType = eDetailInfoAbilityStatsType.None;

    /// <summary>
    /// The values 0 to 4 pick which six abilities are shown. None (-1) reaches only the default
    /// branch of SetData, which logs an error and adds no rows.
    /// </summary>
    public enum eDetailInfoAbilityStatsType : int
    {
        None = -1,
        GK = 0,
        ATK = 1,
        DEF = 2,
        PHY = 3,
        MEN = 4,
    }

    /// <summary>
    /// Player passed to the last SetData, kept so ClickDetailInfoAbility can hand the same player
    /// to the detail view.
    /// </summary>
    T_stPlayerInfo m_pPlayerData = new T_stPlayerInfo();

    /// <summary>
    /// Expanded-ability record of the current player, filled by the TryGetValue lookups in SetData.
    /// It is only read where isableAbility is true.
    /// </summary>
    T_stPlayerAbilityExpand PlayerAbility = new T_stPlayerAbilityExpand();

    /// <summary>
    /// Level display: sprAbilityLv shows the group's expanded level, sprAbilityLvBox its frame, and
    /// sprAbilityFontPlus a plus glyph that SetGauge hides once the level cap is reached.
    /// </summary>
    public UISprite sprAbilityLv,sprAbilityLvBox,sprAbilityFontPlus;
    /// <summary>
    /// Shows progress toward the next level as a whole percent, or "100%" at the cap.
    /// </summary>
    public UILabel lblAbilityPercent;

    /// <summary>
    /// Gauge sprites. Only sprStatsTypeGauge is resized; the add-gauge is hidden at the start of
    /// each SetGauge call.
    /// </summary>
    public UISprite sprStatsTypeGaugeBG,sprStatsTypeGauge,sprStatsTypeAddGauge,sprStatsTypeBonusGauge;

    /// <summary>
    /// MaxPosition is where the level sprite sits at the cap, always OriPosition shifted by (-16,
    /// -3). OriPosition is its normal position, captured once from the scene.
    /// </summary>
    public Vector3 MaxPosition = new Vector3();
    public Vector3 OriPosition = new Vector3();

    /// <summary>
    /// True only when an expanded-ability record was found for the player. Every branch in SetData,
    /// SetGauge and SetPlusBtnCheck falls back to zero values or a hidden gauge when it is false.
    /// </summary>
    bool isableAbility = false;
    /// <summary>
    /// Unscaled gauge width for 100 percent progress. SetMaxLevel multiplies it by the layout
    /// expansion to get fGaugeFullSize.
    /// </summary>
    public float GaugeFullSize = 226f;

    /// <summary>
    /// Plus icon and its background. SetPlusBtnCheck dims them with a faint alpha unless the group
    /// has unspent points.
    /// </summary>
    public UISprite spr_Plus;
    public UISprite spr_PlusBGBtn;

    /// <summary>
    /// Set by SetMaxLevel. iMaxExperienceLevel is the number of player-exp table entries, and
    /// iMaxExp is the exp value of the entry whose index is that count minus one.
    /// </summary>
    int iMaxExperienceLevel = 0;
    int iMaxExp = 0;
    /// <summary>
    /// Number of ability-expand table entries, capped at 10. SetGauge treats a group level of at
    /// least this value as maxed.
    /// </summary>
    int iMaxLevel = 0;

    /// <summary>
    /// Gauge width actually used for 100 percent, recomputed by every SetMaxLevel call.
    /// </summary>
    float fGaugeFullSize = 0.0f;

    /// <summary>
    /// Rebuilds the panel for one group and player. Steps run in a fixed order: limits and gauge
    /// width first, then removal of old clones, ability and buff lookups, six rows, the header
    /// average, and finally the gauge. The order matters because m_nValueCount must reach 6 before
    /// the average is divided and SetGauge reads values set earlier. In the MEN case it also copies
    /// the collected original stats into the tutoring manager's change record.
    /// </summary>
    public void SetData(eDetailInfoAbilityStatsType type, T_stPlayerInfo pPlayerData)
    {
        m_eCurrType = type;

        m_pPlayerData = pPlayerData;

        // Called first so iMaxLevel and fGaugeFullSize are current before SetGauge runs at the end
        // of this method.
        SetMaxLevel();

        gobBasicItem.SetActive(true);

        // 다른 이유로 기존 NGUITools.AddChild 이후 NGUITools.DestroyImmediate 를 하지 않고 전체적으로 AddChild로 추가된 새로운 자식 객체를 제거하였기 때문에
        // 컨텐츠 이전 진입후 다시 진입시 갯수가 중복되서 발생하고 있어 첫번째 자식 객체 인덱스(0번째 인덱스)를 제외한 나머진 직접 지우도록 임시 처리함
        if (1 < gameObject.transform.childCount)
        {
            // Walks children from last to index 1 so removals never shift the indices still to
            // visit. Child 0 is never examined.
            for (int i = gameObject.transform.childCount - 1; i > 0; i--)
            {
                GameObject gobBasic = gameObject.transform.GetChild(i).gameObject;

                // Unity names instantiated copies with a "(Clone)" suffix, so this match removes
                // only rows cloned from the template and leaves other children alone.
                if (gobBasic.name == "obj_Basicitem(Clone)")
                {
                    gobBasic.SetActive(true);
                    // Object.Destroy is deferred to the end of the frame, so the old clones still
                    // count as children during the rest of this call.
                    GameObject.Destroy(gobBasic);
                }
            }
        }

        // Restarts row placement and striping at the template position. Without it new rows would
        // be placed below the old ones and the average divisor would be too large.
        m_nValueCount = 0;

        // Records which player the tutoring manager's change data belongs to before any stat
        // values are written into it.
        TutoringMgr.Instance.m_ChangeDetailAbilityStats.serialPlayer = pPlayerData.m_stPlayerInfoBasic.m_serialPlayer;

        // Owned-player data table: it holds the first ability lookup and the team-color keys used
        // below.
        appDataPlayer pDataPlayer = (appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

        T_stPlayerAbility stTeamColorAbility = new T_stPlayerAbility();

        // Transfer-market table, used as the second source of expanded abilities when the
        // owned-player table has no entry for this serial.
        appDataTransferMarket pTransData = (appDataTransferMarket)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);

        MaxPosition = new Vector3();

        // Captures the level sprite's resting position only while OriPosition.x is still 0. This
        // matters because SetGauge may move the sprite to MaxPosition, and re-reading it
        // afterwards would take the moved position. The capture is skipped while the tutoring
        // manager reports it is after the detail step.
        if (OriPosition.x == 0 && !TutoringMgr.Instance.isTutoringAfterDetail)
            OriPosition = sprAbilityLv.transform.localPosition;

        // Example: a resting position of (40, 10) gives a cap position of (24, 7).
        MaxPosition.x = OriPosition.x - 16;
        MaxPosition.y = OriPosition.y - 3;

        // Lookup order is owned-player table first, then transfer market. isableAbility ends true
        // only if one of them has the serial, and stays false when the market table is null.
        if (!pDataPlayer.DicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
        {
            isableAbility = false;
            if (pTransData != null)
            {
                if (pTransData.m_dicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
                {
                    PlayerAbility = pTransData.m_dicPlayerAbilityInfo[pPlayerData.m_stPlayerInfoBasic.m_serialPlayer];
                    // This is the only place besides the first lookup's success branch that sets
                    // the flag true.
                    isableAbility = true;
                }
                else
                    isableAbility = false;
            }
        }
        else { isableAbility = true; }


        // Team-color buffs are added into stTeamColorAbility, which starts at zero for every
        // field. Only the displayed rows receive these buffs; the header average does not include
        // them.
        if (pDataPlayer != null)
        {
            // Each key is a team-color id to be sent. Its base data lists parallel arrays of
            // ability ids and amounts.
            foreach (ushort key in pDataPlayer.m_listTeamColorToSend)
            {
                hdTeamColor pcsTeamColorData = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, key);

                // Buffs apply only when the player meets the team color's condition and belongs to
                // the user's current team.
                if (TeamColorPlayerList.IsPlayerSatisfyTeamColor(pcsTeamColorData, pPlayerData))
                {
                    // The team check does not depend on the key, so when a qualifying team color
                    // finds the player on another team the outer loop is left with break. No later
                    // key could pass the check anyway.
                    if (pPlayerData.m_stPlayerInfoBasic.m_serialTeam == appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam)
                    {
                        // m_vecEffectAbil and m_vecEffectAmount are read with the same index, so
                        // each ability id pairs with the amount at the same position.
                        for (int iCount = 0; iCount < pcsTeamColorData.m_vecEffectAbil.Length(); iCount++)
                        {
                            // Ids that match no case are ignored. Several team colors that buff
                            // the same ability add up.
                            switch ((eAbilPlayer)System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAbil[iCount]))
                            {
                                // The AB_START id adds its amount to the pass field.
                                case eAbilPlayer.AB_START:
                                    // Each amount is cast to byte and added in unchecked
                                    // arithmetic, so a field that passes 255 wraps around; for
                                    // example 250 plus 10 stores 4.
                                    stTeamColorAbility.ab_att_Pass += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_ATT_CROSS:
                                    stTeamColorAbility.ab_att_Cross += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_ATT_SHOOT:
                                    stTeamColorAbility.ab_att_Shoot += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_ATT_OFFTHEBALL:
                                    stTeamColorAbility.ab_att_OffTheBall += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_ATT_DRIBBLE:
                                    stTeamColorAbility.ab_att_Dribble += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_ATT_TOUCH:
                                    stTeamColorAbility.ab_att_Touch += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_DEF_PRESSURE:
                                    stTeamColorAbility.ab_def_Pressure += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_DEF_MARKING:
                                    stTeamColorAbility.ab_def_Marking += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_DEF_POSITIONING:
                                    stTeamColorAbility.ab_def_Positioning += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_DEF_TACKLE:
                                    stTeamColorAbility.ab_def_Tackle += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_DEF_INTERCEPT:
                                    stTeamColorAbility.ab_def_Intercept += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount])); ;
                                    break;
                                case eAbilPlayer.AB_DEF_CONCENTRATION:
                                    stTeamColorAbility.ab_def_Concentration += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_PHY_SPEED:
                                    stTeamColorAbility.ab_phy_Speed += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_PHY_ACCEL:
                                    stTeamColorAbility.ab_phy_Accel += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount])); ;
                                    break;
                                case eAbilPlayer.AB_PHY_AGILITY:
                                    stTeamColorAbility.ab_phy_Agility += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_PHY_BALANCE:
                                    stTeamColorAbility.ab_phy_Balance += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount])); ;
                                    break;
                                case eAbilPlayer.AB_PHY_STAMINA:
                                    stTeamColorAbility.ab_phy_Stamina += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_PHY_JUMP:
                                    stTeamColorAbility.ab_phy_Jump += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_CREATIVITY:
                                    stTeamColorAbility.ab_men_Creativity += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_VISION:
                                    stTeamColorAbility.ab_men_Vision += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_DETERMINATION:
                                    stTeamColorAbility.ab_men_Determination += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_DECISION:
                                    stTeamColorAbility.ab_men_Decision += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_AGGRESSIVE:
                                    stTeamColorAbility.ab_men_Aggressive += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_MEN_INFLUENCE:
                                    stTeamColorAbility.ab_men_Influence += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_REFLEX:
                                    stTeamColorAbility.ab_gk_Reflex += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_COMMAND:
                                    stTeamColorAbility.ab_gk_Command += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_GOALKICK:
                                    stTeamColorAbility.ab_gk_GoalKick += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_ONEONONE:
                                    stTeamColorAbility.ab_gk_OneOnOne += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_HANDLING:
                                    stTeamColorAbility.ab_gk_Handling += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                                case eAbilPlayer.AB_GK_ARIALABILITY:
                                    stTeamColorAbility.ab_gk_ArialAbility += (byte)(System.Convert.ToInt32(pcsTeamColorData.m_vecEffectAmount[iCount]));
                                    break;
                            }
                        }
                    }
                    else
                        break;
                }

            }
        }

        // Colour comes from the player's best position as worked out by UIDefineInfo, whatever
        // group is shown.
        UIDefineInfo.PositionType ePositionType = UIDefineInfo.ConvertBestPosition(pPlayerData);
        comTitleType.color = UIDefineInfo.GetDetailInfoPositionTypeColor(ePositionType);

        // All five cases share one pattern. They set the tutoring manager's original values for
        // the group, add six rows, write the title key and average, and draw the gauge unless
        // tutoring is in its after state.
        switch (type)
        {
            case eDetailInfoAbilityStatsType.GK:

                // Without an expanded record the original stats are zeroed and every row gets 0 as
                // its added value. AddValueItem's default leaves the plus button off.
                if (!isableAbility)
                {
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Reflex = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Command = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_GoalKick = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_OneOnOne = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Handling = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_ArialAbility = 0;

                    // The arguments are title key, base value, team-color buff, expanded value and
                    // tooltip key.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_31", pPlayerData.m_stAbility.ab_gk_Reflex, stTeamColorAbility.ab_gk_Reflex, 0, "$KeyString:Help_tooltip_tip_27");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_32", pPlayerData.m_stAbility.ab_gk_Command, stTeamColorAbility.ab_gk_Command, 0, "$KeyString:Help_tooltip_tip_26");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_33", pPlayerData.m_stAbility.ab_gk_GoalKick, stTeamColorAbility.ab_gk_GoalKick, 0, "$KeyString:Help_tooltip_tip_25");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_34", pPlayerData.m_stAbility.ab_gk_OneOnOne, stTeamColorAbility.ab_gk_OneOnOne, 0, "$KeyString:Help_tooltip_tip_30");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_35", pPlayerData.m_stAbility.ab_gk_Handling, stTeamColorAbility.ab_gk_Handling, 0, "$KeyString:Help_tooltip_tip_29");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_36", pPlayerData.m_stAbility.ab_gk_ArialAbility, stTeamColorAbility.ab_gk_ArialAbility, 0, "$KeyString:Help_tooltip_tip_28");
                }
                else
                {
                    // Rows offer the plus button only while the group has unspent points.
                    bool showbtn = (0 < PlayerAbility.ab_gk_Point) ? true : false;

                    // Copies the expanded values into the tutoring manager's original stats so
                    // later code there has a baseline for this group.
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Reflex = PlayerAbility.ab_gk_Reflex;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Command = PlayerAbility.ab_gk_Command;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_GoalKick = PlayerAbility.ab_gk_GoalKick;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_OneOnOne = PlayerAbility.ab_gk_OneOnOne;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_Handling = PlayerAbility.ab_gk_Handling;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_gk_ArialAbility = PlayerAbility.ab_gk_ArialAbility;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_31", pPlayerData.m_stAbility.ab_gk_Reflex, stTeamColorAbility.ab_gk_Reflex, PlayerAbility.ab_gk_Reflex, "$KeyString:Help_tooltip_tip_27",showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_32", pPlayerData.m_stAbility.ab_gk_Command, stTeamColorAbility.ab_gk_Command, PlayerAbility.ab_gk_Command, "$KeyString:Help_tooltip_tip_26", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_33", pPlayerData.m_stAbility.ab_gk_GoalKick, stTeamColorAbility.ab_gk_GoalKick, PlayerAbility.ab_gk_GoalKick, "$KeyString:Help_tooltip_tip_25", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_34", pPlayerData.m_stAbility.ab_gk_OneOnOne, stTeamColorAbility.ab_gk_OneOnOne, PlayerAbility.ab_gk_OneOnOne, "$KeyString:Help_tooltip_tip_30", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_35", pPlayerData.m_stAbility.ab_gk_Handling, stTeamColorAbility.ab_gk_Handling, PlayerAbility.ab_gk_Handling, "$KeyString:Help_tooltip_tip_29", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_36", pPlayerData.m_stAbility.ab_gk_ArialAbility, stTeamColorAbility.ab_gk_ArialAbility, PlayerAbility.ab_gk_ArialAbility, "$KeyString:Help_tooltip_tip_28", showbtn);
                }

                // Title text is a localization key, passed through unchanged.
                comTitle.text = "$KeyString:UI_PlayerInformation_ab_6";
                // The average uses only the six base abilities and integer division by the row
                // count. For example 70+71+72+73+74+75 = 435, and 435 / 6 gives 72, the .5 being
                // truncated.
                int gktotalvalue = (pPlayerData.m_stAbility.ab_gk_Reflex + pPlayerData.m_stAbility.ab_gk_OneOnOne + pPlayerData.m_stAbility.ab_gk_Handling + pPlayerData.m_stAbility.ab_gk_GoalKick + pPlayerData.m_stAbility.ab_gk_Command + pPlayerData.m_stAbility.ab_gk_ArialAbility)
                        / m_nValueCount;
                comValue.text = gktotalvalue.ToString();
                comValue.color = UIDefineInfo.TransStatusTitleColor(gktotalvalue);

                // While tutoring is in its after state the gauge is left as it was.
                if (!TutoringMgr.Instance.isTutoringAfter)
                    SetGauge();
                break;
            case eDetailInfoAbilityStatsType.ATK:

                // Attack group, same pattern as the goalkeeper branch with the six attack
                // abilities.
                if (!isableAbility)
                {
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Pass = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Cross = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Shoot = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_OffTheBall = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Dribble = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Touch = 0;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_7", pPlayerData.m_stAbility.ab_att_Pass, stTeamColorAbility.ab_att_Pass, 0, "$KeyString:Help_tooltip_tip_1");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_8", pPlayerData.m_stAbility.ab_att_Cross, stTeamColorAbility.ab_att_Cross, 0, "$KeyString:Help_tooltip_tip_2");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_9", pPlayerData.m_stAbility.ab_att_Shoot, stTeamColorAbility.ab_att_Shoot, 0, "$KeyString:Help_tooltip_tip_3");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_10", pPlayerData.m_stAbility.ab_att_OffTheBall, stTeamColorAbility.ab_att_OffTheBall, 0, "$KeyString:Help_tooltip_tip_4");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_11", pPlayerData.m_stAbility.ab_att_Dribble, stTeamColorAbility.ab_att_Dribble, 0, "$KeyString:Help_tooltip_tip_5");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_12", pPlayerData.m_stAbility.ab_att_Touch, stTeamColorAbility.ab_att_Touch, 0, "$KeyString:Help_tooltip_tip_6");
                }
                else
                {
                    // Unspent attack points control the plus button on all six attack rows.
                    bool showbtn = (0 < PlayerAbility.ab_att_Point) ? true : false;

                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Pass = PlayerAbility.ab_att_Pass;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Cross = PlayerAbility.ab_att_Cross;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Shoot = PlayerAbility.ab_att_Shoot;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_OffTheBall = PlayerAbility.ab_att_OffTheBall;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Dribble = PlayerAbility.ab_att_Dribble;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_att_Touch = PlayerAbility.ab_att_Touch;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_7", pPlayerData.m_stAbility.ab_att_Pass, stTeamColorAbility.ab_att_Pass, PlayerAbility.ab_att_Pass, "$KeyString:Help_tooltip_tip_1", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_8", pPlayerData.m_stAbility.ab_att_Cross, stTeamColorAbility.ab_att_Cross, PlayerAbility.ab_att_Cross, "$KeyString:Help_tooltip_tip_2", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_9", pPlayerData.m_stAbility.ab_att_Shoot, stTeamColorAbility.ab_att_Shoot, PlayerAbility.ab_att_Shoot, "$KeyString:Help_tooltip_tip_3", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_10", pPlayerData.m_stAbility.ab_att_OffTheBall, stTeamColorAbility.ab_att_OffTheBall, PlayerAbility.ab_att_OffTheBall, "$KeyString:Help_tooltip_tip_4", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_11", pPlayerData.m_stAbility.ab_att_Dribble, stTeamColorAbility.ab_att_Dribble, PlayerAbility.ab_att_Dribble, "$KeyString:Help_tooltip_tip_5", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_12", pPlayerData.m_stAbility.ab_att_Touch, stTeamColorAbility.ab_att_Touch, PlayerAbility.ab_att_Touch, "$KeyString:Help_tooltip_tip_6", showbtn);
                }
                comTitle.text = "$KeyString:UI_PlayerInformation_ab_2";
                // Average of the six base attack values over the six rows just added, truncated.
                int atktotalvalue = (pPlayerData.m_stAbility.ab_att_Pass + pPlayerData.m_stAbility.ab_att_Cross + pPlayerData.m_stAbility.ab_att_Shoot + pPlayerData.m_stAbility.ab_att_OffTheBall + pPlayerData.m_stAbility.ab_att_Dribble + pPlayerData.m_stAbility.ab_att_Touch)
                            / m_nValueCount;
                comValue.text = atktotalvalue.ToString();
                comValue.color = UIDefineInfo.TransStatusTitleColor(atktotalvalue);

                if (!TutoringMgr.Instance.isTutoringAfter)
                    SetGauge();
                break;
            case eDetailInfoAbilityStatsType.DEF:

                // Defence group, same pattern with the six defence abilities.
                if (!isableAbility)
                {
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Pressure = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Marking = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Positioning = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Tackle = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Intercept = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Concentration = 0;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_13", pPlayerData.m_stAbility.ab_def_Pressure, stTeamColorAbility.ab_def_Pressure, 0, "$KeyString:Help_tooltip_tip_7");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_14", pPlayerData.m_stAbility.ab_def_Marking, stTeamColorAbility.ab_def_Marking, 0, "$KeyString:Help_tooltip_tip_8");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_15", pPlayerData.m_stAbility.ab_def_Positioning, stTeamColorAbility.ab_def_Positioning, 0, "$KeyString:Help_tooltip_tip_9");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_16", pPlayerData.m_stAbility.ab_def_Tackle, stTeamColorAbility.ab_def_Tackle, 0, "$KeyString:Help_tooltip_tip_10");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_17", pPlayerData.m_stAbility.ab_def_Intercept, stTeamColorAbility.ab_def_Intercept, 0, "$KeyString:Help_tooltip_tip_11");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_18", pPlayerData.m_stAbility.ab_def_Concentration, stTeamColorAbility.ab_def_Concentration, 0, "$KeyString:Help_tooltip_tip_12");
                }
                else
                {
                    // Unspent defence points control the plus button on the defence rows.
                    bool showbtn = (0 < PlayerAbility.ab_def_Point) ? true : false;

                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Pressure = PlayerAbility.ab_def_Pressure;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Marking = PlayerAbility.ab_def_Marking;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Positioning = PlayerAbility.ab_def_Positioning;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Tackle = PlayerAbility.ab_def_Tackle;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Intercept = PlayerAbility.ab_def_Intercept;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_def_Concentration = PlayerAbility.ab_def_Concentration;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_13", pPlayerData.m_stAbility.ab_def_Pressure, stTeamColorAbility.ab_def_Pressure, PlayerAbility.ab_def_Pressure, "$KeyString:Help_tooltip_tip_7", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_14", pPlayerData.m_stAbility.ab_def_Marking, stTeamColorAbility.ab_def_Marking, PlayerAbility.ab_def_Marking, "$KeyString:Help_tooltip_tip_8", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_15", pPlayerData.m_stAbility.ab_def_Positioning, stTeamColorAbility.ab_def_Positioning, PlayerAbility.ab_def_Positioning, "$KeyString:Help_tooltip_tip_9", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_16", pPlayerData.m_stAbility.ab_def_Tackle, stTeamColorAbility.ab_def_Tackle, PlayerAbility.ab_def_Tackle, "$KeyString:Help_tooltip_tip_10", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_17", pPlayerData.m_stAbility.ab_def_Intercept, stTeamColorAbility.ab_def_Intercept, PlayerAbility.ab_def_Intercept, "$KeyString:Help_tooltip_tip_11", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_18", pPlayerData.m_stAbility.ab_def_Concentration, stTeamColorAbility.ab_def_Concentration, PlayerAbility.ab_def_Concentration, "$KeyString:Help_tooltip_tip_12", showbtn);
                }
                comTitle.text = "$KeyString:UI_PlayerInformation_ab_3";
                // Integer average of the six base defence values.
                int deftotalvalue = (pPlayerData.m_stAbility.ab_def_Pressure + pPlayerData.m_stAbility.ab_def_Marking + pPlayerData.m_stAbility.ab_def_Positioning + pPlayerData.m_stAbility.ab_def_Tackle + pPlayerData.m_stAbility.ab_def_Intercept + pPlayerData.m_stAbility.ab_def_Concentration)
                            / m_nValueCount;
                comValue.text = deftotalvalue.ToString();
                comValue.color = UIDefineInfo.TransStatusTitleColor(deftotalvalue);

                if (!TutoringMgr.Instance.isTutoringAfter)
                    SetGauge();
                break;
            case eDetailInfoAbilityStatsType.PHY:

                // Physical group, same pattern with the six physical abilities.
                if (!isableAbility)
                {
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Speed = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Accel = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Agility = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Balance = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Stamina = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Jump = 0;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_19", pPlayerData.m_stAbility.ab_phy_Speed, stTeamColorAbility.ab_phy_Speed, 0, "$KeyString:Help_tooltip_tip_13");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_20", pPlayerData.m_stAbility.ab_phy_Accel, stTeamColorAbility.ab_phy_Accel, 0, "$KeyString:Help_tooltip_tip_14");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_21", pPlayerData.m_stAbility.ab_phy_Agility, stTeamColorAbility.ab_phy_Agility, 0, "$KeyString:Help_tooltip_tip_15");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_22", pPlayerData.m_stAbility.ab_phy_Balance, stTeamColorAbility.ab_phy_Balance, 0, "$KeyString:Help_tooltip_tip_16");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_23", pPlayerData.m_stAbility.ab_phy_Stamina, stTeamColorAbility.ab_phy_Stamina, 0, "$KeyString:Help_tooltip_tip_17");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_24", pPlayerData.m_stAbility.ab_phy_Jump, stTeamColorAbility.ab_phy_Jump, 0, "$KeyString:Help_tooltip_tip_18");
                }
                else
                {
                    // Unspent physical points control the plus button on the physical rows.
                    bool showbtn = (0 < PlayerAbility.ab_phy_Point) ? true : false;

                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Speed = PlayerAbility.ab_phy_Speed;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Accel = PlayerAbility.ab_phy_Accel;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Agility = PlayerAbility.ab_phy_Agility;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Balance = PlayerAbility.ab_phy_Balance;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Stamina = PlayerAbility.ab_phy_Stamina;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_phy_Jump = PlayerAbility.ab_phy_Jump;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_19", pPlayerData.m_stAbility.ab_phy_Speed, stTeamColorAbility.ab_phy_Speed, PlayerAbility.ab_phy_Speed, "$KeyString:Help_tooltip_tip_13", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_20", pPlayerData.m_stAbility.ab_phy_Accel, stTeamColorAbility.ab_phy_Accel, PlayerAbility.ab_phy_Accel, "$KeyString:Help_tooltip_tip_14", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_21", pPlayerData.m_stAbility.ab_phy_Agility, stTeamColorAbility.ab_phy_Agility, PlayerAbility.ab_phy_Agility, "$KeyString:Help_tooltip_tip_15", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_22", pPlayerData.m_stAbility.ab_phy_Balance, stTeamColorAbility.ab_phy_Balance, PlayerAbility.ab_phy_Balance, "$KeyString:Help_tooltip_tip_16", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_23", pPlayerData.m_stAbility.ab_phy_Stamina, stTeamColorAbility.ab_phy_Stamina, PlayerAbility.ab_phy_Stamina, "$KeyString:Help_tooltip_tip_17", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_24", pPlayerData.m_stAbility.ab_phy_Jump, stTeamColorAbility.ab_phy_Jump, PlayerAbility.ab_phy_Jump, "$KeyString:Help_tooltip_tip_18", showbtn);
                }
                comTitle.text = "$KeyString:UI_PlayerInformation_ab_4";
                // Integer average of the six base physical values.
                int phytotalvalue = (pPlayerData.m_stAbility.ab_phy_Speed + pPlayerData.m_stAbility.ab_phy_Accel + pPlayerData.m_stAbility.ab_phy_Agility + pPlayerData.m_stAbility.ab_phy_Balance + pPlayerData.m_stAbility.ab_phy_Stamina + pPlayerData.m_stAbility.ab_phy_Jump)
                            / m_nValueCount;
                comValue.text = phytotalvalue.ToString();
                comValue.color = UIDefineInfo.TransStatusTitleColor(phytotalvalue);

                if (!TutoringMgr.Instance.isTutoringAfter)
                    SetGauge();
                break;
            case eDetailInfoAbilityStatsType.MEN:

                // Mental group, same pattern with the six mental abilities.
                if (!isableAbility)
                {
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Creativity = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Vision = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Determination = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Decision = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Aggressive = 0;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Influence = 0;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_25", pPlayerData.m_stAbility.ab_men_Creativity, stTeamColorAbility.ab_men_Creativity, 0, "$KeyString:Help_tooltip_tip_19");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_26", pPlayerData.m_stAbility.ab_men_Vision, stTeamColorAbility.ab_men_Vision, 0, "$KeyString:Help_tooltip_tip_20");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_27", pPlayerData.m_stAbility.ab_men_Determination, stTeamColorAbility.ab_men_Determination, 0, "$KeyString:Help_tooltip_tip_21");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_28", pPlayerData.m_stAbility.ab_men_Decision, stTeamColorAbility.ab_men_Decision, 0, "$KeyString:Help_tooltip_tip_22");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_29", pPlayerData.m_stAbility.ab_men_Aggressive, stTeamColorAbility.ab_men_Aggressive, 0, "$KeyString:Help_tooltip_tip_23");
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_30", pPlayerData.m_stAbility.ab_men_Influence, stTeamColorAbility.ab_men_Influence, 0, "$KeyString:Help_tooltip_tip_24");
                }
                else
                {
                    // Unspent mental points control the plus button on the mental rows.
                    bool showbtn = (0 < PlayerAbility.ab_men_Point) ? true : false;

                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Creativity = PlayerAbility.ab_men_Creativity;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Vision = PlayerAbility.ab_men_Vision;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Determination = PlayerAbility.ab_men_Determination;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Decision = PlayerAbility.ab_men_Decision;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Aggressive = PlayerAbility.ab_men_Aggressive;
                    TutoringMgr.Instance.m_OriDetailAbilityStats.ab_men_Influence = PlayerAbility.ab_men_Influence;

                    AddValueItem("$KeyString:UI_PlayerInformation_ab_25", pPlayerData.m_stAbility.ab_men_Creativity, stTeamColorAbility.ab_men_Creativity, PlayerAbility.ab_men_Creativity, "$KeyString:Help_tooltip_tip_19", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_26", pPlayerData.m_stAbility.ab_men_Vision, stTeamColorAbility.ab_men_Vision, PlayerAbility.ab_men_Vision, "$KeyString:Help_tooltip_tip_20", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_27", pPlayerData.m_stAbility.ab_men_Determination, stTeamColorAbility.ab_men_Determination, PlayerAbility.ab_men_Determination, "$KeyString:Help_tooltip_tip_21", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_28", pPlayerData.m_stAbility.ab_men_Decision, stTeamColorAbility.ab_men_Decision, PlayerAbility.ab_men_Decision, "$KeyString:Help_tooltip_tip_22", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_29", pPlayerData.m_stAbility.ab_men_Aggressive, stTeamColorAbility.ab_men_Aggressive, PlayerAbility.ab_men_Aggressive, "$KeyString:Help_tooltip_tip_23", showbtn);
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_30", pPlayerData.m_stAbility.ab_men_Influence, stTeamColorAbility.ab_men_Influence, PlayerAbility.ab_men_Influence, "$KeyString:Help_tooltip_tip_24", showbtn);
                }
                comTitle.text = "$KeyString:UI_PlayerInformation_ab_5";
                // Integer average of the six base mental values.
                int mentotalvalue = (pPlayerData.m_stAbility.ab_men_Creativity + pPlayerData.m_stAbility.ab_men_Vision + pPlayerData.m_stAbility.ab_men_Determination + pPlayerData.m_stAbility.ab_men_Decision + pPlayerData.m_stAbility.ab_men_Aggressive + pPlayerData.m_stAbility.ab_men_Influence)
                            / m_nValueCount;
                comValue.text = mentotalvalue.ToString();
                comValue.color = UIDefineInfo.TransStatusTitleColor(mentotalvalue);

                // Only the mental branch does this assignment. It sets the change record from the
                // original record filled by this call.
                TutoringMgr.Instance.m_ChangeDetailAbilityStats = TutoringMgr.Instance.m_OriDetailAbilityStats;

                if (!TutoringMgr.Instance.isTutoringAfter)
                    SetGauge();
                break;
            // An unknown type adds no rows, leaves the header and gauge untouched, and only logs.
            default:
                appLog.LogError("eDetailInfoAbilityStatsType이 값이 잘못됬습니다. : " + type);
                break;
        }

        // Hides the template again so it never shows as an extra row; its clones stay active.
        gobBasicItem.SetActive(false);
    }


    /// <summary>
    /// Clones the template under this object, places it one cell below the previous row, fills it,
    /// stripes it by parity and records it. The counter is read for position and stripe before it
    /// is incremented, so the first row (count 0) sits exactly at the template position.
    /// </summary>
    private void AddValueItem(string strTitle, byte byValue, byte byTeamColorBuff, byte byAddAbility, string strTooltip, bool showplusBtn = false)
    {
        DetailInfoAbilityStatsValue newItem = NGUITools.AddChild(gameObject, gobBasicItem).GetComponent<DetailInfoAbilityStatsValue>();

        // Example: the third row has count 2, so it sits 54 units below the template's local y.
        Vector3 v3NewItemPos = gobBasicItem.transform.localPosition;
        v3NewItemPos.y -= m_fCellY * m_nValueCount;

        newItem.gameObject.transform.localPosition = v3NewItemPos;

        // The row receives base value, team-color buff and expanded value as separate bytes.
        newItem.SetData(strTitle, byValue, byTeamColorBuff, byAddAbility);

        // Even counts get sbox02 and odd counts sbox01, so rows alternate, starting with sbox02 on
        // the first row.
        newItem.comBG.spriteName = (m_nValueCount % 2 == 0) ? "Tutoring_list_sbox02" : "Tutoring_list_sbox01";
        m_listStatsValue.Add(newItem);

        // After six calls the count is 6, which SetData then uses as the divisor of the average.
        m_nValueCount++;
    }

    /// <summary>
    /// Switches from this summary to the detail view for the current group. It updates the bottom
    /// menu and back button to their ability-detail modes, then fills the detail component with the
    /// stored player.
    /// </summary>
    private void ClickDetailInfoAbility()
    {
        // Hides the summary before showing the detail view, so only one of the two is visible.
        gobStats.SetActive(false);

        gobStatsDetail.SetActive(true);

        // The flag is set before ChangeBottomMenu so it is already in place while the menu
        // changes.
        comBottomMenu.isShowAbilityDetail = true;
        comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.AbilityDetail);

        // Sets the back button type to ability detail so its handling matches the view now shown.
        m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.AbilityDetail;

        // The detail component is expected on gobStatsDetail; the code does not check for null.
        DetailInfoAbilityStatsDetail comStatsDetail = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>();

        // Maps this class's group enum one to one onto the detail view's click type. For None no
        // case matches and the click type keeps its previous value.
        switch (m_eCurrType)
        {
            case eDetailInfoAbilityStatsType.GK:
                comStatsDetail.m_eClickType = DetailInfoAbilityStatsDetail.eClickAbilityStatsType.GK;
                break;
            case eDetailInfoAbilityStatsType.ATK:
                comStatsDetail.m_eClickType = DetailInfoAbilityStatsDetail.eClickAbilityStatsType.ATK;
                break;
            case eDetailInfoAbilityStatsType.DEF:
                comStatsDetail.m_eClickType = DetailInfoAbilityStatsDetail.eClickAbilityStatsType.DEF;
                break;
            case eDetailInfoAbilityStatsType.PHY:
                comStatsDetail.m_eClickType = DetailInfoAbilityStatsDetail.eClickAbilityStatsType.PHY;
                break;
            case eDetailInfoAbilityStatsType.MEN:
                comStatsDetail.m_eClickType = DetailInfoAbilityStatsDetail.eClickAbilityStatsType.MEN;
                break;
        }

        // Called after the click type is set, so that value is in place when SetData runs.
        comStatsDetail.SetData(m_pPlayerData);
    }

    /// <summary>
    /// Resets the level limits and gauge width, then recomputes them from the base tables and the
    /// detail view's layout expansion. SetData calls it on every refresh.
    /// </summary>
    public void SetMaxLevel()
    {
        // All four values start from zero so nothing is carried over from an earlier player.
        iMaxExperienceLevel = 0;
        iMaxExp = 0;
        iMaxLevel = 0;

        fGaugeFullSize = 0.0f;

        // The first loop only counts the linked entries of the player-exp table.
        dataLinkBase pLinkBase = theManagerBaseData.Instance.GetTableData(TTYPE.eData_PlayerExp);

        List<IBaseData> ListLinkedRefresh = pLinkBase.GetLinked();

        foreach (IBaseData pForData in ListLinkedRefresh)
        {
            iMaxExperienceLevel++;
        }
        // Second pass over the same list: the entry whose index equals count minus one gives
        // iMaxExp. With 50 entries that is the entry with index 49; if no index matches, iMaxExp
        // stays 0.
        foreach (IBaseData pForData in ListLinkedRefresh)
        {
            hdPlayerExp PlayerPack = (hdPlayerExp)pForData;

            if (pForData.GetIndex() == iMaxExperienceLevel - 1)
            {
                iMaxExp = PlayerPack.m_nExpValue;
            }
        }

        // The number of ability-expand entries sets the level cap that SetGauge compares against.
        dataLinkBase pLinkBaseAbil = theManagerBaseData.Instance.GetTableData(TTYPE.eData_AbilExpand);

        List<IBaseData> ListAbilLinked = pLinkBaseAbil.GetLinked();

        foreach (IBaseData pForData in ListAbilLinked)
        {
            iMaxLevel++;
        }

        // Caps the level at 10. With 15 table entries, iMaxLevel is still 10.
        if (iMaxLevel > 10)
        {
            iMaxLevel = 10;
        }

        // Adds an AutoRelocator to the summary view if it has none.
        if (null == gobStats.GetComponent<AutoRelocator>())
            gobStats.AddComponent<AutoRelocator>();

        // The width expansion is read from the detail view's AutoRelocator, not the summary's, and
        // is used without a null check.
        AutoRelocator parent_widget = gobStatsDetail.GetComponent<AutoRelocator>();

        float fAutoExpansion = parent_widget.m_fWidthExpansion;

        // A zero expansion means the base width is used. For example 1.2 gives 226 × 1.2 = 271.2
        // units for a full gauge.
        if (fAutoExpansion != 0)
        {
            fGaugeFullSize = GaugeFullSize * fAutoExpansion;
        }
        else
        {
            fGaugeFullSize = GaugeFullSize;
        }
    }

    /// <summary>
    /// Sets the group's plus icon to full or faint. It is full only when an expanded record exists
    /// and the group's point count is above zero; for None only the y reset happens.
    /// </summary>
    void SetPlusBtnCheck()
    {
        // Fixes the icon's local y at 13 and keeps its x and z.
        spr_Plus.transform.localPosition = new Vector3(spr_Plus.transform.localPosition.x, 13, spr_Plus.transform.localPosition.z);

        // Each case applies the same rule to its own point field; only the order of the two
        // assignments varies.
        switch (m_eCurrType)
        {
            case eDetailInfoAbilityStatsType.ATK:
                // With no expanded record the icon is drawn faint (alpha 30 of 255) on the s02
                // background.
                if (!isableAbility)
                {
                    spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    spr_Plus.color = new Color32(255, 255, 255, 30);
                }
                else
                {
                    // Unspent points give the full-alpha icon on the plain background.
                    if (0 < PlayerAbility.ab_att_Point)
                    {
                        spr_Plus.color = new Color32(255, 255, 255, 255);
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
                    }
                    else
                    {
                        // Zero points give the same faint look as having no record.
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                        spr_Plus.color = new Color32(255, 255, 255, 30);
                    }

                }
                break;
            // Defence uses its own point field.
            case eDetailInfoAbilityStatsType.DEF:
                if (!isableAbility)
                {
                    spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    spr_Plus.color = new Color32(255, 255, 255, 30);
                }
                else
                {
                    if (0 < PlayerAbility.ab_def_Point)
                    {
                        spr_Plus.color = new Color32(255, 255, 255, 255);
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
                    }
                    else
                    {
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                        spr_Plus.color = new Color32(255, 255, 255, 30);
                    }
                }
                break;
            // Goalkeeper uses its own point field.
            case eDetailInfoAbilityStatsType.GK:
                if (!isableAbility)
                {
                    spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    spr_Plus.color = new Color32(255, 255, 255, 30);
                }
                else
                {
                    if (0 < PlayerAbility.ab_gk_Point)
                    {
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
                        spr_Plus.color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                        spr_Plus.color = new Color32(255, 255, 255, 30);
                    }
                }
                break;
            // Physical uses its own point field.
            case eDetailInfoAbilityStatsType.PHY:
                if (!isableAbility)
                {
                    spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    spr_Plus.color = new Color32(255, 255, 255, 30);
                }
                else
                {
                    if (0 < PlayerAbility.ab_phy_Point)
                    {
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
                        spr_Plus.color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                        spr_Plus.color = new Color32(255, 255, 255, 30);
                    }
                }
                break;
            // Mental uses its own point field.
            case eDetailInfoAbilityStatsType.MEN:
                if (!isableAbility)
                {
                    spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    spr_Plus.color = new Color32(255, 255, 255, 30);
                }
                else
                {
                    if (0 < PlayerAbility.ab_men_Point)
                    {
                        spr_Plus.color = new Color32(255, 255, 255, 255);
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
                    }
                    else
                    {
                        spr_Plus.color = new Color32(255, 255, 255, 30);
                        spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
                    }
                }
                break;
        }

    }

    /// <summary>
    /// Draws the group's level sprites and exp gauge. The level is the sum of the six expanded
    /// values plus unspent points. At or above iMaxLevel the gauge is full and shows "100%"; below
    /// it the gauge shows exp toward the next level's entry. It relies on SetMaxLevel and SetData
    /// having set iMaxLevel, fGaugeFullSize, MaxPosition and OriPosition, and for None it only
    /// hides the add-gauge.
    /// </summary>
    void SetGauge()
    {
        // The add-gauge is hidden here at the start and no branch shows it again.
        sprStatsTypeAddGauge.gameObject.SetActive(false);
        Vector3 v3GaugeScale;
        float fTotalExp = 0;
        int iNeedExp = 0;
        hdAbilExpand pairingExp = new hdAbilExpand();

        float percent = 0;

        int atk = 0, def = 0, gk = 0, phy = 0, men = 0;

        // The five cases share one layout; only the mental case adds a red tint at the cap and a
        // fallback for a zero exp requirement.
        switch (m_eCurrType)
        {
            case eDetailInfoAbilityStatsType.ATK:
                // No expanded record: gauge and percent are hidden and level-0 sprite names are
                // used. Colour, scale and position of the level sprite are left as they were.
                if (!isableAbility)
                {
                    lblAbilityPercent.gameObject.SetActive(false);
                    sprStatsTypeGauge.gameObject.SetActive(false);
                    sprStatsTypeAddGauge.gameObject.SetActive(false);
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(0);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, 0);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(0);
                }
                else
                {
                    // Level is the unspent attack points plus the six expanded attack values. For
                    // example 1+1+2+0+1+1 plus 2 points gives 8.
                    atk = PlayerAbility.ab_att_Pass + PlayerAbility.ab_att_Cross + PlayerAbility.ab_att_Shoot + PlayerAbility.ab_att_OffTheBall + PlayerAbility.ab_att_Dribble + PlayerAbility.ab_att_Touch + PlayerAbility.ab_att_Point;
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(atk);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, atk);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(atk);
                    sprAbilityLv.color = TutoringMgr.Instance.GetLevelSpriteColor(atk);
                    // Maxed when level + 1 exceeds the cap, that is when level ≥ iMaxLevel. With a
                    // cap of 10, level 10 is maxed and level 9 still shows progress.
                    if (iMaxLevel < (atk + 1))
                    {
                        sprAbilityFontPlus.gameObject.SetActive(false);
                        // The wider, shorter scale is used only in the maxed state; the other
                        // branch restores 13 × 17.
                        sprAbilityLv.transform.localScale = new Vector3(34f, 12f, 0f);

                        // Moves the sprite to the cap position computed in SetData, keeping its z.
                        sprAbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, sprAbilityLv.transform.localPosition.z);

                        lblAbilityPercent.gameObject.SetActive(true);

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        // The gauge width is stored in localScale.x, so a full gauge is exactly
                        // fGaugeFullSize.
                        v3GaugeScale.x = fGaugeFullSize;

                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;

                        lblAbilityPercent.text = "100%";
                    }
                    else
                    {
                        // Below the cap the plus glyph, normal scale and resting position are
                        // restored, undoing an earlier maxed display.
                        sprAbilityFontPlus.gameObject.SetActive(true);

                        sprAbilityLv.transform.localScale = new Vector3(13f, 17f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, sprAbilityLv.transform.localPosition.z);

                        // Exp collected toward the next attack level, held as a float so the
                        // division below is floating-point.
                        fTotalExp = PlayerAbility.ab_att_Exp;

                        // The requirement comes from the ability-expand entry with id level + 1.
                        pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(atk + 1));

                        iNeedExp = pairingExp.m_nNeedExp;

                        // Example: 30 exp against a need of 120 gives 0.25. A need of 0 with
                        // positive exp gives infinity, which the clamp below turns into 1.
                        percent = fTotalExp / iNeedExp;

                        // Clamps overflow so the gauge never exceeds full width and the text never
                        // exceeds 100%.
                        if (percent > 1.0f)
                        {
                            percent = 1.0f;
                        }

                        // The percent is truncated to a whole number, and 0% hides the label; for
                        // example 0.009 shows nothing.
                        lblAbilityPercent.gameObject.SetActive((int)(percent * 100) > 0);

                        lblAbilityPercent.text = ((int)(percent * 100)).ToString() + "%";

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        // Example: 0.25 of an unexpanded 226-wide gauge gives 56.5.
                        v3GaugeScale.x = fGaugeFullSize * percent;

                        // A zero-width gauge is hidden rather than drawn empty.
                        sprStatsTypeGauge.gameObject.SetActive(v3GaugeScale.x > 0f);
                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;
                    }
                }
                break;
            // Defence follows the attack layout with the defence fields.
            case eDetailInfoAbilityStatsType.DEF:
                if (!isableAbility)
                {
                    lblAbilityPercent.gameObject.SetActive(false);
                    sprStatsTypeGauge.gameObject.SetActive(false);
                    sprStatsTypeAddGauge.gameObject.SetActive(false);
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(0);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, 0);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(0);
                }
                else
                {
                    // Level is the six expanded defence values plus unspent defence points.
                    def = PlayerAbility.ab_def_Pressure + PlayerAbility.ab_def_Marking + PlayerAbility.ab_def_Positioning + PlayerAbility.ab_def_Tackle + PlayerAbility.ab_def_Intercept + PlayerAbility.ab_def_Concentration + PlayerAbility.ab_def_Point;
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(def);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, def);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(def);
                    sprAbilityLv.color = TutoringMgr.Instance.GetLevelSpriteColor(def);

                    // Maxed once the defence level reaches iMaxLevel.
                    if (iMaxLevel < (def + 1))
                    {
                        sprAbilityFontPlus.gameObject.SetActive(false);
                        sprAbilityLv.transform.localScale = new Vector3(34f, 12f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, sprAbilityLv.transform.localPosition.z);

                        lblAbilityPercent.gameObject.SetActive(true);

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize;

                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;

                        lblAbilityPercent.text = "100%";
                    }
                    else
                    {
                        sprAbilityFontPlus.gameObject.SetActive(true);

                        sprAbilityLv.transform.localScale = new Vector3(13f, 17f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, sprAbilityLv.transform.localPosition.z);

                        // Exp collected toward the next defence level, divided by the need of
                        // entry level + 1.
                        fTotalExp = PlayerAbility.ab_def_Exp;

                        pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(def + 1));

                        iNeedExp = pairingExp.m_nNeedExp;

                        percent = fTotalExp / iNeedExp;

                        if (percent > 1.0f)
                        {
                            percent = 1.0f;
                        }

                        lblAbilityPercent.gameObject.SetActive((int)(percent * 100) > 0);

                        lblAbilityPercent.text = ((int)(percent * 100)).ToString() + "%";

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize * percent;

                        sprStatsTypeGauge.gameObject.SetActive(v3GaugeScale.x > 0f);
                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;
                    }
                }
                break;
            // Goalkeeper follows the attack layout with the goalkeeper fields.
            case eDetailInfoAbilityStatsType.GK:
                if (!isableAbility)
                {
                    lblAbilityPercent.gameObject.SetActive(false);
                    sprStatsTypeGauge.gameObject.SetActive(false);
                    sprStatsTypeAddGauge.gameObject.SetActive(false);
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(0);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, 0);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(0);
                }
                else
                {
                    // Level is the six expanded goalkeeper values plus unspent goalkeeper points.
                    gk = PlayerAbility.ab_gk_Reflex + PlayerAbility.ab_gk_Command + PlayerAbility.ab_gk_GoalKick + PlayerAbility.ab_gk_OneOnOne + PlayerAbility.ab_gk_Handling + PlayerAbility.ab_gk_ArialAbility + PlayerAbility.ab_gk_Point;
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(gk);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, gk);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(gk);
                    sprAbilityLv.color = TutoringMgr.Instance.GetLevelSpriteColor(gk);

                    if (iMaxLevel < (gk + 1))
                    {
                        sprAbilityFontPlus.gameObject.SetActive(false);
                        sprAbilityLv.transform.localScale = new Vector3(34f, 12f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, sprAbilityLv.transform.localPosition.z);

                        lblAbilityPercent.gameObject.SetActive(true);

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize;

                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;

                        lblAbilityPercent.text = "100%";
                    }
                    else
                    {
                        sprAbilityFontPlus.gameObject.SetActive(true);

                        sprAbilityLv.transform.localScale = new Vector3(13f, 17f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, sprAbilityLv.transform.localPosition.z);

                        fTotalExp = PlayerAbility.ab_gk_Exp;

                        pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(gk + 1));

                        iNeedExp = pairingExp.m_nNeedExp;

                        percent = fTotalExp / iNeedExp;

                        if (percent > 1.0f)
                        {
                            percent = 1.0f;
                        }

                        lblAbilityPercent.gameObject.SetActive((int)(percent * 100) > 0);

                        lblAbilityPercent.text = ((int)(percent * 100)).ToString() + "%";

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize * percent;

                        sprStatsTypeGauge.gameObject.SetActive(v3GaugeScale.x > 0f);
                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;
                    }
                }
                break;
            // Physical follows the attack layout with the physical fields.
            case eDetailInfoAbilityStatsType.PHY:
                if (!isableAbility)
                {
                    lblAbilityPercent.gameObject.SetActive(false);
                    sprStatsTypeGauge.gameObject.SetActive(false);
                    sprStatsTypeAddGauge.gameObject.SetActive(false);
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(0);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, 0);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(0);
                }
                else
                {

                    // Level is the six expanded physical values plus unspent physical points.
                    phy = PlayerAbility.ab_phy_Speed + PlayerAbility.ab_phy_Accel + PlayerAbility.ab_phy_Agility + PlayerAbility.ab_phy_Balance + PlayerAbility.ab_phy_Stamina + PlayerAbility.ab_phy_Jump + PlayerAbility.ab_phy_Point;
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(phy);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, phy);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(phy);
                    sprAbilityLv.color = TutoringMgr.Instance.GetLevelSpriteColor(phy);

                    if (iMaxLevel < (phy + 1))
                    {
                        sprAbilityFontPlus.gameObject.SetActive(false);
                        sprAbilityLv.transform.localScale = new Vector3(34f, 12f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, sprAbilityLv.transform.localPosition.z);

                        lblAbilityPercent.gameObject.SetActive(true);

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize;

                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;

                        lblAbilityPercent.text = "100%";
                    }
                    else
                    {
                        sprAbilityFontPlus.gameObject.SetActive(true);

                        sprAbilityLv.transform.localScale = new Vector3(13f, 17f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, sprAbilityLv.transform.localPosition.z);

                        fTotalExp = PlayerAbility.ab_phy_Exp;

                        pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(phy + 1));

                        iNeedExp = pairingExp.m_nNeedExp;

                        percent = fTotalExp / iNeedExp;

                        if (percent > 1.0f)
                        {
                            percent = 1.0f;
                        }

                        lblAbilityPercent.gameObject.SetActive((int)(percent * 100) > 0);

                        lblAbilityPercent.text = ((int)(percent * 100)).ToString() + "%";

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize * percent;

                        sprStatsTypeGauge.gameObject.SetActive(v3GaugeScale.x > 0f);
                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;
                    }
                }
                break;
            // Mental follows the same layout, with two differences marked below.
            case eDetailInfoAbilityStatsType.MEN:
                if (!isableAbility)
                {
                    lblAbilityPercent.gameObject.SetActive(false);
                    sprStatsTypeGauge.gameObject.SetActive(false);
                    sprStatsTypeAddGauge.gameObject.SetActive(false);
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(0);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, 0);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(0);
                }
                else
                {

                    // Level is the six expanded mental values plus unspent mental points.
                    men = PlayerAbility.ab_men_Creativity + PlayerAbility.ab_men_Vision + PlayerAbility.ab_men_Determination + PlayerAbility.ab_men_Decision + PlayerAbility.ab_men_Aggressive + PlayerAbility.ab_men_Influence + PlayerAbility.ab_men_Point;
                    sprAbilityLv.spriteName = TutoringMgr.Instance.GetLevelSpriteName(men);
                    sprAbilityLvBox.spriteName = TutoringMgr.Instance.GetLevelBoxSpriteName(1, men);
                    sprAbilityFontPlus.spriteName = TutoringMgr.Instance.GetPlusSpriteName(men);
                    sprAbilityLv.color = TutoringMgr.Instance.GetLevelSpriteColor(men);

                    // Maxed once the mental level reaches iMaxLevel.
                    if (iMaxLevel < (men + 1))
                    {                
                        sprAbilityFontPlus.gameObject.SetActive(false);
                        sprAbilityLv.transform.localScale = new Vector3(34f, 12f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, sprAbilityLv.transform.localPosition.z);
                        // Only the mental group overrides the level colour with opaque red at the
                        // cap, replacing the colour set just above.
                        sprAbilityLv.color = new Color32(255, 0, 0, 255);

                        lblAbilityPercent.gameObject.SetActive(true);

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        v3GaugeScale.x = fGaugeFullSize;

                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;

                        lblAbilityPercent.text = "100%";
                    }
                    else
                    {
                        sprAbilityFontPlus.gameObject.SetActive(true);

                        sprAbilityLv.transform.localScale = new Vector3(13f, 17f, 0f);

                        sprAbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, sprAbilityLv.transform.localPosition.z);

                        // Exp collected toward the next mental level.
                        fTotalExp = PlayerAbility.ab_men_Exp;

                        pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(men + 1));

                        iNeedExp = pairingExp.m_nNeedExp;

                        iNeedExp = pairingExp.m_nNeedExp;

                        if (fTotalExp < 0)
                        {
                            percent = 0f;
                        }
                        // A positive requirement is used as in the other groups. A zero or
                        // negative one falls back to the entry for the current level instead of
                        // level + 1.
                        if (iNeedExp > 0)
                            percent = fTotalExp / iNeedExp;
                        else
                        {
                            // Example: level 4 with a zero need at entry 5 divides by the need of
                            // entry 4.
                            pairingExp = (hdAbilExpand)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(men));

                            iNeedExp = pairingExp.m_nNeedExp;

                            percent = fTotalExp / iNeedExp;
                        }


                        // The same clamp to 1 applies after either requirement source.
                        if (percent > 1.0f)
                        {
                            percent = 1.0f;
                        }

                        lblAbilityPercent.gameObject.SetActive((int)(percent * 100) > 0);

                        lblAbilityPercent.text = ((int)(percent * 100)).ToString() + "%";

                        v3GaugeScale = sprStatsTypeGauge.transform.localScale;

                        // Gauge width scales linearly with the clamped ratio, as in the other
                        // groups.
                        v3GaugeScale.x = fGaugeFullSize * percent;

                        sprStatsTypeGauge.gameObject.SetActive(v3GaugeScale.x > 0f);
                        sprStatsTypeGauge.transform.localScale = v3GaugeScale;
                    }
                }
                break;
        }
    }
}
