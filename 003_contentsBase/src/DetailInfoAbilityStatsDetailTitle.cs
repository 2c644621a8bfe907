/*
 * Builds the detail panel for one ability category (GK, ATK, DEF, PHY or MEN) of a player and lets
 * the user spend growth points on its six stats. SetData resets state, finds the player's growth
 * data in the player store or else the transfer market, adds team-color bonuses, spawns six rows
 * through AddValueItem and fills the gauge through SetGauge. Pending edits are shared through
 * TutoringMgr: SetData seeds m_ChangeDetailAbilityStats, OnClick_PlusBtn raises it through SetGK
 * to SetMEN, and SetSaveButton compares it with m_OriDetailAbilityStats. SaveButtonClicked sends
 * the edits, and BackChangeScene refreshes the summary or rolls back depending on
 * isSendSavePacket.
 */
using UnityEngine;
using System;
using appMgr;
using contentsBase;
using netCommon;
using appCommon;
using System.Collections.Generic;
using utilCommon;

/// <summary>
/// Sits on the GameObject that parents the stat rows. Its children are the template row plus the
/// rows AddValueItem spawns. The cleanup in SetData and the row search in SetGK and its siblings
/// both walk that child list and match rows by name.
/// </summary>
public class DetailInfoAbilityStatsDetailTitle : MonoBehaviour {

    /// <summary>
    /// Upper bound for a single stat in the plus-click methods: a stat already at 10 is not raised
    /// and no point is spent. SetPercentLabel reuses the same number as the category level at which
    /// the MAX sprite replaces the plus and level sprites.
    /// </summary>
    private const int iplayerAbilMax = 10;
    /// <summary>
    /// Selects which six stats the panel shows. The values 0 to 4 are not the gobTopTitleNavi slots
    /// used to find the reset object: GK uses slot 2, ATK slot 0, DEF slot 1, PHY slot 3 and MEN
    /// slot 4.
    /// </summary>
    public enum eClickAbilityStatsDetailType
    {
        None = -1,
        GK = 0,
        ATK,
        DEF,
        PHY,
        MEN
    };

    /// <summary>
    /// Category chosen by the last SetData call. SetGauge and OnClick_PlusBtn branch on it, so
    /// SetData has to run before a plus click can do anything. None, the value InitData restores,
    /// matches no case in any switch here: SetData logs an error and builds no rows, and plus
    /// clicks change nothing.
    /// </summary>
    public eClickAbilityStatsDetailType         m_eClickType = eClickAbilityStatsDetailType.None;
    /// <summary>
    /// Vertical spacing between spawned rows. Row n is placed m_fCellY * n below the template, so
    /// row 5, the sixth row, sits 270 units lower.
    /// </summary>
    private float                               m_fCellY = 54f;
    public GameObject[]                         gobTopTitleNavi;
    public UILabel                              lblStatsTypeTitle;
    /// <summary>
    /// Shows the truncated average of the six base stats of the chosen category. It is written
    /// after the category branch has added its rows, because the average divides by the row count.
    /// </summary>
    public UILabel                              lblStatsTypeVaule;
    /// <summary>
    /// Shows the gauge fill as a whole percent. SetGauge hides it when the player has no growth
    /// data and otherwise writes either the truncated fraction or 100%.
    /// </summary>
    public UILabel                              lblStatsTypeVaulePercent;
    /// <summary>
    /// Shows the unspent growth points of the current category. SetData writes "0" when no growth
    /// data was found, and each plus click rewrites it after a point is spent.
    /// </summary>
    public UILabel lblableSpecialAbility;
    public UISprite sprSpecialAbilityLv; // +1 +2
    /// <summary>
    /// Made visible by SetPercentLabel once the category level reaches iplayerAbilMax, at which
    /// point the plus and level sprites are hidden.
    /// </summary>
    public UISprite sprSpecialAbilityMaxLv; //+MAX
    public UISprite sprFontPlus; // +표시
    public UISprite sprSpecialAbilityBox;
    /// <summary>
    /// Despite its prefix this is a sprite; SetData sets only its color, from the player's best
    /// position.
    /// </summary>
    public UISprite lblTitleType;


    /// <summary>
    /// Bar whose x scale SetGauge sets to the fill fraction times the widened full size; with a
    /// zero fill it is deactivated instead of drawn empty.
    /// </summary>
    public UISprite                             sprStatsTypeGauge;
    /// <summary>
    /// SetGauge deactivates this bar at the start of every call, and no code in this class turns it
    /// back on.
    /// </summary>
    public UISprite                             sprStatsTypeAddGauge;
    /// <summary>
    /// Template row. SetData activates it so that the clones made by NGUITools.AddChild start
    /// active, then deactivates it after the gauge is filled. Its local position is the position of
    /// row 0.
    /// </summary>
    public GameObject                           gobBasicItem;
    /// <summary>
    /// Summary view; BackChangeScene shows it again when leaving the detail view.
    /// </summary>
    public GameObject                           gobStats;
    /// <summary>
    /// Detail view container. BackChangeScene hides it, SetGauge reads its AutoRelocator, and the
    /// plus-click methods read its DetailInfoAbilityStatsDetail component to reach the reset
    /// object.
    /// </summary>
    public GameObject                           gobStatsDetail;
    public DetailInfoBackbutton                 m_comBackButton;
    public DetailInfoBottomMenu comBottomMenu;

    /// <summary>
    /// Number of rows built since the last InitData. It is also the next row's index, vertical
    /// offset, background parity and plus-button number, and the divisor for the category average,
    /// which is 6 once a category branch of SetData has added its six rows.
    /// </summary>
    private int                                 m_nValueCount = 0;
    /// <summary>
    /// Gauge length at a width expansion of 1. SetGauge multiplies it by
    /// AutoRelocator.m_fWidthExpansion, so an expansion of 1.5 gives a full bar of 585.
    /// </summary>
    public float GaugeFullSize = 390f;
    /// <summary>
    /// Player whose stats are shown. Its m_stAbility holds the base values passed to each row and
    /// averaged in the title, and SaveButtonClicked copies the whole record into
    /// TutoringMgr.m_DetailCardInfo.
    /// </summary>
    contentsBase.T_stPlayerInfo                 m_pPlayerInfo = new contentsBase.T_stPlayerInfo();
    /// <summary>
    /// Growth data found for the player, filled by TryGetValue in SetData. It supplies the seed
    /// values, the category level and, in SetGauge, the experience. It is only read when
    /// isableAbility is true, so a failed lookup leaves it unused.
    /// </summary>
    contentsBase.T_stPlayerAbilityExpand        PlayerAbility = new contentsBase.T_stPlayerAbilityExpand();


    /// <summary>
    /// True when growth data was found. When false, rows get no growth value and no plus button,
    /// the level is 0, the gauge and its percent are hidden, plus clicks are ignored, and
    /// BackChangeScene replaces the edited stats with a new record.
    /// </summary>
    bool                                        isableAbility = false;
    /// <summary>
    /// Category levels, one per category, set in SetData as the sum of the six stored growth values
    /// plus the stored unspent points. SetGauge uses the one for the current category to pick the
    /// next experience requirement.
    /// </summary>
    int                                         iAbilityAtkLv = 0;
    int                                         iAbilityDefLv = 0;
    int                                         iAbilityGKLv = 0;
    int                                         iAbilityPhyLv = 0;
    int                                         iAbilityMenLv = 0;
    /// <summary>
    /// Number of rows in the AbilExpand table, counted in SetData. SetGauge draws a partial bar
    /// only while level + 1 is below this count; with 20 rows, level 18 reads row 19, but level 19
    /// or more draws a full bar at 100%.
    /// </summary>
    int                                         iTargetAbilibyMaxLv = 0;
    /// <summary>
    /// Unspent points of the current category, copied from the edited stats in SetData. A
    /// successful plus click lowers it by one and writes it back to that category's Point field.
    /// OnClick_PlusBtn refuses clicks while it is below 1.
    /// </summary>
    int                                         iableSpecialAbility = 0;
    /// <summary>
    /// Set by SaveButtonClicked just before the packet is sent and cleared at the end of
    /// BackChangeScene. While it is set, BackChangeScene refreshes the summary from
    /// TutoringMgr.m_DetailCardInfo instead of restoring the original stats.
    /// </summary>
    public bool                                 isSendSavePacket = false;
    
    /// <summary>
    /// Screen mode captured from DetailInfo in SetData. Any mode other than BasicMyTeamPlayer
    /// blocks plus clicks and saving, and makes the back button leave without asking about unsaved
    /// edits.
    /// </summary>
    DetailInfo.eDetailInfoType                  m_eDetailInfoType;
    
    /// <summary>
    /// Save button. SetSaveButton toggles its BoxCollider and the label color rather than its
    /// active state, so it stays visible while disabled.
    /// </summary>
    public GameObject                           gobSaveButton;
    public UILabel                              lblSave;

    /// <summary>
    /// Returns the per-view fields to their starting values so a new SetData starts row numbering
    /// at 0 and does not inherit levels or points from the last category. It leaves TutoringMgr's
    /// shared stats, isSendSavePacket and the existing row objects alone; SetData removes the old
    /// rows itself.
    /// </summary>
    public void InitData()
    {
        m_nValueCount = 0;
        isableAbility = false;
        iAbilityAtkLv = 0;
        iAbilityDefLv = 0;
        iAbilityGKLv = 0;
        iAbilityPhyLv = 0;
        iAbilityMenLv = 0;
        iTargetAbilibyMaxLv = 0;
        iableSpecialAbility = 0;

        m_eClickType = eClickAbilityStatsDetailType.None;
        m_pPlayerInfo = new contentsBase.T_stPlayerInfo();
        PlayerAbility = new contentsBase.T_stPlayerAbilityExpand();
    }

    /// <summary>
    /// Rebuilds the panel for one category of pPlayerData. The order of steps matters: InitData
    /// resets the row count, growth data and team-color bonuses are gathered before rows are
    /// created, rows exist before the average divides by their count, and the level fields are set
    /// before SetGauge reads them.
    /// </summary>
    public void SetData(eClickAbilityStatsDetailType type, contentsBase.T_stPlayerInfo pPlayerData)
    {
        InitData();
        // The PlayerDetailInfo UI has to be open when this runs, because its DetailInfo component
        // supplies the mode that later gates saving, plus clicks and the back-button prompt.
        DetailInfo csDetail = appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
        m_eDetailInfoType = csDetail.m_eDetailInfoType;

        m_eClickType = type;
        m_pPlayerInfo = pPlayerData;

        // Only the number of linked rows in the AbilExpand table is used here. The loop counts
        // them into iTargetAbilibyMaxLv, which InitData has just reset to 0, so a table with 20
        // rows yields 20.
        dataCommon.dataLinkBase csAbilExpandBoard = theManagerBaseData.Instance.GetTableData(TTYPE.eData_AbilExpand);

        List<dataCommon.IBaseData> vecInfo = null;
        vecInfo = csAbilExpandBoard.GetLinked();
        
        foreach(var item in vecInfo)
        {
            iTargetAbilibyMaxLv++;
        }
        
        // Both stores come from the same data house. A missing market store is tolerated below,
        // but a missing player store ends SetData with an error log, before any rows, labels or
        // gauge are set.
        appDataPlayer pAppPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        // Collects team-color bonuses per stat; each matching effect below is added onto this
        // fresh record, which is then passed to the rows as their bonus value.
        contentsBase.T_stPlayerAbility stPlayerAbilityEquipItemAddInfo = new contentsBase.T_stPlayerAbility();
        appDataTransferMarket pAppTransferMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);

        if (null == pAppPlayerData)
        {
            appLog.LogError("pAppPlayerData == null");
            return;
        }
        else
        {
            // Lookup order is the player's own growth data first, then the transfer market's. If
            // the first lookup fails and no market store exists, isableAbility stays false and the
            // panel shows base values only.
            if(false == pAppPlayerData.DicPlayerAbilityInfo.TryGetValue(m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
            {
                isableAbility = false;
                if (pAppTransferMarket != null) // 이적 시장일때 검색 시작
                {
                    // A market entry is accepted as growth data just like a player-store entry, so
                    // market players get growth values in their rows. Plus clicks and saving still
                    // require the BasicMyTeamPlayer mode.
                    if (pAppTransferMarket.m_dicPlayerAbilityInfo.TryGetValue(m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
                    {
                        PlayerAbility = pAppTransferMarket.m_dicPlayerAbilityInfo[m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer];
                        isableAbility = true;
                    }
                    else
                    {
                        isableAbility = false;
                    }
                }
            }
            else
            {
                isableAbility = true;
            }
        }
        if (null != pAppPlayerData)
        {
            // This loop runs whether or not growth data was found, so team-color bonuses reach the
            // rows even when isableAbility is false.
            foreach(var idxTeamColor in pAppPlayerData.m_listTeamColorToSend)
            {
                hdTeamColor pTeamColor = (hdTeamColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamColor, idxTeamColor);

                if(TeamColorPlayerList.IsPlayerSatisfyTeamColor(pTeamColor, pPlayerData))
                {
                    // 팀컬러 정보는 어떠한 경우에도 팀 정보의 획득이 선행되어야함
                    if (pPlayerData.m_stPlayerInfoBasic.m_serialTeam != appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam)
                    {
                        // Leaves the whole color loop, not just this color. Since the team check
                        // is the same for every color, a player of another team receives no
                        // team-color bonus at all.
                        break;
                    }

                    // m_vecEffectAbil and m_vecEffectAmount are walked in parallel: entry i of the
                    // first names the stat and entry i of the second is the amount added to it.
                    // Amounts are converted to int and cast to byte, so in the default unchecked
                    // context a field at 250 plus an amount of 10 stores 4.
                    for (int i = 0; i < pTeamColor.m_vecEffectAbil.Length(); ++i)
                    {
                        // Each effect id is converted to eAbilPlayer and routed to one field of
                        // the bonus record; an id with no case here adds nothing.
                        switch ((contentsBase.eAbilPlayer)Convert.ToInt32(pTeamColor.m_vecEffectAbil[i]))
                        {
                            case contentsBase.eAbilPlayer.AB_START:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_Pass += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_ATT_CROSS:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_Cross += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_ATT_SHOOT:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_Shoot += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_ATT_OFFTHEBALL:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_OffTheBall += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_ATT_DRIBBLE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_Dribble += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_ATT_TOUCH:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_att_Touch += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_PRESSURE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Pressure += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_MARKING:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Marking += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_POSITIONING:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Positioning += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_TACKLE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Tackle += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_INTERCEPT:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Intercept += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_DEF_CONCENTRATION:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_def_Concentration += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_SPEED:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Speed += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_ACCEL:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Accel += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_AGILITY:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Agility += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_BALANCE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Balance += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_STAMINA:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Stamina += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_PHY_JUMP:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_phy_Jump += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_CREATIVITY:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Creativity += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_VISION:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Vision += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_DETERMINATION:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Determination += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_DECISION:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Decision += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_AGGRESSIVE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Aggressive += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_MEN_INFLUENCE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_men_Influence += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_REFLEX:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_Reflex += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_COMMAND:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_Command += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_GOALKICK:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_GoalKick += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_ONEONONE:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_OneOnOne += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_HANDLING:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_Handling += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                            case contentsBase.eAbilPlayer.AB_GK_ARIALABILITY:
                                {
                                    stPlayerAbilityEquipItemAddInfo.ab_gk_ArialAbility += (byte)Convert.ToInt32(pTeamColor.m_vecEffectAmount[i]);
                                    break;
                                }
                        }
                    }
                }
            }
        }

        // The best position is used only to tint the title sprite.
        UIDefineInfo.PositionType eBestPosition = UIDefineInfo.ConvertBestPosition(pPlayerData);

        lblTitleType.color = UIDefineInfo.GetDetailInfoPositionTypeColor(eBestPosition);        
        // The template must be active while AddValueItem clones it, so the clones start active; it
        // is deactivated again at the end of SetData.
        gobBasicItem.SetActive(true);

        // 깜빡이는 reset 버튼 지움.
        if(1 < gameObject.transform.childCount)
        {
            // Walks children from the last down to index 1, removing rows left by the previous
            // SetData. Index 0 is not visited, and a child named exactly obj_Basicitem is kept,
            // while spawned rows carry a numeric suffix and are destroyed. Destroy takes effect at
            // the end of the frame, so the old rows still count as children while the new ones are
            // added.
            for (int idx = gameObject.transform.childCount - 1; idx > 0; --idx)
            {
                GameObject _child = gameObject.transform.GetChild(idx).gameObject;
                if (_child.name == "obj_Basicitem")
                    continue;
                _child.SetActive(true);
                Destroy(_child);
            }
        }

        // Every category branch follows one pattern. Without growth data it builds six rows with
        // no growth value and no plus button. With growth data it seeds the edited stats, builds
        // rows showing them, computes the category level and shows the unspent points. The title
        // and the base average are then set from m_stAbility.
        switch(m_eClickType)
        {
            case eClickAbilityStatsDetailType.GK:
                // No growth data: each row gets 0 as its growth value and the default false
                // plus-button flag, the level sprites show level 0, and the points label reads 0.
                if (false == isableAbility)
                {
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_31", m_pPlayerInfo.m_stAbility.ab_gk_Reflex, stPlayerAbilityEquipItemAddInfo.ab_gk_Reflex, 0, "$KeyString:Help_tooltip_tip_27");      // 골키퍼 반사신경
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_32", m_pPlayerInfo.m_stAbility.ab_gk_Command, stPlayerAbilityEquipItemAddInfo.ab_gk_Command, 0, "$KeyString:Help_tooltip_tip_26");        // 골키퍼 조율능력
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_33", m_pPlayerInfo.m_stAbility.ab_gk_GoalKick, stPlayerAbilityEquipItemAddInfo.ab_gk_GoalKick, 0, "$KeyString:Help_tooltip_tip_25");       // 골키퍼 골킥
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_34", m_pPlayerInfo.m_stAbility.ab_gk_OneOnOne, stPlayerAbilityEquipItemAddInfo.ab_gk_OneOnOne, 0, "$KeyString:Help_tooltip_tip_30");      // 골키퍼 1:1 대처
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_35", m_pPlayerInfo.m_stAbility.ab_gk_Handling, stPlayerAbilityEquipItemAddInfo.ab_gk_Handling, 0, "$KeyString:Help_tooltip_tip_29");      // 골키퍼 핸들링
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_36", m_pPlayerInfo.m_stAbility.ab_gk_ArialAbility, stPlayerAbilityEquipItemAddInfo.ab_gk_ArialAbility, 0, "$KeyString:Help_tooltip_tip_28");  // 골키퍼 공중볼 처리
                    iAbilityGKLv = 0;


                    SetPercentLabel(0);
                    
                    lblableSpecialAbility.text = "0";
                }
                else
                {
                    // The rows are given a visible plus button only while the edited copy holds at
                    // least one unspent GK point.
                    bool ButtonShow = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point > 0 ? true : false;

                    // Seed values: a stat already edited above 0 in TutoringMgr keeps its edit,
                    // otherwise the stored growth value is used. With reflex edited to 4 over a
                    // stored 3 the row shows 4; with reflex at 0 in the edited copy it shows the
                    // stored 3.
                    byte abgkr = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex) : PlayerAbility.ab_gk_Reflex;
                    byte abgkc = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command) : PlayerAbility.ab_gk_Command;
                    byte abgkg = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick) : PlayerAbility.ab_gk_GoalKick;
                    byte abgko = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne) : PlayerAbility.ab_gk_OneOnOne;
                    byte abgkh = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling) : PlayerAbility.ab_gk_Handling;
                    byte abgka = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility) : PlayerAbility.ab_gk_ArialAbility;
                    
                    // Writing the seeds back makes the GK part of the edited copy complete, so
                    // SaveButtonClicked sends real values for stats the user did not touch, and
                    // SetGK raises from the value the row shows.
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex = abgkr;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command = abgkc;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick = abgkg;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne = abgko;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling = abgkh;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility = abgka;

                    // Each row gets the title key, the base stat, its team-color bonus, the seeded
                    // growth value and the tooltip key. Row indexes follow call order, so these
                    // six calls fix the mapping SetGK uses: row 0 reflex through row 5 aerial
                    // ability.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_31", m_pPlayerInfo.m_stAbility.ab_gk_Reflex, stPlayerAbilityEquipItemAddInfo.ab_gk_Reflex, abgkr, "$KeyString:Help_tooltip_tip_27", ButtonShow);      // 골키퍼 반사신경
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_32", m_pPlayerInfo.m_stAbility.ab_gk_Command, stPlayerAbilityEquipItemAddInfo.ab_gk_Command, abgkc, "$KeyString:Help_tooltip_tip_26", ButtonShow);        // 골키퍼 조율능력
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_33", m_pPlayerInfo.m_stAbility.ab_gk_GoalKick, stPlayerAbilityEquipItemAddInfo.ab_gk_GoalKick, abgkg, "$KeyString:Help_tooltip_tip_25", ButtonShow);       // 골키퍼 골킥
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_34", m_pPlayerInfo.m_stAbility.ab_gk_OneOnOne, stPlayerAbilityEquipItemAddInfo.ab_gk_OneOnOne, abgko, "$KeyString:Help_tooltip_tip_30", ButtonShow);      // 골키퍼 1:1 대처
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_35", m_pPlayerInfo.m_stAbility.ab_gk_Handling, stPlayerAbilityEquipItemAddInfo.ab_gk_Handling, abgkh, "$KeyString:Help_tooltip_tip_29", ButtonShow);      // 골키퍼 핸들링
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_36", m_pPlayerInfo.m_stAbility.ab_gk_ArialAbility, stPlayerAbilityEquipItemAddInfo.ab_gk_ArialAbility, abgka, "$KeyString:Help_tooltip_tip_28", ButtonShow);  // 골키퍼 공중볼 처리

                    // The level uses stored growth values, not edited ones, plus the stored
                    // points. For example 2+1+0+3+0+1 with 2 points gives 9, which SetPercentLabel
                    // shows with the plus and level sprites and SetGauge uses to read AbilExpand
                    // row 10.
                    iAbilityGKLv = PlayerAbility.ab_gk_Reflex + PlayerAbility.ab_gk_Command + PlayerAbility.ab_gk_GoalKick + PlayerAbility.ab_gk_OneOnOne + PlayerAbility.ab_gk_Handling + PlayerAbility.ab_gk_ArialAbility + PlayerAbility.ab_gk_Point;

                    SetPercentLabel(iAbilityGKLv);

                    // Unspent points are read from the edited copy rather than from PlayerAbility,
                    // so points already spent on unsaved edits are not offered again.
                    iableSpecialAbility = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point;
                    lblableSpecialAbility.text = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point.ToString();
                }

                lblStatsTypeTitle.text = "$KeyString:UI_PlayerInformation_ab_6";
                // The title value is the integer average of the six base stats: 70+71+72+73+74+75
                // = 435, and 435 / 6 gives 72 because integer division truncates. m_nValueCount is
                // 6 here because the branch above added six rows.
                int iGKVal = (m_pPlayerInfo.m_stAbility.ab_gk_Reflex + m_pPlayerInfo.m_stAbility.ab_gk_OneOnOne + m_pPlayerInfo.m_stAbility.ab_gk_Handling
                            + m_pPlayerInfo.m_stAbility.ab_gk_GoalKick + m_pPlayerInfo.m_stAbility.ab_gk_Command + m_pPlayerInfo.m_stAbility.ab_gk_ArialAbility) / m_nValueCount;

                lblStatsTypeVaule.text = iGKVal.ToString();
                lblStatsTypeVaule.color = UIDefineInfo.TransStatusTitleColor(iGKVal);
                break;
            case eClickAbilityStatsDetailType.ATK:
                // Attack view without growth data: base values and team-color bonuses are shown,
                // growth values are 0, no plus buttons are requested, and the level shown is 0.
                if (false == isableAbility)
                {
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_7", m_pPlayerInfo.m_stAbility.ab_att_Pass, stPlayerAbilityEquipItemAddInfo.ab_att_Pass, 0, "$KeyString:Help_tooltip_tip_1");           // 공격 패스
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_8", m_pPlayerInfo.m_stAbility.ab_att_Cross, stPlayerAbilityEquipItemAddInfo.ab_att_Cross, 0, "$KeyString:Help_tooltip_tip_2");          // 공격 크로스
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_9", m_pPlayerInfo.m_stAbility.ab_att_Shoot, stPlayerAbilityEquipItemAddInfo.ab_att_Shoot, 0, "$KeyString:Help_tooltip_tip_3");           // 공격 슈팅
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_10", m_pPlayerInfo.m_stAbility.ab_att_OffTheBall, stPlayerAbilityEquipItemAddInfo.ab_att_OffTheBall, 0, "$KeyString:Help_tooltip_tip_4");     // 공격 공받을위치 선점
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_11", m_pPlayerInfo.m_stAbility.ab_att_Dribble, stPlayerAbilityEquipItemAddInfo.ab_att_Dribble, 0, "$KeyString:Help_tooltip_tip_5");      // 공격 드리블
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_12", m_pPlayerInfo.m_stAbility.ab_att_Touch, stPlayerAbilityEquipItemAddInfo.ab_att_Touch, 0, "$KeyString:Help_tooltip_tip_6");           // 공격 볼터치
                    iAbilityAtkLv = 0;

                    SetPercentLabel(0);

                    lblableSpecialAbility.text = "0";
                }
                else
                {
                    // Plus buttons are requested only when ab_att_Point of the edited copy is
                    // above 0; with no points the rows are read-only even though growth data
                    // exists.
                    bool ButtonShow = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point > 0 ? true : false;
                    // Same seeding rule as the GK branch. Pass edited to 5 over a stored 2 shows
                    // 5, while a pass still at 0 in the edited copy shows the stored 2.
                    byte abap = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass) : PlayerAbility.ab_att_Pass;
                    byte abac = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross) : PlayerAbility.ab_att_Cross;
                    byte abas = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot) : PlayerAbility.ab_att_Shoot;
                    byte abaob = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall) : PlayerAbility.ab_att_OffTheBall;
                    byte abad = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble) : PlayerAbility.ab_att_Dribble;
                    byte abat = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch) : PlayerAbility.ab_att_Touch;

                    // Without this write-back the attack fields of the edited copy could stay at
                    // 0, and SaveButtonClicked would send 0 for them; SetSaveButton would also
                    // report a change wherever the originals hold non-zero values.
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass = abap;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross = abac;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot = abas;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall = abaob;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble = abad;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch = abat;

                    // Row order fixes the plus mapping in SetATK: row 0 pass, 1 cross, 2 shoot, 3
                    // off the ball, 4 dribble, 5 touch. Reordering these calls without changing
                    // SetATK's cases would raise the wrong stat.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_7", m_pPlayerInfo.m_stAbility.ab_att_Pass, stPlayerAbilityEquipItemAddInfo.ab_att_Pass, abap, "$KeyString:Help_tooltip_tip_1", ButtonShow);           // 공격 패스
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_8", m_pPlayerInfo.m_stAbility.ab_att_Cross, stPlayerAbilityEquipItemAddInfo.ab_att_Cross, abac, "$KeyString:Help_tooltip_tip_2", ButtonShow);          // 공격 크로스
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_9", m_pPlayerInfo.m_stAbility.ab_att_Shoot, stPlayerAbilityEquipItemAddInfo.ab_att_Shoot, abas, "$KeyString:Help_tooltip_tip_3", ButtonShow);           // 공격 슈팅
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_10", m_pPlayerInfo.m_stAbility.ab_att_OffTheBall, stPlayerAbilityEquipItemAddInfo.ab_att_OffTheBall, abaob, "$KeyString:Help_tooltip_tip_4", ButtonShow);     // 공격 공받을위치 선점
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_11", m_pPlayerInfo.m_stAbility.ab_att_Dribble, stPlayerAbilityEquipItemAddInfo.ab_att_Dribble, abad, "$KeyString:Help_tooltip_tip_5", ButtonShow);      // 공격 드리블
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_12", m_pPlayerInfo.m_stAbility.ab_att_Touch, stPlayerAbilityEquipItemAddInfo.ab_att_Touch, abat, "$KeyString:Help_tooltip_tip_6", ButtonShow);           // 공격 볼터치

                    // Attack level, for example growth 1,1,2,0,0,0 with 4 points gives 8, below
                    // iplayerAbilMax, so the plus and level sprites are shown rather than MAX.
                    iAbilityAtkLv = PlayerAbility.ab_att_Pass + PlayerAbility.ab_att_Cross + PlayerAbility.ab_att_Shoot + PlayerAbility.ab_att_OffTheBall + PlayerAbility.ab_att_Dribble + PlayerAbility.ab_att_Touch + PlayerAbility.ab_att_Point;

                    SetPercentLabel(iAbilityAtkLv);

                    // These points gate OnClick_PlusBtn for attack and are lowered by SetATK; the
                    // label shows the same number.
                    iableSpecialAbility = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point;
                    lblableSpecialAbility.text = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point.ToString();

                }

                lblStatsTypeTitle.text = "$KeyString:UI_PlayerInformation_ab_2";
                // Attack average, for example 60+65+80+70+75+68 = 418 and 418 / 6 = 69 after
                // truncation; the title color is chosen from that integer.
                int iATKVal = (m_pPlayerInfo.m_stAbility.ab_att_Pass + m_pPlayerInfo.m_stAbility.ab_att_Cross + m_pPlayerInfo.m_stAbility.ab_att_Shoot
                             + m_pPlayerInfo.m_stAbility.ab_att_OffTheBall + m_pPlayerInfo.m_stAbility.ab_att_Dribble + m_pPlayerInfo.m_stAbility.ab_att_Touch) / m_nValueCount;

                lblStatsTypeVaule.text = iATKVal.ToString();
                lblStatsTypeVaule.color = UIDefineInfo.TransStatusTitleColor(iATKVal);
                break;
            case eClickAbilityStatsDetailType.DEF:
                // Defense view without growth data: rows show base values and team-color bonuses
                // with 0 growth and no plus buttons, and the level sprites show level 0.
                if (false == isableAbility)
                {
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_13", m_pPlayerInfo.m_stAbility.ab_def_Pressure, stPlayerAbilityEquipItemAddInfo.ab_def_Pressure, 0, "$KeyString:Help_tooltip_tip_7");       // 수비기술(압박			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_14", m_pPlayerInfo.m_stAbility.ab_def_Marking, stPlayerAbilityEquipItemAddInfo.ab_def_Marking, 0, "$KeyString:Help_tooltip_tip_8");       // 수비기술(마크
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_15", m_pPlayerInfo.m_stAbility.ab_def_Positioning, stPlayerAbilityEquipItemAddInfo.ab_def_Positioning, 0, "$KeyString:Help_tooltip_tip_9"); // 수비기술(위치선점
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_16", m_pPlayerInfo.m_stAbility.ab_def_Tackle, stPlayerAbilityEquipItemAddInfo.ab_def_Tackle, 0, "$KeyString:Help_tooltip_tip_10");       // 수비기술(태클
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_17", m_pPlayerInfo.m_stAbility.ab_def_Intercept, stPlayerAbilityEquipItemAddInfo.ab_def_Intercept, 0, "$KeyString:Help_tooltip_tip_11");    // 수비기술(패스근처에차단
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_18", m_pPlayerInfo.m_stAbility.ab_def_Concentration, stPlayerAbilityEquipItemAddInfo.ab_def_Concentration, 0, "$KeyString:Help_tooltip_tip_12"); // 수비기술(상황판단
                    iAbilityDefLv = 0;

                    lblableSpecialAbility.text = "0";

                    SetPercentLabel(0);
                }
                else
                {
                    // The defense rows get plus buttons only when ab_def_Point of the edited copy
                    // is above 0.
                    bool ButtonShow = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point > 0 ? true : false;


                    // Seeding for defense: tackle edited to 3 over a stored 1 keeps 3, while
                    // marking at 0 in the edited copy over a stored 4 shows 4.
                    byte abdp = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure) : PlayerAbility.ab_def_Pressure;
                    byte abdm = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking) : PlayerAbility.ab_def_Marking;
                    byte abdpp = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning) : PlayerAbility.ab_def_Positioning;
                    byte abdt = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle) : PlayerAbility.ab_def_Tackle;
                    byte abdi = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept) : PlayerAbility.ab_def_Intercept;
                    byte abdc = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration) : PlayerAbility.ab_def_Concentration;

                    // From here the defense fields of the edited copy match what the rows show,
                    // which is the baseline that SetDEF raises and SaveButtonClicked sends.
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure = abdp;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking = abdm;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning = abdpp;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle = abdt;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept = abdi;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration = abdc;

                    // Rows 0 to 5 are pressure, marking, positioning, tackle, intercept and
                    // concentration, matching the cases in SetDEF.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_13", m_pPlayerInfo.m_stAbility.ab_def_Pressure, stPlayerAbilityEquipItemAddInfo.ab_def_Pressure, abdp, "$KeyString:Help_tooltip_tip_7", ButtonShow);       // 수비기술(압박			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_14", m_pPlayerInfo.m_stAbility.ab_def_Marking, stPlayerAbilityEquipItemAddInfo.ab_def_Marking, abdm, "$KeyString:Help_tooltip_tip_8", ButtonShow);       // 수비기술(마크
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_15", m_pPlayerInfo.m_stAbility.ab_def_Positioning, stPlayerAbilityEquipItemAddInfo.ab_def_Positioning, abdpp, "$KeyString:Help_tooltip_tip_9", ButtonShow); // 수비기술(위치선점
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_16", m_pPlayerInfo.m_stAbility.ab_def_Tackle, stPlayerAbilityEquipItemAddInfo.ab_def_Tackle, abdt, "$KeyString:Help_tooltip_tip_10", ButtonShow);       // 수비기술(태클
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_17", m_pPlayerInfo.m_stAbility.ab_def_Intercept, stPlayerAbilityEquipItemAddInfo.ab_def_Intercept, abdi, "$KeyString:Help_tooltip_tip_11", ButtonShow);    // 수비기술(패스근처에차단
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_18", m_pPlayerInfo.m_stAbility.ab_def_Concentration, stPlayerAbilityEquipItemAddInfo.ab_def_Concentration, abdc, "$KeyString:Help_tooltip_tip_12", ButtonShow); // 수비기술(상황판단

                    // Defense level, for example 3+2+2+1+0+0 with 2 points gives 10, which reaches
                    // iplayerAbilMax and shows the MAX sprite; SetGauge then reads AbilExpand row
                    // 11 only if the table has more than 11 rows.
                    iAbilityDefLv = PlayerAbility.ab_def_Pressure + PlayerAbility.ab_def_Marking + PlayerAbility.ab_def_Positioning + PlayerAbility.ab_def_Tackle
                                    + PlayerAbility.ab_def_Intercept + PlayerAbility.ab_def_Concentration + PlayerAbility.ab_def_Point;

                    SetPercentLabel(iAbilityDefLv);


                    // Unspent defense points; SetDEF lowers this copy and writes it back to
                    // ab_def_Point after each successful click.
                    iableSpecialAbility = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point;
                    lblableSpecialAbility.text = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point.ToString();
                }

                lblStatsTypeTitle.text = "$KeyString:UI_PlayerInformation_ab_3";
                // Defense average, for example 50+55+60+65+70+75 = 375 and 375 / 6 = 62 after
                // truncation.
                int iDEFVal = (m_pPlayerInfo.m_stAbility.ab_def_Pressure + m_pPlayerInfo.m_stAbility.ab_def_Marking + m_pPlayerInfo.m_stAbility.ab_def_Positioning + m_pPlayerInfo.m_stAbility.ab_def_Tackle
                                 + m_pPlayerInfo.m_stAbility.ab_def_Intercept + m_pPlayerInfo.m_stAbility.ab_def_Concentration) / m_nValueCount;

                lblStatsTypeVaule.text = iDEFVal.ToString();
                lblStatsTypeVaule.color = UIDefineInfo.TransStatusTitleColor(iDEFVal);

                break;
            case eClickAbilityStatsDetailType.PHY:
                // Physical view without growth data: the level is 0, so SetPercentLabel shows
                // level 0, and SetGauge hides the gauge because isableAbility is false.
                if (false == isableAbility)
                {
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_19", m_pPlayerInfo.m_stAbility.ab_phy_Speed, stPlayerAbilityEquipItemAddInfo.ab_phy_Speed, 0, "$KeyString:Help_tooltip_tip_13");        // 신체	속도			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_20", m_pPlayerInfo.m_stAbility.ab_phy_Accel, stPlayerAbilityEquipItemAddInfo.ab_phy_Accel, 0, "$KeyString:Help_tooltip_tip_14");        // 신체	가속력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_21", m_pPlayerInfo.m_stAbility.ab_phy_Agility, stPlayerAbilityEquipItemAddInfo.ab_phy_Agility, 0, "$KeyString:Help_tooltip_tip_15");     // 신체	민첩성	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_22", m_pPlayerInfo.m_stAbility.ab_phy_Balance, stPlayerAbilityEquipItemAddInfo.ab_phy_Balance, 0, "$KeyString:Help_tooltip_tip_16");     // 신체	밸런스	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_23", m_pPlayerInfo.m_stAbility.ab_phy_Stamina, stPlayerAbilityEquipItemAddInfo.ab_phy_Stamina, 0, "$KeyString:Help_tooltip_tip_17");    // 신체	스테미너	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_24", m_pPlayerInfo.m_stAbility.ab_phy_Jump, stPlayerAbilityEquipItemAddInfo.ab_phy_Jump, 0, "$KeyString:Help_tooltip_tip_18");          // 신체	점프		
                    iAbilityPhyLv = 0;

                    lblableSpecialAbility.text = "0";

                    SetPercentLabel(0);
                }
                else
                {
                    // Plus buttons for the physical rows depend on ab_phy_Point of the edited copy
                    // being above 0.
                    bool ButtonShow = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point > 0 ? true : false;

                    // Seeding for physical stats: speed edited to 6 over a stored 5 shows 6; jump
                    // at 0 in the edited copy over a stored 2 shows 2.
                    byte abps = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed) : PlayerAbility.ab_phy_Speed;
                    byte abpa = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel) : PlayerAbility.ab_phy_Accel;
                    byte abpaa = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility) : PlayerAbility.ab_phy_Agility;
                    byte abpb = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance) : PlayerAbility.ab_phy_Balance;
                    byte abpst = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina) : PlayerAbility.ab_phy_Stamina;
                    byte abpj = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump) : PlayerAbility.ab_phy_Jump;

                    // The physical part of the edited copy now equals the seeds, so a later save
                    // sends these values for untouched physical stats.
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed = abps;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel = abpa;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility = abpaa;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance = abpb;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina = abpst;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump = abpj;

                    // Rows 0 to 5 are speed, acceleration, agility, balance, stamina and jump, in
                    // the order SetPHY's cases expect.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_19", m_pPlayerInfo.m_stAbility.ab_phy_Speed, stPlayerAbilityEquipItemAddInfo.ab_phy_Speed, abps, "$KeyString:Help_tooltip_tip_13", ButtonShow);        // 신체	속도			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_20", m_pPlayerInfo.m_stAbility.ab_phy_Accel, stPlayerAbilityEquipItemAddInfo.ab_phy_Accel, abpa, "$KeyString:Help_tooltip_tip_14", ButtonShow);        // 신체	가속력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_21", m_pPlayerInfo.m_stAbility.ab_phy_Agility, stPlayerAbilityEquipItemAddInfo.ab_phy_Agility, abpaa, "$KeyString:Help_tooltip_tip_15", ButtonShow);     // 신체	민첩성	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_22", m_pPlayerInfo.m_stAbility.ab_phy_Balance, stPlayerAbilityEquipItemAddInfo.ab_phy_Balance, abpb, "$KeyString:Help_tooltip_tip_16", ButtonShow);     // 신체	밸런스	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_23", m_pPlayerInfo.m_stAbility.ab_phy_Stamina, stPlayerAbilityEquipItemAddInfo.ab_phy_Stamina, abpst, "$KeyString:Help_tooltip_tip_17", ButtonShow);    // 신체	스테미너	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_24", m_pPlayerInfo.m_stAbility.ab_phy_Jump, stPlayerAbilityEquipItemAddInfo.ab_phy_Jump, abpj, "$KeyString:Help_tooltip_tip_18", ButtonShow);          // 신체	점프		

                    // Physical level, for example no growth yet and 5 unspent points gives 5;
                    // SetGauge then reads AbilExpand row 6 if the table has more than 6 rows.
                    iAbilityPhyLv = PlayerAbility.ab_phy_Speed + PlayerAbility.ab_phy_Accel + PlayerAbility.ab_phy_Agility + PlayerAbility.ab_phy_Balance
                                    + PlayerAbility.ab_phy_Stamina + PlayerAbility.ab_phy_Jump + PlayerAbility.ab_phy_Point;

                    SetPercentLabel(iAbilityPhyLv);

                    // Unspent physical points; SetPHY lowers this copy and writes it back to
                    // ab_phy_Point.
                    iableSpecialAbility = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point;
                    lblableSpecialAbility.text = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point.ToString();
                }

                lblStatsTypeTitle.text = "$KeyString:UI_PlayerInformation_ab_4";
                // Physical average, for example 80+82+78+76+90+70 = 476 and 476 / 6 = 79 after
                // truncation.
                int iPHYVal = (m_pPlayerInfo.m_stAbility.ab_phy_Speed + m_pPlayerInfo.m_stAbility.ab_phy_Accel + m_pPlayerInfo.m_stAbility.ab_phy_Agility
                             + m_pPlayerInfo.m_stAbility.ab_phy_Balance + m_pPlayerInfo.m_stAbility.ab_phy_Stamina + m_pPlayerInfo.m_stAbility.ab_phy_Jump) / m_nValueCount;

                lblStatsTypeVaule.text = iPHYVal.ToString();
                lblStatsTypeVaule.color = UIDefineInfo.TransStatusTitleColor(iPHYVal);

                break;
            case eClickAbilityStatsDetailType.MEN:
                // Mental view without growth data: rows carry base values and team-color bonuses
                // only, and the points label reads 0.
                if (false == isableAbility)
                {
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_25", m_pPlayerInfo.m_stAbility.ab_men_Creativity, stPlayerAbilityEquipItemAddInfo.ab_men_Creativity, 0, "$KeyString:Help_tooltip_tip_19");          // 정신	창조성	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_26", m_pPlayerInfo.m_stAbility.ab_men_Vision, stPlayerAbilityEquipItemAddInfo.ab_men_Vision, 0, "$KeyString:Help_tooltip_tip_20");            // 정신	시야	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_27", m_pPlayerInfo.m_stAbility.ab_men_Determination, stPlayerAbilityEquipItemAddInfo.ab_men_Determination, 0, "$KeyString:Help_tooltip_tip_21");    // 정신	결단력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_28", m_pPlayerInfo.m_stAbility.ab_men_Decision, stPlayerAbilityEquipItemAddInfo.ab_men_Decision, 0, "$KeyString:Help_tooltip_tip_22");         // 정신	판단력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_29", m_pPlayerInfo.m_stAbility.ab_men_Aggressive, stPlayerAbilityEquipItemAddInfo.ab_men_Aggressive, 0, "$KeyString:Help_tooltip_tip_23");      // 정신	공격성			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_30", m_pPlayerInfo.m_stAbility.ab_men_Influence, stPlayerAbilityEquipItemAddInfo.ab_men_Influence, 0, "$KeyString:Help_tooltip_tip_24");      // 정신	영향력			
                    iAbilityMenLv = 0;

                    lblableSpecialAbility.text = "0";

                    SetPercentLabel(0);
                }
                else
                {
                    // Mental rows get plus buttons only when ab_men_Point of the edited copy is
                    // above 0.
                    bool ButtonShow = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point > 0 ? true : false;
                    // Seeding for mental stats: vision edited to 2 over a stored 1 shows 2;
                    // creativity at 0 in the edited copy over a stored 3 shows 3.
                    byte abmc = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity) : PlayerAbility.ab_men_Creativity;
                    byte abmv = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision) : PlayerAbility.ab_men_Vision;
                    byte abmd = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination) : PlayerAbility.ab_men_Determination;
                    byte abmdec = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision) : PlayerAbility.ab_men_Decision;
                    byte abmA = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive) : PlayerAbility.ab_men_Aggressive;
                    byte abmi = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence > 0 ? Convert.ToByte(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence) : PlayerAbility.ab_men_Influence;

                    // The mental part of the edited copy now matches the rows, which SetMEN raises
                    // from and SaveButtonClicked sends.
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity = abmc;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision = abmv;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination = abmd;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision = abmdec;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive = abmA;
                    utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence = abmi;

                    // Rows 0 to 5 are creativity, vision, determination, decision, aggression and
                    // influence, matching the cases in SetMEN.
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_25", m_pPlayerInfo.m_stAbility.ab_men_Creativity, stPlayerAbilityEquipItemAddInfo.ab_men_Creativity, abmc, "$KeyString:Help_tooltip_tip_19", ButtonShow);           // 정신	창조성	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_26", m_pPlayerInfo.m_stAbility.ab_men_Vision, stPlayerAbilityEquipItemAddInfo.ab_men_Vision, abmv, "$KeyString:Help_tooltip_tip_20", ButtonShow);             // 정신	시야	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_27", m_pPlayerInfo.m_stAbility.ab_men_Determination, stPlayerAbilityEquipItemAddInfo.ab_men_Determination, abmd, "$KeyString:Help_tooltip_tip_21", ButtonShow);     // 정신	결단력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_28", m_pPlayerInfo.m_stAbility.ab_men_Decision, stPlayerAbilityEquipItemAddInfo.ab_men_Decision, abmdec, "$KeyString:Help_tooltip_tip_22", ButtonShow);          // 정신	판단력	
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_29", m_pPlayerInfo.m_stAbility.ab_men_Aggressive, stPlayerAbilityEquipItemAddInfo.ab_men_Aggressive, abmA, "$KeyString:Help_tooltip_tip_23", ButtonShow);       // 정신	공격성			
                    AddValueItem("$KeyString:UI_PlayerInformation_ab_30", m_pPlayerInfo.m_stAbility.ab_men_Influence, stPlayerAbilityEquipItemAddInfo.ab_men_Influence, abmi, "$KeyString:Help_tooltip_tip_24", ButtonShow);       // 정신	영향력			
                    // Mental level, for example 4+4+3+0+0+0 with 1 point gives 12, above
                    // iplayerAbilMax, so SetPercentLabel shows the MAX sprite.
                    iAbilityMenLv = PlayerAbility.ab_men_Creativity + PlayerAbility.ab_men_Vision + PlayerAbility.ab_men_Determination + PlayerAbility.ab_men_Decision + PlayerAbility.ab_men_Aggressive + PlayerAbility.ab_men_Influence + PlayerAbility.ab_men_Point;

                    SetPercentLabel(iAbilityMenLv);

                    // Unspent mental points; SetMEN lowers this copy and writes it back to
                    // ab_men_Point.
                    iableSpecialAbility = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point;
                    lblableSpecialAbility.text = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point.ToString();
                }
    
                lblStatsTypeTitle.text = "$KeyString:UI_PlayerInformation_ab_5";
                // Mental average, for example 66+67+68+69+70+71 = 411 and 411 / 6 = 68 after
                // truncation.
                int iMENVal = (m_pPlayerInfo.m_stAbility.ab_men_Creativity + m_pPlayerInfo.m_stAbility.ab_men_Vision + m_pPlayerInfo.m_stAbility.ab_men_Determination
                            + m_pPlayerInfo.m_stAbility.ab_men_Decision + m_pPlayerInfo.m_stAbility.ab_men_Aggressive + m_pPlayerInfo.m_stAbility.ab_men_Influence) / m_nValueCount;
                lblStatsTypeVaule.text = iMENVal.ToString();
                lblStatsTypeVaule.color = UIDefineInfo.TransStatusTitleColor(iMENVal);

                break;
            // Reached for None or any value outside the five categories: no rows are built and
            // m_nValueCount stays 0. SetGauge still runs afterwards; with growth data it shows the
            // gauge and percent label but changes neither.
            default:
                {
                    appLog.LogError("eDetailInfoAbilityStatsType의 값이 잘못됬습니다. : " + type);
                }
                break;
        }

        // GaugeBar 충전
        SetGauge();



        // The template is hidden again so it does not appear as an extra row; the clones keep
        // their own active state.
        gobBasicItem.SetActive(false);

         // The save button follows the comparison of original and edited stats, so it can be
         // enabled right away if unsaved edits remain in TutoringMgr from before.
         SetSaveButton(false);
    }

    /// <summary>
    /// Shows a category level as sprites chosen by TutoringMgr. From iplayerAbilMax upward only the
    /// MAX sprite is visible, so level 12 shows MAX; below it the plus and level sprites are
    /// visible, so level 7 shows them. Sprite names and the level color are set in both cases.
    /// </summary>
    private void SetPercentLabel(int iLv = 0)
    {

        sprFontPlus.spriteName = utilCommon.utilSingleTon<TutoringMgr>.Instance.GetPlusSpriteName(iLv);
        sprSpecialAbilityLv.spriteName = utilCommon.utilSingleTon<TutoringMgr>.Instance.GetLevelSpriteName(iLv);
        sprSpecialAbilityBox.spriteName = utilCommon.utilSingleTon<TutoringMgr>.Instance.GetLevelBoxSpriteName(2, iLv);
        sprSpecialAbilityLv.color = utilCommon.utilSingleTon<TutoringMgr>.Instance.GetLevelSpriteColor(iLv);



        if (iplayerAbilMax <= iLv)
        {
            sprFontPlus.gameObject.SetActive(false);
            sprSpecialAbilityLv.gameObject.SetActive(false);
            sprSpecialAbilityMaxLv.gameObject.SetActive(true);
        }
        else
        {
            sprFontPlus.gameObject.SetActive(true);
            sprSpecialAbilityLv.gameObject.SetActive(true);
            sprSpecialAbilityMaxLv.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Clones the template row under this GameObject, configures it as row m_nValueCount and
    /// advances the counter. The row index sets the name suffix, the vertical offset, the
    /// alternating background and the number its plus button reports, so rows must be added in the
    /// order the SetGK-style switches expect.
    /// </summary>
    void AddValueItem(string strTitle
                    , byte byValue
                    , byte byTeamColorBuff
                    , byte byAddAbility
                    , string strTooltip
                    , bool showplusBtn = false)
    {


        // NGUITools.AddChild instantiates the template as a child of this GameObject, which is why
        // the cleanup in SetData and the row search in the plus-click methods walk this
        // transform's children.
        GameObject gobValueItem = NGUITools.AddChild(gameObject, gobBasicItem);
        DetailInfoAbilityStatsDetailValue valueItem = gobValueItem.GetComponent<DetailInfoAbilityStatsDetailValue>();
        // Setting name on the component renames its GameObject. The numeric suffix is how SetGK
        // and its siblings find the row to refresh; row 3 becomes obj_Basicitem3.
        valueItem.name = string.Format("obj_Basicitem{0}", m_nValueCount);

        Vector3 vPos = gobBasicItem.transform.localPosition;

        // Row n sits m_fCellY * n below the template: row 0 at the template's y, row 4 at y - 216.
        if (0 != m_nValueCount)
            vPos.y -= (m_fCellY * m_nValueCount);

        valueItem.gameObject.transform.localPosition = vPos;
        // The row receives the base value, the team-color bonus, the growth value and the
        // plus-button flag separately and lays them out itself.
        valueItem.SetData(strTitle, byValue, byTeamColorBuff, byAddAbility, showplusBtn);
        // A new UIToolTip is attached to the new clone's title label and given the tooltip key, a
        // top pivot, a z position of -400 and a maximum width of 500.
        UIToolTip tooltip = valueItem.lblTitle.gameObject.AddComponent<UIToolTip>();
        tooltip.m_Pivot = UIWidget.Pivot.Top;
        tooltip.m_strToolTipText = strTooltip;
        tooltip.m_bUseZPosition = true;
        tooltip.m_fZPosition = -400f;
        tooltip.m_fMaxwidth = 500f;
        // Even rows use the first box sprite and odd rows the second, so rows 0, 2 and 4 share one
        // background and rows 1, 3 and 5 the other.
        valueItem.sprBG.spriteName = (m_nValueCount % 2 == 0) ? "Tutoring_list_box01" : "Tutoring_list_box02";

        // The plus button's SendMessage component carries the row index; rows whose plus object
        // lacks that component get no index.
        SendMessage plusClick = valueItem.gobPlus.GetComponent<SendMessage>();
        if (null != plusClick)
        {
            // This number is what OnClick_PlusBtn receives as iRowIndex.
            plusClick.number = m_nValueCount;
        }

        // Incremented last, after the name, offset, background and plus number have used the
        // current value, so the six rows are numbered 0 to 5.
        m_nValueCount++;
    }

    /// <summary>
    /// Leaves the detail view. For any mode other than BasicMyTeamPlayer it leaves at once; for the
    /// user's own player it first checks for unsaved edits.
    /// </summary>
    void BackButtonClicked()
    {
        if(m_eDetailInfoType != DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
        {
            BackChangeScene();
        }
        else
        {
            // Unsaved edits open a popup that gets this GameObject with two method names,
            // SaveButtonClicked and BackChangeScene, so renaming either method breaks the popup's
            // callbacks.
            if (false == utilCommon.utilSingleTon<TutoringMgr>.Instance.CheckSameDetailAbilityStats())
            {
                appUIMgr.Instance.AttachPopupAlertUI(null
                                                   , string.Empty
                                                   , "$KeyString:UI_Pop_memory_1"
                                                   , gameObject
                                                   , "SaveButtonClicked"
                                                   , gameObject
                                                   , "BackChangeScene"
                                                   , null
                                                   , string.Empty
                                                   , string.Empty
                                                   , string.Empty);
            }
            else
            {
                BackChangeScene();
            }
        }
        


    }

    /// <summary>
    /// Returns to the summary and settles the edited stats. Without a sent save and with growth
    /// data, the edited stats are restored from the originals; with a sent save and growth data,
    /// each summary title is rebuilt from m_DetailCardInfo; without growth data, the edited stats
    /// are replaced by a new record. isSendSavePacket is cleared at the end.
    /// </summary>
    void BackChangeScene()
    {
        comBottomMenu.isShowAbilityDetail = false;
        comBottomMenu.ChangeBottomMenu(DetailInfoBottomMenu.E_DetailInfoBottomMenuType.Ability);
        m_comBackButton.DetailInfoBackbuttonType = DetailInfoBackbutton.eDetailInfoBackbuttonType.Basic;
        gobStatsDetail.SetActive(false);
        gobStats.SetActive(true);
        
        // 저장 누르지 않은 상태에서 뒤로 갈때 원상복귀
        if (false == isSendSavePacket && true == isableAbility)
        {
            // After this assignment the edited and original stats compare equal, so the next
            // SetData shows stored values and a disabled save button.
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats;

        }
 
        // 저장 누르면 패킷 보내서 성공시 팁이 오면 받은 팁으로 다시 재설정 한후 보여줌
        if (true == isSendSavePacket && true == isableAbility)
        {
            // Refresh path after a save: the summary panel is rebuilt from
            // TutoringMgr.m_DetailCardInfo, the player record that SaveButtonClicked stored.
            if (null != appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo))
            {
                DetailInfo csDetail = appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
                if(null != csDetail)
                {
                    // The summary panel is taken from slot 0 of DetailInfoAbilityObject and must
                    // carry DetailInfoAbilityStats; without that component the refresh is skipped
                    // with an error log.
                    GameObject gobChild = csDetail.comDetailInfoMain.comDetailInfoAbility.DetailInfoAbilityObject[0];
                    if(null != csDetail.comDetailInfoMain.comDetailInfoAbility)
                    {
                        DetailInfoAbilityStats csAbilityStats = gobChild.GetComponent<DetailInfoAbilityStats>();
                        if(null != csAbilityStats)
                        {

                            // 다시 맞추고
                            csAbilityStats.SetPlayerData(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_DetailCardInfo);

                            // Each child whose name is at least as long as gobAbilityStatType_ has
                            // the text after that many characters parsed as an int stat type, so
                            // gobAbilityStatType_3 gives 3. Convert.ToInt32 throws FormatException
                            // if that text is not a number. Children without
                            // DetailInfoAbilityStatsTitle are passed over.
                            for(int i = 0; i < csAbilityStats.gameObject.transform.childCount; ++i)
                            {
                                GameObject ChangeTargetDT = csAbilityStats.gameObject.transform.GetChild(i).gameObject;
                                if("gobAbilityStatType_".Length > ChangeTargetDT.name.Length)
                                    continue;

                           
                                int iAbilTypeVal = Convert.ToInt32(ChangeTargetDT.name.Substring("gobAbilityStatType_".Length, (ChangeTargetDT.name.Length - "gobAbilityStatType_".Length)));
                                DetailInfoAbilityStatsTitle csChangeTargetDT = ChangeTargetDT.GetComponent<DetailInfoAbilityStatsTitle>();
                                if (null != csChangeTargetDT)
                                {

                                    for (int StatsTypeIndex = 0; StatsTypeIndex < csAbilityStats.m_listStatsType.Count; ++StatsTypeIndex)
                                    {
                                        // The parsed number is compared with each entry of
                                        // m_listStatsType; the title is refilled with the matching
                                        // stat type and its plus button is rechecked by the
                                        // summary panel.
                                        if (iAbilTypeVal == (int)csAbilityStats.m_listStatsType[StatsTypeIndex])
                                        {
                                            // After a tutoring visit, the title's max and original
                                            // positions are copied from the summary panel before
                                            // the title is refilled.
                                            if (true == utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringAfterDetail)
                                            {
                                                csChangeTargetDT.MaxPosition = csAbilityStats.MaxPosition;
                                                csChangeTargetDT.OriPosition = csAbilityStats.OriPosition;
                                            }
                                            csChangeTargetDT.SetData(csAbilityStats.m_listStatsType[StatsTypeIndex], utilCommon.utilSingleTon<TutoringMgr>.Instance.m_DetailCardInfo);
                                            csAbilityStats.SetPlusBtnCheck(csAbilityStats.m_listStatsType[StatsTypeIndex], csChangeTargetDT);
                                            // Stops at the first matching stat type, so a stat
                                            // type listed twice in m_listStatsType is used once
                                            // per title.
                                            break;
                                        }

                                    
                                    }

                                    
                                }
                            }

                        }
                        else
                        {
                            appLog.LogError("null == csAbilityStats");
                        }
                    }
                    else
                    {
                        appLog.LogError("null == csDetail.comDetailInfoMain.comDetailInfoAbility");
                    }
                }
                else
                {
                    appLog.LogError("null == csDetail");
                }
            }
     
        }
        else if (false == isableAbility)
        {
            
            // Without growth data no plus click could change the edited stats, and this replaces
            // them with a new record whose starting values come from spPlayerAbilityStats itself.
            utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats = new TutoringMgr.spPlayerAbilityStats();

        }

        // Cleared here so the next return from the detail view restores the originals again unless
        // another save is sent.
        if(true == isSendSavePacket)
        {
            isSendSavePacket = false;
        }
        
    }

    /// <summary>
    /// Sends the edited stats of the user's own player to the lobby server. It returns without
    /// sending when nothing differs from the originals, login data is missing, the mode is not
    /// BasicMyTeamPlayer, the player is in eStatusPlayer_Switch, or the contract end season is
    /// before the current serial season.
    /// </summary>
    void SaveButtonClicked()
    {

        if (true == utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.Equals(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats))
            return;
        
        appDataLogin pAppLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pAppLogin == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }

        // 마이팀 체크
        if(m_eDetailInfoType != DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
            return;

        // 이적상태
        if (m_pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Switch)
            return;

        // 계약만료인가
        appDataMain csAppMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        // Contract check: an end season of 12 with current season 13 is refused, while 13 with 13
        // is allowed.
        if (m_pPlayerInfo.m_nContractEndSeason < csAppMain.GetSerialSeason())
            return;

        // The flag and the card info are set before sending so a later BackChangeScene refreshes
        // the summary from this player instead of restoring the originals.
        isSendSavePacket = true;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_DetailCardInfo = m_pPlayerInfo;

        // The serial is written into the edited copy here, just before the packet copies it.
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.serialPlayer = m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer; // 넣어준다
	    
        // The packet carries the user serial as routing key, the player serial and all 30 stat
        // values of the five categories; the per-category Point fields are not copied into it.
        CPT_ABIL_EXPAND_UB_RQ_UPDATE cPacket = new CPT_ABIL_EXPAND_UB_RQ_UPDATE();
        
        cPacket.m_keyRoute                      = pAppLogin.m_serialUser;
		cPacket.m_serialPlayer                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.serialPlayer;
		cPacket.m_ab_gk_Reflex                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex;
		cPacket.m_ab_gk_Command                 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command;
        cPacket.m_ab_gk_GoalKick                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick;
        cPacket.m_ab_gk_OneOnOne                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne;
        cPacket.m_ab_gk_Handling                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling;
        cPacket.m_ab_gk_ArialAbility            = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility;
        cPacket.m_ab_att_Pass                   = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass;
        cPacket.m_ab_att_Cross                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross;
        cPacket.m_ab_att_Shoot                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot;
        cPacket.m_ab_att_OffTheBall             = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall;
        cPacket.m_ab_att_Dribble                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble;
        cPacket.m_ab_att_Touch                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch;
        cPacket.m_ab_def_Pressure               = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure;
        cPacket.m_ab_def_Marking                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking;
        cPacket.m_ab_def_Positioning            = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning;
        cPacket.m_ab_def_Tackle                 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle;
        cPacket.m_ab_def_Intercept              = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept;
        cPacket.m_ab_def_Concentration          = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration;
        cPacket.m_ab_phy_Speed                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed;
        cPacket.m_ab_phy_Accel                  = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel;
        cPacket.m_ab_phy_Agility                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility;
        cPacket.m_ab_phy_Balance                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance;
        cPacket.m_ab_phy_Stamina                = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina;
        cPacket.m_ab_phy_Jump                   = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump;
        cPacket.m_ab_men_Creativity             = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity;
        cPacket.m_ab_men_Vision                 = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision;
        cPacket.m_ab_men_Determination          = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination;
        cPacket.m_ab_men_Decision               = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision;
        cPacket.m_ab_men_Aggressive             = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive;
        cPacket.m_ab_men_Influence              = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence;
        
        // A loading page is raised before the send, with 5.0 as its argument.
        UIDefineInfo.AddLoadingPage(5.0f);
        // 패킷 보냄
        theAppMain.Instance.m_client.Send2Server(cPacket, SERVER_TYPE.SERVER_Lobby);
        
        appLog.Log(string.Format("CPT_ABIL_EXPAND_UB_RQ_UPDATE 패킷 보냄.   m_keyRoute : {0}, m_serialPlayer : {1}", pAppLogin.m_serialUser, cPacket.m_serialPlayer));
    }

    /// <summary>
    /// Fills the experience gauge for the current category. With no growth data the gauge and
    /// percent label are hidden and nothing else happens. Otherwise, while level + 1 is below the
    /// AbilExpand row count, the fill is the category's experience divided by the m_nNeedExp of row
    /// level + 1, capped at 1; beyond that the bar is full at 100%.
    /// </summary>
    void SetGauge()
    {
        sprStatsTypeAddGauge.gameObject.SetActive(false);
        // AutoRelocator is added to gobStatsDetail on first use so its width expansion can be
        // read; the added component stays on that object.
        if (null == gobStatsDetail.GetComponent<AutoRelocator>())
        {
            gobStatsDetail.AddComponent<AutoRelocator>();
        }
        
        AutoRelocator csAutoRelocator = gobStatsDetail.GetComponent<AutoRelocator>();
        
        float fWidthExpansion = csAutoRelocator.m_fWidthExpansion; // 390 이 원래 길이

        // Full bar length after widening, for example 390 * 1.2 = 468.
        float fChangeSize = GaugeFullSize * fWidthExpansion;

        Vector3 vScale;
        float fHaveExp = 0;
        int iNeedExp = 0;
        contentsBase.hdAbilExpand csAbilExpandData = new contentsBase.hdAbilExpand();
        float fExpPercent = 0.0f;
        //스탯별 게이지 수치 채우기
        if (false == isableAbility)
        {
            sprStatsTypeGauge.gameObject.SetActive(false);
            lblStatsTypeVaulePercent.gameObject.SetActive(false);
            return;
        }
        lblStatsTypeVaulePercent.gameObject.SetActive(true);
        sprStatsTypeGauge.gameObject.SetActive(true);
        // 타입별로 분기
        switch (m_eClickType)
        {
            case eClickAbilityStatsDetailType.GK:
                {
                    fHaveExp = PlayerAbility.ab_gk_Exp;
                    if (iAbilityGKLv + 1 < iTargetAbilibyMaxLv)
                    {
                        // The table key is level + 1 converted to UInt16, so GK level 9 reads
                        // AbilExpand row 10.
                        csAbilExpandData = (contentsBase.hdAbilExpand)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_AbilExpand, System.Convert.ToUInt16(iAbilityGKLv + 1));
                        iNeedExp = csAbilExpandData.m_nNeedExp;
                        // fHaveExp is a float, so this is float division: 150 / 400 = 0.375, which
                        // scales the bar to 146.25 at a full size of 390 and prints 37% after
                        // truncation. A requirement of 0 with positive experience gives infinity,
                        // which the cap turns into a full bar.
                        fExpPercent = fHaveExp / iNeedExp;
                        
                        if (1.0f < fExpPercent)
                            fExpPercent = 1.0f;

                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize * fExpPercent;
                        // A fill of zero deactivates the sprite instead of drawing a zero-width
                        // bar.
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = ((int)(fExpPercent * 100)).ToString() + "%";
                    }
                    else
                    {
                        // With no next row in the table there is no requirement to measure
                        // against, so the bar is drawn at full length.
                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x)); 
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = "100%";   
                    }
                    break;
                }
            case eClickAbilityStatsDetailType.ATK:
                {
                    // With 20 AbilExpand rows, ATK level 18 reads row 19 and may show a partial
                    // bar, while level 19 or more falls to the full bar at 100%.
                    if (iAbilityAtkLv + 1 < iTargetAbilibyMaxLv)
                    {
                        fHaveExp = PlayerAbility.ab_att_Exp;
                        // Attack experience is measured against the requirement of row level + 1,
                        // the same key rule as for GK.
                        csAbilExpandData = (contentsBase.hdAbilExpand)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_AbilExpand, System.Convert.ToUInt16(iAbilityAtkLv + 1));
                        iNeedExp = csAbilExpandData.m_nNeedExp;
                        fExpPercent = fHaveExp / iNeedExp;
                        
                        if (1.0f < fExpPercent)
                            fExpPercent = 1.0f;

                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize * fExpPercent;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = ((int)(fExpPercent * 100)).ToString() + "%";
                    }
                    else
                    {
                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = "100%";   
                    }
                    break;
                }
            case eClickAbilityStatsDetailType.DEF:
                {
                    // Defense uses iAbilityDefLv, which SetData set as the stored defense growth
                    // plus defense points.
                    if (iAbilityDefLv + 1 < iTargetAbilibyMaxLv)
                    {
                        fHaveExp = PlayerAbility.ab_def_Exp;
                        csAbilExpandData = (contentsBase.hdAbilExpand)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_AbilExpand, System.Convert.ToUInt16(iAbilityDefLv + 1));
                        iNeedExp = csAbilExpandData.m_nNeedExp;
                        // For example 300 experience against a requirement of 200 gives 1.5, which
                        // the cap below reduces to 1.0, a full bar labelled 100%.
                        fExpPercent = fHaveExp / iNeedExp;
                        
                        if (1.0f < fExpPercent)
                            fExpPercent = 1.0f;

                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize * fExpPercent;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = ((int)(fExpPercent * 100)).ToString() + "%";
                    }
                    else
                    {
                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = "100%";   
                    }
                    break;
                }
            case eClickAbilityStatsDetailType.PHY:
                {
                    // Physical gauge; with 12 table rows, physical level 10 reads row 11 and level
                    // 11 shows a full bar.
                    if (iAbilityPhyLv + 1 < iTargetAbilibyMaxLv)
                    {
                        fHaveExp = PlayerAbility.ab_phy_Exp;
                        csAbilExpandData = (contentsBase.hdAbilExpand)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_AbilExpand, System.Convert.ToUInt16(iAbilityPhyLv + 1));
                        iNeedExp = csAbilExpandData.m_nNeedExp;
                        // For example 45 experience against a requirement of 90 gives 0.5, a half
                        // bar labelled 50%.
                        fExpPercent = fHaveExp / iNeedExp;

                        if (1.0f < fExpPercent)
                            fExpPercent = 1.0f;

                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize * fExpPercent;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = ((int)(fExpPercent * 100)).ToString() + "%";
                    }
                    else
                    {
                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = "100%";   
                    }
                    break;
                }
            case eClickAbilityStatsDetailType.MEN:
                {
                    // Mental gauge, following the same row and cap rules as the other categories.
                    if (iAbilityMenLv + 1 < iTargetAbilibyMaxLv)
                    {
                        fHaveExp = PlayerAbility.ab_men_Exp;
                        csAbilExpandData = (contentsBase.hdAbilExpand)theManagerBaseData.Instance.GetBaseData(contentsBase.TTYPE.eData_AbilExpand, System.Convert.ToUInt16(iAbilityMenLv + 1));
                        iNeedExp = csAbilExpandData.m_nNeedExp;
                        // For example 1 experience against a requirement of 300 gives about
                        // 0.0033, which prints 0% after truncation but still draws a thin bar
                        // because the scale is above 0.
                        fExpPercent = fHaveExp / iNeedExp;
                        
                        if (1.0f < fExpPercent)
                            fExpPercent = 1.0f;

                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize * fExpPercent;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = ((int)(fExpPercent * 100)).ToString() + "%";
                    }
                    else
                    {
                        vScale = sprStatsTypeGauge.transform.localScale;
                        vScale.x = fChangeSize;
                        sprStatsTypeGauge.gameObject.SetActive((0 < vScale.x));
                        sprStatsTypeGauge.transform.localScale = vScale;
                        lblStatsTypeVaulePercent.text = "100%";   
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Plus-button callback; iRowIndex is the row index set in AddValueItem. It uses the same gates as
    /// SaveButtonClicked, plus it requires growth data and at least one unspent point.
    /// </summary>
    void OnClick_PlusBtn(int iRowIndex)
    {
        // 버튼 동작 못하게 막음
        if (m_eDetailInfoType != DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
            return;

        // 이적상태
        if (m_pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Switch)
            return;

        // 계약만료인가
        appDataMain csAppMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        // Keeping these gates identical to SaveButtonClicked matters: a stat raised here for a
        // player whose save is refused would leave edits that never reach the server.
        if (m_pPlayerInfo.m_nContractEndSeason < csAppMain.GetSerialSeason())
            return;
        //----------------------------
        // 선수 능력치 오픈 체크
        if (false == isableAbility)
            return;
                
        // Each category needs at least one unspent point before its Set method runs. A row index
        // outside 0 to 5 reaches the Set method but matches no case, so no stat rises and no point
        // is spent, though the label and save button are refreshed.
        switch(m_eClickType)
        {
            case eClickAbilityStatsDetailType.GK:
                if (1 > iableSpecialAbility)
                    return;

                SetGK(iRowIndex);
                break;
            case eClickAbilityStatsDetailType.ATK:
                if (1 > iableSpecialAbility)
                    return;

                SetATK(iRowIndex);
                break;
            case eClickAbilityStatsDetailType.DEF:
                if (1 > iableSpecialAbility)
                    return;

                SetDEF(iRowIndex);
                break;
            case eClickAbilityStatsDetailType.PHY:
                if (1 > iableSpecialAbility)
                    return;

                SetPHY(iRowIndex);
                break;
            case eClickAbilityStatsDetailType.MEN:
                if (1 > iableSpecialAbility)
                    return;

                SetMEN(iRowIndex);
                break;
        }
    }

    /// <summary>
    /// Raises one GK stat in the edited copy for row iVal (0 reflex, 1 command, 2 goal kick, 3
    /// one-on-one, 4 handling, 5 aerial, matching the row order in SetData) and spends a point if
    /// it rose. The value checked against the cap is the edited value, or the original when the
    /// edited one is 0; an edited 9 rises to 10, while 10 stays and costs nothing.
    /// </summary>
    private void SetGK(int iVal)
    {
        byte AbilVal = 0;
        bool bChange = false;

        switch (iVal)
        {
            case 0:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_Reflex; 
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Reflex;
                    }
                    break;
                }
            case 1:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_Command;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Command;
                    }
                    break;
                }
            case 2:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_GoalKick;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_GoalKick;
                    }
                    break;
                }
            case 3:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_OneOnOne;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_OneOnOne;
                    }
                    break;
                }
            case 4:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_Handling;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Handling;
                    }
                    break;
                }
            case 5:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_gk_ArialAbility;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_ArialAbility;
                    }
                    break;
                }
        }

        // A point is spent only when a stat actually rose, and the count does not go below 0. The
        // result is written back as ab_gk_Point so a later SetData and the save comparison see it.
        if (0 < iableSpecialAbility && true == bChange)
            --iableSpecialAbility;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_gk_Point = iableSpecialAbility;
        lblableSpecialAbility.text = iableSpecialAbility.ToString();

        // The GK reset object is object 1 of the ObjectData on slot 2 of the detail panel's
        // gobTopTitleNavi; it may be null, which the loop below checks.
        GameObject gobReset = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>().gobTopTitleNavi[2].GetComponent<ObjectData>().GetObject(1);
        
        bool isReset = (0 < iableSpecialAbility) ? true : false;
        // Each child's name with obj_Basicitem removed is compared with the row index, so
        // obj_Basicitem4 matches row 4 and is told about the change. When the last point has just
        // been spent, every child's plus button is hidden and the reset object is hidden if it is
        // showing.
        foreach (Transform item in gameObject.transform)
        {
            DetailInfoAbilityStatsDetailValue DetailValue = item.GetComponent<DetailInfoAbilityStatsDetailValue>();

            string strRowIndex = item.name.Replace("obj_Basicitem", string.Empty);
            if (strRowIndex == iVal.ToString())
            {
                DetailValue.SetChangeData("GK", iVal);
            }

            if (false == isReset)
            {
                DetailValue.gobPlus.SetActive(false);

                if (null != gobReset && gobReset.activeSelf == true)
                {
                    gobReset.SetActive(false);
                }
            }
        }

        // Re-evaluates the save button after the edit; with the default false argument it is
        // enabled once the edited stats differ from the originals.
        SetSaveButton();
    }

    /// <summary>
    /// Same flow as SetGK for attack: row 0 pass, 1 cross, 2 shoot, 3 off the ball, 4 dribble, 5
    /// touch. For example shoot edited to 6 with 3 points left becomes 7 with 2 points left.
    /// </summary>
    private void SetATK(int iVal)
    {
        byte AbilVal = 0;
        bool bChange = false;

        switch (iVal)
        {
            case 0:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Pass;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Pass;
                    }
                    break;
                }
            case 1:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Cross;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Cross;
                    }
                    break;
                }
            case 2:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Shoot;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Shoot;
                    }
                    break;
                }
            case 3:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_OffTheBall;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_OffTheBall;
                    }
                    break;
                }
            case 4:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Dribble;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Dribble;
                    }
                    break;
                }
            case 5:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_att_Touch;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Touch;
                    }
                    break;
                }
        }

        // Spends an attack point only when a stat rose, and writes the remaining count to
        // ab_att_Point, which SetData reads back as the unspent attack points.
        if (0 < iableSpecialAbility && true == bChange)
            --iableSpecialAbility;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_att_Point = iableSpecialAbility;
        lblableSpecialAbility.text = iableSpecialAbility.ToString();

        // The attack reset object is found through slot 0 of gobTopTitleNavi, unlike GK which uses
        // slot 2.
        GameObject gobReset = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>().gobTopTitleNavi[0].GetComponent<ObjectData>().GetObject(1);

        bool isReset = (0 < iableSpecialAbility) ? true : false;
        // The row whose suffix equals iVal refreshes its display for ATK; once no points are left,
        // every row loses its plus button.
        foreach (Transform item in gameObject.transform)
        {
            DetailInfoAbilityStatsDetailValue DetailValue = item.GetComponent<DetailInfoAbilityStatsDetailValue>();
            
            string strRowIndex = item.name.Replace("obj_Basicitem", string.Empty);
            if( strRowIndex == iVal.ToString())
            {
                DetailValue.SetChangeData("ATK", iVal);
            }

            if (false == isReset)
            {
                DetailValue.gobPlus.SetActive(false);

                if (null != gobReset && gobReset.activeSelf == true)
                {
                    gobReset.SetActive(false);
                }
            }
        }

        SetSaveButton();
    }
    /// <summary>
    /// Same flow for defense: row 0 pressure, 1 marking, 2 positioning, 3 tackle, 4 intercept, 5
    /// concentration. A stat at iplayerAbilMax is left as it is and the point is kept.
    /// </summary>
    private void SetDEF(int iVal)
    {
        byte AbilVal = 0;
        bool bChange = false;


        switch (iVal)
        {
            case 0:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Pressure;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Pressure;
                    }
                    break;
                }
            case 1:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Marking;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Marking;
                    }
                    break;
                }
            case 2:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Positioning;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Positioning;
                    }
                    break;
                }
            case 3:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Tackle;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Tackle;
                    }
                    break;
                }
            case 4:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Intercept;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Intercept;
                    }
                    break;
                }
            case 5:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_def_Concentration;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Concentration;
                    }
                    break;
                }
        }

        // Spends a defense point only when a stat rose and stores the count in ab_def_Point.
        if (0 < iableSpecialAbility && true == bChange)
            --iableSpecialAbility;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_def_Point = iableSpecialAbility;
        lblableSpecialAbility.text = iableSpecialAbility.ToString();

        // The defense reset object is found through slot 1 of gobTopTitleNavi.
        GameObject gobReset = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>().gobTopTitleNavi[1].GetComponent<ObjectData>().GetObject(1);

        bool isReset = (0 < iableSpecialAbility) ? true : false;
        // The matching row refreshes for DEF; with no points left, every plus button and the reset
        // object are hidden.
        foreach (Transform item in gameObject.transform)
        {
            DetailInfoAbilityStatsDetailValue DetailValue = item.GetComponent<DetailInfoAbilityStatsDetailValue>();
            

            string strRowIndex = item.name.Replace("obj_Basicitem", string.Empty);
            if (strRowIndex == iVal.ToString())
            {
                DetailValue.SetChangeData("DEF", iVal);
            }


            if (false == isReset)
            {
                DetailValue.gobPlus.SetActive(false);

                if (null != gobReset && gobReset.activeSelf == true)
                {
                    gobReset.SetActive(false);
                }
            }
            
        }

        SetSaveButton();
    }
    /// <summary>
    /// Same flow for physical stats: row 0 speed, 1 acceleration, 2 agility, 3 balance, 4 stamina,
    /// 5 jump. For example agility at 10 stays 10 and the point count does not change.
    /// </summary>
    private void SetPHY(int iVal)
    {
        byte AbilVal = 0;
        bool bChange = false;

        switch (iVal)
        {
            case 0:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Speed;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Speed;
                    }
                    break;
                }
            case 1:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Accel;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Accel;
                    }
                    break;
                }
            case 2:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Agility;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Agility;
                    }
                    break;
                }
            case 3:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Balance;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Balance;
                    }
                    break;
                }
            case 4:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Stamina;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Stamina;
                    }
                    break;
                }
            case 5:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_phy_Jump;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Jump;
                    }
                    break;
                }
        }

        // Spends a physical point only when a stat rose and stores the count in ab_phy_Point.
        if (0 < iableSpecialAbility && true == bChange)
            --iableSpecialAbility;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_phy_Point = iableSpecialAbility;
        lblableSpecialAbility.text = iableSpecialAbility.ToString();

        // The physical reset object is found through slot 3 of gobTopTitleNavi.
        GameObject gobReset = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>().gobTopTitleNavi[3].GetComponent<ObjectData>().GetObject(1);

        bool isReset = (0 < iableSpecialAbility) ? true : false;
        // The matching row refreshes for PHY; with no points left, every plus button and the reset
        // object are hidden.
        foreach (Transform item in gameObject.transform)
        {
            DetailInfoAbilityStatsDetailValue DetailValue = item.GetComponent<DetailInfoAbilityStatsDetailValue>();
            

            string strRowIndex = item.name.Replace("obj_Basicitem", string.Empty);
            if (strRowIndex == iVal.ToString())
            {
                DetailValue.SetChangeData("PHY", iVal);
            }



            if (false == isReset)
            {
                DetailValue.gobPlus.SetActive(false);

                if (null != gobReset && gobReset.activeSelf == true)
                {
                    gobReset.SetActive(false);
                }
            }
            
        }

        SetSaveButton();
    }
    /// <summary>
    /// Same flow for mental stats: row 0 creativity, 1 vision, 2 determination, 3 decision, 4
    /// aggression, 5 influence. For example vision edited to 2 with 1 point left becomes 3 with 0
    /// points, which then hides every plus button.
    /// </summary>
    private void SetMEN(int iVal)
    {
        byte AbilVal = 0;
        bool bChange = false;

        switch (iVal)
        {
            case 0:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Creativity;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Creativity;
                    }
                    break;
                }
            case 1:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Vision;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Vision;
                    }
                    break;
                }
            case 2:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Determination;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Determination;
                    }
                    break;
                }
            case 3:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Decision;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Decision;
                    }
                    break;
                }
            case 4:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Aggressive;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Aggressive;
                    }
                    break;
                }
            case 5:
                {
                    AbilVal = utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence > 0 ? utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence : utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.ab_men_Influence;
                    if (AbilVal < iplayerAbilMax)
                    {
                        bChange = true;
                        ++utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Influence;
                    }
                    break;
                }
        }

        // Spends a mental point only when a stat rose and stores the count in ab_men_Point.
        if (0 < iableSpecialAbility && true == bChange)
            --iableSpecialAbility;
        utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats.ab_men_Point = iableSpecialAbility;
        lblableSpecialAbility.text = iableSpecialAbility.ToString();

        // The mental reset object is found through slot 4 of gobTopTitleNavi.
        GameObject gobReset = gobStatsDetail.GetComponent<DetailInfoAbilityStatsDetail>().gobTopTitleNavi[4].GetComponent<ObjectData>().GetObject(1);

        bool isReset = (0 < iableSpecialAbility) ? true : false;
        // The matching row refreshes for MEN; with no points left, every plus button and the reset
        // object are hidden.
        foreach (Transform item in gameObject.transform)
        {
            DetailInfoAbilityStatsDetailValue DetailValue = item.GetComponent<DetailInfoAbilityStatsDetailValue>();
            
            string strRowIndex = item.name.Replace("obj_Basicitem", string.Empty);
            if (strRowIndex == iVal.ToString())
            {
                DetailValue.SetChangeData("MEN", iVal);
            }

            if (false == isReset)
            {
                DetailValue.gobPlus.SetActive(false);

                if (null != gobReset && gobReset.activeSelf == true)
                {
                    gobReset.SetActive(false);
                }
            }
            
        }

        SetSaveButton();
    }


    /// <summary>
    /// Enables the save button, through its BoxCollider and a white label, when the edited stats
    /// differ from the originals, and disables it with grey text when they compare equal. Passing
    /// true forces the disabled look whatever the comparison; SetData passes false and the
    /// plus-click methods use the default.
    /// </summary>
    public void SetSaveButton(bool isAbleCheck = false)
    {
        if (true == utilCommon.utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.Equals(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_ChangeDetailAbilityStats))
        {
            gobSaveButton.GetComponent<BoxCollider>().enabled = false;
            // Grey 155,155,155 marks the disabled state, and 255 white marks the enabled one.
            lblSave.color = new Color32(155, 155, 155, 255);
        }
        else
        {
            gobSaveButton.GetComponent<BoxCollider>().enabled = true;
            lblSave.color = new Color32(255, 255, 255, 255);
        }

        if(true == isAbleCheck)
        {
            gobSaveButton.GetComponent<BoxCollider>().enabled = false;
            lblSave.color = new Color32(155, 155, 155, 255);
        }
    }

}
