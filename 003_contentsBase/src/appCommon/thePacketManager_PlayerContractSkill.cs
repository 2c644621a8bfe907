/*
 * Handles the game server's replies for player contract renewal, uniform number change, position
 * add and change, skill level-up, market list, position kind change, and skill slot and skill
 * learning. Most handlers follow one pattern: cast the packet to its reply type, remove the
 * loading page, and on any non-success code show an error popup and return. On success they update
 * the player and team data held by theManagerThirdParty's DataHouse and whichever player view is
 * open. The last two handlers skip the error check and pass the whole packet to DetailInfo. State
 * is shared through utilSingleTon instances, so most handlers assume the relevant UI already
 * exists.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using contentsBase;
using appMgr;
using utilCommon;
using netCommon;
//--------------------------------------------------------------------------------------
// Desc   : 게임에서 사용하는 프로토콜 처리자
//--------------------------------------------------------------------------------------
namespace appCommon
{
	//--------------------------------------------------------------------------------------
    // Desc   : 게임서버와 주고받는 프로토콜에 대한 처리자
    //--------------------------------------------------------------------------------------
    public partial class thePacketManager : netPacketDispatcher 
    {
        //--------------------------------------------------------------------------------------
        // Desc : 계약연장 성공
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_RENEW_CONTRACT(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_RENEW_CONTRACT 받음");

            // The cast relies on the dispatcher routing only this reply type here; any other
            // packet type would throw InvalidCastException before the loading page is removed.
            CPT_PLAYER_UB_RS_RENEW_CONTRACT packetRecv = (CPT_PLAYER_UB_RS_RENEW_CONTRACT)packet;

            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            // Any failure code ends the handler after a popup, leaving the budget, contract season
            // and salary data untouched.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {

                String Errormsg = String.Empty;

                // Maps each known failure to a popup key string; the two money cases may show
                // their own popup and return without reaching the shared error popup below.
                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER:
                        Errormsg = "$KeyString:UI_Pop_text_9";
                        break;
                    
                    case ERRORCODE_PACKET.ERRORCODE_CONTRACT_RETIREMENT_SEASON:
                        Errormsg = "$KeyString:UI_ERROR_pop_26";
                        break;
                    // When sysMgr exists, an untitled popup with its own key is shown and the
                    // method returns; without sysMgr, the code falls through to the shared popup
                    // with a different key.
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        //IDS_STRING_NOT_ENOUGH_ACCOUNT   계약금이 부족합니다.
                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88",  null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                            return;
                        }
                        else
                        {
                            Errormsg = "$KeyString:UI_Coach_pop_15";
                        }
                        break;

                    // With sysMgr present, an alert popup is raised with sysMgr's GameObject, the
                    // name "NoCashPopup" and two extra key strings, any open input popup is
                    // detached, and the method returns.
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        //계약불가-캐시없음
                        if (null != utilSingleTon<appDataMgr>.Instance.sysMgr)
                        {
                            utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(  null,
                                                                                  string.Empty,
                                                                                  "$KeyString:UI_TEXT_pop_87",
                                                                                  utilSingleTon<appDataMgr>.Instance.sysMgr.gameObject,
                                                                                  "NoCashPopup",
                                                                                  null,
                                                                                  string.Empty,
                                                                                  null,
                                                                                  string.Empty,
                                                                                  "$KeyString:UI_Pop_Name_04",
                                                                                  "$KeyString:UI_Test_pop_4");
                            utilSingleTon<appUIMgr>.Instance.DetachPopupInputUI();
                            return;
                        }
                        else
                        {
                            Errormsg = "$KeyString:UI_TEXT_pop_87";
                        }
                        break;
                    case ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT: // 교육횟수 제한으로 스킬추가 불가
                        Errormsg = "$KeyString:UI_TEXT_pop_89";
                        break;

                    // Unmapped codes show the raw enum name, e.g. a code named ERRORCODE_X becomes
                    // "Fail : ERRORCODE_X".
                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                Errormsg,  
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                return;
            }
            else
            {
                // The success path starts here; the next log reads m_xmlSkill.Length, so a null
                // skill string would throw before any data is updated.
                appLog.Log("새계약일 정보 :: m_nContractEndSeason : " + packetRecv.m_nContractEndSeason);
				appLog.Log("m_nDeltaSkillCount : " + packetRecv.m_nDeltaSkillCount);
                appLog.Log("m_nDeposit : " + packetRecv.m_nDeposit);
				appLog.Log("m_xmlSkill : " + packetRecv.m_xmlSkill + " " + packetRecv.m_xmlSkill.Length);

                // Play Games events are submitted only on Android. Event 1524 is always sent once
                // per successful renewal, and 1528 only when the skill XML contains a node named
                // SKILL.
                if (Application.platform == RuntimePlatform.Android)
                {
                    utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1524, 1);  //마켓에 계약한 횟수.

                    // 스킬획득 여부
                    XmlDocument loader = new XmlDocument();
                    // The reader parses the reply's skill XML string directly, and clearing
                    // XmlResolver keeps it from resolving external resources while reading.
                    XmlTextReader reader = new XmlTextReader(new StringReader(packetRecv.m_xmlSkill));
                    reader.XmlResolver = null;

                    // Read walks every node in document order. Name matches start and end tags
                    // alike, so the first SKILL node found ends the scan after one submission,
                    // e.g. "<SKILLS><SKILL/><SKILL/></SKILLS>" submits 1528 once.
                    while (reader.Read())
                    {
                        if (reader.Name.Equals("SKILL"))
                    {		
						if (Application.platform == RuntimePlatform.Android)
                        {
                            utilSingleTon<GooglePlayGameUtil>.Instance.SubmitEvent(1528,  1);   // 마켓을 통한 스킬획득 횟수.
						}
                            break;
                    }
                }
                }

                // 캐시템을 통해서 계약을 하게 된다면 
                float fLimitRatio = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("ReNewContractGoldRate");
                // m_bUseCash == 1 marks a cash-paid renewal. That amount is m_nContackCash, shown
                // with a bracketed colour prefix and " GOLD". Any other value means the fee came
                // from m_nDeposit.
                if (packetRecv.m_bUseCash == 1)
                {
                    utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                                                                    "$KeyString:UI_Pop_title_2",
                                                                    string.Format("{0}\n{1}", "$KeyString:UI_Test_pop_1", string.Format("[FFCB00]{0} GOLD", packetRecv.m_nContackCash)), // "계약금을 성공적으로 지불했습니다."
                                                                    null,
                                                                    string.Empty,
                                                                    null,
                                                                    string.Empty,
                                                                    E_EffectSoundType.AlertAlarm,
                                                                    string.Empty
                                                                   );
                }
                else
                {
                    // The "$###,##0" custom format copies "$" as a literal and groups digits, so
                    // 1234567 prints as "$1,234,567" and 0 as "$0" under a comma-grouping culture.
                    utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null,
                                                                "$KeyString:UI_Pop_title_2",
                                                                string.Format("{0}\n{1}", "$KeyString:UI_Test_pop_1", packetRecv.m_nDeposit.ToString("$###,##0")), // "계약금을 성공적으로 지불했습니다."
                                                                   null,
                                                                   string.Empty,
                                                                   null,
                                                                   string.Empty,
                                                                   E_EffectSoundType.AlertAlarm,
                                                                   string.Empty
                                                                  );
                }

                // The Coach UI is closed before the data lookups below, so the popup and close
                // still happen even if those lookups fail and return early.
                utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().CloseButtonClicked();

				// Team budget data is read from the DataHouse at index 0; when it is missing, the
				// handler returns without charging the budget or updating any player view.
				appDataTeamBasic kAppDataTeamBasic = (appDataTeamBasic)utilSingleTon < theManagerThirdParty > .Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
				if(null == kAppDataTeamBasic)
				{
					appLog.LogError("appDataTeamBasic 정보가 없습니다");
					return;
				}

                // 구단에서 예산을 빠져나가게 한다.
                if (packetRecv.m_bUseCash == 1)
                {
                    // The local cash total is reduced by the same amount shown in the cash popup.
                    // For example, 500 cash with a 120 fee leaves 380.
                    kAppDataTeamBasic.m_stTeamBasic.m_n64Cash -= packetRecv.m_nContackCash;
                }
                else
                {
					// A deposit-paid renewal reduces the fund instead; 5,000,000 with a 1,200,000
					// deposit leaves 3,800,000.
					kAppDataTeamBasic.m_stTeamBasic.m_n64Fund -= packetRecv.m_nDeposit;
                }

                appDataMain appmain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                // When the main data entry is missing, the handler stops here, after the budget
                // change but before any player record is updated.
                if (null == appmain)
                {
                    appLog.LogError("appDataMain 정보가 없습니다.");
                    return;
                }				

                // 선수 상세정보
                if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo))
                {
                    DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();

                    // 신규계약일
                    detail.m_pPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;

					// 계약한 선수들은 연봉정보를 유저계산값으로 바꿔준다.
					detail.m_pPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
                    // Every updated copy gets the same three values: the new end season, the
                    // deposit as annual salary, and the Normal status.
                    detail.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;

                    // Both refresh calls are needed: one redraws the detail screen from the
                    // changed info, the other redraws the selected item row.
                    detail.UpdateUI();
                    detail.UpdateSelectItemUI();
                }
                // 선수카드
                else
                {
                    // Player data at index 0 holds the selected card state; without it the card
                    // and lineup updates are skipped, but the season contract card below is still
                    // checked.
                    appDataPlayer appPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);

					if (null != appPlayer)
					{                        
						// 선수카드 정보
						if (null != appPlayer.m_pSelectedPlayerInfo)
						{
							// 신규계약일
							appPlayer.m_pSelectedPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;

							// 계약한 선수들은 연봉정보를 유저계산값으로 바꿔준다.
							appPlayer.m_pSelectedPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
							appPlayer.m_pSelectedPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;

							// The card's buttons are rebuilt from the updated info, so changes to
							// contract status show without reopening the card.
							appPlayer.m_pPlayerCard.SetButtonUpdate(appPlayer.m_pSelectedPlayerInfo);

							if (null != appPlayer.m_pPlayerCard.m_gobSelectItem)
							{
								// The list row's TeamMembersItem is expected on the first child of
								// the selected item; a row with no children would throw here.
								appPlayer.m_pPlayerCard.m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>().UpdateUI();
							}

							/// 라인업 UI
							GameObject ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
							if (ui != null)
							{
								// Both branches update the SquadUI selection in the same way; the
								// flag only decides which lineup mode is open.
								if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)		// 웅완바 선수팀 라인업 UI
								{
									SquadUI teamlineup = ui.GetComponent<SquadUI>();

									// Each link in the chain is checked so a lineup with no
									// selected player, or no player info on it, is simply left
									// alone.
									if (null != teamlineup && null != teamlineup.m_comSelectPlayer && teamlineup.m_comSelectPlayer.m_pPlayerInfo != null)
									{
										teamlineup.m_comSelectPlayer.m_pPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;
										teamlineup.m_comSelectPlayer.m_pPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
										teamlineup.m_comSelectPlayer.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;

										// Formation and player-select panels each keep their own
										// small info widget, so both are refreshed to reflect the
										// new status.
										if (null != teamlineup.comTeamLineUpFormationMain && null != teamlineup.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
										{
											teamlineup.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
										}

										if (null != teamlineup.comTeamLineUpPlayerSelectMain && null != teamlineup.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
										{
											teamlineup.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
										}
									}
								}
								else																			// 리그전(team_squad_ui.prefab) 선수팀 라인업 UI
								{
									SquadUI squadUI = ui.GetComponent<SquadUI>();

									if (null != squadUI && null != squadUI.m_comSelectPlayer && squadUI.m_comSelectPlayer.m_pPlayerInfo != null)
									{
										squadUI.m_comSelectPlayer.m_pPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;
										squadUI.m_comSelectPlayer.m_pPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
										squadUI.m_comSelectPlayer.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
										
										if (null != squadUI.comTeamLineUpFormationMain && null != squadUI.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
										{
											squadUI.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
										}

										if (null != squadUI.comTeamLineUpPlayerSelectMain && null != squadUI.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
										{
											squadUI.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
										}
									}
								}
							}
							else
							{
								// 전술(Tactics.prefab) 선수팀 라인업 UI
								ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
								if (ui != null)
								{
									TacticsUI tacticsUI = ui.GetComponent<TacticsUI>();
									if (null != tacticsUI && null != tacticsUI.m_comSelectPlayer && tacticsUI.m_comSelectPlayer.m_pPlayerInfo != null)
									{
										tacticsUI.m_comSelectPlayer.m_pPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;
										tacticsUI.m_comSelectPlayer.m_pPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
										tacticsUI.m_comSelectPlayer.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;

										if (null != tacticsUI.comTeamLineUpFormationMain && null != tacticsUI.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall)
										{
											tacticsUI.comTeamLineUpFormationMain.m_pCurPlayerInfoSmall.SetState();
										}

										if (null != tacticsUI.comTeamLineUpPlayerSelectMain && null != tacticsUI.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall)
										{
				                            tacticsUI.comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall.SetState();
										}
									}
								}
							}
						}
					}               

					// The season contract card is updated whether or not player data existed, as
					// long as a card with player info is selected.
					if (null != utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard
						&& utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo != null)
					{
						utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo.m_nContractEndSeason = packetRecv.m_nContractEndSeason;
						utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo.m_nAnnualSalary = packetRecv.m_nDeposit;
						utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.m_pPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;

						// RefreshData를 해줘야지 코치에서 알림이 정상적으로 결과를 보내준다.
						utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSelectedContractCard.transform.parent.parent.SendMessage("RefreshData");
					}
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Desc : 등번호 변경 성공
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE 받음");

            CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE packetRecv = (CPT_PLAYER_UB_RS_UNIFORMNUMBER_CHANGE)packet;

            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            // Every failure code goes to the default message. A failed reply returns before the
            // send counter is decremented, so the completion popup cannot appear after a failure.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string Errormsg = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                Errormsg,
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                return;
            }
            else
            {
                appLog.Log("등번호 변경 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

				appDataPlayer appPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
				if (null == appPlayer)
				{// 현재 선수 데이터가 없음
					appLog.LogError("현재 선수 정보없음 오류");
					return;
				}
				
				// Clearing and rebuilding the original-number map from the current numbers makes
				// the confirmed numbers the new baseline for the next comparison.
				appPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();

				// 바뀐 선수번호 저장
                foreach (var value in appPlayer.m_dicPlayerInfoBacknumber)
                {
					// Keys are player serials and values are uniform numbers, so each entry in the
					// current map adds one pair to the rebuilt baseline.
					appPlayer.m_dicPlayerInfoBacknumberOriginal.Add(value.Value.m_stPlayerInfoBasic.m_serialPlayer, value.Value.m_byUniformNumber);
                }

				// 패킷회수 감소
				appPlayer.m_bySendPacketCount--;
				if (appPlayer.m_bySendPacketCount == 0)
				{	// 다 보냈다면 완료메시지
					utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null
																  , "$KeyString:UI_Pop_title_2"
																  , "$KeyString:UI_AddList_40"
																  , null
																  , string.Empty
																  , null
																  , string.Empty
																  , E_EffectSoundType.AlertAlarm
																  , string.Empty);
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Desc : 포지션추가
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_POSITION_ADDITION(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_POSITION_ADDITION 받음");

            CPT_PLAYER_UB_RS_POSITION_ADDITION packetRecv = (CPT_PLAYER_UB_RS_POSITION_ADDITION)packet;
            
            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string Errormsg = string.Empty;

                // Two cases pass their key through GetStringEscapeSequence before display; the
                // others hand the popup the raw key string or literal text.
                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:                 //$KeyString:UI_TEXT_pop_87
                        Errormsg = "@캐시 부족";
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_FAIL:      //$KeyString:UI_TEXT_pop_105
                        Errormsg = UIDefineInfo.GetStringEscapeSequence("$KeyString:UI_TEXT_pop_105"); //포지션 아이템을 사용하지 못했습니다. 다시 시도해 주시기 바랍니다.
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_ALREADY_ACQUIRED:              //$KeyString:UI_TEXT_pop_106
                        Errormsg = "$KeyString:UI_TEXT_pop_106";                //이미 보유한 포지션입니다.
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_IMPOSSIBLE:    //$KeyString:UI_TEXT_pop_107
                        Errormsg = "$KeyString:UI_TEXT_pop_107";                //포지션 추가가 불가능한 선수입니다.
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_MAXIMUM:       //$KeyString:UI_TEXT_pop_108
                        Errormsg = UIDefineInfo.GetStringEscapeSequence("$KeyString:UI_TEXT_pop_108");          //포지션을 모두 획득하였습니다. 잘못된 접근입니다.
                        break;

                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                Errormsg,
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                return;
            }
            else
            {
                appLog.Log("포지션추가 성공 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

                 // 포지션 추가성공.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                "$KeyString:UI_TEXT_pop_8",
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                // 선수 상세정보
                DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
                detail.AddPositionSuccess();
            }
        }		

		/// <summary>
		/// 스킬레벨업 결과 수신
		/// </summary>
		/// <param name="client">Client.</param>
		/// <param name="packet">Packet.</param>
		public override void ON_PT_PLAYER_SKILL_UB_RS_LEVEL_UP(socketBase client, netPacketBase packet)
		{
			appLog.Log("ON_PT_PLAYER_SKILL_UB_RS_LEVEL_UP 받음");

			CPT_PLAYER_SKILL_UB_RS_LEVEL_UP packetRecv = (CPT_PLAYER_SKILL_UB_RS_LEVEL_UP)packet;
            
            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
				string Errormsg = string.Empty;

                // All failures share the default "Fail : <code>" message; success hands the whole
                // reply packet to the detail screen.
                switch (packetRecv.m_eErrorCode)
                {
					default:			Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString()); break;
                }

				appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", Errormsg,  null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            else
            {
				// 선수 상세정보
				DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
				// DetailInfo reads the level-up result from the packet itself, so this handler
				// changes no cached data.
				detail.SkillLevelupResult(packetRecv);
            }
		}

        #region ON_PT_PLAYER_UB_RS_POSITION_CHANGE
        //--------------------------------------------------------------------------------------
        // Desc		: 포지션변경/복귀 응답
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_POSITION_CHANGE(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_POSITION_CHANGE 받음");

            CPT_PLAYER_UB_RS_POSITION_CHANGE packetRecv = (CPT_PLAYER_UB_RS_POSITION_CHANGE)packet;

            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            // Any failure code shows the raw enum name and returns before the detail screen is
            // touched.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {

                string Errormsg = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", Errormsg,  null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            else
            {
                appLog.Log("포지션추가 성공 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

                // 포지션변경 성공.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_position_pop_1",  null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);

                // 선수 상세정보
                DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
                // The success popup is attached first, then the detail screen applies the position
                // change; the detail screen must already be open.
                detail.ChangePositionSuccess();
            }
        }
        #endregion

        #region ON_PT_PLAYER_UB_RS_LIST_MARKET_INFO
        //--------------------------------------------------------------------------------------
        // Desc : Market 선수 목록 가져오기
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_LIST_MARKET_INFO(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_LIST_MARKET_INFO 받음");

            CPT_PLAYER_UB_RS_LIST_MARKET_INFO packetRecv = (CPT_PLAYER_UB_RS_LIST_MARKET_INFO)packet;

            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string Errormsg = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                Errormsg,
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                return;
            }
            else
            {
                appLog.LogWarning("마켓방출 선수 리스트 :: m_vecPlayerList.Length : " + packetRecv.m_vecPlayerMarketInfo.Length());
                // The loop only logs each listing's serials, bid, buyout and end date; the
                // listings are stored by the InitializeData call below.
                for (int i = 0; i < packetRecv.m_vecPlayerMarketInfo.Length(); ++i)
                {
                    // Each element is cast to T_stPlayerMarketInfo, so the vector must hold only
                    // that type.
                    T_stPlayerMarketInfo kPlayerMarketInfo = (T_stPlayerMarketInfo)packetRecv.m_vecPlayerMarketInfo[i];

                    appLog.Log("T_stPlayerMarketInfo :: m_serialPlayer : " + kPlayerMarketInfo.m_serialPlayer +
                        "   m_serialMarketPlayer : " + kPlayerMarketInfo.m_serialMarketPlayer +
                        "   m_n64BettingMoney : " + kPlayerMarketInfo.m_n64BettingMoney +
                        "   m_n64BuyOutMoney : " + kPlayerMarketInfo.m_n64BuyOutMoney +
                        "   m_dateEnd : " + kPlayerMarketInfo.m_dateEnd.AsString());
                }

                appDataPlayer appPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
                // When no player data exists, the listings are logged but not stored, and the
                // lineup view keeps its current view type.
                if (null == appPlayer)
                {// 현재 선수 데이터가 없음
                    appLog.LogError("현재 선수 정보없음 오류");
                    return;
                }

                // The whole reply packet is handed to the player data, which takes the market
                // listings from it.
                appPlayer.InitializeData(packetRecv);

                // Resetting the view type to None redraws the lineup with the new data; the
                // TeamLineUp UI must be open, or GetComponent is called on null.
                utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>().ChangeTeamMembersViewType(UIDefineInfo.eTeamMembersViewType.None);
            }
        }
        #endregion

        #region ON_PT_PLAYER_UB_RS_KIND_CHANGE
        //--------------------------------------------------------------------------------------
        // Desc		: 선수 포지션 종류 변경 응답
        //--------------------------------------------------------------------------------------
        public override void ON_PT_PLAYER_UB_RS_KIND_CHANGE(socketBase client, netPacketBase packet)
        {
            appLog.Log("CPT_PLAYER_UB_RS_KIND_CHANGE 받음");

            CPT_PLAYER_UB_RS_KIND_CHANGE packetRecv = (CPT_PLAYER_UB_RS_KIND_CHANGE)packet;

            //로딩 끝
            UIDefineInfo.RemoveLoadingPage();

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string Errormsg = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        Errormsg = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, 
                                                                "$KeyString:UI_Pop_title_2",
                                                                Errormsg,
                                                                null, 
                                                                string.Empty, 
                                                                null, 
                                                                string.Empty, 
                                                                E_EffectSoundType.AlertAlarm, 
                                                                string.Empty
                                                                );

                return;
            }
            else
            {
                appLog.LogWarning("ON_PT_PLAYER_UB_RS_KIND_CHANGE :: m_eErrorCode : " + packetRecv.m_eErrorCode);

                // 선수단 리스트
				GameObject ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
                // The same ChangeKind call runs in both flag branches. Tactics is only tried when
                // no lineup UI is open, and with neither open, nothing is refreshed.
                if (ui != null)
                {
					if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)		// 웅완바 선수팀 라인업 UI
					{
						ui.GetComponent<SquadUI>().ChangeKind();
					}					
					else															// 리그전(team_squad_ui.prefab) 선수팀 라인업 UI
					{
						ui.GetComponent<SquadUI>().ChangeKind();
					}
                }
                else
                {
					// 전술(Tactics.prefab) 선수팀 라인업 UI
					ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
					if (ui != null)
					{
						ui.GetComponent<TacticsUI>().ChangeKind();
					}
                }
            }
        }
        #endregion

        /// <summary>
		/// 선수 교육 슬롯확장 결과
		/// </summary>
		/// <param name="client">Client.</param>
		/// <param name="packet">Packet.</param>
		public override void ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS(socketBase client, netPacketBase packet)
		{
			// Unlike the handlers above, this one hides the network loading indicator instead of
			// removing the loading page, and it does no error check of its own.
			utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

			appLog.Log("recv ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS");

			CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS packetResult = (CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_SLOT_PLUS)packet;

			// Error code, item count change and slot number are logged one per line before the
			// result is passed on.
			appLog.Log(packetResult.m_eErrorCode);
			appLog.Log(packetResult.m_nDeltaItemCount);
			appLog.Log(packetResult.m_nSlotNumber);

			// 선수 상세정보
			DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
			// SlotLearnResult receives the packet including its error code, so DetailInfo decides
			// how success and failure are shown; the detail screen must be open.
			detail.SlotLearnResult(packetResult);
		}

		/// <summary>
		/// 선수 교육 진행 결과.
		/// </summary>
		/// <param name="client">Client.</param>
		/// <param name="packet">Packet.</param>
		public override void ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN(socketBase client, netPacketBase packet)
		{
			// Same flow as the slot handler: hide the network loading indicator, log the fields,
			// and pass the packet on without checking the error code here.
			utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

			appLog.Log("recv ON_PT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN");

			CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN packetResult = (CPT_PLAYER_UB_RS_USE_PLAYER_SKILL_LEARN)packet;

			// Logs each result field one per line: error code, skill level change, item count
			// change, skill index and slot index.
			appLog.Log(packetResult.m_eErrorCode);
			appLog.Log(packetResult.m_deltaSkillLevel);
			appLog.Log(packetResult.m_nDeltaItemCount);
			appLog.Log(packetResult.m_indexPlayerSkill);
			appLog.Log(packetResult.m_slotIndex);

			// 선수 상세정보
			DetailInfo detail = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
			// TrainerItemResult gets the whole packet, including any failure code, and the detail
			// screen must already exist.
			detail.TrainerItemResult(packetResult);
		}
    }
}
