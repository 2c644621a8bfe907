using contentsBase;
using UnityEngine;

/// <summary>
/// Shows one player's training result row: injury or the ability gains, with name, info card and
/// stars. SetRefreshData writes the gains back to the player data.
/// </summary>
public class TrainingResultListDetail : MonoBehaviour {

	T_stPlayerTrainingResult	m_pResultData;
	T_stPlayerInfo				m_pPlayerData;
	
	public CreatePlayerInfoUI	PlayerInfoUI;

	public GameObject			SuccessObject;
	public GameObject			FailObject;

	public GameObject[]			ResultAbilObject;
	public UILabel[]			ResultAdd;
	public UILabel[]			ResultChange;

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
	/// Entry point for one result. It stores the result first because SetInfo reads the stored
	/// field.
	/// </summary>
	public void SetData(T_stPlayerTrainingResult pResult)
	{
		appLog.LogError("TrainingResultListDetail - SetData()");
		m_pResultData = pResult;

		SetInfo(m_pResultData);
	}

	/// <summary>
	/// The player is looked up with m_pResultData's serial, not the argument's, so SetData (or an
	/// earlier assignment of m_pResultData) has to come first. If TrainingMgr has no such player,
	/// nothing is updated, m_pPlayerData keeps its previous value, and the screen shows the
	/// previous contents.
	/// </summary>
	public void SetInfo(T_stPlayerTrainingResult pResultData)
	{
		
		T_stPlayerInfo pPlayerData = utilCommon.utilSingleTon<TrainingMgr>.Instance.GetPlayerData(m_pResultData.m_serialPlayer);
		if(null == pPlayerData)
			return;

		m_pPlayerData = pPlayerData;

		// The player card is filled before the result rows and stars so all three describe the
		// same player.
		PlayerInfoUI.SetData(pPlayerData, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		SetResultInfo(m_pResultData, pPlayerData);

		// The stored name is a localization key, so it is turned into text before being shown.
		NameLabel.text = UIDefineInfo.GetStringLocalizing(pPlayerData.m_stPlayerInfoBasic.m_strPlayerName);

		SetStar(pPlayerData);
	}

	/// <summary>
	/// An injury (m_indexInjury &gt; 0) shows only FailObject and leaves the ability rows as they
	/// were. Otherwise SuccessObject is shown and each row shows one gain.
	/// </summary>
	public void SetResultInfo(T_stPlayerTrainingResult pResultData, T_stPlayerInfo pPlayerInfo)
	{

		FailObject.SetActive(pResultData.m_indexInjury > 0);
		SuccessObject.SetActive(pResultData.m_indexInjury <= 0);

		if(pResultData.m_indexInjury > 0)
			return;

		int iAttributeCount = pResultData.m_vecTrainingResult.Length();

		// Rows beyond the number of results are hidden. Results beyond the number of rows are not
		// shown but are still applied in SetRefreshData.
		for (int iCnt=0;iCnt<ResultAbilObject.Length;iCnt++)
		{
			if(iCnt < iAttributeCount)
			{
				T_stTrainingResult pstTrainingResult = ( T_stTrainingResult ) pResultData.m_vecTrainingResult[ iCnt ];

				// GetStringAbility returns a "$KeyString:" key, not display text. Unmapped
				// abilities give an empty name.
				ResultAdd[iCnt].text = string.Format("{0} +{1}", GetStringAbility(pstTrainingResult.m_eAbilPlayer), pstTrainingResult.m_increasePoint);



				// This reads the stored ability before any gain is added. Run it before
				// SetRefreshData, or the gain is counted twice in the preview. Example: 60 with +3
				// shows "60 ▶ 63".
				int iOriginValue = GetByteAbility( pstTrainingResult.m_eAbilPlayer, pPlayerInfo.m_stAbility );
				// The sum is done in int, so the shown value may go past 255 even if the stored
				// field is a byte.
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
	/// Turns on the first iStarCount sprites and turns off the rest. A count above
	/// StarSprite.Length shows every star, and zero or less shows none.
	/// </summary>
	void SetStar(T_stPlayerInfo pPlayerInfo)
	{
		// ConvertLevel works on a field-by-field copy, so it never gets the stored ability object
		// itself.
		T_stPlayerAbility pstAbility = new T_stPlayerAbility();
		SetCloneAbilData( pPlayerInfo.m_stAbility, ref pstAbility );

		bool bGK = false;

		// Goalkeepers are rated with the goalkeeper flag, which ConvertLevel uses for its star
		// count.
		if ( UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == eBestPositionType.BestPositionTypeGK )
			bGK = true;

		int iStarCount = UIDefineInfo.ConvertLevel( pstAbility, bGK );

		for (int iCnt=0;iCnt<StarSprite.Length;iCnt++)
		{
			StarSprite[iCnt].gameObject.SetActive( iCnt < iStarCount );
		}
	}

	/// <summary>
	/// Copies all thirty ability fields one by one. An ability field added later must also be added
	/// here, or ConvertLevel would see it at its default.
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
	/// Writes the training gains and the new stamina into m_pPlayerData in place. Each call adds
	/// the increases again, so call it once per result. It needs an earlier SetData that found the
	/// player, because m_pPlayerData is only assigned there.
	/// </summary>
	public void SetRefreshData()
	{
		// Every entry in the result vector is applied, even when there are more entries than
		// ResultAbilObject rows on screen.
		for (int iCnt=0;iCnt<m_pResultData.m_vecTrainingResult.Length();iCnt++)
		{
			T_stTrainingResult result = ( T_stTrainingResult ) m_pResultData.m_vecTrainingResult[ iCnt ];

			SetAbilityData( ref m_pPlayerData.m_stAbility, result.m_eAbilPlayer, result.m_increasePoint );
		}

		// Stamina is replaced by the value from the result, not added to.
		m_pPlayerData.m_stPlayerInfoBasic.m_byStamina = m_pResultData.m_byStamina;


		netCommon.theManagerThirdParty inst = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance;
		// Object id 16 is cast to appDataMain. When it is null, the stamina time keeps its old
		// value while the stamina itself has already changed.
		appCommon.appDataMain data = (appCommon.appDataMain)inst.DataHouse.GetObject(16, 0L);
		if(null != data)
			m_pPlayerData.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = data.GetServerMinidate();



	}

	/// <summary>
	/// Must map each eAbilPlayer value to the same ability field as GetByteAbility, or the "before
	/// ▶ after" preview would describe a different stat than the one that actually grows. Values
	/// with no case add nothing.
	/// </summary>
	public void SetAbilityData(ref T_stPlayerAbility stAbil, eAbilPlayer eAbil, byte iIncreasePoint )
	{
		switch( eAbil )
		{
		case eAbilPlayer.eAbilPlayerAbility_ATT_Cross:
			stAbil.ab_att_Pass += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Crossing:
			stAbil.ab_att_Cross += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Finishing:
			stAbil.ab_att_Shoot += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_ATT_HeadingAccuracy:
			stAbil.ab_att_OffTheBall += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_ATT_LongShots:
			stAbil.ab_att_Dribble += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Marking:
			stAbil.ab_att_Touch += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_PositionRecovery:
			stAbil.ab_def_Pressure += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Push:
			stAbil.ab_def_Marking += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Shoulder:
			stAbil.ab_def_Positioning += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle:
			stAbil.ab_def_Tackle += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle2:
			stAbil.ab_def_Intercept += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Standingtackle:
			stAbil.ab_def_Concentration += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Acceleration:
			stAbil.ab_phy_Speed += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Aggression:
			stAbil.ab_phy_Accel += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agility:
			stAbil.ab_phy_Agility += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Balance:
			stAbil.ab_phy_Balance += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agression:
			stAbil.ab_phy_Stamina += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Jumping:
			stAbil.ab_phy_Jump += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Courage:
			stAbil.ab_men_Creativity += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Flair:
			stAbil.ab_men_Vision += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Leadership:
			stAbil.ab_men_Determination += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Offtheball:
			stAbil.ab_men_Decision += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Positioning:
			stAbil.ab_men_Aggressive += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Reactions:
			stAbil.ab_men_Influence += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_Finishing:
			stAbil.ab_gk_Reflex += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_HeadingAccuracy:
			stAbil.ab_gk_Command += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_LongShots:
			stAbil.ab_gk_GoalKick += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_Marking:
			stAbil.ab_gk_OneOnOne += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_Positioning:
			stAbil.ab_gk_Handling += iIncreasePoint;
			break;
		case eAbilPlayer.eAbilPlayerAbility_GK_Reactions:
			stAbil.ab_gk_ArialAbility += iIncreasePoint;
			break;
		}

	}


	public static string GetStringAbility(eAbilPlayer eAbil)
	{
		switch (eAbil)
		{
		case eAbilPlayer.eAbilPlayerAbility_ATT_Cross:
			return "$KeyString:UI_PlayerInformation_ab_7";
		case eAbilPlayer.eAbilPlayerAbility_ATT_Crossing:
			return "$KeyString:UI_PlayerInformation_ab_8";
		case eAbilPlayer.eAbilPlayerAbility_ATT_Finishing:
			return "$KeyString:UI_PlayerInformation_ab_9";
		case eAbilPlayer.eAbilPlayerAbility_ATT_HeadingAccuracy:
			return "$KeyString:UI_PlayerInformation_ab_10";
		case eAbilPlayer.eAbilPlayerAbility_ATT_LongShots:
			return "$KeyString:UI_PlayerInformation_ab_11";
		case eAbilPlayer.eAbilPlayerAbility_ATT_Marking:
			return "$KeyString:UI_PlayerInformation_ab_12";
		case eAbilPlayer.eAbilPlayerAbility_DEF_PositionRecovery:
			return "$KeyString:UI_PlayerInformation_ab_13";
		case eAbilPlayer.eAbilPlayerAbility_DEF_Push:
			return "$KeyString:UI_PlayerInformation_ab_14";
		case eAbilPlayer.eAbilPlayerAbility_DEF_Shoulder:
			return "$KeyString:UI_PlayerInformation_ab_15";
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle:
			return "$KeyString:UI_PlayerInformation_ab_16";
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle2:
			return "$KeyString:UI_PlayerInformation_ab_17";
		case eAbilPlayer.eAbilPlayerAbility_DEF_Standingtackle:
			return "$KeyString:UI_PlayerInformation_ab_18";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Acceleration:
			return "$KeyString:UI_PlayerInformation_ab_19";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Aggression:
			return "$KeyString:UI_PlayerInformation_ab_20";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agility:
			return "$KeyString:UI_PlayerInformation_ab_21";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Balance:
			return "$KeyString:UI_PlayerInformation_ab_22";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agression:
			return "$KeyString:UI_PlayerInformation_ab_23";
		case eAbilPlayer.eAbilPlayerAbility_PHY_Jumping:
			return "$KeyString:UI_PlayerInformation_ab_24";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Courage:
			return "$KeyString:UI_PlayerInformation_ab_25";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Flair:
			return "$KeyString:UI_PlayerInformation_ab_26";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Leadership:
			return "$KeyString:UI_PlayerInformation_ab_27";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Offtheball:
			return "$KeyString:UI_PlayerInformation_ab_28";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Positioning:
			return "$KeyString:UI_PlayerInformation_ab_29";
		case eAbilPlayer.eAbilPlayerAbility_MEN_Reactions:
			return "$KeyString:UI_PlayerInformation_ab_30";
		case eAbilPlayer.eAbilPlayerAbility_GK_Finishing:
			return "$KeyString:UI_PlayerInformation_ab_31";
		case eAbilPlayer.eAbilPlayerAbility_GK_HeadingAccuracy:
			return "$KeyString:UI_PlayerInformation_ab_32";
		case eAbilPlayer.eAbilPlayerAbility_GK_LongShots:
			return "$KeyString:UI_PlayerInformation_ab_33";
		case eAbilPlayer.eAbilPlayerAbility_GK_Marking:
			return "$KeyString:UI_PlayerInformation_ab_34";
		case eAbilPlayer.eAbilPlayerAbility_GK_Positioning:
			return "$KeyString:UI_PlayerInformation_ab_35";
		case eAbilPlayer.eAbilPlayerAbility_GK_Reactions:
			return "$KeyString:UI_PlayerInformation_ab_36";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Reads the current value of the field that SetAbilityData raises for the same eAbilPlayer.
	/// Values with no case return 0, so their preview starts at 0.
	/// </summary>
	public byte GetByteAbility(eAbilPlayer eAbil, T_stPlayerAbility pstAbility)
	{
		switch (eAbil)
		{
		case eAbilPlayer.eAbilPlayerAbility_ATT_Cross:
			return pstAbility.ab_att_Pass;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Crossing:
			return pstAbility.ab_att_Cross;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Finishing:
			return pstAbility.ab_att_Shoot;
		case eAbilPlayer.eAbilPlayerAbility_ATT_HeadingAccuracy:
			return pstAbility.ab_att_OffTheBall;
		case eAbilPlayer.eAbilPlayerAbility_ATT_LongShots:
			return pstAbility.ab_att_Dribble;
		case eAbilPlayer.eAbilPlayerAbility_ATT_Marking:
			return pstAbility.ab_att_Touch;
		case eAbilPlayer.eAbilPlayerAbility_DEF_PositionRecovery:
			return pstAbility.ab_def_Pressure;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Push:
			return pstAbility.ab_def_Marking;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Shoulder:
			return pstAbility.ab_def_Positioning;
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle:
			return pstAbility.ab_def_Tackle;
		case eAbilPlayer.eAbilPlayerAbility_DEF_SlidingTackle2:
			return pstAbility.ab_def_Intercept;
		case eAbilPlayer.eAbilPlayerAbility_DEF_Standingtackle:
			return pstAbility.ab_def_Concentration;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Acceleration:
			return pstAbility.ab_phy_Speed;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Aggression:
			return pstAbility.ab_phy_Accel;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agility:
			return pstAbility.ab_phy_Agility;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Balance:
			return pstAbility.ab_phy_Balance;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Agression:
			return pstAbility.ab_phy_Stamina;
		case eAbilPlayer.eAbilPlayerAbility_PHY_Jumping:
			return pstAbility.ab_phy_Jump;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Courage:
			return pstAbility.ab_men_Creativity;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Flair:
			return pstAbility.ab_men_Vision;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Leadership:
			return pstAbility.ab_men_Determination;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Offtheball:
			return pstAbility.ab_men_Decision;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Positioning:
			return pstAbility.ab_men_Aggressive;
		case eAbilPlayer.eAbilPlayerAbility_MEN_Reactions:
			return pstAbility.ab_men_Influence;
		case eAbilPlayer.eAbilPlayerAbility_GK_Finishing:
			return pstAbility.ab_gk_Reflex;
		case eAbilPlayer.eAbilPlayerAbility_GK_HeadingAccuracy:
			return pstAbility.ab_gk_Command;
		case eAbilPlayer.eAbilPlayerAbility_GK_LongShots:
			return pstAbility.ab_gk_GoalKick;
		case eAbilPlayer.eAbilPlayerAbility_GK_Marking:
			return pstAbility.ab_gk_OneOnOne;
		case eAbilPlayer.eAbilPlayerAbility_GK_Positioning:
			return pstAbility.ab_gk_Handling;
		case eAbilPlayer.eAbilPlayerAbility_GK_Reactions:
			return pstAbility.ab_gk_ArialAbility;
		default:
			return 0;
		}
	}
}
