/*
 * Turns clicks on trial-screen buttons into page changes, a scene change or lobby-server requests,
 * based on the E_EventType stored on the component. OnClick is the single dispatcher, and
 * PosiOnClick can overwrite the stored type before calling it. The data it reads (trial lists, the
 * one-more and ignore flags) lives in the appDataMgr singleton's trade data, which these methods
 * both read and write. Ad requests go through SendTrialCreate(), which first checks the selected
 * ad for ongoing player trials. Every path ends in the private overload SendTrialCreate(bool),
 * which either sends the create packet directly or first attaches skills from the coach screen.
 */
using UnityEngine;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;
using contentsBase;
using System;
using System.Collections.Generic;
public class UITrialBtnEvent : MonoBehaviour
{   
    /// <summary>
    /// Supplies the page switcher, the selected ad item (SelectAdItem) and the offer price field
    /// (lOfferMoney) used by the handlers below.
    /// </summary>
    public TrialUI TrailUIScript;
    /// <summary>
    /// Only the Offer case reads this; its m_pTrialPlayerInfo slot number and advertisement index
    /// pick which trial entry gets the offer.
    /// </summary>
    public TrialPlayerInfoUI TrialPlayerInfoUIScprit;
    public GameObject SecretSprite;

    /// <summary>
    /// Public, so Unity serializes it and each button can set its action in the inspector; None
    /// makes OnClick do nothing.
    /// </summary>
    public E_EventType m_eEventType;
    public enum E_EventType
    {
        None = 0,
        TryoutList,
        AdSettingPage,
        Robby,
        Offer,
        AdReqeust,
        IgnoreAdReqeust,
        CoachSkill,
		CoachSkill_OneMore,
    }   


    /// <summary>
    /// Passing None keeps the stored type; any other value replaces m_eEventType for good, so later
    /// plain OnClick calls also use it.
    /// </summary>
    public void PosiOnClick(E_EventType type = E_EventType.None)
    {
        if (E_EventType.None == type)
        {
            OnClick();
        }
        else
        {
            m_eEventType = type;
            OnClick();
        }
    }

    public void OnClick()
    {
        appLog.Log("OnClick : " + m_eEventType);
        // With no action configured the click is only logged.
        if (E_EventType.None == m_eEventType)
            return;

        switch(m_eEventType)
        {
            case E_EventType.Offer:
                // The three checks stop on a missing list, a missing vector or an empty one, so
                // the loop below always has entries to read.
                if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList == null)
                    return;

                if( utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial == null)
                    return;

                if( utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length() <= 0)
                    return;

                // The loop does not stop at a match, so each entry whose slot and advertisement
                // both match sets the price and sends its own offer.
                for ( int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); i++ )
                {
                    contentsBase.T_stPlayerTrial stTrial = (contentsBase.T_stPlayerTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial[i];
                    if (TrialPlayerInfoUIScprit.m_pTrialPlayerInfo.m_nSlotNum == stTrial.m_nSlotNum && TrialPlayerInfoUIScprit.m_pTrialPlayerInfo.m_indexAdvertisement == stTrial.m_indexAdvertisement)
                    {
                        // The price is stored on the trial UI before sending so the offer amount
                        // is known when the reply arrives.
                        TrailUIScript.lOfferMoney = stTrial.m_nPrice;

                        SendOfferPacket(stTrial.m_indexAdvertisement, stTrial.m_nSlotNum);
                    }
                }
    

                break;

            case E_EventType.AdSettingPage:
                {
                    // The create flag in trade data is cleared before switching to the ad settings
                    // page.
                    utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bCreate = false;
                    TrailUIScript.OnPageChange(TrialUI.eTrialPage.ADSetting);
                }
                break;
            case E_EventType.TryoutList:
                {
                    TrailUIScript.OnPageChange(TrialUI.eTrialPage.TryoutPlayers);
                }
                break;

            case E_EventType.Robby:
                {
                    ChangeScene_T comChangebase = this.transform.gameObject.AddComponent<ChangeScene_T>();
                    // A main lobby type of 0 gives the enum value cast from 2; any other value
                    // gives the value cast from 1.
                    eUIType eSceneType = (eUIType)(utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0 ? 2 : 1);
                    comChangebase.SceneType = eSceneType;
                }                
                break;
            case E_EventType.AdReqeust:
                {                    
                    appLog.LogWarning("appDataMgr.Instance.m_pTradeData.m_bOneMore : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore);
                    SendTrialCreate();
                }
                break;
            case E_EventType.IgnoreAdReqeust:
                {
                    // Unlike AdReqeust, this skips the ongoing-trial check and sends the create
                    // request right away with the current one-more flag.
                    SendTrialCreate(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore);
                }
                break;
            case E_EventType.CoachSkill:
		    // Both enum values run the same code.
		    case E_EventType.CoachSkill_OneMore:
                    TryoutUIRenewal_ADInfo adComponent = TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>();

                    T_stTeamTrial teamTrial = adComponent.GetTeamTrialData();
                    // The free-chance result is saved globally, so the SendTrialCreate call below
                    // reads the updated flag.
                    utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore = adComponent.CheckFreeChance(teamTrial, null);

                    // A free chance, or an ad whose cash cost and one-more cost are both zero or
                    // less, goes straight to trial creation; otherwise the usable-skill request is
                    // sent first.
                    if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore || (adComponent.GetData().m_nCash <= 0 && adComponent.GetData().m_nOneMoreMoney <= 0))
                    {
                        SendTrialCreate();
                    }
                    else 
                    {
                        SendCoachSkill();
                    }
                break;
        }
    }

    /// <summary>
    /// Public entry for trial creation; it decides whether the selected ad still has a running
    /// trial and then always reaches SendTrialCreate(bool) with the stored one-more flag.
    /// </summary>
    public void SendTrialCreate()
    {
        appLog.LogWarning("appDataMgr.Instance.m_pTradeData.m_bOneMore : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore);
        appLog.LogWarning("appDataMgr.Instance.m_pTradeData.m_bIgnore : " + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bIgnore);

        
        // Second pass: SendTrialIgnoreCreateYes sets this flag and calls back in, so the flag is
        // cleared here before sending and the recursion stops after one step.
        if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bIgnore)
        {
            utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bIgnore = false;
            SendTrialCreate(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore);
            return;
        }

        // Collects the player trials that belong to the selected ad.
        packetVector vec = new packetVector("T_stPlayerTrial");
        hdAdvertisement ad = TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();

        for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); i++)
        {
            contentsBase.T_stPlayerTrial stTrial = (contentsBase.T_stPlayerTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial[i];
            if (ad.GetIndex() != stTrial.m_indexAdvertisement)
                continue;

            vec.Add(stTrial);
        }

        // Stays zero if no team trial matches the ad, and then the ongoing branch below cannot be
        // taken.
        TimeSpan timeResult = TimeSpan.Zero;
        for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); i++)
        {
            T_stTeamTrial stTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];

            if (ad.GetIndex() != stTrial.m_indexAdvertisement)
                continue;

            // Only the first team trial with this advertisement index is used.
            timeResult = TrialUI.GetRemainTime(stTrial.m_datePlayerHoldEndDate);
            break;
        }
        bool isOngoing = false;
        for (int i = 0; i < vec.Length(); i++)
        {
            contentsBase.T_stPlayerTrial stTrial = (contentsBase.T_stPlayerTrial)vec[i];

            // One player in the normal status is enough to count the ad's trial as ongoing.
            if (stTrial.m_eStatusPlayerTrial == eStatusPlayerTrial.eStatusPlayerTrial_Normal)
            {
                isOngoing = true;
                break;
            }
        }

        // All three are needed: matching players, one of them in normal status, and a positive
        // remaining hold time. For example, two matching players with hold time already expired
        // (zero ticks) take the else branch.
        if (vec.Length() > 0 && isOngoing == true && timeResult.Ticks > 0)
        {
            GameObject ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TradeTrial);
            SendTrialIgnoreCreateYes();
        }
        else
        {
            SendTrialCreate(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore);
        }
    }

    /// <summary>
    /// Sets the ignore flag and calls SendTrialCreate again, which then takes the early branch,
    /// clears the flag and sends the create packet.
    /// </summary>
    private void SendTrialIgnoreCreateYes()
    {
        appLog.LogWarning("SendTrialIgnoreCreateYes()");
        utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bIgnore = true;
        SendTrialCreate();
    }

    /// <summary>
    /// Clears the ignore flag without sending anything.
    /// </summary>
    private void SendTrialIgnoreCreateNo()
    {
        appLog.LogWarning("SendTrialIgnoreCreateNo()");
        utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bIgnore = false;
    }

    /// <summary>
    /// Builds the create packet for the selected ad. Free or one-more requests are sent as they
    /// are; paid requests first attach eligible coach skills and check them against the
    /// usable-skill limit.
    /// </summary>
    private void SendTrialCreate(bool isOneMore)
    {
        CPT_TRIAL_UB_RQ_CREATE_VIP sendPacket = new CPT_TRIAL_UB_RQ_CREATE_VIP();
        hdAdvertisement ad = TrailUIScript.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_indexAdvertisement = ad.GetIndex();
        // Starts empty, so free and one-more requests are sent with no skills.
        sendPacket.m_vecSkill = new packetVector("T_stSkill_Use");

        sendPacket.m_isOneMore = isOneMore? (byte)1: (byte)0;

        // A one-more request, or an ad whose cash cost is zero or less, needs no skills and is
        // sent at once.
        if (isOneMore || ad.m_nCash <= 0)
        {
            // Unused assets are released before the request whose reply follows.
            Resources.UnloadUnusedAssets();
            utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
            utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }
        else
        {
            GameObject coach = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);
            // Without an open coach screen there are no selected skills, so nothing is sent.
            if (null == coach)
                return;

            CoachFriendsListItem SelectSkillItem1 = coach.GetComponent<Coach>().comTrade.comSelectItem1;
            CoachFriendsListItem SelectSkillItem2 = coach.GetComponent<Coach>().comTrade.comSelectItem2;

            // Each selected coach item adds one entry for every skill slot that is an
            // extended-rate or cost slot. A skill that has both slots therefore adds two entries.
            if (null != SelectSkillItem1)
            {
                T_stSkill_Use stSkillUse = new T_stSkill_Use();
                foreach (CCoachSkillData skillData in SelectSkillItem1.m_pData.m_listSkill)
                {
                    for (int i = 0; i < skillData.m_phdSkill.m_vecSlot.Length(); i++)
                    {
                        switch ((contentsBase.eSkillSlot)((byte)skillData.m_phdSkill.m_vecSlot[i]))
                        {
                            case contentsBase.eSkillSlot.eSkillSlot_Trial_ExtendedRate:
                            case contentsBase.eSkillSlot.eSkillSlot_Trial_Cost:
                                {
                                    stSkillUse.m_eSlot = (contentsBase.eSkillSlot)((byte)skillData.m_phdSkill.m_vecSlot[i]);
                                }break;

                            // Any other slot kind is skipped and nothing is added for it.
                            default: continue;
                        }

                        appLog.LogError("skillUse.m_eSlot : " + stSkillUse.m_eSlot);
                        stSkillUse.m_serialSkill = skillData.m_stSkillInfo.m_serialSkill;
                        sendPacket.m_vecSkill.Add(stSkillUse);
                    }
                }
            }

            // Same collection as above for the second selected coach item.
            if (null != SelectSkillItem2)
            {
                T_stSkill_Use stSkillUse = new T_stSkill_Use();
                foreach (CCoachSkillData skillData in SelectSkillItem2.m_pData.m_listSkill)
                {
                    for (int i = 0; i < skillData.m_phdSkill.m_vecSlot.Length(); i++)
                    {
                        switch ((contentsBase.eSkillSlot)((byte)skillData.m_phdSkill.m_vecSlot[i]))
                        {
                            case contentsBase.eSkillSlot.eSkillSlot_Trial_ExtendedRate:
                            case contentsBase.eSkillSlot.eSkillSlot_Trial_Cost:
                                {
                                    stSkillUse.m_eSlot = (contentsBase.eSkillSlot)((byte)skillData.m_phdSkill.m_vecSlot[i]);
                                } break;

                            default: continue;
                        }
                        appLog.LogError("skillUse.m_eSlot : " + stSkillUse.m_eSlot);
                        stSkillUse.m_serialSkill = skillData.m_stSkillInfo.m_serialSkill;
                        sendPacket.m_vecSkill.Add(stSkillUse);
                    }
                }
            }

            int iSkillCount = sendPacket.m_vecSkill.Length();
            // The usable-skill limit comes from the coach table in the third-party data house, not
            // from appDataMgr's coach data.
            appDataCoach data = (appCommon.appDataCoach)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0L);
            if (data == null)
            {
                appLog.LogError("appDataCoach가 만들어지 않습니다.");
                return;
            }

            // Only checked when skills were attached. For example, 3 collected entries against a
            // limit of 2 shows the alert popup and returns without sending.
            if (0 < iSkillCount)
            {
                if (data.m_byUsableSkillCount < iSkillCount)
                {
                    utilSingleTon<appUIMgr>.Instance.AttachPopupUI(
                        null,
                        string.Empty,
                        "$KeyString:UI_TEXT_pop_89",
                        null,
                        string.Empty,
                        null,
                        string.Empty,
                        appMgr.E_EffectSoundType.AlertAlarm,
                        string.Empty);
                    return; // 사용가능 스킬수보다 많이 선택하고 사용못함
                }
            }

            appLog.Log("!!! sendPacket.m_vecSkill : " + sendPacket.m_vecSkill.Length());
            // During the sponsor-mission tryout tutorial, the loading overlay is given the
            // tutorial popup and "ReconnectPopup" as its extra arguments; otherwise it gets none.
            if (utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex != UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Tryout)
            {
                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
            }
            else
            {
                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, true, 5.0f, utilSingleTon<UIRenewalTutorialMgr>.Instance.m_pTutorialPopup.gameObject, "ReconnectPopup");
            }

                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }
    }
    /// <summary>
    /// Asks the lobby server which skills can be used for the trial-player loading group;
    /// CoachSkill clicks that still need payment end here instead of creating a trial.
    /// </summary>
    public void SendCoachSkill()
	{
		CPT_SKILL_UB_RQ_USABLE packet = new CPT_SKILL_UB_RQ_USABLE();
		appCommon.appDataCoach appDataCoach = utilSingleTon<appDataMgr>.Instance.m_pCoachData;
		// The coach prefab flag is cleared on appDataMgr's coach data before the request goes out.
		appDataCoach.m_bCoachPrefabAdd = false;

		packet.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		packet.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		packet.m_eLoadingGroup = contentsBase.eSkillLoadingGroup.eSkillLoadingGroup_TrialPlayer;

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby);
	}

    /// <summary>
    /// Sends the offer for one player slot in one advertisement, keyed by the logged-in user's
    /// serial.
    /// </summary>
    private void SendOfferPacket( ushort usADnum, int iSlotnum)
    {
        appLog.Log(iSlotnum);
        CPT_TRIAL_UB_RQ_OFFER stPacket = new CPT_TRIAL_UB_RQ_OFFER();
        stPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        stPacket.m_indexAdvertisement = usADnum;
        stPacket.m_nSlotNum = iSlotnum;
        // The loading overlay is shown right before the send, with the same arguments as the other
        // requests in this class.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(stPacket, SERVER_TYPE.SERVER_Lobby);

        CPT_TRIAL_UB_RQ_CREATE createPacket = new CPT_TRIAL_UB_RQ_CREATE();
        
        stPacket.m_indexAdvertisement = 0;
        appLog.Log("CPT_TRIAL_UB_RQ_OFFER 보냄");
    }
}
