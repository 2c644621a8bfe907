/*
 * Drives the tryout screen. Start reads the advertisement table, sorts it by index, moves the last
 * row to the front and spawns one ad item per row into the drag panel; the first item becomes the
 * selected ad. OnPageChange switches between the ad-setting page and the tryout-players page. It
 * restarts the per-second ad cooldown timer, sets the event types of the back and confirm buttons,
 * and refreshes the money labels. Every cooldown comes from GetRemainTime, which compares end
 * dates in the shared trade data against the server clock. Escape closes the topmost popup, the
 * coach panel or the players page before leaving for the trade scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using dataCommon;
using utilCommon;
using LitJson;

public class TrialUI : MonoBehaviour
{
	/// <summary>
	/// Pages the screen can show. None is used by RefreshPage to mean "keep the current page".
	/// </summary>
	public enum eTrialPage
	{
		None,
		ADSetting,
		TryoutPlayers
	}

	public TopNotice comTopNoice;

	public GameObject RootUI;

	public GameObject ADSettingUI;

	public GameObject TryoutsPlayerUI;

	public GameObject AdDragPanel;

	public GameObject SelectAdItem;

	public GameObject AdRequestButton;

	public GameObject GameMoneyLabel;

	public GameObject RealMoneyLabel;

	public GameObject BackButten;

	public GameObject ConfirmButton;

	private int m_iCheckTime;

	/// <summary>
	/// Starting event types for the back and confirm buttons. OnPageChange overwrites both each
	/// time it switches pages.
	/// </summary>
	private UITrialBtnEvent.E_EventType eBackButtenEventType = UITrialBtnEvent.E_EventType.Robby;

	private UITrialBtnEvent.E_EventType eNextButtenEventType = UITrialBtnEvent.E_EventType.AdReqeust;

	/// <summary>
	/// Current page. Start sets it, OnPageChange sets it after a successful switch, and RefreshPage
	/// sets it only when given a page other than None.
	/// </summary>
	public TrialUI.eTrialPage m_ePage = TrialUI.eTrialPage.ADSetting;

	public long lOfferMoney;

	public long lOfferCash;

	public bool m_flagTryOutOk;

	/// <summary>
	/// SetCoachSkillUI does nothing while this packet is null.
	/// </summary>
	public CPT_SKILL_UB_RS_USABLE m_packetRecvCoachSkill;

	/// <summary>
	/// ShareTrialPlayer reads this player and sets it back to null after posting, so each offer is
	/// shared at most once.
	/// </summary>
	public T_stPlayerTrial m_pOfferPlayer;

	/// <summary>
	/// Comparison for List.Sort that orders ads by ascending table index and returns only -1, 0 or
	/// 1; for example, indices 3 and 7 give -1.
	/// </summary>
	public static int CompareTryoutTableIdx(hdAdvertisement src, hdAdvertisement desc)
	{
		if (src.GetIndex() < desc.GetIndex())
		{
			return -1;
		}
		if (src.GetIndex() == desc.GetIndex())
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Enabling both pages here lets Unity run their Awake and Start before OnPageChange hides the
	/// page not in use.
	/// </summary>
	private void Awake()
	{
		this.ADSettingUI.SetActive(true);
		this.ADSettingUI.transform.localPosition = Vector3.zero;
		this.TryoutsPlayerUI.SetActive(true);
	}

	private void Start()
	{
		UITopStateIcon.UIHelpType = eUIHelpType.Help_Trade;
		this.comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, "$KeyString:UI_TrialTest_tip_1");
		dataLinkBase tableData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Advertisement);
		hdAdvertisement hdAdvertisement = (hdAdvertisement)tableData.GetFirstData();
		// The second tip is filled with the player hold time of the table's first row.
		string content = string.Format(utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_TrialTest_tip_2"), hdAdvertisement.m_nPlayerHoldTime);
		this.comTopNoice.AddItem(TopNotice.eTopNoticeType.Tip, content);
		this.comTopNoice.StartTween();
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.TradeTrial, base.gameObject, true, true);
		utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pTrialUI = this;
		if (utilSingleTon<theManagerBaseData>.Instance.Method == null)
		{
			utilSingleTon<theAppMain>.Instance.Initialize();
		}
		dataLinkBase tableData2 = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Advertisement);
		// Without the table, no ad items are made and no page is selected, and the money labels
		// are not drawn.
		if (tableData2 == null)
		{
			return;
		}
		List<hdAdvertisement> list = new List<hdAdvertisement>();
		foreach (IBaseData iBaseData in tableData2.GetLinked())
		{
			list.Add((hdAdvertisement)iBaseData);
		}
		list.Sort(new Comparison<hdAdvertisement>(TrialUI.CompareTryoutTableIdx));
		// After the ascending sort, the highest-index ad moves to the front; for example, indices
		// [1,2,3,4] become [4,1,2,3].
		list.Insert(0, list[list.Count - 1]);
		list.RemoveAt(list.Count - 1);
		GameObject goAdItemPrefab = (GameObject)Resources.Load("prefabs/pfb_adItem");
		for (int i = 0; i < list.Count; i++)
		{
			GameObject goAdItem = NGUITools.AddChild(this.AdDragPanel, goAdItemPrefab);
			goAdItem.name = string.Format("ad_Itm_{0}", i).ToString();
			TryoutUIRenewal_ADInfo adItem = goAdItem.transform.GetComponent<TryoutUIRenewal_ADInfo>();
			goAdItem.transform.localScale = Vector3.one * 0.9f;
			Vector3 appliedScreen = appConfig.GetAppliedScreen();
			// Each item is 268 × 0.9 = 241.2 wide. If four items are wider than the screen, items
			// go every 251 units. Otherwise the spacing is (screenWidth − 964.8 − 20) / 3; on a
			// 1280-wide screen that is 98.4, which places item i at i × 339.6.
			float fItemWidth = goAdItem.transform.localScale.x * 268f;
			float fSpacing = appliedScreen.x - fItemWidth * 4f - 20f;
			fSpacing /= 3f;
			if (fItemWidth * 4f > appliedScreen.x)
			{
				goAdItem.transform.localPosition = new Vector3(i * 251f, 0f, -10f);
			}
			else
			{
				goAdItem.transform.localPosition = new Vector3(i * fItemWidth + i * fSpacing, 0f, -10f);
			}
			goAdItem.AddComponent<UIDragPanelContents>();
			goAdItem.SetActive(true);
			// The first spawned item, which after the rotation is the highest-index ad, is the
			// default selection.
			if (i == 0)
			{
				this.SelectAdItem = goAdItem;
			}
			adItem.tryoutUIRenewal = this;
			hdAdvertisement adInfo = list[i];
			int nMoney = 0;
			// Ads with no money price get a cash price for this ad index. Ads with a money price
			// get m_nCash set to 0, and TryoutUIRenewal_Players uses that value to choose between
			// the cash and money icons.
			if (adInfo.m_nMoney <= 0)
			{
				nMoney = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerTrial_OneMore, adInfo.GetIndex(), 0f, 0f, 0f);
			}
			adInfo.m_nCash = nMoney;
			adItem.SetData(adInfo);
		}
		// Start always opens on the ad-setting page and then hides the network loading indicator.
		this.m_ePage = TrialUI.eTrialPage.ADSetting;
		this.OnPageChange(this.m_ePage);
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		this.DrawUI();
	}

	private void Update()
	{
		// Escape is handled in priority order. A running card animation blocks it. Otherwise it
		// closes the player-select popup, then the coach panel, then leaves the players page for
		// the ad page; with none of these open, it shows a 5-second loading indicator and loads
		// the trade scene.
		if (Input.GetKeyDown(KeyCode.Escape) && utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
		{
			GameObject goPlayerSelect = GameObject.Find("pfb_Popup_PlayerSelect(Clone)");
			GameObject goCardAnimation = GameObject.Find("obj_CardAnimation");
			GameObject goTryoutsPlayers = GameObject.Find("pnl_TryoutsPlayers");
			GameObject ui = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Coach);
			if (goCardAnimation != null)
			{
				return;
			}
			if (goPlayerSelect != null)
			{
				UIPopup_PlayerSelect playerSelect = goPlayerSelect.GetComponent<UIPopup_PlayerSelect>();
				if (playerSelect != null)
				{
					playerSelect.ClosePopupUI();
				}
			}
			else if (ui != null)
			{
				Coach coach = ui.GetComponent<Coach>();
				if (coach != null)
				{
					coach.CloseButtonClicked();
				}
			}
			else if (goTryoutsPlayers != null)
			{
				// Clearing the create flag here hides the one-more button the next time the
				// players page is built.
				utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bCreate = false;
				this.OnPageChange(TrialUI.eTrialPage.ADSetting);
			}
			else
			{
				utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
				CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.Trade);
				cLoadScene.ChangeScene();
			}
		}
	}

	private void DrawUI()
	{
		// Without a received trial list, the method returns before the money labels are updated.
		if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList == null)
		{
			return;
		}
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); i++)
		{
			T_stTeamTrial stTeamTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
			bool flag = stTeamTrial.m_indexAdvertisement > 0;
			flag = this.GetUsableAdvertise(stTeamTrial);
		}
		this.UpdateMoeny();
	}

	/// <summary>
	/// An ad counts as usable once its trial end date is not after server time; a remaining time of
	/// exactly zero counts as usable.
	/// </summary>
	private bool GetUsableAdvertise(T_stTeamTrial stTeamTrial)
	{
		TimeSpan remainTime = TrialUI.GetRemainTime(stTeamTrial.m_dateTrialEndDate);
		return remainTime.Ticks <= 0L;
	}

	/// <summary>
	/// Returns the time left until the end date, never negative. End dates in the past give zero,
	/// and so does a missing main data object. For example, an end of 12:00:30 against a server
	/// time of 12:00:00 gives 30 seconds.
	/// </summary>
	public static TimeSpan GetRemainTime(T_MINIDATETIME mini_endTime)
	{
		TimeSpan result = new TimeSpan(0L);
		DateTime time_end = TrialUI.ConvertTime(mini_endTime);
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (appDataMain == null)
		{
			return result;
		}
		DateTime serverDatetime = appDataMain.GetServerDatetime();
		if (time_end > serverDatetime)
		{
			result = time_end - serverDatetime;
			return result;
		}
		return result;
	}

	/// <summary>
	/// The DateTime constructor throws ArgumentOutOfRangeException when a field is out of range,
	/// such as a month of 0.
	/// </summary>
	public static DateTime ConvertTime(T_MINIDATETIME time)
	{
		DateTime result = new DateTime((int)time.GetnYear(), (int)time.GetnMonth(), (int)time.GetnDay(), (int)time.GetnHour(), (int)time.GetnMinute(), (int)time.GetnSecond(), (int)time.GetnMileSecond());
		return result;
	}

	/// <summary>
	/// Copies the fields one by one, including milliseconds; the DateTime kind is not carried over.
	/// </summary>
	public static T_MINIDATETIME ConvertTime(DateTime time)
	{
		T_MINIDATETIME result = new T_MINIDATETIME
		{
			nYear = (uint)time.Year,
			nMonth = (uint)time.Month,
			nDay = (uint)time.Day,
			nHour = (uint)time.Hour,
			nMinute = (uint)time.Minute,
			nSecond = (uint)time.Second,
			nMileSecond = (uint)time.Millisecond
		};
		return result;
	}

	/// <summary>
	/// Each call starts its own self-restarting chain. The chain keeps running until this component
	/// is disabled or destroyed.
	/// </summary>
	public void UpdateUIADTimer()
	{
		base.StartCoroutine(this.UpdateADTimer());
	}

	/// <summary>
	/// Waits one second, pushes the new cooldowns to the ad items, and then starts a fresh copy of
	/// itself rather than looping.
	/// </summary>
	private IEnumerator UpdateADTimer()
	{
		yield return new WaitForSeconds(1f);
		this.SetADTimer();
		base.StartCoroutine(this.UpdateADTimer());
		yield break;
	}

	/// <summary>
	/// For each team trial, finds the ad items in the drag panel that have the same ad index and
	/// passes them the remaining cooldown. Children without the ad-info component are skipped. The
	/// trial list must already be received.
	/// </summary>
	public void SetADTimer()
	{
		for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); i++)
		{
			T_stTeamTrial t_stTeamTrial = (T_stTeamTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial[i];
			TimeSpan remainTime = TrialUI.GetRemainTime(t_stTeamTrial.m_dateTrialEndDate);
			for (int j = 0; j < this.AdDragPanel.transform.childCount; j++)
			{
				TryoutUIRenewal_ADInfo adItem = this.AdDragPanel.transform.GetChild(j).GetComponent<TryoutUIRenewal_ADInfo>();
				if (!(null == adItem))
				{
					if (adItem.GetData().GetIndex() == t_stTeamTrial.m_indexAdvertisement)
					{
						adItem.UpdateCoolTimeUI(remainTime);
					}
				}
			}
		}
	}

	private void OnDestroy()
	{
		// Removes the registration that Start made.
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.TradeTrial);
	}

	public void OnPageChange(TrialUI.eTrialPage ePage)
	{
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
		switch (ePage)
		{
		case TrialUI.eTrialPage.ADSetting:
			this.UpdateUIADTimer();
			this.ADSettingUI.GetComponent<TryoutUIRenewal_ADSetting>().SetPage();
			this.eNextButtenEventType = UITrialBtnEvent.E_EventType.CoachSkill;
			UITopStateIcon.UIHelpType = eUIHelpType.Help_Tryout_Advertisement;
			break;
		case TrialUI.eTrialPage.TryoutPlayers:
		{
			// With no trial list, the method returns before m_ePage, page visibility, the buttons
			// or the money labels change, so the screen stays where it was.
			if (utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList == null)
			{
				return;
			}
			packetVector packetVector = new packetVector("T_stPlayerTrial");
			hdAdvertisement data = this.SelectAdItem.GetComponent<TryoutUIRenewal_ADInfo>().GetData();
			for (int i = 0; i < utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial.Length(); i++)
			{
				T_stPlayerTrial t_stPlayerTrial = (T_stPlayerTrial)utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecPlayerTrial[i];
				if (data.GetIndex() != t_stPlayerTrial.m_indexAdvertisement)
				{
					continue;
				}
				packetVector.Add(t_stPlayerTrial);
			}
			this.TryoutsPlayerUI.GetComponent<UIPlayerTrialPage>().SetData();
			this.eNextButtenEventType = UITrialBtnEvent.E_EventType.CoachSkill;
			UITopStateIcon.UIHelpType = eUIHelpType.Help_Tryout_Players;
			break;
		}
		}
		appLog.Log(" OnPageChange " + ePage);
		this.m_ePage = ePage;
		// Only the chosen page is visible. The ad request button shows on every page except the
		// players page.
		this.ADSettingUI.SetActive(TrialUI.eTrialPage.ADSetting == ePage);
		this.TryoutsPlayerUI.SetActive(TrialUI.eTrialPage.TryoutPlayers == ePage);
		this.AdRequestButton.SetActive(TrialUI.eTrialPage.TryoutPlayers != ePage);
		// Back returns to the advert page from anywhere other than the advert page, and to the
		// lobby from the advert page.
		this.eBackButtenEventType = ((ePage != TrialUI.eTrialPage.ADSetting) ? UITrialBtnEvent.E_EventType.AdSettingPage : UITrialBtnEvent.E_EventType.Robby);
		this.BackButten.GetComponent<UITrialBtnEvent>().m_eEventType = this.eBackButtenEventType;
		this.ConfirmButton.GetComponent<UITrialBtnEvent>().m_eEventType = this.eNextButtenEventType;
		if (ePage == TrialUI.eTrialPage.ADSetting)
		{
			// The hold-time countdown and the free-chance label are restarted on every switch to
			// the ad page.
			this.ADSettingUI.GetComponent<TryoutUIRenewal_ADSetting>().UpdateUIPlayersTimer();
		}
		this.UpdateMoeny();
	}

	private void RefreshPage()
	{
		this.RefreshPage(TrialUI.eTrialPage.None);
	}

	/// <summary>
	/// Sends a trial-list request to the lobby server, keyed by the user's serial. Nothing is
	/// redrawn here; only m_ePage and the trade data's refresh flag change before the request goes
	/// out.
	/// </summary>
	public void RefreshPage(TrialUI.eTrialPage ePage = TrialUI.eTrialPage.None)
	{
		if (ePage != TrialUI.eTrialPage.None)
		{
			this.m_ePage = ePage;
		}
		appLog.Log("RefreshPage : " + this.m_ePage);
		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_bRefresh = true;
		CPT_TRIAL_UB_RQ_LIST cpt_TRIAL_UB_RQ_LIST = new CPT_TRIAL_UB_RQ_LIST();
		cpt_TRIAL_UB_RQ_LIST.m_keyRoute = pLoginData.m_serialUser;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cpt_TRIAL_UB_RQ_LIST, SERVER_TYPE.SERVER_Lobby, 0);
	}

	public void UpdateMoeny()
	{
		// When team basic data is missing, the method returns and the labels keep their old text.
		if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData == null || utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic == null)
		{
			return;
		}
		this.GameMoneyLabel.GetComponent<UILabel>().text = UIDefineInfo.GetUIMoney(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Fund, true);
		this.RealMoneyLabel.GetComponent<UILabel>().text = UIDefineInfo.GetUIMoney(utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_n64Cash, true);
	}

	public void SetCoachSkillUI()
	{
		if (this.m_packetRecvCoachSkill == null)
		{
			return;
		}
		GameObject goCoachPrefab = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_Coach", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		// The coach panel is added as a sibling of this UI, 300 units toward the camera, in tryout
		// mode.
		GameObject goCoach = NGUITools.AddChild(base.gameObject.transform.parent.gameObject, goCoachPrefab);
		goCoach.transform.localPosition = new Vector3(0f, 0f, -300f);
		goCoach.GetComponent<Coach>().SetData(Coach.eCoachType.Tryout);
	}

	private void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		// Stores tab value 5 for the shop. If the owned-item list has not arrived yet, only the
		// list request is sent and the shop is not opened.
		appDataMain.m_nShopMoveSaveTab = 5;
		if (!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
			return;
		}
		utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
	}

	private void ShareTrialPlayer()
	{
		// The trial list is refreshed even when the method then returns early because there is no
		// offered player or no team data.
		this.RefreshPage(TrialUI.eTrialPage.None);
		if (this.m_pOfferPlayer == null)
		{
			return;
		}
		if (utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData == null)
		{
			return;
		}
		S_FacebookPost s_FacebookPost = new S_FacebookPost();
		s_FacebookPost.name = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_14"), utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName);
		appLog.Log(s_FacebookPost.name);
		s_FacebookPost.link = "https://social.example/trialgame";
		appLog.Log(s_FacebookPost.link);
		s_FacebookPost.description = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_SNS_text_15"), utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName, this.m_pOfferPlayer.m_stPlayerInfoBasic.m_strPlayerName);
		appLog.Log(s_FacebookPost.description);
		s_FacebookPost.message = "One For Eleven";
		appLog.Log(s_FacebookPost.message);
		s_FacebookPost.picture = "http://download.example/Facebook/Share_Player.jpg";
		appLog.Log(s_FacebookPost.picture);
		s_FacebookPost.caption = "https://social.example/trialgame";
		appLog.Log(s_FacebookPost.caption);
		// The post is serialized with LitJson and the JSON string is handed to the data manager.
		string text = JsonMapper.ToJson(s_FacebookPost);
		appLog.LogWarning("bundle : " + text);
		utilSingleTon<appDataMgr>.Instance.OnFacebookPost(text);
		this.m_pOfferPlayer = null;
	}
}
