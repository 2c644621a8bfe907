/*
 * Runs the scout screen. On start it registers with the UI manager, queues localized tips, copies
 * team fund and cash into the trade data, picks a map background and draws the scout info.
 * DrawScoutInfo reads the shared scout auction data and config values to fill the cost, cooldown,
 * offer and auction-window labels. It then hands ticking to two self-restarting coroutines that
 * redraw roughly every 0.1 seconds. Player-find, found-player and cool-time-reset requests are
 * built from login data and sent to the lobby server after the network-loading indicator is shown.
 * Static helpers convert scout player structs into the general player info and position structs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using appMgr;
using contentsBase;
using netCommon;
using utilCommon;
using System;
using appCommon;
using dataCommon;

namespace appScout
{
	public class ScoutUI : MonoBehaviour
	{
		/// <summary>
		/// Rotating tip strip; Start adds three tip items to it and only then starts its tween.
		/// </summary>
		public TopNotice comTopNoice;
		/// <summary>
		/// Active only while SetPage has selected the Scout page.
		/// </summary>
		public GameObject ScoutUIPage;
		public GameObject curButton;
		/// <summary>
		/// Shows offers left as "remaining/initial", filled by DrawScoutInfo.
		/// </summary>
		public UILabel OfferCountLabel;
		/// <summary>
		/// Visible only while the scout cooldown still has seconds left; both DrawScoutInfo and
		/// CountDownTimer toggle it.
		/// </summary>
		public GameObject UseActiveTimeGroup;
		public UILabel UseActiveTimeLabel;
		/// <summary>
		/// Fill amount is the elapsed fraction of the cooldown, so it grows toward 1 as the
		/// cooldown runs out.
		/// </summary>
		public UISprite UseActiveCircleSprite;
		public UITexture MapLineTexture;
		/// <summary>
		/// Its collider is enabled and its child widgets fully opaque only when at least one region
		/// group reports found players.
		/// </summary>
		public UIImageButton FoundPlayersButton;
		public UILabel RealMoneyLabel;
		public UILabel GameMoneyLabel;
		public UILabel CoolTimeLabel;
		public UILabel CostMoenyLabel;
		public UILabel ScoutProgressLabel;
		/// <summary>
		/// Shows "OPEN" or "CLOSED" depending on whether the auction end time is still ahead.
		/// </summary>
		public UILabel lblScoutUseActive;
		public UILabel lblRemainScoutTime;
		/// <summary>
		/// Escape falls back to this component's ClickEvent when no locale popup or coach UI is
		/// open.
		/// </summary>
		public LocaleSelect m_pLocaleSelect;

		void Start ()
		{
			// Registration happens first so later lookups of eUIType.Scout through appUIMgr find
			// this object.
			utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Scout, gameObject, true);

			// Only the first tip is formatted: it fills the localized text with the
			// initialBettingCount config value, while the other two go in as key strings.
			string strTip = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_Scout_tip_1"), utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount"));
			comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, strTip);
			comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_2");
			comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_scout_tip_3");

			comTopNoice.StartTween();

			utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pScoutUI = this;
			
			if (utilSingleTon<theManagerBaseData>.Instance.Method == null)
			{
				utilSingleTon<theAppMain>.Instance.Initialize();
			}

			// Row 0 of the scout table is fetched from the data house and initialized only when it
			// exists.
			appDataScout scoutData = (appDataScout)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Scout, 0);
			appLog.Log(scoutData);
			if (scoutData != null)
			{
				scoutData.Initialize();
			}

			scoutData.scoutUI = this;

			appDataTeamBasic teamBasicData = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;
			if (teamBasicData != null && teamBasicData.m_stTeamBasic != null)
			{
				// Before and current values are set to the same team amounts, so the first
				// DrawScoutInfo passes identical from and to values to each money effect.
				utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeMoney = utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney = teamBasicData.m_stTeamBasic.m_n64Fund;
				utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeCash = utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lCurrentCash = teamBasicData.m_stTeamBasic.m_n64Cash;
			}

			// Order matters: the loading indicator is hidden, then the background, page and labels
			// are set, and DrawScoutInfo may start the countdown coroutines.
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			SetMapLine();
			SetPage(E_ScoutPage.Scout);
			DrawScoutInfo();
		}

		void Update()
		{
			// Escape only acts when OnCheckBackBtn approves it. The order is: close the open
			// locale popup first, else close the coach UI, else trigger the locale select click.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				GameObject objLocaleSelectPopup = GameObject.Find("pfb_LocaleSelectPopup");
				GameObject objCoachUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);

				if (utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
				{
					if (objLocaleSelectPopup != null)
					{
						UIPopupWindow comPopupWindow = objLocaleSelectPopup.GetComponent<UIPopupWindow>();

						if (comPopupWindow != null)
						{
							comPopupWindow.ClosePopupUI();
						}
					}
					else if(objCoachUI != null)
					{
						Coach comCoach = objCoachUI.GetComponent<Coach>();
						if(comCoach != null)
						{
							comCoach.CloseButtonClicked();
						}
					}
					else
					{
						m_pLocaleSelect.ClickEvent();
					}
				}
			} 
		}



		// 지도 이미지 설정
		void SetMapLine()
		{
			string strFileName = string.Empty;
			float fScreenRatio = appConfig.GetAspectRatio();
			appLog.LogWarning(fScreenRatio);
			appLog.Log(appConfig.GetAspectRatio(appConfig.E_AspectRatio.AR_16_9) == fScreenRatio);
			// This is an exact float comparison with the 16:9 ratio; any other screen ratio, even
			// one very close to it, gets the generic "Scout_bg" image.
			if(appConfig.GetAspectRatio(appConfig.E_AspectRatio.AR_16_9) == fScreenRatio)
			{
				strFileName = "Scout_bg_16x9";
			}
			else
			{
				strFileName = "Scout_bg";
			}

			UIDefineInfo.SetTexture(ref MapLineTexture, string.Format("Image/Scout/{0}", strFileName)); // 이미지  설정
			MapLineTexture.transform.localPosition = new Vector3(0f, 0f, 10f);
		}

		public void SetPage(E_ScoutPage ePage)
		{
			// CoachSkill does not switch pages. It spawns the pnl_Coach prefab under root_UI, sets
			// it up for scouts, places it at z -200 and returns, leaving the help type and the
			// scout page as they were.
			if(ePage == E_ScoutPage.CoachSkill)
			{
				GameObject objCoach = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_Coach", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
				GameObject instance = NGUITools.AddChild(GameObject.Find("root_UI"), objCoach);

				instance.GetComponent<Coach>().SetData(Coach.eCoachType.Scouts);

				instance.transform.localPosition = new Vector3(0f, 0f, -200f);
				return;
			}
			// For any other page the help icon type is Scout only on the Scout page, and the scout
			// page object is shown only then.
			UITopStateIcon.UIHelpType = (E_ScoutPage.Scout == ePage) ? eUIHelpType.Help_Scout : eUIHelpType.None;
			ScoutUIPage.SetActive(E_ScoutPage.Scout == ePage);
		}

		/// <summary>
		/// 스카우트 시작
		/// </summary>
		public void OnPacketGoScout()
		{
            appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();
			scoutData.m_indexCurrentFocusRegion = utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion;

			// 1. 패킷 작성
			CPT_SCOUT_UB_RQ_PLAYER_FIND findPacket = new CPT_SCOUT_UB_RQ_PLAYER_FIND();

			appDataLogin dataLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
			// The request is routed by the user serial and team serial from login data, and
			// targets the region last focused through OnLocaleSelect.
			findPacket.m_keyRoute = dataLogin.m_serialUser;
			findPacket.m_serialTeam = dataLogin.m_serialTeam;
			findPacket.m_indexScoutRegion = utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion;

			// The one-more flag in trade data is cleared before every find request.
			utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bOneMore = false;
			appLog.Log("OnPacketGoScout() : " + findPacket.m_indexScoutRegion);

			// Requires the Coach UI to be registered; its scouts component holds up to three
			// selected coach items and their matching slots.
			CoachScouts comCoachScouts = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach).GetComponent<Coach>().comScouts;
			scoutData.pFindSkillSuccess = false;
			if (null != comCoachScouts.comSelectItem1)
			{
                // Slot 1 adds an extended-find-rate skill.
                AddSkill2Packet(findPacket, comCoachScouts.comSelectItem1, comCoachScouts.comSelectSlot1.IndexSkill, eSkillSlot.eSkillSlot_Scout_ExtendedFindRate);
				// The success roll is local: Random.Range(0, 100) yields 0..99, so with fValue
				// 0.25 the threshold is 25 and rolls 0..24 succeed, a 25% chance.
				scoutData.pFindSkillSuccess = UnityEngine.Random.Range(0, 100) < comCoachScouts.comSelectSlot1.fValue * 100;
				appLog.LogError("pScoutData.pFindSkillSuccess:  " + scoutData.pFindSkillSuccess);
				appLog.LogError("comCoachScouts.comSelectSlot1.fValues:  " + comCoachScouts.comSelectSlot1.fValue);
			}

			// 코치 스킬 중 비용 절약 추가
			if (null != comCoachScouts.comSelectItem2)
			{
				// Slot 2 adds a cost skill.
				AddSkill2Packet(findPacket, comCoachScouts.comSelectItem2, comCoachScouts.comSelectSlot2.IndexSkill, eSkillSlot.eSkillSlot_Scout_Cost);
			}

			// 코치 스킬 중 신뢰도 추가
			if (null != comCoachScouts.comSelectItem3)
			{
				// Slot 3 adds an information skill.
				AddSkill2Packet(findPacket, comCoachScouts.comSelectItem3, comCoachScouts.comSelectSlot3.IndexSkill, eSkillSlot.eSkillSlot_Scout_Information);
			}

			// Counts skills actually added; a selected item with no matching skill adds nothing to
			// the vector.
			int ncntSkill = findPacket.m_vecSkill.Length();

			appDataCoach coachData = (appDataCoach)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
			if (coachData == null)
			{
				appLog.LogError("appDataCoach이 없을수 없습니다.");
				return;
			}

			// With no skills the check is skipped. Otherwise, for example, 3 attached skills
			// against a usable count of 2 shows the alert popup and returns without sending.
			if (ncntSkill > 0 && coachData.m_byUsableSkillCount < ncntSkill)
			{
				utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_89", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				return;
			}

			// 2. 패킷 전송
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty); // 네트워크 통신이 오래걸리면 알려줌.
			// The loading indicator is shown with a 5-second value before the find packet goes to
			// the lobby server.
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(findPacket, SERVER_TYPE.SERVER_Lobby, 0);
		}

		/// <summary>
		/// Scans the item's coach skills for the one whose index matches usSkill_Index. The first
		/// match is appended to the packet as a skill use with the given slot type and that skill's
		/// serial, and the scan stops; with no match the packet is left unchanged.
		/// </summary>
		private void AddSkill2Packet(CPT_SCOUT_UB_RQ_PLAYER_FIND sendPacket, CoachFriendsListItem item, ushort usSkill_Index, eSkillSlot skillSlotType)
		{
			appLog.Log("item : " + item);
			appLog.Log("item.name : " + item.name);
			appLog.Log("item.m_pData : " + item.m_pData);
			appLog.Log("item.m_pData.m_listSkill : " + item.m_pData.m_listSkill.Count);

			T_stSkill_Use skillUse = new T_stSkill_Use();

			foreach (CCoachSkillData sd in item.m_pData.m_listSkill)
			{
				if (usSkill_Index == sd.m_phdSkill.GetIndex())
				{
					T_stSkill_Use matchedSkillUse =  new T_stSkill_Use();
					matchedSkillUse.m_eSlot = skillSlotType;
					matchedSkillUse.m_serialSkill = sd.m_stSkillInfo.m_serialSkill;
					sendPacket.m_vecSkill.Add(matchedSkillUse);

					appLog.Log("skillUse.m_eSlot : " + skillUse.m_eSlot + " sd.m_stSkillInfo.m_serialSkill : " + sd.m_stSkillInfo.m_serialSkill);
					break;
				}
			}
		}

		void GoConinentMap()
		{
		}
		/// <summary>
		/// 메인 화면 이동
		/// </summary>
		public void GoToMainRobby()
		{
			// Each call adds a new ChangeScene_T component to this object, which then loads the
			// target UI behind a loading page.
			ChangeScene_T comChangeScene = gameObject.AddComponent<ChangeScene_T>();
			// A main lobby type of 0 selects MainRandy; any other value selects MainRobby.
			eUIType uiType = utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType == 0 ? eUIType.MainRandy : eUIType.MainRobby;
			comChangeScene.ChangeSceneWithLoadingPage(uiType);
		}

		/// <summary>
		/// 스카우트 리스트 화면 이동
		/// </summary>
		public void GoToScoutList()
		{
			// Same scene-change pattern, targeting the scout list.
			ChangeScene_T comChangeScene = gameObject.AddComponent<ChangeScene_T>();
			comChangeScene.ChangeSceneWithLoadingPage(eUIType.ScoutList);
		}

		/// <summary>
		/// 스카우트 결과 화면
		/// </summary>
		public void GoToScoutResult()
		{
			// Same scene-change pattern, targeting the scout result screen.
			ChangeScene_T comChangeScene = gameObject.AddComponent<ChangeScene_T>();
			comChangeScene.ChangeSceneWithLoadingPage(eUIType.ScoutResult);
		}

		// 스카우트 화면 데이터 표시
		public void DrawScoutInfo()
		{
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();

			// The cost comes from the requireMoney config value, truncated to int before money
			// formatting.
			float fRequireMoney = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("requireMoney");
			CostMoenyLabel.text = UIDefineInfo.GetUIMoney((int)fRequireMoney);
			

			float fScoutCoolTimes = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("scoutCooltimes");
			// The cooldown is shown in config minutes as "{value} min".
			CoolTimeLabel.text = string.Format("{0} min", fScoutCoolTimes);

			// The money effects run from the before values to the current values kept in trade
			// data; Start and RefreshPage set those pairs.
			GameMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeMoney, utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lCurrentMoney);
			RealMoneyLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect(utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeCash, utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lCurrentCash);
            
			// 스카우트 시작 가능 여부 확인
			if (scoutData == null || dataAuction == null)
			{
				return;
			}
				float initialBettingCount = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("initialBettingCount");

				// Remaining offers are the initial count minus m_byMaxBettingCount; for example an
				// initial 5 and a count of 2 give "3/5".
				OfferCountLabel.text = string.Format("{0}/{1}", (int)initialBettingCount - dataAuction.m_byMaxBettingCount, (int)initialBettingCount);

				appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

				// 쿨타임 온도계 이미지 설정 (sprite, 몇초 남았는지 Text)
				// 팀 활동성 쿨타임
				// 이미지 교체
				float fCoolTimeMinute = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("scoutCooltimes");
		
				// Moves the stored last-find time forward by the cooldown minutes in place. From
				// here on the field holds the moment the cooldown ends, and CountDownTimer and
				// OnClickCoolTimeReset compare it with server time.
				dataAuction.m_dateLastFind = contentsBase.T_MINIDATETIME.DateAdd(dataAuction.m_dateLastFind, 0, 0, (int)fCoolTimeMinute, 0, 0);
				DateTime nowTime = DateTime.Now;
				T_MINIDATETIME tNowTime;
                T_MINIDATETIME.Datetime2Minidate(ref nowTime, out tNowTime);
                
				// 스카우트 시작(오픈시간)날짜 포멧
				T_MINIDATETIME tOpenTime = new T_MINIDATETIME();
				T_MINIDATETIME tEndTime = new T_MINIDATETIME();
				string strOpenTime = string.Empty;	
				string strEndTime = string.Empty;

				tOpenTime = dataMain.GetLocalMinidate(dataAuction.m_dateAuctionBegin);
				tEndTime = dataMain.GetLocalMinidate(dataAuction.m_dateAuctionEnd);

				// DateDiff("s", a, b) is read as seconds from a to b, so a negative value means
				// the auction began before server now. Only then is the "open ~ end" progress text
				// written, using local-converted times.
				double dbSecondsToOpen = T_MINIDATETIME.DateDiff("s", dataMain.GetServerMinidate(), dataAuction.m_dateAuctionBegin);
                if (0 > dbSecondsToOpen) 
				{
                    strOpenTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tOpenTime.GetnMonth(), tOpenTime.GetnDay(), tOpenTime.GetnHour(), tOpenTime.GetnMinute());
                    strEndTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tEndTime.GetnMonth(), tEndTime.GetnDay(), tEndTime.GetnHour(), tEndTime.GetnMinute());
					ScoutProgressLabel.text = string.Format("{0} ~ {1}",strOpenTime, strEndTime);
                }

                // Positive means the cooldown end is still ahead of server time.
                double dbSecondElsp = T_MINIDATETIME.DateDiff("s", dataMain.GetServerMinidate(), dataAuction.m_dateLastFind);
				UseActiveTimeGroup.SetActive(0 < dbSecondElsp);
                // 아직 쿨타임 동안
                if (dbSecondElsp <= 0)
				{
					UseActiveTimeLabel.text = "Usable";
				}
				else
				{
					// For example 3725 seconds splits into 1 h, 2 min, 5 s and shows "01:02:05".
					// Hours wrap at 24, so whole days do not appear in the label.
					int nSecond = (int)(dbSecondElsp % 60);
					int nMinute = (int)(dbSecondElsp / 60 % 60);
					int nHour = (int)((dbSecondElsp / 60 / 60) % 24);
					int nDay = (int)((dbSecondElsp / 24 / 60 / 60));
					UseActiveTimeLabel.text = nHour.ToString("00") + ":" + nMinute.ToString("00") + ":" + nSecond.ToString("00");

					// The fill is the elapsed share of the cooldown: with a 60-minute cooldown and
					// 1800 seconds left it is 1 - 1800/3600 = 0.5.
					float fPercent = 1.0f - ((nSecond + nMinute * 60 + nHour * 60 * 60) / (fCoolTimeMinute * 60));
					UseActiveCircleSprite.fillAmount = fPercent;


					// CountDownTimer keeps restarting itself until the cooldown is over.
					StartCoroutine(CountDownTimer());
				}

				// The result feeds both the collider and the child alpha below, so a disabled
				// button also looks dimmed at 0.5.
				bool bFoundPlayers = HoldFoundPlayers(scoutData.GetRegionGroupInfo());
				FoundPlayersButton.GetComponent<BoxCollider>().enabled = (bFoundPlayers ? true : false);
				for (int i = 0; i < FoundPlayersButton.transform.childCount; ++i)
				{
					UIWidget comWidget = FoundPlayersButton.transform.GetChild(i).GetComponent<UIWidget>();
					comWidget.alpha = bFoundPlayers ? 1.0f : 0.5f;
				}

				// 스카우트 종료 타임
				dbSecondElsp = T_MINIDATETIME.DateDiff("s", dataMain.GetServerMinidate(), dataAuction.m_dateAuctionEnd);
				if (dbSecondElsp <= 0)
				{
					lblScoutUseActive.text = "CLOSED";
					lblRemainScoutTime.text = "000:00:00";
				}
				else
				{
					lblScoutUseActive.text = "OPEN";
 
					int nSecond = (int)(dbSecondElsp % 60);
					int nMinute = (int)(dbSecondElsp/60 % 60);
					// Hours are not wrapped here, so 90061 seconds shows as "25:01:01".
					int nHour = (int)(dbSecondElsp / 3600);

					lblRemainScoutTime.text = string.Format("{0}:{1:D2}:{2:D2}", nHour, nMinute, nSecond);
					// CountDownCloseTimer takes over the per-tick refresh of these two labels.
					StartCoroutine(CountDownCloseTimer());
				}
		}

		/// <summary>
		/// Waits 0.1 seconds, recomputes the time left until the auction end and starts a new
		/// instance of itself while time remains. The chain ends on the tick that writes "CLOSED".
		/// </summary>
		IEnumerator CountDownCloseTimer()
		{
			yield return new WaitForSeconds(0.1f); // 0.1초 딜레이...

			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (dataMain == null)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				yield break;
			}
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();

			// Unlike DrawScoutInfo, this compares the device's local now against the
			// local-converted end time rather than server time.
			DateTime nowTime = DateTime.Now;
			contentsBase.T_MINIDATETIME tNowTime;
            contentsBase.T_MINIDATETIME.Datetime2Minidate(ref nowTime, out tNowTime);

			// 스카우트 시작(오픈시간)날짜 포멧
			contentsBase.T_MINIDATETIME tOpenTime = new contentsBase.T_MINIDATETIME();
			contentsBase.T_MINIDATETIME tEndTime = new contentsBase.T_MINIDATETIME();
			string strOpenTime = string.Empty;
			string strEndTime = string.Empty;

			tOpenTime = dataMain.GetLocalMinidate(dataAuction.m_dateAuctionBegin);
			tEndTime = dataMain.GetLocalMinidate(dataAuction.m_dateAuctionEnd);

			double dbSecondsToOpen = contentsBase.T_MINIDATETIME.DateDiff("s", tNowTime, tOpenTime);
            if (0 > dbSecondsToOpen)
			{
				strOpenTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tOpenTime.GetnMonth(), tOpenTime.GetnDay(), tOpenTime.GetnHour(), tOpenTime.GetnMinute());
				strEndTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tEndTime.GetnMonth(), tEndTime.GetnDay(), tEndTime.GetnHour(), tEndTime.GetnMinute());
			}

			// 스카우트 종료 타임
			double dbSecondElsp = contentsBase.T_MINIDATETIME.DateDiff("s", tNowTime, tEndTime);
			if (dbSecondElsp <= 0)
			{
				lblScoutUseActive.text = "CLOSED";
				lblRemainScoutTime.text = "000:00:00";
			}
			else
			{
				lblScoutUseActive.text = "OPEN";

				int nSecond = (int)(dbSecondElsp % 60);
				int nMinute = (int)(dbSecondElsp / 60 % 60);
				int nHour = (int)(dbSecondElsp / 3600);

				lblRemainScoutTime.text = string.Format("{0}:{1:D2}:{2:D2}", nHour, nMinute, nSecond);
				// Each tick starts a fresh coroutine instead of looping, and the current instance
				// ends right after.
				StartCoroutine(CountDownCloseTimer());
			}
		}


		/// <summary>
		/// Each tick recomputes the cooldown left from server time against the shifted
		/// m_dateLastFind and updates the label and the circle. The chain stops once it shows
		/// "Usable", which also hides the time group.
		/// </summary>
		IEnumerator CountDownTimer()
		{
			yield return new WaitForSeconds(0.1f); // 0.1초 딜레이...
			
			// 설정 및 초기화 코드들
			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (dataMain == null)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				yield break;
			}
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();
			double dbSecondElsp = T_MINIDATETIME.DateDiff("s", dataMain.GetServerMinidate(), dataAuction.m_dateLastFind);
            UseActiveTimeGroup.SetActive(0 < dbSecondElsp);
			if (dbSecondElsp <= 0)
			{
				appLog.Log("ㄱ" + dbSecondElsp);
				UseActiveTimeLabel.text = "Usable";
			}
			else
			{
				int nSecond = (int)(dbSecondElsp % 60);
				int nMinute = (int)(dbSecondElsp / 60 % 60);
				int nHour = (int)((dbSecondElsp / 60 / 60) % 24);
				int nDay = (int)((dbSecondElsp / 24 / 60 / 60));
				UseActiveTimeLabel.text = nHour.ToString("00") + ":" + nMinute.ToString("00") + ":" + nSecond.ToString("00");

				// The cooldown length is read from config on every tick, so the fill uses the
				// current config value.
				float fCoolTimeMinute = utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("scoutCooltimes");
				float fPercent = 1.0f - ((nSecond + nMinute * 60 + nHour * 60 * 60) / (fCoolTimeMinute * 60));
				UseActiveCircleSprite.fillAmount = fPercent;

				StartCoroutine(CountDownTimer());
			}
		}

		/// <summary>
		/// 오늘의 희망(선수 발견) PopUp 띄우고 ScoutFoundPlayerInfoList Packet 요청
		/// </summary>
		void ShowLocalList()
		{
			// The window type is set on the loaded prefab asset before instantiation, so the new
			// popup starts as a Scout locale-select window.
			GameObject objPopupUIResource = (GameObject)UnityEngine.Resources.Load("prefabs/Popup/pfb_PopupWindow");
			objPopupUIResource.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.Scout_LocaleSelect;
			GameObject objRootUI = GameObject.Find("root_UI");
			GameObject objPopupUI = NGUITools.AddChild(objRootUI, objPopupUIResource); // -Z
			// Update looks for this exact name to close the popup on Escape, so renaming it breaks
			// that path.
			objPopupUI.name = "pfb_LocaleSelectPopup";
			objPopupUI.transform.localPosition = new Vector3(0f, 0f, -500f);
		}

		/// <summary>
		/// 지역 선택 결과
		/// </summary>
		/// <param name="obj">arcParam</param>
		void OnLocaleSelect(object obj)
		{
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;

			// obj must be a boxed int; unboxing any other type throws before anything is sent.
			scoutData.m_indexCurrentFocusRegion = (ushort)((int)obj);
			dataScoutRegion regionData = null;

			// A cached region has its total row count and found players cleared, so the server
			// reply fills them from scratch. A region that is not cached is skipped.
			if (scoutData.m_dicRegion.TryGetValue(scoutData.m_indexCurrentFocusRegion, out regionData))
			{
				// 기존 데이터 클리어
				regionData.m_usTotalRow = 0;
				regionData.m_dicScoutFoundPlayer.Clear();
			}

			// 스카우트 지역 선택 패킷 메시지 전송
			CPT_SCOUT_UB_RQ_PLAYER_FOUND rqScoutPlayerFoundPacket = new CPT_SCOUT_UB_RQ_PLAYER_FOUND();
			appDataLogin dataLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;

			appLog.Log("OnClick m_indexCurrentFocusRegion " + scoutData.m_indexCurrentFocusRegion);

			rqScoutPlayerFoundPacket.m_keyRoute = dataLogin.m_serialUser;
			rqScoutPlayerFoundPacket.m_serialTeam = dataLogin.m_serialTeam;
			rqScoutPlayerFoundPacket.m_indexScoutRegion = scoutData.m_indexCurrentFocusRegion;
			// Requests the first page of found players, rows 1 through 30.
			rqScoutPlayerFoundPacket.m_usRowBegin = 1;
			rqScoutPlayerFoundPacket.m_usRowEnd = 30;

			// 2. 패킷 전송
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty); // 네트워크 통신이 오래걸리면 알려줌.
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(rqScoutPlayerFoundPacket, SERVER_TYPE.SERVER_Lobby, 0);
		}

		/// <summary>
		/// 발견한 선수 존재 여부 반환
		/// </summary>
		/// <param name="listInfo"></param>
		/// <returns></returns>
		public static bool HoldFoundPlayers(List<T_stScout_RegionGroupInfo> listInfo)
		{
			foreach (T_stScout_RegionGroupInfo info in listInfo)
			{
				if (info.m_usFoundPlayerCount > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Retrieve Region index with Most found players
		/// </summary>
		/// <returns></returns>
		public static ushort FoundManyPlayersRegionIndex()
		{
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;

			int maxCount = 0;
			ushort returnValue = 0;
			System.Collections.IEnumerator iter = scoutData.m_dicRegion.Keys.GetEnumerator();
			while(iter.MoveNext())
			{
				dataScoutRegion regionData;
				scoutData.m_dicRegion.TryGetValue((ushort)iter.Current, out regionData);

				if (regionData != null)
				{
					if(regionData.m_region.m_usFoundPlayerCount > maxCount)
					{
						maxCount = regionData.m_region.m_usFoundPlayerCount;
						returnValue = regionData.m_region.m_indexScoutRegion;
					}
				}
			}

			// When no region has players, or the winner's index is 0, the fallback index 12 is
			// returned.
			if (returnValue == 0) 
			{
				returnValue = 12;
			}

			return returnValue;
		}



		/// <summary>
		/// 스카우트 정보를 변환
		/// </summary>
		/// <param name="stScoutPlayerBasic"></param>
		/// <returns></returns>
		public static T_stPlayerInfo GetConvertPlayerBasicInfo( T_stScout_PlayerBasic stScoutPlayerBasic)
		{
			T_stPlayerInfo stPlayerInfo = new T_stPlayerInfo();

			// 스카우트 Basic 선수 프로필 정보 필요
			stPlayerInfo.m_stPlayerInfoBasic.m_indexImg = stScoutPlayerBasic.m_indexImg;
			// 스카우트 Basic 선수 라이센스 정보 필요
			stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = stScoutPlayerBasic.m_indexLicensePlayer;
			stPlayerInfo.m_nProtoNation = stScoutPlayerBasic.m_indexNation;
			stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName = stScoutPlayerBasic.m_strPlayerName;
			stPlayerInfo.m_stPlayerInfoBasic.m_byAge = stScoutPlayerBasic.m_byAge;
			stPlayerInfo.m_wYear = stScoutPlayerBasic.m_usYear;
			stPlayerInfo.m_stPosition = GetConvertPosition(stScoutPlayerBasic);
			
			return stPlayerInfo;
		}

		public static T_stPlayerInfo GetConvertPlayerInfo(contentsBase.T_stScout_PlayerAbil stScoutPlayerAbil)
		{
			T_stPlayerInfo stPlayerInfo = new T_stPlayerInfo();

			// Convert.ToInt32 throws an OverflowException when the 64-bit cost price is outside
			// the int range.
			stPlayerInfo.m_nPrice = System.Convert.ToInt32(stScoutPlayerAbil.m_n64CostPrice);
			stPlayerInfo.m_stPlayerInfoBasic.m_indexImg = stScoutPlayerAbil.m_indexImg;
			stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = stScoutPlayerAbil.m_indexLicensePlayer;
			// A license index of 0 marks the player as virtual; any other value marks a licensed
			// player.
			stPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType = stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer == 0 ? ePlayerType.ePlayerType_Virtual : ePlayerType.ePlayerType_License;
			stPlayerInfo.m_nProtoNation = stScoutPlayerAbil.m_indexNation;
			stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName = stScoutPlayerAbil.m_strPlayerName;
			stPlayerInfo.m_stPlayerInfoBasic.m_byAge = stScoutPlayerAbil.m_byAge;
			stPlayerInfo.m_wYear = stScoutPlayerAbil.m_usYear;
			stPlayerInfo.m_stPosition = GetConvertPosition(stScoutPlayerAbil);

			stPlayerInfo.m_stAbility.ab_att_Cross				= stScoutPlayerAbil.m_byAb_att_Cross;
			stPlayerInfo.m_stAbility.ab_att_Dribble				= stScoutPlayerAbil.m_byAb_att_Dribble;
			stPlayerInfo.m_stAbility.ab_att_OffTheBall			= stScoutPlayerAbil.m_byAb_att_OffTheBall;
			stPlayerInfo.m_stAbility.ab_att_Pass				= stScoutPlayerAbil.m_byAb_att_Pass;
			stPlayerInfo.m_stAbility.ab_att_Shoot				= stScoutPlayerAbil.m_byAb_att_Shoot;
			stPlayerInfo.m_stAbility.ab_att_Touch				= stScoutPlayerAbil.m_byAb_att_Touch;
			stPlayerInfo.m_stAbility.ab_def_Concentration		= stScoutPlayerAbil.m_byAb_def_Concentration;
			stPlayerInfo.m_stAbility.ab_def_Intercept			= stScoutPlayerAbil.m_byAb_def_Intercept;
			stPlayerInfo.m_stAbility.ab_def_Marking				= stScoutPlayerAbil.m_byAb_def_Marking;
			stPlayerInfo.m_stAbility.ab_def_Positioning			= stScoutPlayerAbil.m_byAb_def_Positioning;
			stPlayerInfo.m_stAbility.ab_def_Pressure			= stScoutPlayerAbil.m_byAb_def_Pressure;
			stPlayerInfo.m_stAbility.ab_def_Tackle				= stScoutPlayerAbil.m_byAb_def_Tackle;
			stPlayerInfo.m_stAbility.ab_gk_ArialAbility			= stScoutPlayerAbil.m_byAb_gk_ArialAbility;
			stPlayerInfo.m_stAbility.ab_gk_Command				= stScoutPlayerAbil.m_byAb_gk_Command;
			stPlayerInfo.m_stAbility.ab_gk_GoalKick				= stScoutPlayerAbil.m_byAb_gk_GoalKick;
			stPlayerInfo.m_stAbility.ab_gk_Handling				= stScoutPlayerAbil.m_byAb_gk_Handling;
			stPlayerInfo.m_stAbility.ab_gk_OneOnOne				= stScoutPlayerAbil.m_byAb_gk_OneOnOne;
			stPlayerInfo.m_stAbility.ab_gk_Reflex				= stScoutPlayerAbil.m_byAb_gk_Reflex;
			stPlayerInfo.m_stAbility.ab_men_Aggressive			= stScoutPlayerAbil.m_byAb_men_Aggressive;
			stPlayerInfo.m_stAbility.ab_men_Creativity			= stScoutPlayerAbil.m_byAb_men_Creativity;
			stPlayerInfo.m_stAbility.ab_men_Decision			= stScoutPlayerAbil.m_byAb_men_Decision;
			stPlayerInfo.m_stAbility.ab_men_Determination		= stScoutPlayerAbil.m_byAb_men_Determination;
			stPlayerInfo.m_stAbility.ab_men_Influence			= stScoutPlayerAbil.m_byAb_men_Influence;
			stPlayerInfo.m_stAbility.ab_men_Vision				= stScoutPlayerAbil.m_byAb_men_Vision;
			stPlayerInfo.m_stAbility.ab_phy_Accel				= stScoutPlayerAbil.m_byAb_phy_Accel;
			stPlayerInfo.m_stAbility.ab_phy_Agility				= stScoutPlayerAbil.m_byAb_phy_Agility;
			stPlayerInfo.m_stAbility.ab_phy_Balance				= stScoutPlayerAbil.m_byAb_phy_Balance;
			stPlayerInfo.m_stAbility.ab_phy_Jump				= stScoutPlayerAbil.m_byAb_phy_Jump;
			stPlayerInfo.m_stAbility.ab_phy_Speed				= stScoutPlayerAbil.m_byAb_phy_Speed;
			stPlayerInfo.m_stAbility.ab_phy_Stamina				= stScoutPlayerAbil.m_byAb_phy_Stamina;
			stPlayerInfo.m_stPlayerTalent.ab_tal_Genius			= stScoutPlayerAbil.m_byAb_tal_Genius;
			stPlayerInfo.m_stPlayerTalent.ab_tal_Hardworking	= stScoutPlayerAbil.m_byAb_tal_Hardworking;
			stPlayerInfo.m_stPlayerTalent.ab_tal_InjuryFrequency	= stScoutPlayerAbil.m_byAb_tal_InjuryFrequency;
			stPlayerInfo.m_stPlayerTalent.ab_tal_Mental			= stScoutPlayerAbil.m_byAb_tal_Mental;
			stPlayerInfo.m_stPlayerTalent.ab_tal_Physical		= stScoutPlayerAbil.m_byAb_tal_Physical;
			stPlayerInfo.m_stPlayerTalent.ab_tal_Technical		= stScoutPlayerAbil.m_byAb_tal_Technical;
			stPlayerInfo.m_byWeight = stScoutPlayerAbil.m_byWeight;
			stPlayerInfo.m_byHeight = stScoutPlayerAbil.m_byHeight;
			stPlayerInfo.m_eFoot = stScoutPlayerAbil.m_eFoot;
			stPlayerInfo.m_byExperienceLevel = stScoutPlayerAbil.m_byExperienceLevel;
			stPlayerInfo.m_nExp = stScoutPlayerAbil.m_nExp;
			stPlayerInfo.m_nProtoClub = stScoutPlayerAbil.m_nProtoClub;


			// The season serial is filled only when main data exists; otherwise it keeps its
			// default.
			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (dataMain != null)
			{
				stPlayerInfo.m_stPlayerInfoBasic.m_nSerialSeason = dataMain.GetSerialSeason();
			}

			stPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition = stScoutPlayerAbil.m_eBestPosition; // 포지션은 변경 안됨
			stPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility = stScoutPlayerAbil.m_fAvgAbil; // 전체적인 능력 notf는 변경 안됨

			// Skills are appended one by one into the new player's skill vector.
			for (int i = 0; i < stScoutPlayerAbil.m_vecPlayerSkill.Length(); i++)
			{
				stPlayerInfo.m_vecPlayerSkill.Add(stScoutPlayerAbil.m_vecPlayerSkill[i]);
			}
			return stPlayerInfo;
		}

		/// <summary>
		/// 스카우드 포지션 변경
		/// </summary>
		/// <param name="stScoutBasic"></param>
		/// <returns></returns>
		public static T_stPlayerPosition GetConvertPosition(T_stScout_PlayerBasic stScoutBasic)
		{
			T_stPlayerPosition stPos = new T_stPlayerPosition
															{
																m_POS_AMC = stScoutBasic.m_byPos_AMC,
																m_POS_AML = stScoutBasic.m_byPos_AML,
																m_POS_AMR = stScoutBasic.m_byPos_AMR,
																m_POS_DC = stScoutBasic.m_byPos_DC,
																m_POS_DL = stScoutBasic.m_byPos_DL,
																m_POS_DMC = stScoutBasic.m_byPos_DMC,
																m_POS_DR = stScoutBasic.m_byPos_DR,
																m_POS_GK = stScoutBasic.m_byPos_GK,
																m_POS_MC = stScoutBasic.m_byPos_MC,
																m_POS_ML = stScoutBasic.m_byPos_ML,
																m_POS_MR = stScoutBasic.m_byPos_MR,
																m_POS_ST = stScoutBasic.m_byPos_ST,
																m_POS_WBL = stScoutBasic.m_byPos_WBL,
																m_POS_WBR = stScoutBasic.m_byPos_WBR,
																m_POS_WFL = stScoutBasic.m_byPos_WFL,
																m_POS_WFR = stScoutBasic.m_byPos_WFR
															};

			return stPos;
		}
  #region 유료성 코드 사용자 정의 메소드
		void OnClickCoolTimeReset()
		{
			//마지막 파인드 완료된 시간.
			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appDataTeamBasic teamBasicData = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();

			// Seconds from server now to the cooldown end stored by DrawScoutInfo; for example 900
			// seconds becomes 15.0 remaining minutes.
			double dbSecondElsp = T_MINIDATETIME.DateDiff("s", dataMain.GetServerMinidate(), dataAuction.m_dateLastFind);
			double fRemainTimeMinute = (dbSecondElsp / 60);

			//유료퍼센테이지
			appLog.Log(fRemainTimeMinute);
			appLog.Log((float)fRemainTimeMinute);
			dataLinkBase CachUseTable = utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(TTYPE.eData_CashUse);
			hdCashUse cashUse = null;
			// Scans the whole cash-use table; if several rows have the scout cool-time type, the
			// last one wins. With none the method returns without showing a popup.
			foreach (hdCashUse item in CachUseTable.GetLinked())
			{
				if (item.m_eCashUseType == eCashUseType.eCashUseType_Scout_CoolTime)
				{
					cashUse = item;
				}
			}
			if (cashUse == null)
			{
				return;
			}
			appLog.Log(fRemainTimeMinute);
			appLog.Log(cashUse.m_fCashValue);
			// The cash price is computed from the remaining minutes and the table row's cash
			// value.
			int nUseCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Scout_CoolTime, 0, 0, (float)fRemainTimeMinute, cashUse.m_fCashValue);

			// Stored in trade data so RefreshPage can later work out the cash before and after the
			// spend.
			utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseCash = nUseCash;
			appLog.Log(nUseCash);

			// Names this object's OnCoolTimeReset method as the confirm callback, so that method
			// name and this string must stay in step.
			utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI(null, "Scout", "$KeyString:RealEvent_Title_12", "$KeyString:UI_Test_pop_9", nUseCash, gameObject, "OnCoolTimeReset", true); // 유료성 코드 유료 메뉴 사용
		}

		void OnCoolTimeReset()
		{
			// Only the cash-use type and the route key are filled in on the request.
			CPT_CASH_UB_RQ_USE_COMM useCashPacket = new CPT_CASH_UB_RQ_USE_COMM();
			useCashPacket.m_eCashUseType = eCashUseType.eCashUseType_Scout_CoolTime;
			useCashPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

			// 2. 패킷 전송
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty); // 네트워크 통신이 오래걸리면 알려줌.

			// The net manager records the pending cash-use type before the packet is sent.
			utilSingleTon<appNetMgr>.Instance.m_eCashUseType = eCashUseType.eCashUseType_Scout_CoolTime;
			appLog.Log("CPT_CASH_UB_RQ_USE_COMM send");
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(useCashPacket, SERVER_TYPE.SERVER_Lobby, 0);
		}
  #endregion

		//리프레시 페이지 얻어와서 그리기
		public void RefreshPage()
		{
			appLog.Log("RefreshPage()");
			appDataScout scoutData = utilSingleTon<appDataMgr>.Instance.m_pScoutData;
			appCommon.dataAuction dataAuction = scoutData.GetDataAuction();
			// Resets the last-find time to a default struct, so the redraw no longer sees a
			// cooldown running.
			dataAuction.m_dateLastFind = new contentsBase.T_MINIDATETIME();
			// Before cash is team cash plus the amount spent, and current is before minus spent.
			// For example, team cash 100 and spent 20 give an effect from 120 down to 100.
			utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeCash = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash + utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseCash;
			utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lCurrentCash = utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_lBeforeCash - utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseCash;

			DrawScoutInfo();
		}

		/// <summary>
		/// 상점 열기 위해서 EssentialItemData 필요해서 얻어옴.
		/// </summary>
		void GetGoldCharge()
		{
			// Sets shop tab 5 on main data. If the owned-item list has not arrived yet it is
			// requested first; otherwise the item shop prefab is attached directly.
			utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty); // 네트워크 통신이 오래걸리면 알려줌.

			appDataMain dataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			dataMain.m_nShopMoveSaveTab = 5;
			if (!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
			{
				utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
			}
			else
			{
				utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
			}
		}
	}
}
