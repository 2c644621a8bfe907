/*
 * Fills one row of a training result list for a single player, and can apply that result to the
 * cached player data. SetData stores the result record. SetInfo then looks up the player by serial
 * through the TrainingMgr singleton and fills the shared player info widget, the result rows, the
 * localized name and the star rating. The result and the player record are kept in two fields that
 * later calls read, so SetData must run before SetInfo, SetRefreshData or the getters return
 * anything useful. Three switch helpers map each ability enum value to a field of the ability
 * record, to a label key, or to an in-place field increase.
 */
using contentsBase;
using UnityEngine;

public class TrainingResultListDetail : MonoBehaviour {

	/// <summary>
	/// Result record given to SetData. SetInfo and SetRefreshData read this field rather than any
	/// argument they receive.
	/// </summary>
	T_stPlayerTrainingResult	m_pResultData;
	/// <summary>
	/// Player record found by SetInfo. It keeps its earlier value (null at first) when the lookup
	/// fails, and SetRefreshData changes it in place.
	/// </summary>
	T_stPlayerInfo				m_pPlayerData;
	
	public CreatePlayerInfoUI	PlayerInfoUI;

	public GameObject			SuccessObject;
	public GameObject			FailObject;

	/// <summary>
	/// One row object per possible improved ability. ResultAdd and ResultChange are indexed in step
	/// with it, so each needs at least as many entries as the rows that get filled.
	/// </summary>
	public GameObject[]			ResultAbilObject;
	public UILabel[]			ResultAdd;
	public UILabel[]			ResultChange;

	/// <summary>
	/// Star sprites are switched on from the start of the array; SetStar decides how many.
	/// </summary>
	public UISprite[]			StarSprite;
	public GameObject			StarGroup;

	public UILabel				NameLabel;

	public T_stPlayerTrainingResult GetResultData() { return m_pResultData; }
	public T_stPlayerInfo GetPlayerData() { return m_pPlayerData; }

	void Start () {
	}
	
	void Update () {
	}

	/// <summary>
	/// Entry point for a row. The field must be stored first because SetInfo reads the field, not
	/// its own argument.
	/// </summary>
	public void SetData(T_stPlayerTrainingResult pResult)
	{
		appLog.LogError("TrainingResultListDetail - SetData()");
		m_pResultData = pResult;

		SetInfo(m_pResultData);
	}

	/// <summary>
	/// Reads m_pResultData rather than pResultData, so passing a different record here changes
	/// nothing. If the manager has no player for the serial, the method returns before touching any
	/// widget, the row keeps its previous display and m_pPlayerData is not updated.
	/// </summary>
	public void SetInfo(T_stPlayerTrainingResult pResultData)
	{
		
		T_stPlayerInfo pPlayerData = utilCommon.utilSingleTon<TrainingMgr>.Instance.GetPlayerData(m_pResultData.m_serialPlayer);
		if(null == pPlayerData)
			return;

		m_pPlayerData = pPlayerData;

		PlayerInfoUI.SetData(pPlayerData, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		SetResultInfo(m_pResultData, pPlayerData);

		NameLabel.text = UIDefineInfo.GetStringLocalizing(pPlayerData.m_stPlayerInfoBasic.m_strPlayerName);

		SetStar(pPlayerData);
	}

	/// <summary>
	/// An injury index above zero shows the fail object and returns before the loop, so the ability
	/// rows keep whatever active state they already had. Otherwise row i shows the i-th training
	/// entry, and rows beyond the entry count are hidden.
	/// </summary>
	public void SetResultInfo(T_stPlayerTrainingResult pResultData, T_stPlayerInfo pPlayerInfo)
	{

		FailObject.SetActive(pResultData.m_indexInjury > 0);
		SuccessObject.SetActive(pResultData.m_indexInjury <= 0);

		if(pResultData.m_indexInjury > 0)
			return;

		// When the result holds more entries than there are row objects, the extra entries are not
		// shown, because the loop runs over the row array.
		int iAttributeCount = pResultData.m_vecTrainingResult.Length();

		for (int iCnt=0;iCnt<ResultAbilObject.Length;iCnt++)
		{
			if(iCnt < iAttributeCount)
			{
				T_stTrainingResult pstTrainingResult = ( T_stTrainingResult ) pResultData.m_vecTrainingResult[ iCnt ];

				// The ability part is the key string from GetStringAbility, placed into the label
				// text as is; an unlisted ability gives an empty name before the plus sign.
				ResultAdd[iCnt].text = string.Format("{0} +{1}", GetStringAbility(pstTrainingResult.m_eAbilPlayer), pstTrainingResult.m_increasePoint);



				// The value before training comes from the player record, and an ability without a
				// case gives 0. The sum is done in int, so 70 with an increase of 3 shows "70 ▶
				// 73" and a value of 254 plus 3 shows 257 rather than wrapping as a byte.
				int iOriginValue = GetByteAbility( pstTrainingResult.m_eAbilPlayer, pPlayerInfo.m_stAbility );
				int iCompareValue = iOriginValue + pstTrainingResult.m_increasePoint;

				ResultChange[iCnt].text = string.Format("{0} ▶ {1}", iOriginValue, iCompareValue);


				ResultAbilObject[iCnt].SetActive(true);

			}
			else
			{
				ResultAbilObject[iCnt].SetActive(false);
			}
		}
	}

	/// <summary>
	/// The star count is worked out from a field-by-field copy of the abilities and a goalkeeper
	/// flag taken from the best position. A count of 3 activates sprites 0 to 2 and hides the rest,
	/// a count of 0 hides all of them, and a count above the array length shows all of them.
	/// </summary>
	void SetStar(T_stPlayerInfo pPlayerInfo)
	{
		T_stPlayerAbility pstAbility = new T_stPlayerAbility();
		// ConvertLevel receives this copy rather than the player's own ability record.
		SetCloneAbilData( pPlayerInfo.m_stAbility, ref pstAbility );

		bool bGK = false;

		if ( UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK )
			bGK = true;

		int iStarCount = UIDefineInfo.ConvertLevel( pstAbility, bGK );

		for (int iCnt=0;iCnt<StarSprite.Length;iCnt++)
		{
			StarSprite[iCnt].gameObject.SetActive( iCnt < iStarCount );
		}
	}

	/// <summary>
	/// Copies the 30 listed ability fields one by one. Any field of the record not listed here
	/// keeps the value it had in the newly created target.
	/// </summary>
	void SetCloneAbilData( T_stPlayerAbility oriData, ref T_stPlayerAbility cloneData )
	{
		cloneData.ab_att_Cross = oriData.ab_att_Cross;
		cloneData.ab_att_Dribble = oriData.ab_att_Dribble;
		cloneData.ab_att_OffTheBall = oriData.ab_att_OffTheBall;
		cloneData.ab_att_Pass = oriData.ab_att_Pass;
		cloneData.ab_att_Shoot = oriData.ab_att_Shoot;
		cloneData.ab_att_Touch = oriData.ab_att_Touch;
		cloneData.ab_def_Concentration = oriData.ab_def_Concentration;
		cloneData.ab_def_Intercept = oriData.ab_def_Intercept;
		cloneData.ab_def_Marking = oriData.ab_def_Marking;
		cloneData.ab_def_Positioning = oriData.ab_def_Positioning;
		cloneData.ab_def_Pressure = oriData.ab_def_Pressure;
		cloneData.ab_def_Tackle = oriData.ab_def_Tackle;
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
	/// Applies every training entry to the cached player record, then copies the result's stamina
	/// and stamps the stamina update time. It needs a successful SetInfo first, because it writes
	/// into m_pPlayerData. It does not check the injury index, so the entries are applied even when
	/// the row shows the fail object.
	/// </summary>
	public void SetRefreshData()
	{
		// Two entries for the same ability add up, since each call adds to the already raised
		// field.
		for (int iCnt=0;iCnt<m_pResultData.m_vecTrainingResult.Length();iCnt++)
		{
			T_stTrainingResult result = ( T_stTrainingResult ) m_pResultData.m_vecTrainingResult[ iCnt ];

			SetAbilityData( ref m_pPlayerData.m_stAbility, result.m_eAbilPlayer, result.m_increasePoint );
		}

		m_pPlayerData.m_stPlayerInfoBasic.m_byStamina = m_pResultData.m_byStamina;


		// The timestamp is the server time from the main data table entry with key 0. When that
		// entry is missing, the earlier update time stays.
		netCommon.theManagerThirdParty inst = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance;
		appCommon.appDataMain data = (appCommon.appDataMain)inst.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0L);
		if(null != data)
			m_pPlayerData.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = data.GetServerMinidate();



	}

	/// <summary>
	/// Adds the increase to the field that matches the enum value, through ref so the caller's
	/// record is the one changed. A value with no case leaves the record untouched.
	/// </summary>
	public void SetAbilityData(ref T_stPlayerAbility stAbil, eAbilPlayer eAbil, byte iIncreasePoint )
	{
		switch( eAbil )
		{
		case eAbilPlayer.AB_ATT_PASS:
			stAbil.ab_att_Pass += iIncreasePoint;
			break;
		case eAbilPlayer.AB_ATT_CROSS:
			stAbil.ab_att_Cross += iIncreasePoint;
			break;
		case eAbilPlayer.AB_ATT_SHOOT:
			stAbil.ab_att_Shoot += iIncreasePoint;
			break;
		case eAbilPlayer.AB_ATT_OFFTHEBALL:
			stAbil.ab_att_OffTheBall += iIncreasePoint;
			break;
		case eAbilPlayer.AB_ATT_DRIBBLE:
			stAbil.ab_att_Dribble += iIncreasePoint;
			break;
		case eAbilPlayer.AB_ATT_TOUCH:
			stAbil.ab_att_Touch += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_PRESSURE:
			stAbil.ab_def_Pressure += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_MARKING:
			stAbil.ab_def_Marking += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_POSITIONING:
			stAbil.ab_def_Positioning += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_TACKLE:
			stAbil.ab_def_Tackle += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_INTERCEPT:
			stAbil.ab_def_Intercept += iIncreasePoint;
			break;
		case eAbilPlayer.AB_DEF_CONCENTRATION:
			stAbil.ab_def_Concentration += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_SPEED:
			stAbil.ab_phy_Speed += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_ACCEL:
			stAbil.ab_phy_Accel += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_AGILITY:
			stAbil.ab_phy_Agility += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_BALANCE:
			stAbil.ab_phy_Balance += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_STAMINA:
			stAbil.ab_phy_Stamina += iIncreasePoint;
			break;
		case eAbilPlayer.AB_PHY_JUMP:
			stAbil.ab_phy_Jump += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_CREATIVITY:
			stAbil.ab_men_Creativity += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_VISION:
			stAbil.ab_men_Vision += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_DETERMINATION:
			stAbil.ab_men_Determination += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_DECISION:
			stAbil.ab_men_Decision += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_AGGRESSIVE:
			stAbil.ab_men_Aggressive += iIncreasePoint;
			break;
		case eAbilPlayer.AB_MEN_INFLUENCE:
			stAbil.ab_men_Influence += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_REFLEX:
			stAbil.ab_gk_Reflex += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_COMMAND:
			stAbil.ab_gk_Command += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_GOALKICK:
			stAbil.ab_gk_GoalKick += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_ONEONONE:
			stAbil.ab_gk_OneOnOne += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_HANDLING:
			stAbil.ab_gk_Handling += iIncreasePoint;
			break;
		case eAbilPlayer.AB_GK_ARIALABILITY:
			stAbil.ab_gk_ArialAbility += iIncreasePoint;
			break;
		}

	}


	/// <summary>
	/// Returns a localization key string for each ability and an empty string for any value not
	/// listed. The key is not resolved here; the caller decides whether to localize it.
	/// </summary>
	public static string GetStringAbility(eAbilPlayer eAbil)
	{
		switch (eAbil)
		{
		case eAbilPlayer.AB_ATT_PASS:
			return "$KeyString:UI_PlayerInformation_ab_7";
		case eAbilPlayer.AB_ATT_CROSS:
			return "$KeyString:UI_PlayerInformation_ab_8";
		case eAbilPlayer.AB_ATT_SHOOT:
			return "$KeyString:UI_PlayerInformation_ab_9";
		case eAbilPlayer.AB_ATT_OFFTHEBALL:
			return "$KeyString:UI_PlayerInformation_ab_10";
		case eAbilPlayer.AB_ATT_DRIBBLE:
			return "$KeyString:UI_PlayerInformation_ab_11";
		case eAbilPlayer.AB_ATT_TOUCH:
			return "$KeyString:UI_PlayerInformation_ab_12";
		case eAbilPlayer.AB_DEF_PRESSURE:
			return "$KeyString:UI_PlayerInformation_ab_13";
		case eAbilPlayer.AB_DEF_MARKING:
			return "$KeyString:UI_PlayerInformation_ab_14";
		case eAbilPlayer.AB_DEF_POSITIONING:
			return "$KeyString:UI_PlayerInformation_ab_15";
		case eAbilPlayer.AB_DEF_TACKLE:
			return "$KeyString:UI_PlayerInformation_ab_16";
		case eAbilPlayer.AB_DEF_INTERCEPT:
			return "$KeyString:UI_PlayerInformation_ab_17";
		case eAbilPlayer.AB_DEF_CONCENTRATION:
			return "$KeyString:UI_PlayerInformation_ab_18";
		case eAbilPlayer.AB_PHY_SPEED:
			return "$KeyString:UI_PlayerInformation_ab_19";
		case eAbilPlayer.AB_PHY_ACCEL:
			return "$KeyString:UI_PlayerInformation_ab_20";
		case eAbilPlayer.AB_PHY_AGILITY:
			return "$KeyString:UI_PlayerInformation_ab_21";
		case eAbilPlayer.AB_PHY_BALANCE:
			return "$KeyString:UI_PlayerInformation_ab_22";
		case eAbilPlayer.AB_PHY_STAMINA:
			return "$KeyString:UI_PlayerInformation_ab_23";
		case eAbilPlayer.AB_PHY_JUMP:
			return "$KeyString:UI_PlayerInformation_ab_24";
		case eAbilPlayer.AB_MEN_CREATIVITY:
			return "$KeyString:UI_PlayerInformation_ab_25";
		case eAbilPlayer.AB_MEN_VISION:
			return "$KeyString:UI_PlayerInformation_ab_26";
		case eAbilPlayer.AB_MEN_DETERMINATION:
			return "$KeyString:UI_PlayerInformation_ab_27";
		case eAbilPlayer.AB_MEN_DECISION:
			return "$KeyString:UI_PlayerInformation_ab_28";
		case eAbilPlayer.AB_MEN_AGGRESSIVE:
			return "$KeyString:UI_PlayerInformation_ab_29";
		case eAbilPlayer.AB_MEN_INFLUENCE:
			return "$KeyString:UI_PlayerInformation_ab_30";
		case eAbilPlayer.AB_GK_REFLEX:
			return "$KeyString:UI_PlayerInformation_ab_31";
		case eAbilPlayer.AB_GK_COMMAND:
			return "$KeyString:UI_PlayerInformation_ab_32";
		case eAbilPlayer.AB_GK_GOALKICK:
			return "$KeyString:UI_PlayerInformation_ab_33";
		case eAbilPlayer.AB_GK_ONEONONE:
			return "$KeyString:UI_PlayerInformation_ab_34";
		case eAbilPlayer.AB_GK_HANDLING:
			return "$KeyString:UI_PlayerInformation_ab_35";
		case eAbilPlayer.AB_GK_ARIALABILITY:
			return "$KeyString:UI_PlayerInformation_ab_36";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Reads the field that matches the enum value and returns 0 for an unlisted value. Its cases
	/// pair each enum value with the same field as SetAbilityData, so the before value shown in a
	/// row and a later increase refer to one field.
	/// </summary>
	public byte GetByteAbility(eAbilPlayer eAbil, T_stPlayerAbility pstAbility)
	{
		switch (eAbil)
		{
		case eAbilPlayer.AB_ATT_PASS:
			return pstAbility.ab_att_Pass;
		case eAbilPlayer.AB_ATT_CROSS:
			return pstAbility.ab_att_Cross;
		case eAbilPlayer.AB_ATT_SHOOT:
			return pstAbility.ab_att_Shoot;
		case eAbilPlayer.AB_ATT_OFFTHEBALL:
			return pstAbility.ab_att_OffTheBall;
		case eAbilPlayer.AB_ATT_DRIBBLE:
			return pstAbility.ab_att_Dribble;
		case eAbilPlayer.AB_ATT_TOUCH:
			return pstAbility.ab_att_Touch;
		case eAbilPlayer.AB_DEF_PRESSURE:
			return pstAbility.ab_def_Pressure;
		case eAbilPlayer.AB_DEF_MARKING:
			return pstAbility.ab_def_Marking;
		case eAbilPlayer.AB_DEF_POSITIONING:
			return pstAbility.ab_def_Positioning;
		case eAbilPlayer.AB_DEF_TACKLE:
			return pstAbility.ab_def_Tackle;
		case eAbilPlayer.AB_DEF_INTERCEPT:
			return pstAbility.ab_def_Intercept;
		case eAbilPlayer.AB_DEF_CONCENTRATION:
			return pstAbility.ab_def_Concentration;
		case eAbilPlayer.AB_PHY_SPEED:
			return pstAbility.ab_phy_Speed;
		case eAbilPlayer.AB_PHY_ACCEL:
			return pstAbility.ab_phy_Accel;
		case eAbilPlayer.AB_PHY_AGILITY:
			return pstAbility.ab_phy_Agility;
		case eAbilPlayer.AB_PHY_BALANCE:
			return pstAbility.ab_phy_Balance;
		case eAbilPlayer.AB_PHY_STAMINA:
			return pstAbility.ab_phy_Stamina;
		case eAbilPlayer.AB_PHY_JUMP:
			return pstAbility.ab_phy_Jump;
		case eAbilPlayer.AB_MEN_CREATIVITY:
			return pstAbility.ab_men_Creativity;
		case eAbilPlayer.AB_MEN_VISION:
			return pstAbility.ab_men_Vision;
		case eAbilPlayer.AB_MEN_DETERMINATION:
			return pstAbility.ab_men_Determination;
		case eAbilPlayer.AB_MEN_DECISION:
			return pstAbility.ab_men_Decision;
		case eAbilPlayer.AB_MEN_AGGRESSIVE:
			return pstAbility.ab_men_Aggressive;
		case eAbilPlayer.AB_MEN_INFLUENCE:
			return pstAbility.ab_men_Influence;
		case eAbilPlayer.AB_GK_REFLEX:
			return pstAbility.ab_gk_Reflex;
		case eAbilPlayer.AB_GK_COMMAND:
			return pstAbility.ab_gk_Command;
		case eAbilPlayer.AB_GK_GOALKICK:
			return pstAbility.ab_gk_GoalKick;
		case eAbilPlayer.AB_GK_ONEONONE:
			return pstAbility.ab_gk_OneOnOne;
		case eAbilPlayer.AB_GK_HANDLING:
			return pstAbility.ab_gk_Handling;
		case eAbilPlayer.AB_GK_ARIALABILITY:
			return pstAbility.ab_gk_ArialAbility;
		default:
			return 0;
		}
	}
}
