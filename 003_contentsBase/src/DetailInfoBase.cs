/*
 * Fills a player detail panel from one T_stPlayerInfo record. SetData writes the physical data,
 * nation, club, match record, stamina, satisfaction, injury countdown, contract and retirement
 * labels. It then shows or hides the name-change, quick skill/talent and position widgets,
 * depending on which UI screens are open and whether the player belongs to the user's own team.
 * The record and the live-match flag are kept so UpdateUI can rerun SetData with the same inputs.
 * The two TransferMarket callbacks close a popup and raise a confirmation alert.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using contentsBase;

public class DetailInfoBase : MonoBehaviour 
{
	//DetailPopupObject//------------------------------------------------------
	public DetailInfoTrade comTradePopup;
	//TransferMarket
	public DetailInfoTransfer comTransferPopup;
	//TransferMarket//------------------------------------------------------

	public UISprite 	comPosType_Top;
	public UISprite 	comPosType_Mid2;
	public UISprite 	comPosType_Bottom;

	public UILabel		comAge;
	public UILabel		comHeight;
	public UILabel		comWeight;
	public UILabel		comFoot;
	public UILabel		comNation;
	public UILabel		comBackNumber;
	public UILabel		comFans;
	public UILabel		comTeam;
	public UILabel		comMatchCount;
	public UILabel		comRating;
	public UILabel		comYellowCard;
	public UILabel		comRedCard;
	public UILabel		comStamina;
	public UILabel		comSatisfaction;
	public UILabel		comTitleInjury;
	public UILabel		comInjury;

	public GameObject m_pBottom;

	public UILabel comPay;
	public UILabel comRetirementDay;

	/// <summary>
	/// Record from the last SetData call; UpdateUI redraws from it, and the own-team check near the
	/// end of SetData reads it.
	/// </summary>
	private T_stPlayerInfo m_pPlayerData;
	/// <summary>
	/// Live-match flag from the last SetData call; it decides whether stamina is shown raw or
	/// computed.
	/// </summary>
	private bool m_bMatchLive;

	public BoxCollider colNameChangeBtn;
	public GameObject gobNameChangeIcon;

	public UILabel lbl_NameChange;

	public UISprite[] arrPosition;

 

	public GameObject gobQuickSkill;
	public GameObject gobQuickTalant;

	/// <summary>
	/// Both arguments are stored before any early return, so UpdateUI can redraw even if an earlier
	/// call stopped partway when data was missing.
	/// </summary>
	public void SetData( T_stPlayerInfo pPlayerData, bool bMatchLive = false)
	{
		m_bMatchLive = bMatchLive;
		m_pPlayerData = pPlayerData;
		// All three position-type sprites take the single color of the player's best position.
		UIDefineInfo.PositionType eBestPosition = UIDefineInfo.ConvertBestPosition(pPlayerData);
		Color bestPositionColor = UIDefineInfo.GetDetailInfoPositionTypeColor(eBestPosition);
		comPosType_Top.color = bestPositionColor;
		comPosType_Mid2.color = bestPositionColor;
		comPosType_Bottom.color = bestPositionColor;
		//--------------------------------------------------

		appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		// Main data supplies the current season and server date used for age, stamina, injury and
		// contract; without it no label below this point is written.
		if ( pMainData == null )
		{
			appLog.LogError("appDataMain ������ �����ϴ�.");
			return;
		}
		byte n8Age;
		// Players of the etc kind show their stored age; every other kind has its age computed
		// from the current season.
		if (pPlayerData.m_ePlayerKind == ePlayerKind.ePlayerKind_etc)
		{
			n8Age = pPlayerData.m_stPlayerInfoBasic.m_byAge;
		}
		else
		{
			n8Age = PlayerFunction.GetPlayerAge(pPlayerData, pMainData.GetSerialSeason());
		}
		comAge.text = n8Age.ToString();
		// The unit is a literal inside the format, so 182 becomes "182cm".
		comHeight.text = pPlayerData.m_byHeight.ToString("0cm");
		comWeight.text = pPlayerData.m_byWeight.ToString("0kg");
		if(pPlayerData.m_eFoot == ePlayerFoot.ePlayerFoot_Right)
			comFoot.text = "Right";
		else if(pPlayerData.m_eFoot == ePlayerFoot.ePlayerFoot_Left)
			comFoot.text = "Left";
		else if(pPlayerData.m_eFoot == ePlayerFoot.ePlayerFoot_Both)
			comFoot.text = "Right & Left";
		else
			comFoot.text = "-";
		comNation.text = UIDefineInfo.GetNationFullEnglishName(pPlayerData.m_nProtoNation);
		comBackNumber.text = "No."+""+pPlayerData.m_byUniformNumber.ToString();

		// "###,##0" groups thousands and still prints "0" for no fans, e.g. 12345 becomes
		// "12,345".
		comFans.text = pPlayerData.m_nFanCount.ToString("###,##0");
appLog.LogWarning("������ȣ��ȣ��ȣ : "+pPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);
		// A license index of 0 shows "-"; otherwise the club name is found through the license
		// record's club index in base data.
		if(pPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer == 0)
		{
			comTeam.text = "-";
		}
		else
		{
			hdLicensePlayer phdLicensePlayer = (hdLicensePlayer)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, pPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);

appLog.LogWarning("phdLicensePlayer.m_indexClub : "+phdLicensePlayer.m_indexClub);

			hdNationClub phdNationClub = (hdNationClub)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_NationClub, phdLicensePlayer.m_indexClub);

appLog.LogWarning("phdNationClub : "+phdNationClub);

			comTeam.text = phdNationClub.m_strClubName;
		}

		comMatchCount.text = pPlayerData.m_nMatchs.ToString();
		// The rating total is divided by the match count to give an average, e.g. 22.5 over 3
		// matches shows "7.5". Zero matches shows "0.0" instead of dividing by zero.
		comRating.text = pPlayerData.m_nMatchs != 0 ? 
			(pPlayerData.m_fRating / pPlayerData.m_nMatchs).ToString("0.0") : "0.0"; 
		// In a live match the stored stamina is shown as is; otherwise it is computed against the
		// current server date.
		if(bMatchLive)
		{
			comStamina.text = pPlayerData.m_stPlayerInfoBasic.m_byStamina.ToString();
		}
		else
		{
			comStamina.text = PlayerFunction.GetPlayerStamina(pPlayerData, pMainData.GetServerMinidate()).ToString();
		}

		hdPlayerSatisfactionGrade phdSatisfactionGrade;

		// The satisfaction value is mapped to a grade record, and the grade's name is shown.
		phdSatisfactionGrade = UIDefineInfo.GetSatisfactionGrade(pPlayerData.m_bySatisfaction);
		comSatisfaction.text = phdSatisfactionGrade.m_strName;

	// An injury is shown only when an injury index is set and its end date is still after the
	// server date; otherwise the text is "-" in white and the injury title stays visible.
	if(pPlayerData.m_indexProtoInjury != 0)
	{
			if(pPlayerData.m_stInjuryEndDate > pMainData.GetServerMinidate())
			{
			hdPlayerInjury pHDinjury = (hdPlayerInjury)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_PlayerInjury, Convert.ToUInt16(pPlayerData.m_indexProtoInjury));
			if(pHDinjury == null)
			{
				appLog.LogError("hdPlayerInjury�� ã�� �� �����ϴ�.");
				return;
			}
			string strInjuryName = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(pHDinjury.m_strInjuryName);

			T_MINIDATETIME now = pMainData.GetServerMinidate();
			 
				// Remaining injury time in seconds. 200000 s is 2 full days of 86400 s, so days
				// are shown. 7200 s gives 0 days, so 2 hours are shown instead, and anything under
				// an hour is shown as 1 hour.
				double param = T_MINIDATETIME.DateDiff("s", now, pPlayerData.m_stInjuryEndDate);
				int nDay = (int)(param / 86400);
				if (nDay > 0)
				{
					comInjury.text = string.Format("{0}({1}{2})", strInjuryName, nDay, UIDefineInfo.GetStringLocalizing("$KeyString:UI_Friend_menu_19"));
				}
				else
				{
					int nHour = (int)(param / 3600);
					if (nHour == 0) { nHour = 1; }
					
					comInjury.text = string.Format("{0}({1}{2})", strInjuryName, nHour, UIDefineInfo.GetStringLocalizing("$KeyString:UI_Friend_menu_18"));
				}
				// An active injury is drawn in red, and the title label is hidden while the
				// countdown text shows.
				comInjury.color = UIDefineInfo.GetUIColor(255f, 0f, 0f);
				comTitleInjury.gameObject.SetActive(false);
			}
			else
			{
				comInjury.text = "-";
				comInjury.color = UIDefineInfo.GetUIColor(255f, 255f, 255f);
				comTitleInjury.gameObject.SetActive(true);
			}
	}
	else
	{
		comInjury.text = "-";
		comInjury.color = UIDefineInfo.GetUIColor(255f, 255f, 255f);
		comTitleInjury.gameObject.SetActive(true);
	}
		
		// Seasons left are counted inclusively from the dormant season if one is set, else from
		// the current season. With contract end 12 and current season 10, the result is 3 and
		// "3YR" is shown. A result of 0 or less shows a localization key instead.
		int n32RemainSeason = (pPlayerData.m_nContractEndSeason - (pPlayerData.m_stPlayerInfoBasic.m_serialSeasonDormant == 0? pMainData.GetSerialSeason() : pPlayerData.m_stPlayerInfoBasic.m_serialSeasonDormant)) + 1;
		string strContract;
		if (0 < n32RemainSeason)
		{
        	strContract = string.Format("{0}{1}", n32RemainSeason, "YR");
		}
		else
		{
			strContract = "$KeyString:Interview_Title_115";
		}

		// The salary and contract share one label, e.g. 1500000 with 3 seasons left gives "$
		// 1,500,000 / 3YR".
		comPay.text = string.Format("{0} / {1}", pPlayerData.m_nAnnualSalary.ToString("$ ###,##0"), strContract);
		//---------------------------------------------------------------------

appLog.Log(pPlayerData.m_stPlayerInfoBasic.m_strPlayerName+" m_serialSeasonDormant : "+pPlayerData.m_stPlayerInfoBasic.m_serialSeasonDormant+" pMainData.GetSerialSeason() : "+pMainData.GetSerialSeason()+" pPlayerData.m_nContractEndSeason : "+pPlayerData.m_nContractEndSeason+" n32Contract : "+n32RemainSeason);
		//---------------------------------------------------------------------

		bool bRetirementNotify = false;
		// Scans the player's notify flags and stops at the first retirement entry.
		for(int i = 0; i < pPlayerData.m_ePlayerInformationNotify.Length(); i++)
		{
			ePlayerInformationNotify playerInformationNotify = (ePlayerInformationNotify)pPlayerData.m_ePlayerInformationNotify[i];
			if(playerInformationNotify == ePlayerInformationNotify.ePlayerInformationNotify_Retirement)
			{
				bRetirementNotify = true;
				break;
			}
		}
		
		// The retirement age is shown when a retirement notify exists or the player reaches that
		// age within a year. Age 34 with retirement age 35 gives 35 >= 35, so "35" is shown.
		if(bRetirementNotify || ((n8Age + 1) >= pPlayerData.m_byRetirementAge) ) 
		{
			comRetirementDay.text = pPlayerData.m_byRetirementAge.ToString();
		}
		else
		{
			comRetirementDay.text = "-";
		}

		//----------------------------------------------------------

		if(null != utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp))
		{
			// Name change is offered only while the TeamLineUp UI exists, both widgets are
			// assigned, the player is virtual and the detail popup is in BasicMyTeamPlayer mode.
			if(null != lbl_NameChange && null != colNameChangeBtn)
			{
				if(pPlayerData.m_stPlayerInfoBasic.m_ePlayerType == ePlayerType.ePlayerType_Virtual 
				   && utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_eDetailInfoType 
				   == DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
				{
					lbl_NameChange.gameObject.SetActive(true);
					colNameChangeBtn.enabled = true;
				}
				else
				{
					lbl_NameChange.gameObject.SetActive(false);
					colNameChangeBtn.enabled = false;
				}
			}
		}
		else
		{
			// Without a TeamLineUp UI, name change is always disabled.
			lbl_NameChange.gameObject.SetActive(false);
			colNameChangeBtn.enabled = false;
		}


		// In World Nations Cup mode, name change, quick skill/talent, the position panel and the
		// bottom section are all hidden. Match count and rating are also hidden when the lineup's
		// navigation tab is 4.
		if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup)
		{
			GameObject ui = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if(null != ui)
			{
				if(ui.GetComponent<SquadUI>().m_nSetNavigationTab == 4)
				{
					comMatchCount.gameObject.SetActive(false);
					comRating.gameObject.SetActive(false);
				}
			}

			lbl_NameChange.gameObject.SetActive(false);
			colNameChangeBtn.enabled = false;
			gobQuickSkill.SetActive(false);
			gobQuickTalant.SetActive(false);

			if(arrPosition.Length > 0 && null != arrPosition[0])
			{
				// The position sprites' grandparent is the container of the whole position panel.
				arrPosition[0].transform.parent.parent.gameObject.SetActive(false);
			}

			m_pBottom.SetActive(false);
		}
		else
		{
			appCommon.appDataTeamBasic pTeamBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
			if ( pTeamBasic == null )
			{
				appLog.LogError("appDataTeamBasic ������ �����ϴ�");
				return;
			}

			// For a player from another team, the quick skill/talent label fades to alpha 45 and
			// its sprite turns dark gray. The user's own players get full white.
			if(m_pPlayerData.m_stPlayerInfoBasic.m_serialTeam != pTeamBasic.m_stTeamBasic.m_serialTeam)
			{
				gobQuickSkill.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color32(255, 255, 255, 45);
				gobQuickSkill.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().color = new Color32(45, 45, 45, 255);
				
				gobQuickTalant.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color32(255, 255, 255, 45);
				gobQuickTalant.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().color = new Color32(45, 45, 45, 255);
			}
			else
			{
				gobQuickSkill.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color32(255, 255, 255, 255);
				gobQuickSkill.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);
				
				gobQuickTalant.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().color = new Color32(255, 255, 255, 255);
				gobQuickTalant.GetComponent<ObjectData>().GetObject(1).GetComponent<UISprite>().color = new Color32(255, 255, 255, 255);
			}
		}



		// Each best position's enum value is used as an index into arrPosition, and the sprite at
		// that index gets the Best circle. This loop only sets that name and never restores
		// another.
		List<UIDefineInfo.PositionType> bothPositions = UIDefineInfo.ConvertBest3Position(pPlayerData.m_stPosition);

		foreach(UIDefineInfo.PositionType both in bothPositions)
		{
			for(int j = 0; j < arrPosition.Length; j++)
			{
				if((int)both == j)
				{
					arrPosition[j].spriteName = "PlayerDetail_Position_Circle_Best";
					break;
				}
			}
		}
	}

		/// <summary>
		/// Redraws with the stored record and flag, so SetData must have run at least once before
		/// this is called.
		/// </summary>
		public void UpdateUI()
		{
			SetData(m_pPlayerData, m_bMatchLive);
		}

		/// <summary>
		/// After a transfer-market listing succeeds, the transfer popup is hidden and an alert with
		/// alarm sound is shown.
		/// </summary>
		public void TransferMarketRegistSuccess()
		{
			comTransferPopup.gameObject.SetActive(false);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null
			   , "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_51", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
		}

		/// <summary>
		/// After a listing is cancelled, it is the trade popup that closes, followed by its own
		/// alert text.
		/// </summary>
		public void TransferMarketRegistCancelSuccess()
		{
			comTradePopup.gameObject.SetActive(false);
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null
			   		, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_25", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
		}
}
