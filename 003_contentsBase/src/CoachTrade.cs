/*
 * Drives the tryout version of coach picking. SetData fills the usable count and the tryout cost
 * panel, sets slot 1 to the talent-limit skill, hides slot 2, shows the money labels and passes
 * this game object to the friend list. Unlike the scout panel, one click places a coach:
 * FriendsListItemClicked frames the coach and drops it into the first slot whose skill it has, or
 * empties that slot if the coach is already there. A coach in slot 2 rescales the tryout cost, and
 * NextBtnClicked sends the trial creation through the tryout UI's confirm button.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using dataCommon;
using netCommon;
using appMgr;

public class CoachTrade : MonoBehaviour 
{
	public UILabel comUsableCount;
	public CoachTradeTryout comCoachTradeTryout;
	public CoachTradeSelectTypeItem comSelectSlot1;
	public CoachTradeSelectTypeItem comSelectSlot2;
	public UILabel comGameMoney;
	public UILabel comCashMoney;
	public CoachFriends comCoachFriends;
	public CoachFriendsListItem comSelectItem1;
	public CoachFriendsListItem comSelectItem2;
	/// <summary>
	/// Last coach clicked and framed; cleared only when a placed coach is removed.
	/// </summary>
	CoachFriendsListItem comSelected = null;

	public GameObject ibtnNext;

	public void SetData()
	{
		UpdateUITop();
		comCoachTradeTryout.gameObject.SetActive(true);
		comCoachTradeTryout.SetData();
		comSelectSlot1.SetData(null, (ushort)ESkill.SkillType.Tryout_TalentLimit);
		comSelectSlot2.gameObject.SetActive(false);

		InitializeBottomMoney();

		comCoachFriends.SetData(gameObject);
    }

	/// <summary>
	/// Same count label as the scout panel; a missing coach or main table logs the error and leaves
	/// the label as it was.
	/// </summary>
	void UpdateUITop()
	{
		appDataCoach pDataCoach = (appDataCoach)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
		if (pDataCoach == null)
		{
			appLog.LogError("appDataCoach를 볼러올수 없습니다.");
			return;
		}
		appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (pDataMain == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		float fConfigValue = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("skillUsableCountOnDay");
		float fUsableSkill = fConfigValue;
		if (pDataCoach.m_dateUsed.GetnDay() == pDataCoach.m_dateUsed.GetnDay() &&
		    pDataCoach.m_dateUsed.GetnMonth() == pDataCoach.m_dateUsed.GetnMonth() &&
		    pDataCoach.m_dateUsed.GetnYear() == pDataCoach.m_dateUsed.GetnYear())
		{
			fUsableSkill = pDataCoach.m_byUsableSkillCount;
		}
		
		comUsableCount.text = string.Format("{0}   {1}/{2}", "$KeyString:UI_Coach_menu_17", fUsableSkill, fConfigValue);
	}
	
	void InitializeBottomMoney()
	{
        appDataTeamBasic pAppData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
        if ( pAppData == null )
        {
            appLog.LogError( "appDataTeamBasic 정보가 없습니다" );
            return;
        }

		comGameMoney.text = pAppData.m_stTeamBasic.m_n64Fund.ToString();
		comGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect();
		comCashMoney.text = pAppData.m_stTeamBasic.m_n64Cash.ToString();
		comCashMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect();
	}

	public void UpdateMoney()
	{
        appDataTeamBasic pAppData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
        if ( pAppData == null )
        {
            appLog.LogError( "appDataTeamBasic 정보가 없습니다" );
            return;
        }

		UIMoneyEffect pEffect = comGameMoney.GetComponent<UIMoneyEffect>();
		pEffect.SetMoneyEffect(pAppData.m_stTeamBasic.m_n64Fund, true);
		pEffect = comCashMoney.GetComponent<UIMoneyEffect>();
		pEffect.SetMoneyEffect(pAppData.m_stTeamBasic.m_n64Cash, true);
	}

    /// <summary>
    /// Clicking a filled slot replays a click on its coach, which removes it; empty slots and other
    /// indexes do nothing.
    /// </summary>
    void SkillSlotClicked( int index )
    {
        if (index == 0)
        {
            if (comSelectItem1 != null)
            {
                FriendsListItemClicked(comSelectItem1.gameObject);
            }
        }
        else if (index == 1)
        {
            if (comSelectItem2 != null)
            {
                FriendsListItemClicked(comSelectItem2.gameObject);
            }
        }
    }

	void FriendsListItemClicked(GameObject gob)
	{
		appLog.Log("FriendsListItemClicked!! : " + gob.name);
		CoachFriendsListItem comItem = gob.GetComponent<CoachFriendsListItem>();
		
		// A coach already in slot 1 or 2 is taken out, the framing is dropped and the slot shows
		// empty; slot 2 also puts the cost back to its base with a factor of 1.
		if (comSelectItem1 == comItem)
		{
			comSelectItem1.SetCheckOnOff(false);
			comSelectItem1 = null;
			if (comSelected != null)
			{
				comSelected.SetFrameOnOff(false);
			}
			comSelected = null;
			comSelectSlot1.SetData(null);
		}
		else if (comSelectItem2 == comItem)
		{
			comSelectItem2.SetCheckOnOff(false);
			comSelectItem2 = null;
			if (comSelected != null)
			{
				comSelected.SetFrameOnOff(false);
			}
			comSelected = null;
			comSelectSlot2.SetData(null);
			comCoachTradeTryout.UpdateMoney(0);
		}
		else
		{
			if (comSelected != null)
			{
				comSelected.SetFrameOnOff(false);
			}
			comSelected = comItem;
			comSelected.SetFrameOnOff(true);
			
			// Break stops at the first matching skill, so a coach holding both slot skills fills
			// only the slot whose skill comes first in its list; a coach with neither skill stays
			// framed but placed nowhere.
			foreach(CCoachSkillData info in comItem.m_pData.m_listSkill)
			{
                if (info.m_phdSkill.GetIndex() == comSelectSlot1.IndexSkill)
                {
                    // The previous occupant loses its check mark, so each slot holds one coach.
                    if (comSelectItem1 != null)
                    {
                        comSelectItem1.SetCheckOnOff(false);
                    }
                    comSelectItem1 = comItem;
                    comSelectItem1.SetCheckOnOff(true);
                    comSelectSlot1.SetData(comItem.m_pData);
                    break;
                }
                else if (info.m_phdSkill.GetIndex() == comSelectSlot2.IndexSkill)
                {
                    if (comSelectItem2 != null)
                    {
                        comSelectItem2.SetCheckOnOff(false);
                    }
                    comSelectItem2 = comItem;
                    comSelectItem2.SetCheckOnOff(true);
                    comSelectSlot2.SetData(comItem.m_pData);
                    // E.g. fValue 0.5 raises a money cost of 1000 to 1500 on the tryout panel.
                    comCoachTradeTryout.UpdateMoney(comSelectSlot2.fValue);
                    break;
                }
			}
		}
	}
	
	void NextBtnClicked()
	{
		appLog.Log("NextBtnClicked!!");

        // Expects the coach data to still hold the tryout UI with its confirm button.
        utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pTryoutUI.ConfirmButton.GetComponent<UITrialBtnEvent>().SendTrialCreate();
	}

	/// <summary>
	/// Advances the tutorial only when the player's current sponsor is the tutorial sponsor.
	/// </summary>
	void AutoRelocationEnd()
	{
		if(utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
			utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
	}
}
