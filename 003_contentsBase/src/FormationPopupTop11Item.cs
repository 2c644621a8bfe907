/*
 * Fills a starting-eleven marker with the player's slot name, a uniform colour, a stamina bar and
 * an injury icon. Awake records the bar's prefab width, and SetData scales the bar against it.
 * Values depend on the line-up type: match line-ups use the stored stamina and any injury index,
 * while other line-ups compute stamina from the server date and count an injury only until its end
 * date. Players whose status is not normal get a grey uniform and a blank name, and the bar and
 * icon are left as cloned.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using netCommon;
using utilCommon;

public class FormationPopupTop11Item : FormationPopupItemBase
{
	enum eFormationPopupItemUniformType
	{
		GK = 0,
		Basic,
		Empty,
	}

	public UILabel comLocation;
	public UISprite comUniform;

	public GameObject gobStaminaBar;
	public GameObject gobInjury;

	private float m_fStaminaFullSize;

	public override void SetData(T_stPlayerInfo pPlayerData)
	{
		appLog.Log("FormationPopupTop11Item Setdata");
		base.SetData(pPlayerData);

		eLocationPlayer emLocation = UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
		comLocation.text = UIDefineInfo.GetStringLocation(emLocation);

		if (eStatusPlayer.eStatusPlayer_Normal != m_pPlayerData.m_eStatusPlayer)
		{
			comUniform.color = GetColorUniform(eFormationPopupItemUniformType.Empty);
			comName.text = string.Empty;
			return;
		}
		comUniform.color = GetColorUniform(emLocation);

		appDataMain AppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Main, 0);

		if (null == AppDataMain)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		appDataPlayer AppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Player, 0);

		if (null == AppDataPlayer)
		{
			appLog.LogError("전술 선수 정보에러 에러");
			return;
		}

		Vector3 vecScale = gobStaminaBar.transform.localScale;
		// The bar colour always comes from this value, while its width comes from the stamina
		// chosen in the branch below.
		byte byStamina = UIDefineInfo.GetPlayerStamina(pPlayerData);

		if (UIDefineInfo.eTeamLineUpType.Match == AppDataPlayer.m_eTeamLineUpType)
		{
			// Width is a share of the full width; for example, a full width of 200 and a stamina
			// of 75 give 200 * 75 / 100 = 150.
			vecScale.x = m_fStaminaFullSize * pPlayerData.m_stPlayerInfoBasic.m_byStamina / 100;
		}
		else
		{
			vecScale.x = m_fStaminaFullSize * PlayerFunction.GetPlayerStamina(pPlayerData, AppDataMain.GetServerMinidate()) / 100;
		}

		gobStaminaBar.transform.localScale = vecScale;
		gobStaminaBar.GetComponent<UISprite>().color = UIDefineInfo.GetStaminaColor(byStamina);


		// The icon is only ever switched on here; when no injury applies, it keeps whatever state
		// it was cloned with.
		if (UIDefineInfo.eTeamLineUpType.Match == AppDataPlayer.m_eTeamLineUpType)
		{
			if (0 != m_pPlayerData.m_indexProtoInjury)
			{
				gobInjury.SetActive(true);
			}
		}
		else
		{
			if (0 != m_pPlayerData.m_indexProtoInjury && m_pPlayerData.m_stInjuryEndDate > AppDataMain.GetServerMinidate())
			{
				gobInjury.SetActive(true);
			}
		}
			
	}

	/// <summary>
	/// LOC_START gets the GK colour and every other starting slot the basic colour; substitute
	/// slots and any other value log an error and give black.
	/// </summary>
	private Color GetColorUniform(eLocationPlayer eLocation)
	{
		switch (eLocation)
		{
		case eLocationPlayer.LOC_START: return GetColorUniform(eFormationPopupItemUniformType.GK);
		case eLocationPlayer.LOC_DL: 
		case eLocationPlayer.LOC_DCL: 
		case eLocationPlayer.LOC_DCC: 
		case eLocationPlayer.LOC_DCR: 
		case eLocationPlayer.LOC_DR:
		case eLocationPlayer.LOC_DML: 
		case eLocationPlayer.LOC_DMCL: 
		case eLocationPlayer.LOC_DMCC: 
		case eLocationPlayer.LOC_DMCR: 
		case eLocationPlayer.LOC_DMR:
		case eLocationPlayer.LOC_ML: 
		case eLocationPlayer.LOC_MCL: 
		case eLocationPlayer.LOC_MCC: 
		case eLocationPlayer.LOC_MCR: 
		case eLocationPlayer.LOC_MR:
		case eLocationPlayer.LOC_AML: 
		case eLocationPlayer.LOC_AMCL: 
		case eLocationPlayer.LOC_AMCC: 
		case eLocationPlayer.LOC_AMCR: 
		case eLocationPlayer.LOC_AMR:
		case eLocationPlayer.LOC_FL: 
		case eLocationPlayer.LOC_FCL: 
		case eLocationPlayer.LOC_FCC: 
		case eLocationPlayer.LOC_FCR: 
		case eLocationPlayer.LOC_FR:
			return GetColorUniform(eFormationPopupItemUniformType.Basic);
		default:
			appLog.LogError("eLocationPlayer값이 올바르지않습니다. : " + eLocation);
			return UIDefineInfo.GetUIColor(0, 0, 0);
		}
	}

	private Color GetColorUniform(eFormationPopupItemUniformType type)
	{
		switch (type)
		{
		case eFormationPopupItemUniformType.GK: return UIDefineInfo.GetUIColor(255, 198, 0);
		case eFormationPopupItemUniformType.Basic: return UIDefineInfo.GetUIColor(0, 90, 255);
		case eFormationPopupItemUniformType.Empty: return UIDefineInfo.GetUIColor(120, 120, 120);
		default: appLog.LogError("eFormationPopupItemUniformType값이 올바르지않습니다. : " + type); return UIDefineInfo.GetUIColor(0, 0, 0);
		}
	}

	protected override void OnClick()
	{
		base.OnClick();
	}

	/// <summary>
	/// Reads the bar's width before SetData rescales it; SetData treats this width as 100 percent
	/// stamina.
	/// </summary>
	void Awake()
	{
		m_fStaminaFullSize = gobStaminaBar.transform.localScale.x;
	}
}
