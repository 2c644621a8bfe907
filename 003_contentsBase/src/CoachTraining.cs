/*
 * Runs a coach training screen with five skill slots and a list of coach friends. SetData fills
 * the daily-use header, gives each slot its skill index and a "title / count" label, shows the
 * money labels and fills the friend list. Choosing a friend makes it the pending pick: comSelected
 * is set, m_IsSelectIn becomes true and only the slots matching one of its skills stay
 * highlighted. A later slot click assigns that friend to the slot. Clicking a friend that is
 * already assigned, or its slot, empties that slot. SyncAni restarts the highlight tweens before
 * each change so all slots pulse in step.
 */
using UnityEngine;

public class CoachTraining : MonoBehaviour
{
	public UILabel comUsableCount;

	public CoachTrainingSelectTypeItem comSelectSlot1;
	public CoachTrainingSelectTypeItem comSelectSlot2;
	public CoachTrainingSelectTypeItem comSelectSlot3;
	public CoachTrainingSelectTypeItem comSelectSlot4;
	public CoachTrainingSelectTypeItem comSelectSlot5;
	
	public UILabel comGameMoney;
	public UILabel comCashMoney;

	public CoachFriends comCoachFriends;
	
	/// <summary>
	/// comSelectItemN holds the friend assigned to comSelectSlotN, or null when that slot is empty;
	/// the two sets pair by number.
	/// </summary>
	public CoachFriendsListItem comSelectItem1;
	public CoachFriendsListItem comSelectItem2;
	public CoachFriendsListItem comSelectItem3;
	public CoachFriendsListItem comSelectItem4;
	public CoachFriendsListItem comSelectItem5;

	/// <summary>
	/// comSelected is the friend most recently picked from the list; m_IsSelectIn is true only
	/// while that pick still waits for a slot.
	/// </summary>
	CoachFriendsListItem comSelected;
	bool m_IsSelectIn = false;

	public GameObject ibtnNext;

	public void SetData()
	{
		UpdateUITop();
		
		// Each slot begins with its "off" overlay hidden, which is the resting highlighted state.
		comSelectSlot1.gobSelectOff.SetActive(false);
		comSelectSlot2.gobSelectOff.SetActive(false);
		comSelectSlot3.gobSelectOff.SetActive(false);
		comSelectSlot4.gobSelectOff.SetActive(false);
		comSelectSlot5.gobSelectOff.SetActive(false);

		// Each category's label shows the number of entries in the matching list of the training
		// UI.
		RenewalTrainingUI ui = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training).GetComponent<RenewalTrainingUI>();

		string strSkillName01 = string.Format("{0} / {1}", "$KeyString:UI_PlayerInformation_ab_2", ui.m_ltTrainingAttck.Count);
		string strSkillName02 = string.Format("{0} / {1}", "$KeyString:UI_PlayerInformation_ab_3", ui.m_ltTrainingDefence.Count);
		string strSkillName03 = string.Format("{0} / {1}", "$KeyString:UI_PlayerInformation_ab_4", ui.m_ltTrainingPhysical.Count);
		string strSkillName04 = string.Format("{0} / {1}", "$KeyString:UI_PlayerInformation_ab_5", ui.m_ltTrainingMental.Count);
		string strSkillName05 = string.Format("{0} / {1}", "$KeyString:UI_PlayerInformation_ab_6", ui.m_ltTrainingGKSkill.Count);

		// pData is null, so each slot shows its empty look. The nonzero number becomes the slot's
		// IndexSkill, the skill its friends are matched against.
		comSelectSlot1.SetData(null, 9, strSkillName01);
		comSelectSlot2.SetData(null, 9, strSkillName02);
		comSelectSlot3.SetData(null, 10, strSkillName03);
		comSelectSlot4.SetData(null, 14, strSkillName04);
		comSelectSlot5.SetData(null, 9, strSkillName05);

		InitializeBottomMoney();

		comCoachFriends.SetData(this.gameObject);
	}
	
	void UpdateUITop()
	{
		// Both coach and main data must exist; if either is missing the label is left unchanged.
		appCommon.appDataCoach pDataCoach = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
			(int)appCommon.eTableData.eTable_Coach, 0L) as appCommon.appDataCoach;
		if(null == pDataCoach)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		
		appCommon.appDataMain pDataMain = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
			(int)appCommon.eTableData.eTable_Main, 0L) as appCommon.appDataMain;
		if(null == pDataMain)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		// fRemain starts at the configured daily maximum and becomes the stored usable count when
		// the date check passes. For example, a maximum of 3 and a stored count of 1 shows "1/3"
		// after the label key.
		float fMaxUsableCount = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("skillUsableCountOnDay");
		float fRemain = fMaxUsableCount;
		
		if(pDataCoach.m_dateUsed.GetnDay() == pDataCoach.m_dateUsed.GetnDay() &&
		   pDataCoach.m_dateUsed.GetnMonth() == pDataCoach.m_dateUsed.GetnMonth() &&
		   pDataCoach.m_dateUsed.GetnYear() == pDataCoach.m_dateUsed.GetnYear())
		{
			fRemain = pDataCoach.m_byUsableSkillCount;
		}
		
		comUsableCount.text = string.Format("{0}   {1}/{2}", "$KeyString:UI_Coach_menu_17", fRemain, fMaxUsableCount);
	}
	
	void InitializeBottomMoney()
	{
		appCommon.appDataTeamBasic pData = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
			(int)appCommon.eTableData.eTable_TeamBasic, 0L) as appCommon.appDataTeamBasic;
		
		if(null == pData)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		
		// The first fill writes the label text directly and calls the -1 overload of
		// UIMoneyEffect. UpdateMoney instead passes the new amounts to the effect.
		comGameMoney.text = pData.m_stTeamBasic.m_n64Fund.ToString();
		comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1,-1,true,null,null,false);
		comCashMoney.text = pData.m_stTeamBasic.m_n64Cash.ToString();
		comCashMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1,-1,true,null,null,false);
	}
	
	public void UpdateMoney()
	{
		appCommon.appDataTeamBasic pData = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject(
			(int)appCommon.eTableData.eTable_TeamBasic, 0L) as appCommon.appDataTeamBasic;
		
		if(null == pData)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		
		UIMoneyEffect eft = comGameMoney.GetComponent<UIMoneyEffect>();
		eft.SetMoneyEffect(pData.m_stTeamBasic.m_n64Fund, true, null, null, false);
		
		eft = comCashMoney.GetComponent<UIMoneyEffect>();
		eft.SetMoneyEffect(pData.m_stTeamBasic.m_n64Cash, true, null, null, false);
	}

	/// <summary>
	/// Index 0 to 4 maps to slots 1 to 5; any other index does nothing. While a pick is pending,
	/// the slot takes that friend. Otherwise an occupied slot acts as a click on its friend, which
	/// empties it. For example, with friend F in slot 2 and nothing pending,
	/// FriendsListItemClicked(F) reaches the comSelectItem2 match and calls ClearSlot.
	/// </summary>
	void SkillSlotClicked(int index)
	{
		appLog.Log("SkillSlotClicked : " + index);
		
		if(0 == index)
		{
			if(m_IsSelectIn)
			{
				SetSlotData(ref comSelectItem1, comSelectSlot1);
			}
			else
			{
				if(null != comSelectItem1)
				{
					FriendsListItemClicked(comSelectItem1.gameObject);
				}
			}
		}
		else if(1 == index)
		{
			if(m_IsSelectIn)
			{
				SetSlotData(ref comSelectItem2, comSelectSlot2);
			}
			else
			{
				if(null != comSelectItem2)
				{
					FriendsListItemClicked(comSelectItem2.gameObject);
				}
			}
		}
		else if(2 == index)
		{
			if(m_IsSelectIn)
			{
				SetSlotData(ref comSelectItem3, comSelectSlot3);
			}
			else
			{
				if(null != comSelectItem3)
				{
					FriendsListItemClicked(comSelectItem3.gameObject);
				}
			}
		}
		else if(3 == index)
		{
			if(m_IsSelectIn)
			{
				SetSlotData(ref comSelectItem4, comSelectSlot4);
			}
			else
			{
				if(null != comSelectItem4)
				{
					FriendsListItemClicked(comSelectItem4.gameObject);
				}
			}
		}
		else if(4 == index)
		{
			if(m_IsSelectIn)
			{
				SetSlotData(ref comSelectItem5, comSelectSlot5);
			}
			else
			{
				if(null != comSelectItem5)
				{
					FriendsListItemClicked(comSelectItem5.gameObject);
				}
			}
		}
	}

	void FriendsListItemClicked(GameObject gob)
	{
		SyncAni();
		
		appLog.Log("FriendsListItemClicked!! : " + gob.name);
		appLog.Log("comSelected : " + comSelected);

		// Any earlier pick is dropped first, so at most one friend is framed.
		if(null != comSelected)
		{
			appLog.Log("comSelected.name : " + comSelected.name);
			comSelected.SetFrameOnOff(false);
			m_IsSelectIn = false;
			
			// Clicking the pending friend again cancels the pick and restores all highlights. If
			// that friend has no check mark (unassigned), this ends the click. If it is checked,
			// the code falls through and its slot is emptied below.
			if(gob ==comSelected.gameObject)
			{
				comSelectSlot1.SelectOnOff(true);
				comSelectSlot2.SelectOnOff(true);
				comSelectSlot3.SelectOnOff(true);
				comSelectSlot4.SelectOnOff(true);
				comSelectSlot5.SelectOnOff(true);
		
				if(false == comSelected.comCheck.gameObject.activeSelf)
				{
					comSelected = null;
					return;
				}
				
				comSelected = null;
			}
			else
			{
				comSelected = null;
			}
		}
		
		CoachFriendsListItem com = gob.GetComponent<CoachFriendsListItem>();
		
		// A friend already sitting in a slot is removed from it instead of becoming a new pick.
		// This means the flow here never places one friend in two slots.
		if(comSelectItem1 == com)
		{
			ClearSlot(ref comSelectItem1, comSelectSlot1);
			return;
		}
		else if(comSelectItem2 == com)
		{
			ClearSlot(ref comSelectItem2, comSelectSlot2);
			return;
		}
		else if(comSelectItem3 == com)
		{
			ClearSlot(ref comSelectItem3, comSelectSlot3);
			return;
		}
		else if(comSelectItem4 == com)
		{
			ClearSlot(ref comSelectItem4, comSelectSlot4);
			return;
		}
		else if(comSelectItem5 == com)
		{
			ClearSlot(ref comSelectItem5, comSelectSlot5);
			return;
		}
		
		if(null != comSelected)
		{
			comSelected.SetFrameOnOff(false);
		}
		
		comSelected = com;
		comSelected.SetFrameOnOff(true);
		
		m_IsSelectIn = true;
		
		bool bSelect1 = false;
		bool bSelect2 = false;
		bool bSelect3 = false;
		bool bSelect4 = false;
		bool bSelect5 = false;

		appLog.LogWarning("com.m_pData.m_listSkill.Count : " + com.m_pData.m_listSkill.Count);
		// Every skill of the friend is tested against every slot, so one skill can light several
		// slots. With slot indices 9, 9, 10, 14 and 9, a friend with skills 9 and 14 lights slots
		// 1, 2, 4 and 5 and dims slot 3.
		foreach(appCommon.CCoachSkillData pCoachSkillData in  com.m_pData.m_listSkill)
		{				
			appLog.LogWarning(" pCoachSkillData.m_phdSkill.m_strSkillName : " + pCoachSkillData.m_phdSkill.m_strSkillName +
						" pCoachSkillData.m_phdSkill.GetIndex() : " + pCoachSkillData.m_phdSkill.GetIndex());

			if(pCoachSkillData.m_phdSkill.GetIndex() == comSelectSlot1.IndexSkill)
			{
				bSelect1 = true;
			}
			if(pCoachSkillData.m_phdSkill.GetIndex() == comSelectSlot2.IndexSkill)
			{
				bSelect2 = true;
			}
			if(pCoachSkillData.m_phdSkill.GetIndex() == comSelectSlot3.IndexSkill)
			{
				bSelect3 = true;
			}
			if(pCoachSkillData.m_phdSkill.GetIndex() == comSelectSlot4.IndexSkill)
			{
				bSelect4 = true;
			}
			if(pCoachSkillData.m_phdSkill.GetIndex() == comSelectSlot5.IndexSkill)
			{
				bSelect5 = true;
			}
		}
	
		comSelectSlot1.SelectOnOff(bSelect1);
		comSelectSlot2.SelectOnOff(bSelect2);
		comSelectSlot3.SelectOnOff(bSelect3);
		comSelectSlot4.SelectOnOff(bSelect4);
		comSelectSlot5.SelectOnOff(bSelect5);

		// 튜토리얼 일 경우
		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	/// <summary>
	/// comItem is passed by ref so the slot's field itself becomes null. SetData(null) keeps the
	/// slot's IndexSkill and title because the default index 0 and the empty title do not overwrite
	/// them.
	/// </summary>
	void ClearSlot(ref CoachFriendsListItem comItem, CoachTrainingSelectTypeItem comSlot)
	{
		comItem.SetCheckOnOff(false);
		comItem.SetFrameOnOff(false);
		comItem = null;
		comSlot.SetData(null);
		comSlot.SelectOnOff(true);
	}

	/// <summary>
	/// Requires comSelected to be non-null; it is dereferenced below. Any friend already in this
	/// slot loses its check and frame before being replaced.
	/// </summary>
	void SetSlotData(ref CoachFriendsListItem comItem, CoachTrainingSelectTypeItem comSlot)
	{
		SyncAni();
		
		appLog.Log("SetSlotData : " + comSelected);

		if(null != comItem)
		{
			comItem.SetCheckOnOff(false);
			comItem.SetFrameOnOff(false);
		}

		comItem = comSelected;
		appLog.Log(" comSelectItem2 : " + comSelectItem2);
		appLog.Log(" comItem : " + comItem);
		appLog.Log("comSelected : " + comSelected);

		comSlot.SetData(comSelected.m_pData);
		comItem.SetCheckOnOff(true);
		
		// The pick is finished, so every slot goes back to its highlighted resting state.
		// comSelected keeps the assigned friend, which lets a second click on it empty the slot.
		m_IsSelectIn = false;
		
		comSelectSlot1.SelectOnOff(true);
		comSelectSlot2.SelectOnOff(true);
		comSelectSlot3.SelectOnOff(true);
		comSelectSlot4.SelectOnOff(true);
		comSelectSlot5.SelectOnOff(true);

		appLog.Log("###########");
		appLog.Log(" comSelectItem2 : " + comSelectItem2);
		appLog.Log(" comItem : " + comItem);
		appLog.Log("comSelected : " + comSelected);

		// 튜토리얼 일 경우
		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	void SyncAni()
	{
		SetTw(comSelectSlot1.gobSelectOn);
		SetTw(comSelectSlot2.gobSelectOn);
		SetTw(comSelectSlot3.gobSelectOn);
		SetTw(comSelectSlot4.gobSelectOn);
		SetTw(comSelectSlot5.gobSelectOn);
	}

	/// <summary>
	/// Replaces the tween instead of reusing it, so all five highlights restart from the same
	/// phase. Each one ping-pongs alpha between 0 and 0.05 over half a second.
	/// </summary>
	void SetTw(GameObject gob)
	{
		Destroy(gob.GetComponent<TweenAlpha>());
		TweenAlpha tw = gob.AddComponent<TweenAlpha>();
		tw.from = 0f;
		tw.to = 0.05f;
		tw.duration = 0.5f;
		tw.style = UITweener.Style.PingPong;
	}
	
	#region Messege Proc
	
	void NextBtnClicked()
	{
		appLog.Log("NextBtnClicked!!");
		// Starting the training is left to the training UI's GoTraining.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Training).GetComponent<RenewalTrainingUI>().GoTraining();
	}
	
	void AutoRelocateEnd()
	{
		// 자동 이동 후 튜토리얼이면
		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}
	
	#endregion
}
