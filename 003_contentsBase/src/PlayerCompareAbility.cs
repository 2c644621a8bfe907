/*
 * Fills the ability page of the comparison. The stats block and both player cards get their data,
 * and each side's experience level label and gauge are set. Awake saves each gauge's full x scale.
 * SetExp later scales the gauge against that saved width, so Awake has to run before SetData.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using System;

// 선수 비교 정보..
public class PlayerCompareAbility : MonoBehaviour 
{
	// 컴포넌트..
	public PlayerCompareAbilityStats 				comAbilityStats = null;

	public CreatePlayerInfoUI						comLefPlayerInfo = null;
	public CreatePlayerInfoUI						comRightPlayerInfo = null;

	public UILabel									comLeftExpLevel = null;
	public UILabel									comRightExpLevel = null;

	public GameObject								gobLeftExpBar = null;
	public GameObject								gobRightExpBar = null;

	/// <summary>
	/// Public, but Awake overwrites whatever the inspector holds with the bar's starting x scale.
	/// </summary>
	public float									m_fLeftExpGaugeFullSize = 0f;
	public float									m_fRightExpGaugeFullSize = 0f;

	private	void	Awake()
	{
		m_fLeftExpGaugeFullSize		= gobLeftExpBar.transform.localScale.x;
		m_fRightExpGaugeFullSize	= gobRightExpBar.transform.localScale.x;
	}

	/// <summary>
	/// The same GK flag picks the stat categories for both sides.
	/// </summary>
	public void SetData(T_stPlayerInfo pLeftPlayerData, T_stPlayerInfo pRightPlayerData, bool bGK)
	{
		comAbilityStats.SetData(pLeftPlayerData, pRightPlayerData, bGK);

		comLefPlayerInfo.SetData(pLeftPlayerData, false,null,false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
		comRightPlayerInfo.SetData(pRightPlayerData, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		SetExp(pLeftPlayerData, comLeftExpLevel, gobLeftExpBar, m_fLeftExpGaugeFullSize);
		SetExp(pRightPlayerData, comRightExpLevel, gobRightExpBar, m_fRightExpGaugeFullSize);

	}

	/// <summary>
	/// Below level 10 the gauge fill is m_nExp divided by the experience needed for the next level.
	/// From level 10 up it stays full. For example, level 3 with 150 of 600 needed gives 0.25 of
	/// the full width. The fill is capped at 1 and floored at 0, and the bar is hidden at zero
	/// width.
	/// </summary>
	private void SetExp(T_stPlayerInfo pPlayerData, UILabel comExpLevel, GameObject gobExpBar, float fExpGaugeFullSize)
	{
		comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString();

        float	fExpPercent = 1;

		if( pPlayerData.m_byExperienceLevel < 10 )
		{
			appLog.LogWarning("iTargetLv = " + (pPlayerData.m_byExperienceLevel + 1));
			appLog.LogWarning("iGenius = " + pPlayerData.m_stPlayerTalent.ab_tal_Genius);

			// Both branches give level + 1 (level 0 gives 1).
			int	iTargetLv = pPlayerData.m_byExperienceLevel == 0 ? 1 : Convert.ToInt32(pPlayerData.m_byExperienceLevel) + 1;
			int	iGenius = pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0 ? 0 : Convert.ToInt32(pPlayerData.m_stPlayerTalent.ab_tal_Genius);

			int	iMaxExp = UIDefineInfo.CalculateNextLvExp(iTargetLv, iGenius);
			fExpPercent = (float)pPlayerData.m_nExp / iMaxExp;

			appLog.LogWarning("Max Exp = " + iMaxExp.ToString());
			appLog.LogWarning("Cur Exp = " + pPlayerData.m_nExp.ToString());
		}

		appLog.LogWarning("Per Exp = " + fExpPercent);
		
		if (fExpPercent > 1f)
		{
			appLog.LogError("경험치바 터짐 임시 막기");
			fExpPercent = 1f;
		}
		
		Vector3 vScale = gobExpBar.transform.localScale;
		vScale.x = fExpGaugeFullSize * fExpPercent;
		if( vScale.x < 0 )
		{
			appLog.LogError("경험치바 -로 터짐 임시 막기");
			vScale.x = 0;
		}
		gobExpBar.transform.localScale = vScale;
		// The bar is hidden at zero width, e.g. with no experience.
		gobExpBar.gameObject.SetActive(gobExpBar.transform.localScale.x > 0);
	}
}
