/*
 * Drives a coach screen that spends a skill or item on one player to renew a contract or recover
 * injury, stamina or satisfaction. SetData runs first: it resolves the target player from
 * whichever other UI is open, fills the top skill-count label and the money labels, shows only the
 * panel matching the chosen type, and hands this GameObject to the friends list. Clicks on friend
 * items then move a highlight frame and a checked selection whose data fills the single skill
 * slot, and the active panel previews the slot's value. NextBtnClicked validates that selection
 * and sends one request to the lobby server.
 */
using UnityEngine;
using System;

public class CoachPlayer : MonoBehaviour
{
	/// <summary>
	/// Picks which of the four panels and which request SetData and NextBtnClicked use; None and
	/// any unlisted value reach only the logging default branches.
	/// </summary>
	public enum eCoachPlayerType
	{
		None,
		Contract,
		Injury,
		Stamina,
		Satisfaction
	}

	public UILabel						comUsableCount;
	public CoachPlayerContract			comCoachPlayerContract;
	public CoachPlayerInjury			comCoachPlayerInjury;
	public CoachPlayerStamina			comCoachPlayerStamina;
	public CoachPlayerSatisfaction		comCoachPlayerSatisfaction;
	public GameObject					gobPlayerinfoPos;
	public CoachPlayerSelectTypeItem	comSelectSlot1;

	public UILabel						comGameMoney;
	public UILabel						comCashMoney;

	public CoachFriends					comCoachFriends;
	public CoachFriendsListItem			comSelectItem1;

	/// <summary>
	/// Set once by SetData and read by UpdateUI_Left and NextBtnClicked to choose the per-type
	/// branch.
	/// </summary>
	private eCoachPlayerType			m_ePlayerType = eCoachPlayerType.None;

	/// <summary>
	/// The item that carries the highlight frame, which can differ from comSelectItem1 when a
	/// framed item's skills don't match the slot.
	/// </summary>
	private CoachFriendsListItem		comSelected;

	/// <summary>
	/// Player resolved in SetData; the Injury and Stamina requests always use it, while Contract
	/// and Satisfaction look elsewhere first.
	/// </summary>
	private contentsBase.T_stPlayerInfo m_pPlayerInfo;

	public GameObject	ibtnNext;

	/// <summary>
	/// Must run before any click handler, since it sets m_ePlayerType and m_pPlayerInfo that every
	/// later step reads.
	/// </summary>
	public void SetData(eCoachPlayerType type)
	{
		m_ePlayerType = type;

		// 초기값 세팅
		if(type == eCoachPlayerType.Satisfaction)
		{
			// Has no null check, so the Satisfaction type needs the Interview UI to be open when
			// SetData is called.
			m_pPlayerInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectIn.m_pPlayerInfo;
		}
		else
		{
			GameObject PlayerDetailInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo);
			if(null != PlayerDetailInfo)
			{
				m_pPlayerInfo = PlayerDetailInfo.GetComponent<DetailInfo>().m_pPlayerInfo;
			}
			else
			{
				// Reached only when the player detail UI is closed; the team line-up's selected
				// player wins over the tactics screen's.
				GameObject TeamLineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
				if(TeamLineUp != null)
				{
					m_pPlayerInfo = TeamLineUp.GetComponent<SquadUI>().m_comSelectPlayer.m_pPlayerInfo;
				}
				else
				{
					GameObject Tactics = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tactics);
					if(null != Tactics)
					{
						m_pPlayerInfo = Tactics.GetComponent<TacticsUI>().m_comSelectPlayer.m_pPlayerInfo;
					}
				}

				// Checked after the line-up and tactics lookups, so an open training UI overrides
				// whatever player they found.
				GameObject Training = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training);
	            if(Training != null)
	            {
	                m_pPlayerInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_pCurPlayerInfo;
	            }

	            // Last fallback: the season's selected contract card supplies the player only when
	            // no earlier source gave one.
	            if(m_pPlayerInfo == null && null != utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard)
	            {
	                m_pPlayerInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo;
	            }
			}
		}


		// Reads only the coach table and config, so its place before the player card is not tied
		// to m_pPlayerInfo.
		UpdateUITop();
		
		// Instantiates a player card under gobPlayerinfoPos and turns off its BoxCollider.
		GameObject prefabPlayerInfo = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		GameObject gobPlayerInfo = NGUITools.AddChild(gobPlayerinfoPos, prefabPlayerInfo);
		gobPlayerInfo.GetComponent<BoxCollider>().enabled = false;

		CreatePlayerInfoUI CreatePlayerUI = gobPlayerInfo.GetComponent<CreatePlayerInfoUI>();
		CreatePlayerUI.SetData(m_pPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		// Each case activates one panel and deactivates the other three, then resets the slot to
		// the skill slot type matching that panel.
		switch(type)
		{
		case eCoachPlayerType.Contract:
			comCoachPlayerContract.gameObject.SetActive(true);
			comCoachPlayerInjury.gameObject.SetActive(false);
			comCoachPlayerStamina.gameObject.SetActive(false);
			comCoachPlayerSatisfaction.gameObject.SetActive(false);

            // The slot starts empty; its data arrives later through FriendsListItemClicked.
            comSelectSlot1.SetData(null, (int)contentsBase.eSkillSlot.eSkillSlot_Recharter_Cost);

            appCommon.appDataPlayer playerData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
            // The contract panel gets the player table's selected player only when that table also
            // has a player card; otherwise it gets null.
            if(playerData != null && playerData.m_pPlayerCard != null)
            {
                comCoachPlayerContract.SetData(playerData.m_pSelectedPlayerInfo);
            }
            else
            {
                comCoachPlayerContract.SetData(null);
            }
			break;
		case eCoachPlayerType.Injury:
			comCoachPlayerInjury.gameObject.SetActive(true);
			comCoachPlayerContract.gameObject.SetActive(false);
			comCoachPlayerStamina.gameObject.SetActive(false);
			comCoachPlayerSatisfaction.gameObject.SetActive(false);

            comSelectSlot1.SetData(null, (int)contentsBase.eSkillSlot.eSkillSlot_Injury_Recovery_Types);

			comCoachPlayerInjury.SetData();
			break;
		case eCoachPlayerType.Stamina:
			comCoachPlayerStamina.gameObject.SetActive(true);
			comCoachPlayerContract.gameObject.SetActive(false);
			comCoachPlayerInjury.gameObject.SetActive(false);
			comCoachPlayerSatisfaction.gameObject.SetActive(false);

            comSelectSlot1.SetData(null, (int)contentsBase.eSkillSlot.eSkillSlot_Stamina_Recovery);

			comCoachPlayerStamina.SetData();
			break;
		case eCoachPlayerType.Satisfaction:
			comCoachPlayerSatisfaction.gameObject.SetActive(true);
			comCoachPlayerContract.gameObject.SetActive(false);
			comCoachPlayerInjury.gameObject.SetActive(false);
			comCoachPlayerStamina.gameObject.SetActive(false);

            comSelectSlot1.SetData(null, (int)contentsBase.eSkillSlot.eSkillSlot_Satisfaction_Recovery);

			comCoachPlayerSatisfaction.SetData(m_pPlayerInfo);

			// 사용 가능스킬 <- 글자에 맞게 좌표 변경
			Vector3 pos = comSelectSlot1.comSkillSlotBG2.transform.localPosition;
			pos.x -= 30.0f;
			comSelectSlot1.comSkillSlotBG2.transform.localPosition = pos;

			// 다른 부분은 글자길이에 따라서 배경이 고정 되어 있어서 스케일을 조절 시켜준다.
			Vector3 scale = comSelectSlot1.comSkillSlotBG2.transform.localScale;
			scale.x += 30.0f;
			comSelectSlot1.comSkillSlotBG2.transform.localScale = scale;

			// NGUI 문제로 직접 Font변경
			comSelectSlot1.comValue.GetComponent<UILabel>().font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
			break;
		default:
			appLog.Log("eCoachPlayerType값이 잘못됬습니다 : " + type);
			break;
		}

		// Runs for every type, including the logged default, so the money labels are always
		// filled.
		InitializeBottomMoney();
		comCoachFriends.SetData(gameObject);
	}

	/// <summary>
	/// Builds the "usable skills" label from the daily limit in config and the coach table's
	/// remaining count.
	/// </summary>
	private void UpdateUITop()
	{
		appCommon.appDataCoach appDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		// Either missing table stops the method early and leaves the label text unchanged.
		if(appDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}

		appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(appDataMain == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}


		float maxUseCount = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("skillUsableCountOnDay");
		float usableSkillCount = maxUseCount;

		contentsBase.T_MINIDATETIME usedGetDate = appDataCoach.m_dateUsed;
		if(usedGetDate.GetnDay() == usedGetDate.GetnDay() && usedGetDate.GetnMonth() == usedGetDate.GetnMonth() && usedGetDate.GetnYear() == usedGetDate.GetnYear())
		{
			usableSkillCount = appDataCoach.m_byUsableSkillCount;
		}
		
		// Formats as key string, remaining count and maximum, e.g. a remaining count of 3 with a
		// limit of 5 shows the key string followed by "3/5".
		comUsableCount.text = string.Format("{0}   {1}/{2}", "$KeyString:UI_Coach_menu_17", usableSkillCount, maxUseCount);
	}

	/// <summary>
	/// Writes fund and cash straight into the labels, then starts each label's money effect with -1
	/// arguments.
	/// </summary>
	private void InitializeBottomMoney()
	{
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if(appDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		comGameMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Fund.ToString();
		comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, -1, true, null, null);
		comCashMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Cash.ToString();
		comCashMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1, -1, true, null, null);
	}

	/// <summary>
	/// Unlike InitializeBottomMoney it sets no text itself; it passes the current fund and cash
	/// values to each label's UIMoneyEffect.
	/// </summary>
	public void UpdateMoney()
	{
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if(appDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}

		UIMoneyEffect moneyEffect = comGameMoney.GetComponent<UIMoneyEffect>();
        moneyEffect.SetMoneyEffect(appDataTeamBasic.m_stTeamBasic.m_n64Fund, true, null, null, false);

		moneyEffect = comCashMoney.GetComponent<UIMoneyEffect>();
		moneyEffect.SetMoneyEffect(appDataTeamBasic.m_stTeamBasic.m_n64Cash, true, null, null, false);
	}
       
    /// <summary>
    /// Routes a slot click to the checked item, which FriendsListItemClicked treats as a second
    /// click and so clears the selection.
    /// </summary>
    void SkillSlotClicked()
    {
        if(null != comSelectItem1)
        {
            FriendsListItemClicked(comSelectItem1.gameObject);
        }
    }

	/// <summary>
	/// Handles a click in two stages: the clicked item always takes the frame, and it becomes the
	/// checked slot item only if it qualifies.
	/// </summary>
	void FriendsListItemClicked(GameObject gob)
	{
		appLog.Log("FriendsListItemClicked!! : " + gob.name);

		CoachFriendsListItem item = gob.GetComponent<CoachFriendsListItem>();

		// 선택된 아이템 다시 누른 경우
		if(comSelectItem1 == item)
		{
			comSelectItem1.SetCheckOnOff(false);
			comSelectItem1 = null;
			comSelected.SetFrameOnOff(false);
			comSelected = null;

            comSelectSlot1.SetData(null, 0);

			UpdateUI_Left(true);
			return;
		}
		else if(comSelected != null)
		{
			comSelected.SetFrameOnOff(false);
		}
		comSelected = item;
		comSelected.SetFrameOnOff(true);

        // 임시 추천 선수
        if(comSelected.m_pItemData != null && comSelected.m_pItemData.m_eLoadingGroup == contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_Recharter)
        {
            if(null != comSelectItem1)
            {
                comSelectItem1.SetCheckOnOff(false);
            }

            comSelectItem1 = item;
            comSelectItem1.SetCheckOnOff(true);

            comSelectSlot1.SetData(item.m_pData);

            UpdateUI_Left();
            return;
        }

	    // Otherwise the item is checked only if one of its skills has the slot's IndexSkill; with
	    // no match it stays framed but unchecked and the slot keeps its old data.
	    foreach(var listSkill in comSelected.m_pData.m_listSkill)
	    {
		    if(listSkill.m_phdSkill.GetIndex() == comSelectSlot1.IndexSkill)
		    {
			    if(null != comSelectItem1)
			    {
				    comSelectItem1.SetCheckOnOff(false);
			    }

			    comSelectItem1 = item;
			    comSelectItem1.SetCheckOnOff(true);

			    comSelectSlot1.SetData(item.m_pData);

			    UpdateUI_Left();
			    break;
		    }
	    }

		// Runs on the index-matching path whether or not a skill matched.
		if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	/// <summary>
	/// Previews the slot's value on the active panel; IsEmpty sends 0 instead, used when the
	/// selection is cleared.
	/// </summary>
	void UpdateUI_Left(bool IsEmpty = false)
	{
		appLog.LogWarning("IsEmpty : " + IsEmpty);

		switch(m_ePlayerType)
		{
		case eCoachPlayerType.Contract:
			if(IsEmpty)
			{
				comCoachPlayerContract.UpdateUI(0);
			}
			else
			{
				// The contract panel receives the value negated, e.g. a slot value of 10 arrives
				// as -10; the other panels get it unchanged.
				comCoachPlayerContract.UpdateUI(comSelectSlot1.fValue * -1);
			}
			break;
		case eCoachPlayerType.Injury:
			if(IsEmpty)
			{
				comCoachPlayerInjury.UpdateUI(0);
			}
			else
			{
				comCoachPlayerInjury.UpdateUI(comSelectSlot1.fValue);
			}
			break;
		case eCoachPlayerType.Stamina:
			if(IsEmpty)
			{
				comCoachPlayerStamina.UpdateUI(0);
			}
			else
			{
				comCoachPlayerStamina.UpdateUI(comSelectSlot1.fValue);
			}
			break;
		case eCoachPlayerType.Satisfaction:
			if(IsEmpty)
			{
				comCoachPlayerSatisfaction.UpdateUI(0);
			}
			else
			{
				comCoachPlayerSatisfaction.UpdateUI(comSelectSlot1.fValue);
			}
			break;
		default:
			appLog.Log("eCoachPlayerType값이 잘못됬습니다 : " + m_ePlayerType);
			break;
		}
	}

	/// <summary>
	/// Dispatches on the type stored by SetData; each branch shows a popup and returns early on any
	/// failed check, so only a fully valid request is sent.
	/// </summary>
	void NextBtnClicked()
	{
		appLog.Log("NextBtnClicked!!");
		
		switch(m_ePlayerType)
		{
		case eCoachPlayerType.Contract:
			NextBtnClicked_Contract();
			break;
		case eCoachPlayerType.Injury:
			NextBtnClicked_Injury();
			break;
		case eCoachPlayerType.Stamina:
			NextBtnClicked_Stamina();
			break;
		case eCoachPlayerType.Satisfaction:
			NextBtnClicked_Satisfaction();
			break;
		default:
			appLog.Log("eCoachPlayerType값이 잘못됬습니다 : " + m_ePlayerType);
			break;
		}
	}

	private void NextBtnClicked_Contract()
	{
		// Rejects a period of 0 or one above m_sContractPeriodMax, e.g. with a maximum of 3 a
		// period of 4 shows the popup.
		if((comCoachPlayerContract.m_sContractPeriodMax < comCoachPlayerContract.m_sContractPeriod) || (comCoachPlayerContract.m_sContractPeriod == 0))
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Coach_pop_19", null, string.Empty, null, string.Empty);
			return;
		}

		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appDataLogin == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		contentsBase.CPT_PLAYER_UB_RQ_RENEW_CONTRACT contractBase = new contentsBase.CPT_PLAYER_UB_RQ_RENEW_CONTRACT();
		contractBase.m_keyRoute = appDataLogin.m_serialUser;

		contentsBase.T_stPlayerInfo playerInfo = null;
        // With the player detail UI open its player is used; otherwise the player table's
        // selection, then the cached player, then the contract card.
        if(null == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo))
        {
		    appCommon.appDataPlayer appDataPlayer = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
		    if(appDataPlayer != null && appDataPlayer.m_pSelectedPlayerInfo != null)
		    {
			    playerInfo = appDataPlayer.m_pSelectedPlayerInfo;
		    }
		    else
		    {
			    playerInfo = m_pPlayerInfo;
		    }

            if(playerInfo == null && null != utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard)
            {
                playerInfo = utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo;
            }
        }
        else
        {
            playerInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_pPlayerInfo;
        }

		contractBase.m_serialPlayer		= playerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		contractBase.m_nContractSeason	= comCoachPlayerContract.m_sContractPeriod;

		// 캐쉬를 사용했는지 체크
		bool bCashUse = (null != comSelectItem1 && comSelectItem1.m_pItemData != null);
		contractBase.m_bUseCash = (byte)(bCashUse ? 1 : 0);
		if(bCashUse)
		{
			// The cash amount comes from the contract panel's money label, so that text must be a
			// plain integer for Convert.ToInt32.
			contractBase.m_nContackCash = Convert.ToInt32(comCoachPlayerContract.comContractMoney.text);
		}
		appLog.LogWarning("bCashUse? : " + bCashUse  + " " + contractBase.m_nContackCash);

        // Only the first skill of the checked item is sent; a checked item with that skill marked
        // unusable aborts with a popup.
        if(comSelectItem1 != null && comSelectItem1.m_pData != null && comSelectItem1.m_pData.m_listSkill.Count > 0)
        {
            if(comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable == 1)
            {
                contentsBase.T_stSkill_Use stSkill_Use = new contentsBase.T_stSkill_Use();
                stSkill_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Recharter_Cost;
                stSkill_Use.m_serialSkill			= comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_serialSkill;
                contractBase.m_vecSkill.Add(stSkill_Use);

                appLog.Log("T_stSkill_Use : " + stSkill_Use.m_serialSkill);
            }
            else
            {
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_109", null, string.Empty, null, string.Empty);
                return;
            }
        }

        // Only skills count against the daily limit; a request with no skills skips the limit
        // check entirely.
        int iSuseCount = contractBase.m_vecSkill.Length();
		appCommon.appDataCoach appDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		// 사용 가능 스킬에 포함되어 있는지 체크
		if(iSuseCount > 0 && appDataCoach.m_byUsableSkillCount < iSuseCount)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty);
			return;
		}

		// 로딩 페이지 추가
		UIDefineInfo.AddLoadingPage(5.0f);

		appLog.Log("CPT_PLAYER_UB_RQ_RENEW_CONTRACT 보냄");
		appLog.Log("m_serialUser : " + contractBase.m_keyRoute + "   m_serialPlayer : " + contractBase.m_serialPlayer + "   m_nContractSeason : " + contractBase.m_nContractSeason + "   m_vecSkill.Length() : " + contractBase.m_vecSkill.Length());
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(contractBase, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// Needs a checked item; unlike Contract there is no path that sends without one.
	/// </summary>
	private void NextBtnClicked_Injury()
	{
        if(null == comSelectItem1)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_85", null, string.Empty, null, string.Empty);
            return;
        }

        appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        if(appDataMain == null)
		{
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
		}

        // 이미 회복된 선수인지 체크
        if(m_pPlayerInfo.m_stInjuryEndDate <= appDataMain.GetServerMinidate())
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Coach_pop_2", null, string.Empty, null, string.Empty);
            return;
        }

		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appDataLogin == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR recoverBase = new contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR();
		recoverBase.m_keyRoute				= appDataLogin.m_serialUser;
        recoverBase.m_serialPlayer          = m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

        // The first entry decides both usability and payload: Effect types send the skill serial,
        // Item types send the item index.
        if(comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable == 1)
        {
            if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Effect)
            {
                contentsBase.T_stSkill_Use stSkill_Use = new contentsBase.T_stSkill_Use();
                stSkill_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Injury_Recovery_Types;
                stSkill_Use.m_serialSkill			= comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_serialSkill;
                recoverBase.m_vecSkill.Add(stSkill_Use);
            }
            else if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Item)
            {
                contentsBase.T_stItem_Use stItem_Use = new contentsBase.T_stItem_Use();
                stItem_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Injury_Recovery_Types;
                stItem_Use.m_indexItem				= comSelectItem1.m_pData.m_listSkill[0].m_indexItem;
                recoverBase.m_vecItem.Add(stItem_Use);
            }
        }
        else
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_109", null, string.Empty, null, string.Empty);
            return;
        }

        appCommon.appDataCoach appDataCoachSkillLoadingGroup = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
        if(appDataCoachSkillLoadingGroup == null)
        {
			appLog.LogError("appDataCoach 정보가 없습니다.");
            return;
        }

        // The request carries the loading group stored in the coach table.
        recoverBase.m_eSkillLoadingGroup = appDataCoachSkillLoadingGroup.m_eLoadingGroup;

		// Counts skills only, so an item-based recovery passes the limit check even with no uses
		// left.
		int iSuseCount = recoverBase.m_vecSkill.Length();
		appCommon.appDataCoach appDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		// 사용 가능 스킬에 포함되어 있는지 체크
		if(iSuseCount > 0 && appDataCoach.m_byUsableSkillCount < iSuseCount)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty);
			return;
		}

		// 로딩 페이지 추가
		UIDefineInfo.AddLoadingPage(5.0f);

		appLog.Log("CPT_SKILL_UB_RQ_USE_DOCTOR 보냄");
		appLog.Log("m_serialUser : " + recoverBase.m_keyRoute + "   m_serialPlayer : " + recoverBase.m_serialPlayer + "   m_eSkillLoadingGroup : " + recoverBase.m_eSkillLoadingGroup + "   m_vecItem.Length() : " + recoverBase.m_vecItem.Length() + "   m_vecSkill.Length() : " + recoverBase.m_vecSkill.Length());
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(recoverBase, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// Same request type as the injury branch, but with the stamina slot and a fullness check
	/// first.
	/// </summary>
	private void NextBtnClicked_Stamina()
	{
		if(null == comSelectItem1)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_85", null, string.Empty, null, string.Empty);
			return;
		}

		appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(appDataMain == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		// During a live match the player detail UI or the line-up's selected player sets
		// bMatchLive; with neither open it stays false.
		GameObject playerDetailInfoUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo);
		bool bMatchLive = false;
		if(null != playerDetailInfoUI)
		{
			DetailInfo PlayerDetailInfo = playerDetailInfoUI.GetComponent<DetailInfo>();
			bMatchLive = PlayerDetailInfo.m_bMatchLive;
		}
		else
		{
			GameObject TeamLineUp = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if(TeamLineUp != null)
			{
				SquadUI squad = TeamLineUp.GetComponent<SquadUI>();
				bMatchLive = squad.m_comSelectPlayer.m_bMatchLive;
			}
		}

		// Live-match players use the stored stamina byte; others get stamina computed for the
		// current server date.
		float fStamina = 0.0f;
		if(bMatchLive)
		{
			fStamina = m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
		}
		else
		{
			fStamina = contentsBase.PlayerFunction.GetPlayerStamina(m_pPlayerInfo, appDataMain.GetServerMinidate());
		}

        // 체력 100 이상의 선수인 경우 튜토리얼이면 패스시킨다.
	    const  float MAX_STAMINA = 100.0f;
        // A player at 100 or more is turned away, except during the Squad_ClickInduce_OK tutorial
        // step, where the request still goes through.
        if (MAX_STAMINA <= fStamina && utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialStep != UIRenewalTutorialMgr.Tutorial_Step.Squad_ClickInduce_OK)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_45", null, string.Empty, null, string.Empty);
            return;
		}

		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appDataLogin == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR recoverBase = new contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR();
		recoverBase.m_keyRoute				= appDataLogin.m_serialUser;
		recoverBase.m_serialPlayer			= m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

		// Same payload choice as the injury branch, tagged with the stamina recovery slot.
		if(comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable == 1)
		{
			if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Effect)
			{
				contentsBase.T_stSkill_Use stSkill_Use = new contentsBase.T_stSkill_Use();
				stSkill_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Stamina_Recovery;
				stSkill_Use.m_serialSkill			= comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_serialSkill;
				recoverBase.m_vecSkill.Add(stSkill_Use);
			}
			else if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Item)
			{
				contentsBase.T_stItem_Use stItem_Use = new contentsBase.T_stItem_Use();
				stItem_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Stamina_Recovery;
				stItem_Use.m_indexItem				= comSelectItem1.m_pData.m_listSkill[0].m_indexItem;
				recoverBase.m_vecItem.Add(stItem_Use);
			}
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_109", null, string.Empty, null, string.Empty);
			return;
		}

		appCommon.appDataCoach appDataCoachSkillLoadingGroup = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoachSkillLoadingGroup == null)
		{
			appLog.LogError("appDataCoach 정보가 없습니다.");
			return;
		}

		recoverBase.m_eSkillLoadingGroup = appDataCoachSkillLoadingGroup.m_eLoadingGroup;
		
		int iSuseCount = recoverBase.m_vecSkill.Length();
		appCommon.appDataCoach appDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		// 사용 가능 스킬에 포함되어 있는지 체크
		if(iSuseCount > 0 && appDataCoach.m_byUsableSkillCount < iSuseCount)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty);
			return;
		}

		// 로딩 페이지 추가
		UIDefineInfo.AddLoadingPage(5.0f);

		appLog.Log("CPT_SKILL_UB_RQ_USE_DOCTOR 보냄");
		appLog.Log("m_serialUser : " + recoverBase.m_keyRoute + "   m_serialPlayer : " + recoverBase.m_serialPlayer + "   m_eSkillLoadingGroup : " + recoverBase.m_eSkillLoadingGroup + "   m_vecItem.Length() : " + recoverBase.m_vecItem.Length() + "   m_vecSkill.Length() : " + recoverBase.m_vecSkill.Length());
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(recoverBase, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// Same flow as the stamina branch, keyed on satisfaction and the Interview tutorial step.
	/// </summary>
	private void NextBtnClicked_Satisfaction()
	{
		if(null == comSelectItem1)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_85", null, string.Empty, null, string.Empty);
			return;
		}

		appCommon.appDataMain appDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(appDataMain == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		contentsBase.T_stPlayerInfo pPlayerInfo = null;
		
		// The Interview UI's selected item supplies the player; otherwise the player table's
		// selection, then the cached player.
		if(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview) != null && utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectItem != null)
		{
			pPlayerInfo = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo;
		}
		else
		{
			appCommon.appDataPlayer appDataPlayer = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
			if(appDataPlayer != null && appDataPlayer.m_pSelectedPlayerInfo != null)
			{
				pPlayerInfo = appDataPlayer.m_pSelectedPlayerInfo;
			}
			else
			{
				pPlayerInfo = this.m_pPlayerInfo;
			}
		}

		int iSatisfaction = 0;
		iSatisfaction = pPlayerInfo.m_bySatisfaction;

        // 만족도 100 이상의 선수인 경우 튜토리얼이면 패스시킨다.
	    const  int MAX_SATISFACTION = 100;
        // Satisfaction of 100 or more shows a popup unless the tutorial is at
        // Interview_ClickInduce_OK.
        if (MAX_SATISFACTION <= iSatisfaction && utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialStep != UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_OK)
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_48", null, string.Empty, null, string.Empty);
            return;
		}

		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(appDataLogin == null)
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR recoverBase = new contentsBase.CPT_SKILL_UB_RQ_USE_DOCTOR();
		recoverBase.m_keyRoute				= appDataLogin.m_serialUser;
		// Unlike the injury and stamina branches, the serial comes from the player resolved here
		// rather than from m_pPlayerInfo.
		recoverBase.m_serialPlayer			= pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

		if(comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_byIsUsable == 1)
		{
			if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Effect)
			{
				contentsBase.T_stSkill_Use stSkill_Use = new contentsBase.T_stSkill_Use();
				stSkill_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Satisfaction_Recovery;
				stSkill_Use.m_serialSkill			= comSelectItem1.m_pData.m_listSkill[0].m_stSkillInfo.m_serialSkill;
				recoverBase.m_vecSkill.Add(stSkill_Use);
			}
			else if(comSelectItem1.m_pData.m_eFriendsType == CoachFriendsListItem.eCoachFriendsItemType.Item)
			{
				contentsBase.T_stItem_Use stItem_Use = new contentsBase.T_stItem_Use();
				stItem_Use.m_eSlot					= contentsBase.eSkillSlot.eSkillSlot_Satisfaction_Recovery;
				stItem_Use.m_indexItem				= comSelectItem1.m_pData.m_listSkill[0].m_indexItem;
				recoverBase.m_vecItem.Add(stItem_Use);
			}
		}
		else
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_109", null, string.Empty, null, string.Empty);
			return;
		}

		appCommon.appDataCoach appDataCoachSkillLoadingGroup = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoachSkillLoadingGroup == null)
		{
			appLog.LogError("appDataCoach 정보가 없습니다.");
			return;
		}

		recoverBase.m_eSkillLoadingGroup = appDataCoachSkillLoadingGroup.m_eLoadingGroup;
		
		// As in the other recovery branches, only skills are compared with the remaining daily
		// uses.
		int iSuseCount = recoverBase.m_vecSkill.Length();
		appCommon.appDataCoach appDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
		if(appDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		// 사용 가능 스킬에 포함되어 있는지 체크
		if(iSuseCount > 0 && appDataCoach.m_byUsableSkillCount < iSuseCount)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty);
			return;
		}

		// 로딩 페이지 추가
		UIDefineInfo.AddLoadingPage(5.0f);

		appLog.Log("CPT_SKILL_UB_RQ_USE_DOCTOR 보냄");
		appLog.Log("m_serialUser : " + recoverBase.m_keyRoute + "   m_serialPlayer : " + recoverBase.m_serialPlayer + "   m_eSkillLoadingGroup : " + recoverBase.m_eSkillLoadingGroup + "   m_vecItem.Length() : " + recoverBase.m_vecItem.Length() + "   m_vecSkill.Length() : " + recoverBase.m_vecSkill.Length());
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(recoverBase, netCommon.SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// Advances the tutorial only when the player's sponsor is the tutorial sponsor; otherwise it
	/// does nothing.
	/// </summary>
	public void AutoRelocateEnd()
	{
		if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}
};
