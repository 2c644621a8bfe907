/*
 * Fills one training result row. SetData stores a server training result, and SetInfo looks up the
 * matching player by serial through the TrainingMgr singleton. SetInfo then feeds the player
 * panel, the success or injury state with its list of gains, and the star rating. SetRefreshData
 * later writes those same gains, the result's stamina and a server timestamp into the stored
 * player record, so SetInfo must have found a player first. The switch helpers map an ability enum
 * to a field or to a key string, and an unmapped value gives no change, an empty string or zero.
 */
using UnityEngine;
using System.Text;
using contentsBase;
using utilCommon;
using netCommon;
using appCommon;

/// <summary>
/// Placed on a row GameObject; the star layout in SetStar checks that object's name.
/// </summary>
public class TrainingResultListItem : MonoBehaviour
{
    // 훈련 결과
    private T_stPlayerTrainingResult m_pResultData;
    // 훈련결과가 적용된 선수능력
    private T_stPlayerInfo m_pPlayerData;

    /// <summary>
    /// Receives the looked-up player with the BasicMyTeamPlayer detail type; the false, null and
    /// false arguments are passed as they stand.
    /// </summary>
    public CreatePlayerInfoUI PlayerInfoUI;
    public GameObject SuccessObject;        // 훈련 성공
    public GameObject FailObject;           // 훈련 실패

    // 능력치 정보 라벨
    public UILabel ResultLabel;
    
    /// <summary>
    /// The first element's local position is the origin handed to SetAbilityStarUI, so the array
    /// needs at least one sprite.
    /// </summary>
    public UISprite[] StarSprite;
    public GameObject StarGroup;


    /// <summary>
    /// Holds whatever SetData last stored; SetRefreshData reads its gain list and stamina from
    /// here.
    /// </summary>
    public T_stPlayerTrainingResult GetResultData()
    {
        return m_pResultData;
    }

    /// <summary>
    /// Null until SetInfo finds a player. After SetRefreshData it holds the values with the gains
    /// already added.
    /// </summary>
    public T_stPlayerInfo GetPlayerData()
    {
        return m_pPlayerData;
    }

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Entry point for a row. The result must be stored before SetInfo runs, because SetInfo reads
    /// the stored field rather than its own argument.
    /// </summary>
    public void SetData(T_stPlayerTrainingResult pResult)
    {
        appLog.LogError("TrainingResultListItem - SetData()");

        // 결과 데이터 저장
        m_pResultData = pResult;

        SetInfo(m_pResultData);
    }

    public void SetInfo(T_stPlayerTrainingResult pResultData)
    {
        // The lookup uses m_serialPlayer of the stored result, not pResultData. If it returns
        // null, nothing below runs, and the panel, label, stars and m_pPlayerData keep their
        // earlier state.
        T_stPlayerInfo pPlayerInfo = utilSingleTon<TrainingMgr>.Instance.GetPlayerData(m_pResultData.m_serialPlayer);

        if (pPlayerInfo == null)
            return;

        m_pPlayerData = pPlayerInfo;

        // 선수 정보
        PlayerInfoUI.SetData(pPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

        // 결과 정보
        SetResultInfo(m_pResultData, pPlayerInfo);

        // 종합능력치
        SetStar(pPlayerInfo);
    }

    /// <summary>
    /// A positive m_indexInjury means the training failed. In that case only FailObject is shown
    /// and the label keeps its old text. Zero or less shows SuccessObject and rebuilds the label.
    /// </summary>
    public void SetResultInfo(T_stPlayerTrainingResult pResultData, T_stPlayerInfo pPlayerInfo)
    {
        FailObject.SetActive(pResultData.m_indexInjury > 0 ? true : false);
        SuccessObject.SetActive(pResultData.m_indexInjury <= 0 ? true : false);
        if (pResultData.m_indexInjury > 0)
            return;

        int iAbilCnt = pResultData.m_vecTrainingResult.Length();

        // Each gain becomes one line made of the ability key string, " +", the amount and a
        // newline. For example, PASS 3 then SHOOT 1 gives the PASS key with " +3", a newline, then
        // the SHOOT key with " +1" and a trailing newline.
        StringBuilder szResult = new StringBuilder(string.Empty);
        for (int i = 0; i < iAbilCnt; ++i)
        {
            T_stTrainingResult pResult = (T_stTrainingResult)pResultData.m_vecTrainingResult[i];

            szResult.Append(string.Format("{0} +{1}\n", GetStringAbility(pResult.m_eAbilPlayer), pResult.m_increasePoint));
        }

        // On success with an empty gain list, this fixed text is written so the label is not left
        // blank.
        if (iAbilCnt <= 0)
        {
            // 능력치가 증가하지 않았습니다.
            szResult.Append("Not Growth");
        }

        ResultLabel.text = szResult.ToString();
    }

    private void SetStar(T_stPlayerInfo pPlayerInfo)
    {
        // ConvertLevel is given the field-by-field copy built by SetCloneAbilData instead of the
        // player's own m_stAbility.
        T_stPlayerAbility pCloneData = new T_stPlayerAbility();
        SetCloneAbilData(pPlayerInfo.m_stAbility, ref pCloneData);

        bool IsGK = false;

        // Goalkeeper rating is chosen from the best position alone; every other position is rated
        // as a non-GK player.
        if (UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK)
        {
            IsGK = true;
        }

        int iAbilityLevel = UIDefineInfo.ConvertLevel(pCloneData, IsGK);
        float fStarSize = 0f;
        float fStarSpacing = 0f;

        // Sizes depend on the host object's name. "obj_currentPlayer" gets size 1 and spacing 0.7
        // × 1 = 0.7. Any other row gets size 0.7 and spacing 0.49, which is again 0.7 × 0.7.
        if ("obj_currentPlayer" == transform.name)
        {
            fStarSize = 1f;
            fStarSpacing = 0.7f * fStarSize;
        }
        else
        {
            fStarSize = 0.7f;
            fStarSpacing = 0.49f;
        }

        appLog.LogError(transform.name + " " + iAbilityLevel);

        // Stars are laid out from the first sprite's current local position, and the trailing true
        // flag is passed unchanged.
        UIDefineInfo.SetAbilityStarUI(iAbilityLevel, StarSprite[0].transform.localPosition, ref StarSprite, fStarSize, fStarSpacing, true);
    }

    /// <summary>
    /// Copies all thirty ability fields, six in each of the attack, defence, goalkeeper, mental and
    /// physical groups.
    /// </summary>
    private void SetCloneAbilData(T_stPlayerAbility oriData, ref T_stPlayerAbility cloneData)
    {
        cloneData.ab_att_Cross = oriData.ab_att_Cross;
        cloneData.ab_att_Dribble = oriData.ab_att_Dribble;
        cloneData.ab_att_OffTheBall = oriData.ab_att_OffTheBall;
        cloneData.ab_att_Pass = oriData.ab_att_Pass;
        cloneData.ab_att_Shoot = oriData.ab_att_Shoot;
        cloneData.ab_att_Touch = oriData.ab_att_Touch;

        cloneData.ab_def_Concentration = oriData.ab_def_Concentration;
        cloneData.ab_def_Marking = oriData.ab_def_Marking;
        cloneData.ab_def_Positioning = oriData.ab_def_Positioning;
        cloneData.ab_def_Tackle = oriData.ab_def_Tackle;
        cloneData.ab_def_Intercept = oriData.ab_def_Intercept;
        cloneData.ab_def_Pressure = oriData.ab_def_Pressure;

        cloneData.ab_gk_ArialAbility = oriData.ab_gk_ArialAbility;
        cloneData.ab_gk_Command = oriData.ab_gk_Command;
        cloneData.ab_gk_GoalKick = oriData.ab_gk_GoalKick;
        cloneData.ab_gk_Handling = oriData.ab_gk_Handling;
        cloneData.ab_gk_OneOnOne = oriData.ab_gk_OneOnOne;
        cloneData.ab_gk_Reflex = oriData.ab_gk_Reflex;

        cloneData.ab_men_Aggressive = oriData.ab_men_Aggressive;
        cloneData.ab_men_Creativity = oriData.ab_men_Creativity;
        cloneData.ab_men_Decision = oriData.ab_men_Decision;
        cloneData.ab_men_Determination = oriData.ab_men_Determination;
        cloneData.ab_men_Influence = oriData.ab_men_Influence;
        cloneData.ab_men_Vision = oriData.ab_men_Vision;

        cloneData.ab_phy_Accel = oriData.ab_phy_Accel;
        cloneData.ab_phy_Agility = oriData.ab_phy_Agility;
        cloneData.ab_phy_Balance = oriData.ab_phy_Balance;
        cloneData.ab_phy_Jump = oriData.ab_phy_Jump;
        cloneData.ab_phy_Speed = oriData.ab_phy_Speed;
        cloneData.ab_phy_Stamina = oriData.ab_phy_Stamina;
    }

    /// <summary>
    /// Adds the stored gains straight into m_pPlayerData, which must already be set by SetInfo. It
    /// walks the gain list whatever m_indexInjury is. Each call adds the gains again, so a +3
    /// applied twice becomes +6.
    /// </summary>
    public void SetRefreshData()
    {
        int iCnt = m_pResultData.m_vecTrainingResult.Length();

        for (int i = 0; i < iCnt; ++i)
        {
            T_stTrainingResult pResult = (T_stTrainingResult)m_pResultData.m_vecTrainingResult[i];

            SetAbilityData(ref m_pPlayerData.m_stAbility, pResult.m_eAbilPlayer, pResult.m_increasePoint);
        }

        // stamina 설정
        m_pPlayerData.m_stPlayerInfoBasic.m_byStamina = m_pResultData.m_byStamina;
        // Stamina is taken over from the result. The last-update time comes from object 0 of the
        // main table and is left unchanged when that lookup yields null.
        appDataMain pServerTime = (appDataMain)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0));
        if (null != pServerTime)
        {
            m_pPlayerData.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pServerTime.GetServerMinidate();
        }
    }

    /// <summary>
    /// Adds to the single field that matches eAbil, and an enum value with no case changes nothing.
    /// The fields are bytes, so a sum above 255 wraps in an unchecked context; for example, 250 +
    /// 10 gives 4.
    /// </summary>
    public void SetAbilityData(ref T_stPlayerAbility stAbil, eAbilPlayer eAbil, byte iIncreasePoint)
    {
        switch (eAbil)
        {
            // 8
            case eAbilPlayer.AB_ATT_PASS: stAbil.ab_att_Pass += iIncreasePoint; break;
            case eAbilPlayer.AB_ATT_CROSS: stAbil.ab_att_Cross += iIncreasePoint; break;
            case eAbilPlayer.AB_ATT_SHOOT: stAbil.ab_att_Shoot += iIncreasePoint; break;
            case eAbilPlayer.AB_ATT_OFFTHEBALL: stAbil.ab_att_OffTheBall += iIncreasePoint; break;
            case eAbilPlayer.AB_ATT_DRIBBLE: stAbil.ab_att_Dribble += iIncreasePoint; break;
            case eAbilPlayer.AB_ATT_TOUCH: stAbil.ab_att_Touch += iIncreasePoint; break;
            case eAbilPlayer.AB_DEF_PRESSURE: stAbil.ab_def_Pressure += iIncreasePoint; break;
            case eAbilPlayer.AB_DEF_MARKING: stAbil.ab_def_Marking += iIncreasePoint; break;
            // 8
            case eAbilPlayer.AB_DEF_POSITIONING: stAbil.ab_def_Positioning += iIncreasePoint; break;
            case eAbilPlayer.AB_DEF_TACKLE: stAbil.ab_def_Tackle += iIncreasePoint; break;
            case eAbilPlayer.AB_DEF_INTERCEPT: stAbil.ab_def_Intercept += iIncreasePoint; break;
            case eAbilPlayer.AB_DEF_CONCENTRATION: stAbil.ab_def_Concentration += iIncreasePoint; break;
            case eAbilPlayer.AB_PHY_SPEED: stAbil.ab_phy_Speed += iIncreasePoint; break;
            case eAbilPlayer.AB_PHY_ACCEL: stAbil.ab_phy_Accel += iIncreasePoint; break;
            case eAbilPlayer.AB_PHY_AGILITY: stAbil.ab_phy_Agility += iIncreasePoint; break;
            case eAbilPlayer.AB_PHY_BALANCE: stAbil.ab_phy_Balance += iIncreasePoint; break;
            // 8
            case eAbilPlayer.AB_PHY_STAMINA: stAbil.ab_phy_Stamina += iIncreasePoint; break;
            case eAbilPlayer.AB_PHY_JUMP: stAbil.ab_phy_Jump += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_CREATIVITY: stAbil.ab_men_Creativity += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_VISION: stAbil.ab_men_Vision += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_DETERMINATION: stAbil.ab_men_Determination += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_DECISION: stAbil.ab_men_Decision += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_AGGRESSIVE: stAbil.ab_men_Aggressive += iIncreasePoint; break;
            case eAbilPlayer.AB_MEN_INFLUENCE: stAbil.ab_men_Influence += iIncreasePoint; break;
            // 6
            case eAbilPlayer.AB_GK_REFLEX: stAbil.ab_gk_Reflex += iIncreasePoint; break;
            case eAbilPlayer.AB_GK_COMMAND: stAbil.ab_gk_Command += iIncreasePoint; break;
            case eAbilPlayer.AB_GK_GOALKICK: stAbil.ab_gk_GoalKick += iIncreasePoint; break;
            case eAbilPlayer.AB_GK_ONEONONE: stAbil.ab_gk_OneOnOne += iIncreasePoint; break;
            case eAbilPlayer.AB_GK_HANDLING: stAbil.ab_gk_Handling += iIncreasePoint; break;
            case eAbilPlayer.AB_GK_ARIALABILITY: stAbil.ab_gk_ArialAbility += iIncreasePoint; break;
        }
    }

    /// <summary>
    /// Returns the "$KeyString:"-prefixed key for the ability, which SetResultInfo writes straight
    /// into the label. An unmapped value returns an empty string, leaving only " +n" on that line.
    /// </summary>
    public string GetStringAbility(eAbilPlayer eAbil)
    {
        switch (eAbil)
        {
            // 8
            case eAbilPlayer.AB_ATT_PASS: return "$KeyString:UI_PlayerInformation_ab_7";
            case eAbilPlayer.AB_ATT_CROSS: return "$KeyString:UI_PlayerInformation_ab_8";
            case eAbilPlayer.AB_ATT_SHOOT: return "$KeyString:UI_PlayerInformation_ab_9";
            case eAbilPlayer.AB_ATT_OFFTHEBALL: return "$KeyString:UI_PlayerInformation_ab_10";
            case eAbilPlayer.AB_ATT_DRIBBLE: return "$KeyString:UI_PlayerInformation_ab_11";
            case eAbilPlayer.AB_ATT_TOUCH: return "$KeyString:UI_PlayerInformation_ab_12";
            case eAbilPlayer.AB_DEF_PRESSURE: return "$KeyString:UI_PlayerInformation_ab_13";
            case eAbilPlayer.AB_DEF_MARKING: return "$KeyString:UI_PlayerInformation_ab_14";
            // 8
            case eAbilPlayer.AB_DEF_POSITIONING: return "$KeyString:UI_PlayerInformation_ab_15";
            case eAbilPlayer.AB_DEF_TACKLE: return "$KeyString:UI_PlayerInformation_ab_16";
            case eAbilPlayer.AB_DEF_INTERCEPT: return "$KeyString:UI_PlayerInformation_ab_17";
            case eAbilPlayer.AB_DEF_CONCENTRATION: return "$KeyString:UI_PlayerInformation_ab_18";
            case eAbilPlayer.AB_PHY_SPEED: return "$KeyString:UI_PlayerInformation_ab_19";
            case eAbilPlayer.AB_PHY_ACCEL: return "$KeyString:UI_PlayerInformation_ab_20";
            case eAbilPlayer.AB_PHY_AGILITY: return "$KeyString:UI_PlayerInformation_ab_21";
            case eAbilPlayer.AB_PHY_BALANCE: return "$KeyString:UI_PlayerInformation_ab_22";
            // 8
            case eAbilPlayer.AB_PHY_STAMINA: return "$KeyString:UI_PlayerInformation_ab_23";
            case eAbilPlayer.AB_PHY_JUMP: return "$KeyString:UI_PlayerInformation_ab_24";
            case eAbilPlayer.AB_MEN_CREATIVITY: return "$KeyString:UI_PlayerInformation_ab_25";
            case eAbilPlayer.AB_MEN_VISION: return "$KeyString:UI_PlayerInformation_ab_26";
            case eAbilPlayer.AB_MEN_DETERMINATION: return "$KeyString:UI_PlayerInformation_ab_27";
            case eAbilPlayer.AB_MEN_DECISION: return "$KeyString:UI_PlayerInformation_ab_28";
            case eAbilPlayer.AB_MEN_AGGRESSIVE: return "$KeyString:UI_PlayerInformation_ab_29";
            case eAbilPlayer.AB_MEN_INFLUENCE: return "$KeyString:UI_PlayerInformation_ab_30";
            // 6
            case eAbilPlayer.AB_GK_REFLEX: return "$KeyString:UI_PlayerInformation_ab_31";
            case eAbilPlayer.AB_GK_COMMAND: return "$KeyString:UI_PlayerInformation_ab_32";
            case eAbilPlayer.AB_GK_GOALKICK: return "$KeyString:UI_PlayerInformation_ab_33";
            case eAbilPlayer.AB_GK_ONEONONE: return "$KeyString:UI_PlayerInformation_ab_34";
            case eAbilPlayer.AB_GK_HANDLING: return "$KeyString:UI_PlayerInformation_ab_35";
            case eAbilPlayer.AB_GK_ARIALABILITY: return "$KeyString:UI_PlayerInformation_ab_36";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Reads the same field that SetAbilityData writes for each enum value, in the same case order,
    /// and returns 0 for any value it does not map.
    /// </summary>
    public byte GetByteAbility(eAbilPlayer eAbil, T_stPlayerAbility pstAbility)
    {
        switch (eAbil)
        {
            // 8
            case eAbilPlayer.AB_ATT_PASS: return pstAbility.ab_att_Pass;
            case eAbilPlayer.AB_ATT_CROSS: return pstAbility.ab_att_Cross;
            case eAbilPlayer.AB_ATT_SHOOT: return pstAbility.ab_att_Shoot;
            case eAbilPlayer.AB_ATT_OFFTHEBALL: return pstAbility.ab_att_OffTheBall;
            case eAbilPlayer.AB_ATT_DRIBBLE: return pstAbility.ab_att_Dribble;
            case eAbilPlayer.AB_ATT_TOUCH: return pstAbility.ab_att_Touch;
            case eAbilPlayer.AB_DEF_PRESSURE: return pstAbility.ab_def_Pressure;
            case eAbilPlayer.AB_DEF_MARKING: return pstAbility.ab_def_Marking;
            // 8
            case eAbilPlayer.AB_DEF_POSITIONING: return pstAbility.ab_def_Positioning;
            case eAbilPlayer.AB_DEF_TACKLE: return pstAbility.ab_def_Tackle;
            case eAbilPlayer.AB_DEF_INTERCEPT: return pstAbility.ab_def_Intercept;
            case eAbilPlayer.AB_DEF_CONCENTRATION: return pstAbility.ab_def_Concentration;
            case eAbilPlayer.AB_PHY_SPEED: return pstAbility.ab_phy_Speed;
            case eAbilPlayer.AB_PHY_ACCEL: return pstAbility.ab_phy_Accel;
            case eAbilPlayer.AB_PHY_AGILITY: return pstAbility.ab_phy_Agility;
            case eAbilPlayer.AB_PHY_BALANCE: return pstAbility.ab_phy_Balance;
            // 8
            case eAbilPlayer.AB_PHY_STAMINA: return pstAbility.ab_phy_Stamina;
            case eAbilPlayer.AB_PHY_JUMP: return pstAbility.ab_phy_Jump;
            case eAbilPlayer.AB_MEN_CREATIVITY: return pstAbility.ab_men_Creativity;
            case eAbilPlayer.AB_MEN_VISION: return pstAbility.ab_men_Vision;
            case eAbilPlayer.AB_MEN_DETERMINATION: return pstAbility.ab_men_Determination;
            case eAbilPlayer.AB_MEN_DECISION: return pstAbility.ab_men_Decision;
            case eAbilPlayer.AB_MEN_AGGRESSIVE: return pstAbility.ab_men_Aggressive;
            case eAbilPlayer.AB_MEN_INFLUENCE: return pstAbility.ab_men_Influence;
            // 6
            case eAbilPlayer.AB_GK_REFLEX: return pstAbility.ab_gk_Reflex;
            case eAbilPlayer.AB_GK_COMMAND: return pstAbility.ab_gk_Command;
            case eAbilPlayer.AB_GK_GOALKICK: return pstAbility.ab_gk_GoalKick;
            case eAbilPlayer.AB_GK_ONEONONE: return pstAbility.ab_gk_OneOnOne;
            case eAbilPlayer.AB_GK_HANDLING: return pstAbility.ab_gk_Handling;
            case eAbilPlayer.AB_GK_ARIALABILITY: return pstAbility.ab_gk_ArialAbility;
            default: return 0;
        }
    }
}
