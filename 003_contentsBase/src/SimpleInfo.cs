using UnityEngine;
using contentsBase;

/// <summary>
/// The big player card (photo, frame, year + name, age, nation, best positions, grade stars, the
/// two skill sockets and the five category averages). Used alone in lists and as the front of
/// pnl_PlayerInfo / the detail screen. Every widget is optional, so smaller card prefabs can leave
/// the ones they don't draw empty.
/// </summary>
public class SimpleInfo : MonoBehaviour
{
	public TextureFromBundle	comPlayerImg;
	public UISprite				comPlayerFrame;
	public UILabel				comYearName;
	public UILabel				comAge;
	public UILabel				comPosition;
	public UILabel				comFoot;
	public UILabel				comPrice;
	public TextureFromBundle	comNation;
	public TotalAverageStar10	comTotalAverage;

	public UISprite				comSkillSocket1;
	public UISprite				comSkillLevel1;
	public UISprite				comSkillSocket2;
	public UISprite				comSkillLevel2;

	public UILabel				comAbilityAtk;
	public UILabel				comAbilityDef;
	public UILabel				comAbilityPhy;
	public UILabel				comAbilityMen;
	public UILabel				comAbilityGK;

	public bool					m_bBigImage = true;

	public T_stPlayerInfo		m_pPlayerInfo;
	public bool					m_bMatchLive = false;

	public void SetData(T_stPlayerInfo pPlayerInfo, bool bMatchLive = false)
	{
		if (null == pPlayerInfo)
		{
			appLog.LogError("SimpleInfo.SetData : pPlayerInfo is null");
			return;
		}

		m_pPlayerInfo = pPlayerInfo;
		m_bMatchLive = bMatchLive;

		T_stPlayerInfoBasic pBasic = pPlayerInfo.m_stPlayerInfoBasic;

		UIDefineInfo.SetPlayerImg(comPlayerImg, pBasic.m_indexLicensePlayer, m_bBigImage, pBasic.m_ePlayerType);
		if (null != comPlayerFrame)
			comPlayerFrame.spriteName = UIDefineInfo.GetPlayerFrameSpriteName(pBasic.m_ePlayerType, m_bBigImage);

		UpdateUI_PlayerName(pPlayerInfo.m_wYear, pBasic.m_strPlayerName);

		if (null != comAge)
			comAge.text = GetAge(pPlayerInfo).ToString();

		if (null != comNation)
			comNation.SetTextureRuntime(UIDefineInfo.GetNation(pPlayerInfo.m_nProtoNation));

		if (null != comPosition)
		{
			UIDefineInfo.PositionType eBest = UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition);
			comPosition.text = UIDefineInfo.ConvertBest3PositionToString(eBest, pPlayerInfo.m_stPosition);
			comPosition.color = UIDefineInfo.ConvertToColorPosition(eBest);
		}

		SetFoot(pPlayerInfo.m_eFoot);

		if (null != comPrice)
			comPrice.text = UIDefineInfo.GetUIMoney(pPlayerInfo.m_nPrice);

		if (null != comTotalAverage)
		{
			comTotalAverage.SetTotalAverage(PlayerFunction.GetPlayerGrade(pBasic.m_fAvgAbility), false);
			comTotalAverage.SetDisable(false);
		}

		SetSkill(pPlayerInfo.m_vecPlayerSkill);

		bool bGK = UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK;
		T_stPlayerAbility stAbility = pPlayerInfo.m_stAbility;
		SetAbility(
			(stAbility.ab_att_Pass + stAbility.ab_att_Cross + stAbility.ab_att_Shoot + stAbility.ab_att_OffTheBall + stAbility.ab_att_Dribble + stAbility.ab_att_Touch) / 6.0f,
			(stAbility.ab_def_Concentration + stAbility.ab_def_Intercept + stAbility.ab_def_Marking + stAbility.ab_def_Positioning + stAbility.ab_def_Pressure + stAbility.ab_def_Tackle) / 6.0f,
			(stAbility.ab_phy_Accel + stAbility.ab_phy_Agility + stAbility.ab_phy_Balance + stAbility.ab_phy_Jump + stAbility.ab_phy_Speed + stAbility.ab_phy_Stamina) / 6.0f,
			(stAbility.ab_men_Aggressive + stAbility.ab_men_Creativity + stAbility.ab_men_Decision + stAbility.ab_men_Determination + stAbility.ab_men_Influence + stAbility.ab_men_Vision) / 6.0f,
			(stAbility.ab_gk_ArialAbility + stAbility.ab_gk_Command + stAbility.ab_gk_GoalKick + stAbility.ab_gk_Handling + stAbility.ab_gk_OneOnOne + stAbility.ab_gk_Reflex) / 6.0f,
			bGK);
	}

	/// <summary>
	/// Cards of other teams' players (CPT_PLAYER_UB_RS_INFO_CARD) carry no single ratings, only the
	/// category averages and the skills, so these overwrite what SetData drew from the empty
	/// ability struct.
	/// </summary>
	public void SetAbliltyData(T_stPlayerCardInfo_Big pCardInfo)
	{
		if (null == pCardInfo)
			return;

		if (null != comAge)
			comAge.text = pCardInfo.m_stPlayerInfoBasic.m_byAge.ToString();
		if (null != comPrice)
			comPrice.text = UIDefineInfo.GetUIMoney(pCardInfo.m_nPrice);

		SetSkill(pCardInfo.m_vecPlayerSkill);

		bool bGK = UIDefineInfo.ConvertBestPosition(pCardInfo.m_stPosition) == UIDefineInfo.PositionType.GK;
		T_stPlayerAvgCategory avg = pCardInfo.m_stPlayerAvgCategory;
		SetAbility(avg.m_fAttAvg, avg.m_fDefAvg, avg.m_fPhyAvg, avg.m_fMenAvg, avg.m_fGkAvg, bGK);
	}

	/// <summary>
	/// Redraws the name line (after a name change), coloured by the licence grade of the card.
	/// </summary>
	public void UpdateUI_PlayerName(int nYear, string strName)
	{
		if (null == comYearName)
			return;

		UIDefineInfo.LicensePlayerCardGrade eGrade = UIDefineInfo.LicensePlayerCardGrade.Normal;
		if (null != m_pPlayerInfo)
			eGrade = UIDefineInfo.GetPlayerCardGrade(m_pPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer);

		comYearName.text = UIDefineInfo.SetYearPlayerName(nYear, strName, comYearName, eGrade);
	}

	private int GetAge(T_stPlayerInfo pPlayerInfo)
	{
		// Special players keep their stored age; the others age with the seasons.
		if (pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_etc)
			return pPlayerInfo.m_stPlayerInfoBasic.m_byAge;

		appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (null == pMainData)
			return pPlayerInfo.m_stPlayerInfoBasic.m_byAge;

		return PlayerFunction.GetPlayerAge(pPlayerInfo, pMainData.GetSerialSeason());
	}

	private void SetFoot(ePlayerFoot eFoot)
	{
		if (null == comFoot)
			return;

		switch (eFoot)
		{
		case ePlayerFoot.ePlayerFoot_Right:	comFoot.text = "Right";			break;
		case ePlayerFoot.ePlayerFoot_Left:	comFoot.text = "Left";			break;
		case ePlayerFoot.ePlayerFoot_Both:	comFoot.text = "Right & Left";	break;
		default:							comFoot.text = "-";				break;
		}
	}

	/// <summary>
	/// The first two skills go into the two sockets (card-size icons, "_Card" sprites); an empty
	/// socket is hidden.
	/// </summary>
	private void SetSkill(utilCommon.packetVector vecSkill)
	{
		SetSkillSocket(vecSkill, 0, comSkillSocket1, comSkillLevel1);
		SetSkillSocket(vecSkill, 1, comSkillSocket2, comSkillLevel2);
	}

	private void SetSkillSocket(utilCommon.packetVector vecSkill, int nIndex, UISprite sprIcon, UISprite sprLevel)
	{
		T_stPlayerSkill stSkill = null;
		if (null != vecSkill && nIndex < vecSkill.Length())
			stSkill = vecSkill[nIndex] as T_stPlayerSkill;

		hdPlayerSkillAbility pSkillData = null;
		if (null != stSkill && 0 != stSkill.m_indexPlayerSkill)
			pSkillData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_PlayerSkillAbility, stSkill.m_indexPlayerSkill) as hdPlayerSkillAbility;

		bool bShow = null != pSkillData;
		if (null != sprIcon)
		{
			sprIcon.gameObject.SetActive(bShow);
			if (bShow)
			{
				sprIcon.spriteName = pSkillData.m_strImg + "_Card";
				sprIcon.alpha = 1.0f;
			}
		}
		if (null != sprLevel)
		{
			sprLevel.gameObject.SetActive(bShow);
			if (bShow)
			{
				sprLevel.spriteName = "Icon_Skill_Text_Card_" + stSkill.m_bySkillLevel;
				sprLevel.alpha = 1.0f;
			}
		}
	}

	/// <summary>
	/// Category averages; a goalkeeper shows "-" for attack and defence, a field player for GK.
	/// </summary>
	private void SetAbility(float fAtk, float fDef, float fPhy, float fMen, float fGK, bool bGK)
	{
		SetAbilityLabel(comAbilityAtk, fAtk, !bGK);
		SetAbilityLabel(comAbilityDef, fDef, !bGK);
		SetAbilityLabel(comAbilityPhy, fPhy, true);
		SetAbilityLabel(comAbilityMen, fMen, true);
		SetAbilityLabel(comAbilityGK, fGK, bGK);
	}

	private void SetAbilityLabel(UILabel label, float fValue, bool bShow)
	{
		if (null == label)
			return;

		label.text = bShow ? Mathf.RoundToInt(fValue).ToString() : "-";
		label.color = bShow ? UIDefineInfo.TransStatusColor(Mathf.RoundToInt(fValue)) : Color.white;
	}
}
