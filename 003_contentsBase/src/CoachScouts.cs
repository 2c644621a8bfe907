/*
 * Runs the scout coach-picking panel. SetData fills the daily usable-skill count, the scout cost
 * panel, three skill slots for Region_Information, Region_Time and PowerPlay_StaminaRecovery, and
 * the money labels, then passes this game object to the friend list. Picking takes two clicks:
 * FriendsListItemClicked frames a coach, sets m_IsSelectIn and lights only the slots whose skill
 * that coach has, then SkillSlotClicked places the coach through SetSlotData. comSelected,
 * m_IsSelectIn and the three comSelectItem fields hold the shared selection state, and the slot-2
 * coach's value rescales the cost shown by comCoachTradeScouts.
 */
using UnityEngine;
using appCommon;
using appMgr;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;


public class CoachScouts : MonoBehaviour 
{
	public UILabel comUsableCount;
	public CoachTradeScouts comCoachTradeScouts;
	public CoachTradeSelectTypeItem comSelectSlot1;
	public CoachTradeSelectTypeItem comSelectSlot2;
	public CoachTradeSelectTypeItem comSelectSlot3;
	public UILabel comGameMoney;
	public UILabel comCashMoney;
	public CoachFriends comCoachFriends;
	public CoachFriendsListItem comSelectItem1;
	public CoachFriendsListItem comSelectItem2;
	public CoachFriendsListItem comSelectItem3;
	CoachFriendsListItem comSelected = null;
	/// <summary>
	/// True between framing a coach and placing it or dropping the selection; while it is true
	/// comSelected is non-null, which SetSlotData relies on.
	/// </summary>
	bool m_IsSelectIn = false;
	
	public GameObject ibtnNext;

	public void SetData()
	{
		UpdateUITop();

		comSelectSlot1.gobSelectOff.SetActive(false);
		comSelectSlot2.gobSelectOff.SetActive(false);
		comSelectSlot3.gobSelectOff.SetActive(false);

		comCoachTradeScouts.gameObject.SetActive(true);
		
		comCoachTradeScouts.SetData();
		// Null shows each slot empty; the second argument fixes the skill the slot accepts, and
		// later SetData(null) calls keep it.
		comSelectSlot1.SetData(null, (ushort)ESkill.SkillType.Region_Information);
		comSelectSlot2.SetData(null, (ushort)ESkill.SkillType.Region_Time);
		comSelectSlot3.SetData(null, (ushort)ESkill.SkillType.PowerPlay_StaminaRecovery);

		InitializeBottomMoney();

		comCoachFriends.SetData(gameObject);
    }

    void UpdateUITop()
    {
		// Both the coach and main tables must load; otherwise the error is logged and the count
		// label keeps its old text.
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
		
		// Key text, then the usable count over the configured daily limit, e.g. '... 2/3'.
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

	/// <summary>
	/// Unlike InitializeBottomMoney it leaves the label text alone and passes the new fund and cash
	/// amounts to each UIMoneyEffect.
	/// </summary>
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
    /// Indexes 0 to 2 map to slots 1 to 3. In select mode the framed coach goes into the slot;
    /// otherwise a filled slot is emptied by replaying a click on its coach, and an empty slot does
    /// nothing.
    /// </summary>
    void SkillSlotClicked( int index )
    {
        appLog.Log("SkillSlotClicked : " + index);

        if (index == 0)
        {
            if (m_IsSelectIn)
            {
                SetSlotData(ref comSelectItem1, comSelectSlot1);
            }
            else
            {
                if (comSelectItem1 != null)
                {
                    FriendsListItemClicked(comSelectItem1.gameObject);
                }
            }
        }
        else if (index == 1)
        {
            if (m_IsSelectIn)
            {
                SetSlotData(ref comSelectItem2, comSelectSlot2);

                // Slot 2 holds the region-time skill, so its value rescales the scout cost, e.g.
                // fValue -0.2 turns a base of 1000 into 800; emptying the slot below passes 0 to
                // restore the base.
                comCoachTradeScouts.UpdateMoney(comSelectSlot2.fValue);
            }
            else
            {
                if (comSelectItem2 != null)
                {
                    FriendsListItemClicked(comSelectItem2.gameObject);
                    comCoachTradeScouts.UpdateMoney(0);
                }
            }
        }
        else if (index == 2)
        {
            if (m_IsSelectIn)
            {
                SetSlotData(ref comSelectItem3, comSelectSlot3);
            }
            else
            {
                if (comSelectItem3 != null)
                {
                    FriendsListItemClicked(comSelectItem3.gameObject);
                }
            }
        }
    }

	void FriendsListItemClicked(GameObject gob)
	{
		appLog.Log("FriendsListItemClicked!! : " + gob.name);

        SyncAni();

		if (comSelected != null)
		{
            appLog.LogError("comSelected.name : " + comSelected.name);
			comSelected.SetFrameOnOff(false);
			m_IsSelectIn = false;

			// Clicking the framed coach again: if its check object is inactive this is a plain
			// deselect; if the check is showing, control falls through and the slot that coach
			// fills is emptied.
			if (gob == comSelected.gameObject)
			{
				comSelectSlot1.SelectOnOff(true);
				comSelectSlot2.SelectOnOff(true);
				comSelectSlot3.SelectOnOff(true);

				if (comSelected.comCheck.gameObject.activeSelf == false)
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


		CoachFriendsListItem comItem = gob.GetComponent<CoachFriendsListItem>();

		// A coach that already fills a slot is taken out of it instead of being framed.
		if (comSelectItem1 == comItem)
		{
			ClearSlot(ref comSelectItem1, comSelectSlot1);
		}
		else if (comSelectItem2 == comItem)
		{
			ClearSlot(ref comSelectItem2, comSelectSlot2);
		}
		else if (comSelectItem3 == comItem)
		{
			ClearSlot(ref comSelectItem3, comSelectSlot3);
		}
		else
		{
			if (comSelected != null)
			{
				comSelected.SetFrameOnOff(false);
			}

			comSelected = comItem;
			comSelected.SetFrameOnOff(true);
			m_IsSelectIn = true;

            bool isSelect1 = false;
            bool isSelect2 = false;
            bool isSelect3 = false;

			// Lights only the slots whose skill the coach has; the rest show their off overlay.
			foreach(CCoachSkillData info in comItem.m_pData.m_listSkill)
			{
				if (info.m_phdSkill.GetIndex() == comSelectSlot1.IndexSkill)
				{
                    isSelect1 = true;
				}
				else if (info.m_phdSkill.GetIndex() == comSelectSlot2.IndexSkill)
				{
                    isSelect2 = true;
				}
                else if (info.m_phdSkill.GetIndex() == comSelectSlot3.IndexSkill)
                {
                    isSelect3 = true;
                }
			}

            comSelectSlot1.SelectOnOff(isSelect1);
            comSelectSlot2.SelectOnOff(isSelect2);
            comSelectSlot3.SelectOnOff(isSelect3);
		}
	}

    /// <summary>
    /// ref makes the null assignment clear the caller's comSelectItem field, not a local copy.
    /// </summary>
    void ClearSlot(ref CoachFriendsListItem comItem, CoachTradeSelectTypeItem comSlot)
    {
        comItem.SetCheckOnOff(false);
        comItem.SetFrameOnOff(false);
        comItem = null;
        comSlot.SetData(null);
        comSlot.SelectOnOff(true);
    }

    /// <summary>
    /// Any previous occupant of the slot is unchecked and unframed, the framed coach takes its
    /// place through the ref field, and select mode ends with all slots lit again.
    /// </summary>
    void SetSlotData(ref CoachFriendsListItem comItem, CoachTradeSelectTypeItem comSlot)
    {
        SyncAni();

        appLog.Log("SetSlotData : " + comSelected);

        if (comItem != null)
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
        m_IsSelectIn = false;
        comSelectSlot1.SelectOnOff(true);
        comSelectSlot2.SelectOnOff(true);
        comSelectSlot3.SelectOnOff(true);

        appLog.Log("###########");
        appLog.Log(" comSelectItem2 : " + comSelectItem2);
        appLog.Log(" comItem : " + comItem);
        appLog.Log("comSelected : " + comSelected);
    }

    /// <summary>
    /// Recreating the three tweens in one call starts their pulses together.
    /// </summary>
    void SyncAni()
    {
        SetTw(comSelectSlot1.gobSelectOn);
        SetTw(comSelectSlot2.gobSelectOn);
        SetTw(comSelectSlot3.gobSelectOn);
    }
    void SetTw(GameObject gob)
    {
        // Destroy takes effect at the end of the frame, so the old tween lingers briefly beside
        // the new one.
        Destroy(gob.GetComponent<TweenAlpha>());
        TweenAlpha pTW = gob.AddComponent<TweenAlpha>();
        pTW.from = 0f;
        pTW.to = 0.05f;
        pTW.duration = 0.5f;
        pTW.style = UITweener.Style.PingPong;
    }

	/// <summary>
	/// scoutUI takes precedence over findResultUI; with neither set the click does nothing.
	/// </summary>
	void NextBtnClicked()
	{
		appLog.Log("NextBtnClicked!!");

        if (utilSingleTon<appDataMgr>.Instance.m_pScoutData.scoutUI != null)
        {
            utilSingleTon<appDataMgr>.Instance.m_pScoutData.scoutUI.OnPacketGoScout();
        }
        else if (utilSingleTon<appDataMgr>.Instance.m_pScoutData.findResultUI != null)
        {
            utilSingleTon<appDataMgr>.Instance.m_pScoutData.findResultUI.GoToScout();
        }
	}
}
