/*
 * Handles three server responses for the packet dispatcher, plus two static helpers that choose
 * which ad popup to show. Each handler first hides a loading indicator, then casts the packet to
 * its concrete type and checks its error code. On an error it shows a popup or logs, and returns.
 * A successful coach skill response closes the Coach screen and shows a result popup. It then
 * applies the skill's delta to the local player data of whichever screen is open. A successful ad
 * list replaces appDataMgr's stored list and sorts it. CheckAdvertisement picks the first eligible
 * entry, consulting CheckDoNotToday, which reads the per-ad suppression dates kept in appConfig.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using appMgr;
using netCommon;

namespace appCommon
{
    public partial class thePacketManager : netPacketDispatcher
    {
        /// <summary>
        /// 코치 스킬 사용 응답
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
		public override void ON_PT_SKILL_UB_RS_USE_DOCTOR(socketBase client, netPacketBase packet)
		{
			//////////////////////////////////////////////////////////////////////////
			// LoadingPage 제거
			//////////////////////////////////////////////////////////////////////////
			UIDefineInfo.RemoveLoadingPage();

			// Runs in a fixed order: remove the loading page, handle errors, close the Coach
			// screen, show the result popup, consume an item, then update whichever player screens
			// are open. Nothing is sent back to the server here; the server's delta is applied
			// only to local copies of player data.
			CPT_SKILL_UB_RS_USE_DOCTOR stPacket = (CPT_SKILL_UB_RS_USE_DOCTOR)packet;
			appLog.Log("CPT_SKILL_UB_RS_USE_DOCTOR 여기 " + stPacket.m_eErrorCode);

            // On any failure the Coach screen stays open and no local data is changed, because the
            // method returns before any of that work.
            if (stPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string popupMessage = string.Empty;

                switch (stPacket.m_eErrorCode)
                {
                    // Two error codes get their own localized message keys with an alert sound.
                    // Every other code goes to the generic error popup, which takes the numeric
                    // code.
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        popupMessage = "$KeyString:UI_Coach_pop_25";
                        appUIMgr.Instance.AttachPopupUI(null, string.Empty, popupMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                        break;

                    case ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT:
                        popupMessage = "$KeyString:UI_TEXT_pop_89";
                        appUIMgr.Instance.AttachPopupUI(null, string.Empty, popupMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                        break;

                    default:
                        appUIMgr.Instance.AttachPopupUIError((int)stPacket.m_eErrorCode);
                        break;
                }

                // The error is logged after the popup is attached, in every error case, and the
                // handler then stops.
                appLog.LogError("에러코드 : " + stPacket.m_eErrorCode);
                return;
            }
            
            appLog.LogWarning("코치 스킬 정보 :: m_nDeltaSkillCount: " + stPacket.m_nDeltaSkillCount + "   m_xmlSkill : " + stPacket.m_xmlSkill);

            // The event is submitted only on Android, with a fixed event id and an increment of 1.
            if (Application.platform == RuntimePlatform.Android)
            {
                utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1528, 1);
            }

			// The Coach UI is expected to be open here, since the lookup result and the component
			// are used without a null check. Its type is read before CloseButtonClicked so it can
			// still choose the result message below.
			GameObject pUIData = appUIMgr.Instance.GetUI(eUIType.Coach);
			Coach pCoach = pUIData.GetComponent<Coach>();
            Coach.eCoachType typeCoach = pCoach.CoachType;

			pCoach.CloseButtonClicked();

			// If either data table is missing, the handler returns after the Coach screen is
			// already closed. In that case no result popup is shown and no stamina, satisfaction
			// or injury value changes.
			var pAppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (pAppDataMain == null)
			{
				appLog.LogError("appDataMain 보낼곳이 없습니다.");
				return;
			}
            
            var pAppDataCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
            if (pAppDataCoach == null)
			{
                appLog.LogError("appDataNextMatch 보낼곳이 없습니다.");
				return;
			}
            
            // The delta and the item index both come from the skill XML in the packet. The delta
            // is used three ways below: added to stamina, added to satisfaction, or passed as an
            // offset to the injury end date.
            int nDeltaVal = UIDefineInfo.GetSkillXMLDeltaValue(stPacket.m_xmlSkill);
            appLog.LogWarning("nDeltaValnDeltaVal:  " + nDeltaVal + "   pDataCoach.m_eLoadingGroup : " + pAppDataCoach.m_eLoadingGroup);

			int indexItem = UIDefineInfo.GetSkillXMLIndexItem(stPacket.m_xmlSkill);
            appLog.Log("indexItem : " + indexItem);

            string resultPopupMessage = string.Empty;
            // The message depends on the Coach screen's type, while the data update further down
            // is chosen by pAppDataCoach.m_eLoadingGroup. These are two separate values and are
            // never compared.
            switch (typeCoach)
            {
                case Coach.eCoachType.Stamina:
                    resultPopupMessage = "$KeyString:UI_Coach_pop_4";
                    break;

                case Coach.eCoachType.Satisfaction:
                    resultPopupMessage = "$KeyString:UI_Coach_pop_6";
                    break;

                case Coach.eCoachType.Injury:
                    resultPopupMessage = "$KeyString:UI_Coach_pop_1";
                    break;

                default:
                    resultPopupMessage = "typeCoach의 값이 올바르지않습니다 : " + typeCoach.ToString();
                    break;
            }
            // The result popup is attached before the inventory and screen updates, so it has
            // already appeared even if a later lookup makes the method return.
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, resultPopupMessage, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                    
			// An index of 0 means no item was used. Otherwise the matching inventory entry's
			// amount is decremented by one locally, and that entry is expected to exist.
			if (indexItem != 0)
			{
                var pAppDataInven = (appDataInven)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Inven, 0);
				if (pAppDataInven == null)
				{
					appLog.LogError("appDataInven 보낼곳이 없습니다.");
					return;
				}
                MyItemListInfo myItemData= pAppDataInven.GetMyItemDataType(indexItem);
                myItemData.m_tItem.m_usAmounts--;
            }

            
			// Each group updates the first open screen it finds, in a fixed order of lookups. A
			// group that finds none of its screens open changes nothing.
			switch (pAppDataCoach.m_eLoadingGroup)
            {
                case eSkillLoadingGroup.eSkillLoadingGroup_Stamina:
                    {
						// If the player detail screen is open, its player info is the one updated.
						// The Training and Tactics screens are then only refreshed from it.
						var pDetailInfoUI = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo);
                        if (null != pDetailInfoUI)
                        {
                            var pAppDetailInfoMain = pDetailInfoUI.GetComponent<DetailInfo>();

							// The base stamina depends on m_bMatchLive. When it is set, the stored
							// byte is used as is. Otherwise the stamina is recomputed from the
							// stored value up to the current server time before the delta is
							// added.
							float stamina=0f;
							// 훈련 배치완료 이후 시점일때
							if(pAppDetailInfoMain.m_bMatchLive)
							{
								stamina=pAppDetailInfoMain.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
							}
							else
							{
								stamina = PlayerFunction.GetPlayerStamina(pAppDetailInfoMain.m_pPlayerInfo, pAppDataMain.GetServerMinidate());
                            }
							// The result is converted to a byte, so a sum outside 0–255 makes
							// Convert.ToByte throw. For example, a base of 64 plus a delta of 30
							// stores 94. The update time is then set to server now, so any later
							// recomputation starts from this moment.
							pAppDetailInfoMain.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina = Convert.ToByte(stamina + nDeltaVal);
                            pAppDetailInfoMain.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pAppDataMain.GetServerMinidate();

                            pAppDetailInfoMain.UpdateUI();
                            pAppDetailInfoMain.UpdateSelectItemUI();

							// The Training popup receives the new absolute stamina here, not the
							// delta.
							var pTrainingUI = appUIMgr.Instance.GetUI(eUIType.Training);
							// 훈련 팝업이 오픈된 상태라면.
							if (pTrainingUI != null)
							{
								var pTrainingMain = pTrainingUI.GetComponent<RenewalTrainingUI>();
								if (pTrainingMain != null)
								{
									pTrainingMain.m_pTraining.RefreshRecoveryUI(pAppDetailInfoMain.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina);
								}
							}

							// The same variable is reused for the Tactics lookup. Tactics, if
							// open, is only refreshed; its selected player is not given the delta
							// in this path.
							pTrainingUI = appUIMgr.Instance.GetUI(eUIType.Tactics);
							if(pTrainingUI != null)
							{
								var pTacticsMain = pTrainingUI.GetComponent<TacticsUI>();
								// 선수 강화 양식이 변경되었다면.
								if (null != pTacticsMain.comTeamLineUpFormationMain)
								{
									if(pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall != null)
									{
										pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetStamina();
									}
									if(null != pTacticsMain.comTeamLineUpPlayerSelectMain && null != pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
									{
										pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetStamina();
									}
									pTacticsMain.SetRefreshUI(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo);
								}
								else
								{
									// Copies stamina and its update time from the Tactics selected
									// player into appDataPlayer's selected player, then refreshes
									// the player card so both views agree.
									var pAppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
									if(pAppDataPlayer != null)
									{
                                        pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_byStamina = pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
                                        pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime;
                                        pAppDataPlayer.m_pPlayerCard.SetButtonUpdate(pAppDataPlayer.m_pSelectedPlayerInfo);
									}
								}
							}
                        }
						// 선수 강화 양식이라면.
                        else
						{
							// Without the detail screen, the lookups run in order: TeamLineUp
							// first, then Tactics. Training is checked only if both of those are
							// closed, and the first match gets the delta.
							var pSquadUI = appUIMgr.Instance.GetUI(eUIType.TeamLineUp);
							if(pSquadUI != null)
							{
                                var pSquadMain = pSquadUI.GetComponent<SquadUI>();

								float stamina=0f;
								// 훈련 배치완료 이후 시점일때
								if(pSquadMain.m_comSelectPlayer.m_bMatchLive)
								{
									stamina=pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
								}
								else
								{
									stamina = PlayerFunction.GetPlayerStamina(pSquadMain.m_comSelectPlayer.m_pPlayerInfo, pAppDataMain.GetServerMinidate());
                                }
								// The same byte conversion and time reset as on the detail screen,
								// applied to the squad's selected player.
								pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina = Convert.ToByte(stamina + nDeltaVal);
								pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pAppDataMain.GetServerMinidate();

								pSquadMain.UpdateSelectItemUI();

								if(null != pSquadMain.comTeamLineUpFormationMain)
								{
									if(pSquadMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall != null)
									{
										pSquadMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetStamina();
									}
									if(null != pSquadMain.comTeamLineUpPlayerSelectMain && null != pSquadMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
									{
										pSquadMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetStamina();
									}
									pSquadMain.SetRefreshUI(pSquadMain.m_comSelectPlayer.m_pPlayerInfo);
								}
								else
								{
									var pAppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
									if(pAppDataPlayer != null)
									{
                                        pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_byStamina = pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
                                        pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime;
                                        pAppDataPlayer.m_pPlayerCard.SetButtonUpdate(pAppDataPlayer.m_pSelectedPlayerInfo);
									}

								}
							}
							else
							{
                                // Only reached when TeamLineUp is closed. If Tactics is open, its
                                // selected player gets the delta using the same stamina rules.
                                pSquadUI = appUIMgr.Instance.GetUI(eUIType.Tactics);
                                // '전술 설정'에서 도핑을 했다면
                                if (pSquadUI != null)
                                {
                                    var pTacticsMain = pSquadUI.GetComponent<TacticsUI>();

                                    float stamina = 0f;
                                    // 훈련 배치완료 이후 시점일때
                                    if (pTacticsMain.m_comSelectPlayer.m_bMatchLive)
                                    {
                                        stamina = pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
                                    }
                                    else
                                    {
                                        stamina = PlayerFunction.GetPlayerStamina(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo, pAppDataMain.GetServerMinidate());
                                    }
                                    pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina = Convert.ToByte(stamina + nDeltaVal);
                                    pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pAppDataMain.GetServerMinidate();

                                    pTacticsMain.UpdateSelectItemUI();

                                    if (null != pTacticsMain.comTeamLineUpFormationMain)
                                    {
                                        if (pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall != null)
                                        {
                                            pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetStamina();
                                        }
                                        if (null != pTacticsMain.comTeamLineUpPlayerSelectMain && null != pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
                                        {
                                            pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetStamina();
                                        }
                                        pTacticsMain.SetRefreshUI(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo);
                                    }
                                    else
                                    {
                                        var pAppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
                                        if (pAppDataPlayer != null)
                                        {
                                            pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_byStamina = pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
                                            pAppDataPlayer.m_pSelectedPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime = pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime;
                                            pAppDataPlayer.m_pPlayerCard.SetButtonUpdate(pAppDataPlayer.m_pSelectedPlayerInfo);
                                        }

                                    }
                                }
							}

							//////////////////////////////////////////////////////////////////////////
							// 훈련 팝업에서 체력 도핑 받을 때.
							//////////////////////////////////////////////////////////////////////////
							if(null == pSquadUI)
							{
								// Reached only when neither TeamLineUp nor Tactics is open.
								// Training is given the raw delta here, not an absolute stamina
								// value as on the detail path.
								pSquadUI = appUIMgr.Instance.GetUI(eUIType.Training);
								// 훈련 팝업이 오픈된 상태라면.
								if (pSquadUI != null)
								{
									var pTrainingMain = pSquadUI.GetComponent<RenewalTrainingUI>();
									if (pTrainingMain != null)
									{
										pTrainingMain.m_pTraining.RefreshRecovery(nDeltaVal);
									}
								}
							}
                        }
                    }
                    break;
                case eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction:
                    {
						// The Interview UI is expected to exist, because GetComponent is called on
						// the lookup result without a null check.
						var pInterviewUI = appUIMgr.Instance.GetUI(eUIType.Interview);
						var pInterview = pInterviewUI.GetComponent<Interview>();

						// With an item selected in the interview, that item's player gets the
						// delta. comSelectIn is then refreshed as well.
						if (null != pInterview && null != pInterview.comSelectItem)
                        {
                            // Satisfaction is changed by direct addition of the delta cast to a
                            // byte. Unlike stamina, there is no recomputation and no timestamp.
                            pInterview.comSelectItem.m_pPlayerInfo.m_bySatisfaction += (byte)nDeltaVal; ;
                            pInterview.comSelectItem.SetSatisfaction();

                            pInterview.comSelectIn.UpdateSatisfaction();
                        }
                        else
                        {
							// Otherwise the delta goes to appDataPlayer's selected player, if
							// there is one.
							var pAppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
							if (pAppDataPlayer != null && pAppDataPlayer.m_pSelectedPlayerInfo != null)
							{
								pAppDataPlayer.m_pSelectedPlayerInfo.m_bySatisfaction += (byte)nDeltaVal; ;

								if (null != pInterview && null != pInterview.comSelectItem)
								{
									pInterview.comSelectItem.m_pPlayerInfo = pAppDataPlayer.m_pSelectedPlayerInfo;
									pInterview.comSelectItem.SetSatisfaction();
								}
								if(null != pInterview && null != pInterview.comSelectIn)
								{
									// Rebinds comSelectIn to the selected player object so its
									// refresh shows the value just changed.
									pInterview.comSelectIn.m_pPlayerInfo = pAppDataPlayer.m_pSelectedPlayerInfo;
									pInterview.comSelectIn.UpdateSatisfaction();
								}
							}
                        }
                    }
                    break;
                case eSkillLoadingGroup.eSkillLoadingGroup_Injury:
                    {
						var pDetailInfoUI = appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo);
                        if (null != pDetailInfoUI)
                        {
                            var pAppDetailInfoMain = pDetailInfoUI.GetComponent<DetailInfo>();

                            // Moves the injury end date by nDeltaVal, passed as the second offset
                            // argument of DateAdd with all other offsets zero. The change is made
                            // on the detail screen's player info.
                            pAppDetailInfoMain.m_pPlayerInfo.m_stInjuryEndDate = T_MINIDATETIME.DateAdd(pAppDetailInfoMain.m_pPlayerInfo.m_stInjuryEndDate, 0, nDeltaVal, 0, 0, 0);

                            pAppDetailInfoMain.UpdateUI();
                            pAppDetailInfoMain.UpdateSelectItemUI();
							
                            // The Training popup receives the whole player info so it can redraw
                            // the injury state.
                            var pDetailInfoMain = appUIMgr.Instance.GetUI(eUIType.Training);
                            // 훈련 팝업이 오픈된 상태라면.
                            if (pDetailInfoMain != null)
                            {
                                var pTrainingMain = pDetailInfoMain.GetComponent<RenewalTrainingUI>();
                                if (pTrainingMain != null)
                                {
                                    pTrainingMain.m_pTraining.RefreshInjiryUI(pAppDetailInfoMain.m_pPlayerInfo);
                                }
                            }
							
							// Tactics is only refreshed here. The date was already moved on the
							// detail screen's player info, and SetState redraws the small cards'
							// state rather than their stamina.
							pDetailInfoMain = appUIMgr.Instance.GetUI(eUIType.Tactics);
							if(pDetailInfoMain != null)
							{
								var pTacticsMain = pDetailInfoMain.GetComponent<TacticsUI>();
								pTacticsMain.UpdateSelectItemUI();

								// 선수 강화 양식이 변경되었다면.
								if (null != pTacticsMain.comTeamLineUpFormationMain && null != pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
								{
                                    pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
								}
								if(null != pTacticsMain.comTeamLineUpPlayerSelectMain && null != pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
								{
									pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
								}
								pTacticsMain.SetRefreshUI(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo);
							}
						}
						// 선수 강화 양식이라면.
                        else
						{
							// Without the detail screen, the same lookup order as for stamina
							// applies: TeamLineUp, then Tactics, then Training.
							var pDetailInfoMain = appUIMgr.Instance.GetUI(eUIType.TeamLineUp);
							if(pDetailInfoMain != null)
							{
								var pSquadMain = pDetailInfoMain.GetComponent<SquadUI>();
								pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stInjuryEndDate = T_MINIDATETIME.DateAdd(pSquadMain.m_comSelectPlayer.m_pPlayerInfo.m_stInjuryEndDate, 0, nDeltaVal, 0, 0, 0);

								pSquadMain.UpdateSelectItemUI();

								// 선수 강화 양식이 변경되었다면.
								if (null != pSquadMain.comTeamLineUpFormationMain && null != pSquadMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
								{
									pSquadMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
								}
								if(null != pSquadMain.comTeamLineUpPlayerSelectMain && null != pSquadMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
								{
									pSquadMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
								}
								pSquadMain.SetRefreshUI(pSquadMain.m_comSelectPlayer.m_pPlayerInfo);
							}
							else
							{
								//////////////////////////////////////////////////////////////////////////
								// '전술 섫어'에서 부상 도핑을 했다면.
								//////////////////////////////////////////////////////////////////////////
                                pDetailInfoMain = appUIMgr.Instance.GetUI(eUIType.Tactics);
                                if (pDetailInfoMain != null)
                                {
                                    var pTacticsMain = pDetailInfoMain.GetComponent<TacticsUI>();
                                    // Only reached when TeamLineUp is closed. It moves the Tactics
                                    // selected player's injury end date by the delta.
                                    pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stInjuryEndDate = T_MINIDATETIME.DateAdd(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo.m_stInjuryEndDate, 0, nDeltaVal, 0, 0, 0);

                                    pTacticsMain.UpdateSelectItemUI();

                                    // 선수 강화 양식이 변경되었다면.
                                    if (null != pTacticsMain.comTeamLineUpFormationMain && null != pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
                                    {
                                        pTacticsMain.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
                                    }
                                    if (null != pTacticsMain.comTeamLineUpPlayerSelectMain && null != pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
                                    {
                                        pTacticsMain.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
                                    }
                                    pTacticsMain.SetRefreshUI(pTacticsMain.m_comSelectPlayer.m_pPlayerInfo);
                                }
							}

							//////////////////////////////////////////////////////////////////////////
							// 훈련 팝업에서 부상 도핑을 받을 때
							//////////////////////////////////////////////////////////////////////////
							if(null == pDetailInfoMain)
							{
								// Reached only when neither TeamLineUp nor Tactics is open.
								// Training applies the raw delta itself.
								pDetailInfoMain = appUIMgr.Instance.GetUI(eUIType.Training);
								// 훈련 팝업이 오픈된 상태라면.
								if (pDetailInfoMain != null)
								{
									var pTrainingMain = pDetailInfoMain.GetComponent<RenewalTrainingUI>();
									if (pTrainingMain != null)
									{
										pTrainingMain.m_pTraining.RefreshInjury(nDeltaVal);
									}
								}
							}
                        }
						
						//////////////////////////////////////////////////////////////////////////
						// 하단 선수카드 업데이트
						//////////////////////////////////////////////////////////////////////////
						if(appDataMgr.Instance.m_pPlayerData != null
						   && null != appDataMgr.Instance.m_pPlayerData.m_pPlayerCard)
						{
							// Only the injury group updates the bottom player card from
							// appDataMgr's selected player, and it does so whichever screen was
							// updated above.
							appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.SetButtonUpdate(appDataMgr.Instance.m_pPlayerData.m_pSelectedPlayerInfo);
						}
                    }
                    break;

                default:
                    {
                        // An unknown loading group is logged and no player data changes, although
                        // the popup and item count have already been handled.
                        appLog.LogError("m_eLoadingGroup의 값이 올바르지 않습니다 : " + pAppDataCoach.m_eLoadingGroup);                            
                    }
                    break;
            }
        }

        /// <summary>
        /// 캐쉬 사용 응답
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_CASH_UB_RS_USE_COMM(socketBase client, netPacketBase packet)
        {
            // Hides the network loading indicator before any processing.
            appLog.Log("CPT_CASH_UB_RS_USE_COMM recv");

            appNetMgr.Instance.OnHideNetworkLoading();

            CPT_CASH_UB_RS_USE_COMM recvPacket = (CPT_CASH_UB_RS_USE_COMM)packet;
            // The packet goes to RecvCashUse without an error check of its own here.
            RecvCashUse(recvPacket);		// 캐쉬 사용 함수 호출로 대체
        }

        /// <summary>
        /// 구매 후 광고리스트 받기
        /// </summary>
        /// <param name="client"></param>
        /// <param name="packet"></param>
        public override void ON_PT_AD_UB_RS_POPUP_LIST(socketBase client, netPacketBase packet)
        {
            // Only ERRORCODE_SUCCESS proceeds. Every error path returns, leaving the stored ad
            // list from any earlier response untouched.
            appLog.Log("ON_PT_AD_UB_RS_POPUP_LIST recv");

            appNetMgr.Instance.OnHideNetworkLoading();

            CPT_AD_UB_RS_POPUP_LIST recvPacket = (CPT_AD_UB_RS_POPUP_LIST)packet;

            if(recvPacket.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                // The two notice codes mean there is nothing to show and are only logged. Other
                // codes show the error popup.
                switch ((int)recvPacket.m_eErrorCode)
                {
                    case (int)ERRORCODE_PACKET.ERRORCODE_EVENT_NOTICE_NONE:
                        appLog.Log("No Advertisment");
                        break;

                    case (int)ERRORCODE_PACKET.ERRORCODE_EVENT_NOTICE_NONE_PURCHASE:
                        appLog.Log("No More Advertisment");
                        break;

                    default:
                        appUIMgr.Instance.AttachPopupUIError(recvPacket.m_eErrorCode);
                        break;
                }

                return;
            }

            // Marks that an ad list response has arrived, then clears the stored list so this
            // response fully replaces it.
            appDataMgr.Instance.m_bAdvertisementPacket = true;
            appDataMgr.Instance.m_listAdPopup.Clear();
            // Each entry's priority, serial, shop index and URLs are logged, and the entry is
            // appended in received order.
            for (int i = 0; i < recvPacket.m_vecADPopup.Length(); i++)
            {
                T_stAdPopup pReceivedAdPopup = (T_stAdPopup)recvPacket.m_vecADPopup[i];
                appLog.LogWarning(pReceivedAdPopup.m_adPriority);
                appLog.LogWarning(pReceivedAdPopup.m_serialAD);
                appLog.LogWarning(pReceivedAdPopup.m_shopIndex);

                for (int j = 0; j < pReceivedAdPopup.m_vecADUrl.Length(); j++)
                {
                    appLog.LogWarning(pReceivedAdPopup.m_vecADUrl[j]);
                }
                
                appDataMgr.Instance.m_listAdPopup.Add(pReceivedAdPopup);
                appLog.LogWarning("-----------------------------------------");
            }

            // Sorts ascending by priority, then by serial when priorities are equal. For example,
            // priorities 2 and 1 put the priority-1 entry first; two priority-1 entries with
            // serials 7 and 3 put serial 3 first.
            appDataMgr.Instance.m_listAdPopup.Sort((T_stAdPopup objA, T_stAdPopup objB) =>
            {
                if (objA.m_adPriority > objB.m_adPriority) return 1;
                else if (objA.m_adPriority < objB.m_adPriority) return -1;
                else
                {
                    if (objA.m_serialAD > objB.m_serialAD) return 1;
                    else if (objA.m_serialAD < objB.m_serialAD) return -1;
                    else return 0;
                }
            });

            // The popup is attached only when CheckAdvertisement finds an eligible entry in the
            // sorted list; otherwise nothing is shown.
            T_stAdPopup pAdPopup = CheckAdvertisement(appDataMgr.Instance.m_listAdPopup);
			if (pAdPopup != null)
			{
                appUIMgr.Instance.AttachPopupAdvertisementUI(null, pAdPopup);
			}
        }

        /// <summary>
        /// Returns the first entry, in list order, that has at least one URL and is not suppressed
        /// by CheckDoNotToday. It returns null for a null or empty list, or when no entry
        /// qualifies.
        /// </summary>
        public static T_stAdPopup CheckAdvertisement(List<T_stAdPopup> listAdPopup)
        {
            if (listAdPopup == null || listAdPopup.Count <= 0)
            {
                return null;
            }

            T_stAdPopup pReturnAdPopup = null;

            foreach (T_stAdPopup pAdPopup in listAdPopup)
            {
                // Entries without URLs are skipped before the suppression check, so
                // CheckDoNotToday is never consulted for them.
                if (pAdPopup.m_vecADUrl != null && pAdPopup.m_vecADUrl.Length() > 0)
                {
                    if (CheckDoNotToday(pAdPopup))
                    {
                        continue;
                    }

                    pReturnAdPopup = pAdPopup;
                    break;
                }
            }

            string str_DoNotShowAdvertisementPopup = appConfig.GetConfig(appConfig.E_ConfigType.DoNotShowAdvertisementPopup);
            var pJsonAdvertisement = LitJson.JsonMapper.ToObject<jsonAdvertisement>(str_DoNotShowAdvertisementPopup);

            // The result depends only on the loop above.
            return pReturnAdPopup;
        }

        /// <summary>
        /// Returns true only when the stored suppression config has an entry matching this ad's
        /// serial and its date is still in the future. It returns false for a null ad, an empty
        /// config string, no matching entry, or a malformed date.
        /// </summary>
        public static bool CheckDoNotToday(T_stAdPopup pAdPopup)
        {
            string str_DoNotShowAdvertisementPopup = appConfig.GetConfig(appConfig.E_ConfigType.DoNotShowAdvertisementPopup);

            if (pAdPopup != null && str_DoNotShowAdvertisementPopup.Length > 0)
            {
                var pJsonAdvertisement = LitJson.JsonMapper.ToObject<jsonAdvertisement>(str_DoNotShowAdvertisementPopup);

                jsonAdvertisementItem pItem = null;
                // The loop does not stop at a match, so if several items share the serial, the
                // last one wins.
                foreach (jsonAdvertisementItem item in pJsonAdvertisement.m_arrJsonItem)
                {
                    if ((long)item.m_ulADIndex == pAdPopup.m_serialAD)
                    {
                        pItem = item;
                    }
                }

                if (pItem != null)
                {
                    // The stored value is split on '/' and read as year, month and day. A value
                    // with fewer than three parts returns false.
                    string[] dateSplit = pItem.m_strDoNotToday.Split('/');
                    if (dateSplit.Length >= 3)
                    {
                        DateTime expire = new DateTime(Convert.ToInt32(dateSplit[0]), Convert.ToInt32(dateSplit[1]), Convert.ToInt32(dateSplit[2]));
                        // The parsed date is midnight of that day, compared with local
                        // DateTime.Now. The ad stays suppressed until that moment passes.
                        if (expire > DateTime.Now)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            }

            return false;
        }
    }
}
