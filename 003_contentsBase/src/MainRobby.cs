/*
 * Drives the main lobby screen. Awake registers the screen with the UI manager, starts the lobby
 * music and sends the lobby requests for notifications and match rewards. It then fills the team
 * name, money, experience bar and next-match panel, picks between a level-up popup and the season
 * info UI, and builds the rolling banner from the configured banner list filtered by server time.
 * Start sends attendance at most once, reports fame at most once a day, and shows the scrolling
 * notice. Update runs the tutorial check on the first frame and handles the Escape key. Most data
 * is read from DataHouse tables under key 0.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

public class MainRobby : MonoBehaviour
{
	public UILabel comTeamLvName;
	public GameObject gobTeamExp;
	/// <summary>
	/// Fraction of the current level's experience already earned. It is set by InitializeData and
	/// reread by coExpBarUpdate. If the team level is 0 it stays at 1, so the clip offset works out
	/// to 0.
	/// </summary>
	private float m_fTeamExpPercent = 1f;
	public UILabel comGameMoney;
	public UILabel comCashMoney;
	public UILabel comFriendPoint;
	public UILabel comMatchTime;
	public GameObject gobNextMatchGroup;
	public NextMatchItem comNextMatchHome;
	public NextMatchItem comNextMatchAway;
	public GameObject gobNextMatch;
	public GameObject gobNoticeNextMatch;
	public NextMatchState comNextMatchState;
	public NextMatchLeagueState comNextMatchLeagueState;
	public GameObject gobNewPostNoticeObject;
	public GameObject[] gobNewMatchGame;
	public TeamInfoOtherShowEvent comTeamInfoShowHome;
	public TeamInfoOtherShowEvent comTeamInfoShowAway;
	public FriendlyMatchIcon comFriendlyMatchIcon;
	public GameObject goHelp;
	public GameObject[] gobNewClubNews;
	public GameObject[] gobNewClubManageMent;
	public GameObject[] gobnewTrade;
	public GameObject gobNameBG;
	public TopNotice comTopNotice;
	/// <summary>
	/// Set on the first Update so that CheckTutorial runs once per lobby instance and not every
	/// frame.
	/// </summary>
	private bool m_bCheckTutorial;
	/// <summary>
	/// Static, so one list is shared by every MainRobby instance and outlives the scene.
	/// CheckBannerTime clears and refills it, and SetBannerImg reads it.
	/// </summary>
	public static List<appConfig.S_BannersInfo> m_listBanner = new List<appConfig.S_BannersInfo>();
	public GameObject goMainRobby_NoBanner;
	public GameObject goMainRobby_Banner;
	public GameObject goMainRobby_copyBanner;
	public GameObject gobOfferWallbtn;
	public MainRobbySideIcon MainRobbySideIconScript;
	/// <summary>
	/// Scratch references used while LoginLevelupPopup builds the level-up popup;
	/// ResetTempGameObject nulls all three before each use.
	/// </summary>
	private GameObject m_goTempObejct;
	private GameObject m_goTempPfb;
	private GameObject m_goTempRoot;
	private UILevelupRewardPopup m_pUILevelUpReward;
	private byte byCheckLoginLevel;
	private void Awake()
	{
		this.InitializeUI();
	}
	/// <summary>
	/// The order matters here. The post-notice flag and the match-game flags are cleared before
	/// their server requests go out, and the side icons are appended in a fixed sequence: help,
	/// then ArrIcons[3], [2], optionally [1], then [0].
	/// </summary>
	private void InitializeUI()
	{
		appLog.Log("MainRobby - InitiializeUI");
		utilSingleTon<appUIMgr>.Instance.m_eCurUIType = eUIType.MainRobby;
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.MainRobby, base.gameObject, true, true);
		this.InitializeSound();
		this.gobNewPostNoticeObject.SetActive(false);
		this.InitializeNewMatchGame();
		this.InitializeData();
		this.InitializeAlarm();
		this.CheckBannerTime();
		this.MainRobbySideIconScript.AddIconLast(this.MainRobbySideIconScript.HelpIconObeject);
		this.MainRobbySideIconScript.AddIconLast(this.MainRobbySideIconScript.ArrIcons[3]);
		this.MainRobbySideIconScript.AddIconLast(this.MainRobbySideIconScript.ArrIcons[2]);
		// The icon at ArrIcons[1] is added only when the config value UseMegaphone equals exactly
		// 1; any other value leaves it out, and the later icons move up.
		if ((int)utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("UseMegaphone") == 1)
		{
			this.MainRobbySideIconScript.AddIconLast(this.MainRobbySideIconScript.ArrIcons[1]);
		}
		this.MainRobbySideIconScript.AddIconLast(this.MainRobbySideIconScript.ArrIcons[0]);
	}
	/// <summary>
	/// Asks the lobby server for pending notifications, routed by the logged-in user's serial.
	/// Nothing is sent if the login table entry is missing.
	/// </summary>
	private void InitializeAlarm()
	{
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if (appDataLogin == null)
		{
			appLog.LogError("infoLogin 데이터가 없습니다.");
			return;
		}
		CPT_MAIN_UB_RQ_NOTIFY cPT_MAIN_UB_RQ_NOTIFY = new CPT_MAIN_UB_RQ_NOTIFY();
		cPT_MAIN_UB_RQ_NOTIFY.m_keyRoute = appDataLogin.m_serialUser;
		appLog.Log("CPT_MAIN_UB_RQ_NOTIFY 패킷 보냄");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_MAIN_UB_RQ_NOTIFY, SERVER_TYPE.SERVER_Lobby, 0);
	}
	private void InitializeSound()
	{
		utilSingleTon<appSoundMgr>.Instance.SetBGM(appMgr.E_BackGroudSoundType.Normal, appMgr.E_SoundPlay.ON, appMgr.E_SoundPlay.ON, appMgr.E_SoundPlay.ON, 0f);
	}
	/// <summary>
	/// Hides the new-mail marker, then asks the lobby server whether there is mail.
	/// SetNewPostNoticeOn is the method that shows the marker again.
	/// </summary>
	private void InitializeNewPost()
	{
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if (appDataLogin == null)
		{
			appLog.LogError("infoLogin 데이터가 없습니다.");
			return;
		}
		this.gobNewPostNoticeObject.SetActive(false);
		CPT_MAIN_UB_RQ_IS_POST cPT_MAIN_UB_RQ_IS_POST = new CPT_MAIN_UB_RQ_IS_POST();
		cPT_MAIN_UB_RQ_IS_POST.m_keyRoute = appDataLogin.m_serialUser;
		appLog.Log("CPT_MAIN_UB_RQ_IS_POST 패킷 보냄");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_MAIN_UB_RQ_IS_POST, SERVER_TYPE.SERVER_Lobby, 0);
	}
	/// <summary>
	/// Every new-match marker is hidden before the match-reward query is sent. SetNewMatchGame
	/// turns all of them back on.
	/// </summary>
	private void InitializeNewMatchGame()
	{
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if (appDataLogin == null)
		{
			appLog.LogError("infoLogin 데이터가 없습니다.");
			return;
		}
		for (int i = 0; i < this.gobNewMatchGame.Length; i++)
		{
			this.gobNewMatchGame[i].SetActive(false);
		}
		CPT_MATCH_UB_RQ_IS_MATCH_REWARD cPT_MATCH_UB_RQ_IS_MATCH_REWARD = new CPT_MATCH_UB_RQ_IS_MATCH_REWARD();
		cPT_MATCH_UB_RQ_IS_MATCH_REWARD.m_keyRoute = appDataLogin.m_serialUser;
		appLog.Log("CPT_MATCH_UB_RQ_IS_MATCH_REWARD 패킷 보냄");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_MATCH_UB_RQ_IS_MATCH_REWARD, SERVER_TYPE.SERVER_Lobby, 0);
	}
	/// <summary>
	/// Clears the match-scene flag and refreshes the money labels. It then sizes the experience
	/// bar, registers the push device and shows the next match. Last, it decides between a login
	/// level-up popup and the season info flow. If team basic data is missing, it returns before
	/// any of the later steps.
	/// </summary>
	private void InitializeData()
	{
		utilSingleTon<appDataMgr>.Instance.m_bIsMatchScene = false;
		this.UpdateMoneyUI();
		appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if (appDataTeamBasic == null || appDataTeamBasic.m_stTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 데이터 없습니다");
			return;
		}
		appLog.Log("팀레벨 : " + appDataTeamBasic.m_stTeamBasic.m_byTeamLevel + "   팀레벨경험치 : " + appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp);
		// A team level of 0 skips the bar. The bar is squashed to zero width and hidden, and
		// m_fTeamExpPercent keeps its default of 1.
		if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel != 0)
		{
			this.gobTeamExp.SetActive(true);
			hdTeamLevelExp hdTeamLevelExp = (hdTeamLevelExp)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_TeamLevelExp, Convert.ToUInt16(appDataTeamBasic.m_stTeamBasic.m_byTeamLevel));
			if (hdTeamLevelExp != null)
			{
				// Example: 30 experience toward a next-level requirement of 120 gives 30 / 120.0 =
				// 0.25. If the level table row is missing, the fraction is 0 and the bar shows
				// empty.
				this.m_fTeamExpPercent = appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp / (float)hdTeamLevelExp.m_nNextLevelExp;
			}
			else
			{
				this.m_fTeamExpPercent = 0f;
			}
			Vector4 clipRange = this.gobTeamExp.GetComponent<UIPanel>().clipRange;
			// Shifts the panel's clip window left by the unfilled share of its width. With a width
			// (z) of 200 and a fraction of 0.25, x = -(200 × 0.75) = -150, so only a quarter of
			// the bar stays visible.
			clipRange.x = -(this.gobTeamExp.GetComponent<UIPanel>().clipRange.z * (1f - this.m_fTeamExpPercent));
			this.gobTeamExp.GetComponent<UIPanel>().clipRange = clipRange;
			if (hdTeamLevelExp != null)
			{
				this.gobNameBG.GetComponent<UIToolTip>().m_strToolTipText = string.Format("{0} : {1}/{2}", "$KeyString:UI_reward_Gameend_18", appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString(), hdTeamLevelExp.m_nNextLevelExp.ToString());
			}
			else
			{
				// With no level table row there is no requirement to show, so the tooltip uses the
				// current experience for both numbers, for example "30/30".
				this.gobNameBG.GetComponent<UIToolTip>().m_strToolTipText = string.Format("{0} : {1}/{2}", "$KeyString:UI_reward_Gameend_18", appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString(), appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString());
			}
		}
		else
		{
			this.gobTeamExp.transform.localScale = new Vector3(0f, 1f, 1f);
			this.gobTeamExp.SetActive(false);
		}
		this.SendPushDeviceID();
		// The next-match group stays hidden until SetNextMatch reaches its end. If next-match data
		// is missing, SetNextMatch returns early and the group stays hidden.
		this.gobNextMatchGroup.SetActive(false);
		this.SetNextMatch();
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (appDataMain != null)
		{
			// Null and empty level-up lists take the same path: they mark level-up as handled,
			// attach the season info UI and request the previous sponsor result. A non-empty list
			// opens the popup for its first entry only.
			if (appDataMain.m_lbyLevelUpInfo == null)
			{
				utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
				utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
				utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
			}
			else if (0 < appDataMain.m_lbyLevelUpInfo.Count)
			{
				this.LoginLevelupPopup(appDataMain.m_lbyLevelUpInfo[0]);
			}
			else
			{
				utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
				utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
				utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
				Debug.Log("레벨업 데이터 없음.");
			}
		}
	}
	/// <summary>
	/// Shows a loading page for 5 seconds, then requests the owned-item list and, if login data is
	/// present, the mail list.
	/// </summary>
	private void InitializeOwnedList()
	{
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		CPT_TEAM_UB_RQ_UNI_EM_LIST cPT_TEAM_UB_RQ_UNI_EM_LIST = new CPT_TEAM_UB_RQ_UNI_EM_LIST();
		cPT_TEAM_UB_RQ_UNI_EM_LIST.m_keyRoute = appDataLogin.m_serialUser;
		UIDefineInfo.AddLoadingPage(5f);
		appLog.Log("CPT_TEAM_UB_RQ_UNI_EM_LIST 보냄");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_TEAM_UB_RQ_UNI_EM_LIST, SERVER_TYPE.SERVER_Lobby, 0);
		appDataLogin appDataLogin2 = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if (appDataLogin2 != null)
		{
			appLog.Log("CPT_POST_UB_RQ_LIST 패킷 보냄");
			CPT_POST_UB_RQ_LIST cPT_POST_UB_RQ_LIST = new CPT_POST_UB_RQ_LIST();
			cPT_POST_UB_RQ_LIST.m_keyRoute = appDataLogin2.m_serialUser;
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_POST_UB_RQ_LIST, SERVER_TYPE.SERVER_Lobby, 0);
		}
	}
	/// <summary>
	/// Rewrites the level/name label and the three currency labels from the team basic table. The
	/// format "###,##0" groups thousands and always shows at least one digit, so 1234567 becomes
	/// "1,234,567" and 0 becomes "0".
	/// </summary>
	public void UpdateMoneyUI()
	{
		appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if (appDataTeamBasic == null || appDataTeamBasic.m_stTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 데이터 없습니다");
			return;
		}
		this.comTeamLvName.text = string.Format("Lv.{0} {1}", appDataTeamBasic.m_stTeamBasic.m_byTeamLevel.ToString(), appDataTeamBasic.m_stTeamBasic.m_strTeamName.ToString());
		this.comGameMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Fund.ToString("###,##0");
		this.comCashMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Cash.ToString("###,##0");
		this.comFriendPoint.text = appDataTeamBasic.m_stTeamBasic.m_nFriendPoint.ToString("###,##0");
	}
	/// <summary>
	/// Registers this device for push messages on the push server. The device type is always
	/// "android". The request is sent only when the token is not the empty string and the
	/// m_bWithoutGCM flag is false. Registration is always sent as enabled (m_byIsEnable = 1).
	/// </summary>
	private void SendPushDeviceID()
	{
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if (appDataLogin == null)
		{
			appLog.LogError("appDataLogin 데이터가 없습니다.");
			return;
		}
		string strDeviceType = string.Empty;
		string deviceTokenID = appConfig.GetDeviceTokenID();
		strDeviceType = "android";
		if (string.Empty != deviceTokenID && string.Empty != strDeviceType && !utilSingleTon<appDataMgr>.Instance.m_bWithoutGCM)
		{
			CPT_PUSH_UP_RQ_REG_DIVICEID cPT_PUSH_UP_RQ_REG_DIVICEID = new CPT_PUSH_UP_RQ_REG_DIVICEID();
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_keyRoute = appDataLogin.m_serialUser;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_serialTeam = appDataLogin.m_serialTeam;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceType = strDeviceType;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceId = deviceTokenID;
			ushort usLang = (ushort)utilSingleTon<appDataMgr>.Instance.m_stOption.iOption_Language;
			appLog.Log("CPT_PUSH_UP_RQ_REG_DIVICEID - usLang : " + usLang);
			if (usLang == 0)
			{
				appLog.Log("0 == usLang");
				// A language option of 0 means the player never chose one, so the code is taken
				// from the default language's table value less TTYPE.eData_String (1792).
				usLang = (ushort)((int)appConfig.GetTTypeDefaultLanguage() - (int)TTYPE.eData_String);
				appLog.Log("(int)appConfig.GetTTypeDefaultLanguage() - (int)TTYPE.eData_Invalid : " + usLang);
				// usLang is unsigned, so this fallback to 2 applies only when the difference is
				// exactly zero.
				if (0 >= usLang)
				{
					usLang = appConfig.m_iISO639_1_DEFAULT_TableNumber;
					appLog.Log("appConfig.m_iISO639_1_DEFAULT_TableNumber" + usLang);
				}
			}
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_usLangagueCode = usLang;
			appLog.Log(cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceId);
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_byIsEnable = 1;
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_PUSH_UP_RQ_REG_DIVICEID, SERVER_TYPE.SERVER_Push, 0);
		}
	}
	/// <summary>
	/// Fills the next-match panel. Without match info, it shows the player's own team alone through
	/// SetNoGame. With match info, it shows the kickoff time, both teams, the match state and the
	/// competition. In both cases the group is made visible at the end.
	/// </summary>
	public void SetNextMatch()
	{
		appDataNextMatch appDataNextMatch = (appDataNextMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0L);
		if (appDataNextMatch == null)
		{
			appLog.Log("appDataNextMatch 데이터 없습니다");
			return;
		}
		if (appDataNextMatch.m_stNextMatchInfo == null)
		{
			appLog.Log("다음경기가 없을때2");
			this.SetNoGame();
		}
		else
		{
			this.comNextMatchAway.gameObject.SetActive(true);
			this.gobNextMatch.SetActive(true);
			this.gobNoticeNextMatch.SetActive(false);
			appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
			T_MINIDATETIME localMinidate = appDataMain.GetLocalMinidate(appDataNextMatch.m_stNextMatchInfo.m_timeMatchStart);
			// The hour is not padded but the minute is padded to two digits, so 9 hours and 5
			// minutes shows as "9:05".
			this.comMatchTime.text = string.Format("{0}:{1}", localMinidate.GetnHour().ToString(), localMinidate.GetnMinute().ToString("00"));
			if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null && appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
			{
				appLog.Log(string.Format("메인롭비 텍스트매치 화팀: 홈홈{0}, 홈원정{1}, 원정홈 {2}, 원정아웃팀{3}", new object[]
				{
					appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome,
					appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformAway,
					appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformHome,
					appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway
				}));
			}
			// World Cup matches fill each slot with a nation index through SetDataWnc and do not
			// set the team-info click targets. Other competitions use fame through SetDataNormal
			// and bind each slot to its team serial. In both cases the home slot uses the home
			// team's home uniform and the away slot uses the away team's away uniform.
			if (appDataNextMatch.m_stNextMatchInfo.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
			{
				if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null)
				{
					this.comNextMatchHome.SetDataWnc(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexNation, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome, true);
				}
				if (appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
				{
					this.comNextMatchAway.SetDataWnc(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexNation, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway, true);
				}
			}
			else
			{
				if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null)
				{
					this.comNextMatchHome.SetDataNormal(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome);
					this.comTeamInfoShowHome.SetData(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_serialTeam);
				}
				if (appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
				{
					this.comNextMatchAway.SetDataNormal(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway);
					this.comTeamInfoShowAway.SetData(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_serialTeam);
				}
			}
			this.comNextMatchState.ChangeMatchState(appDataNextMatch.m_stNextMatchInfo.m_eStatusMatch);
			this.comNextMatchLeagueState.ChangeMatchLeagueState((eGameType)appDataNextMatch.m_stNextMatchInfo.m_indexCompetition);
		}
		this.gobNextMatchGroup.SetActive(true);
	}
	/// <summary>
	/// Shows the player's own team in the home slot, hides the away slot and the match details, and
	/// shows the no-match notice. Unlike UpdateMoneyUI, it only checks the table entry for null,
	/// not m_stTeamBasic.
	/// </summary>
	private void SetNoGame()
	{
		appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if (appDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 데이터 없습니다");
			return;
		}
		this.comNextMatchHome.SetDataNormal(appDataTeamBasic.m_stTeamBasic.m_strTeamName, appDataTeamBasic.m_stTeamBasic.m_nFame, appDataTeamBasic.m_stTeamBasic.m_indexEmblem, appDataTeamBasic.m_stTeamBasic.m_indexUniformHome);
		this.comTeamInfoShowHome.SetData(appDataTeamBasic.m_stTeamBasic.m_serialTeam);
		this.comNextMatchAway.gameObject.SetActive(false);
		this.gobNextMatch.SetActive(false);
		this.gobNoticeNextMatch.SetActive(true);
	}
	public void SetNewPostNoticeOn()
	{
		this.gobNewPostNoticeObject.SetActive(true);
	}
	public void SetNewMatchGame()
	{
		for (int i = 0; i < this.gobNewMatchGame.Length; i++)
		{
			this.gobNewMatchGame[i].SetActive(true);
		}
	}
	/// <summary>
	/// Start runs after Awake, so the panels are already filled. The attendance request is sent
	/// only while the UI manager's m_flagSendAttendanceOnce is false; this class never sets that
	/// flag. Start also removes any leftover player-info panel, records the lobby as the previous
	/// UI, and reapplies the experience bar clip.
	/// </summary>
	private void Start()
	{
		appLog.Log("<MainRobby Start m_eLoginTypeByFenvirio : " + utilSingleTon<appUIMgr>.Instance.m_eLoginTypeByFenvirio);
		appLog.Log("출석 체크 넘버링 : " + utilSingleTon<appUIMgr>.Instance.m_flagSendAttendanceOnce);
		if (!utilSingleTon<appUIMgr>.Instance.m_flagSendAttendanceOnce)
		{
			appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
			if (appDataLogin != null)
			{
				CPT_MAIN_UB_RQ_ATTENDANCE cPT_MAIN_UB_RQ_ATTENDANCE = new CPT_MAIN_UB_RQ_ATTENDANCE();
				cPT_MAIN_UB_RQ_ATTENDANCE.m_keyRoute = appDataLogin.m_serialUser;
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_MAIN_UB_RQ_ATTENDANCE, SERVER_TYPE.SERVER_Lobby, 0);
				appLog.Log("CPT_MAIN_UB_RQ_ATTENDANCE 보냄");
			}
		}
		bool configBoolean = appConfig.GetConfigBoolean(appConfig.E_ConfigType.GPGLogin);
		appLog.Log("구글 자동 로그인 : " + configBoolean);
		if (configBoolean)
		{
			AndroidManagerTALDAVEX.pbGPGLogin();
		}
		utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup = false;
		this.OnSendFameToSocialGame();
		this.SetTopNotice();
		GameObject gobPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
		if (gobPlayerInfo != null)
		{
			UnityEngine.Object.Destroy(gobPlayerInfo);
		}
		utilSingleTon<appMgr.appUIMgr>.Instance.m_eBeforeUIType = eUIType.MainRobby;
		base.StartCoroutine(this.coExpBarUpdate());
	}
	/// <summary>
	/// Waits one fixed-update step, then repeats the clip calculation from InitializeData using the
	/// stored fraction.
	/// </summary>
	private IEnumerator coExpBarUpdate()
	{
		yield return new WaitForFixedUpdate();
		Vector4 vClipRange = this.gobTeamExp.GetComponent<UIPanel>().clipRange;
		vClipRange.x = -(this.gobTeamExp.GetComponent<UIPanel>().clipRange.z * (1f - this.m_fTeamExpPercent));
		this.gobTeamExp.GetComponent<UIPanel>().clipRange = vClipRange;
		appLog.Log("m_fTeamExpPercent" + this.m_fTeamExpPercent);
		yield break;
	}
	/// <summary>
	/// The tutorial check runs inside Update rather than Awake or Start, and the flag limits it to
	/// the first frame.
	/// </summary>
	private void Update()
	{
		if (!this.m_bCheckTutorial)
		{
			this.m_bCheckTutorial = true;
			this.CheckTutorial();
		}
		// Escape is handled only when the UI manager allows the back button. An open option screen
		// blocks it. Otherwise exactly one of these happens, in priority order: the level-up popup
		// is destroyed, the friendly-match request popup is closed, the login-check popup is
		// destroyed, or the application exits. The friendly-match popup is searched by its name
		// without the "(Clone)" suffix.
		if (Input.GetKeyDown(KeyCode.Escape) && utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
		{
			GameObject gobOption = GameObject.Find("pfb_Option(Clone)");
			GameObject gobLevelUpReward = GameObject.Find("pfb_LevelUpRewardPopup(Clone)");
			GameObject gobFriendlyMatchRequest = GameObject.Find("pfb_PopupFriendlyMatchRequest");
			GameObject gobLoginCheck = GameObject.Find("pfb_LoginCheck(Clone)");
			if (gobOption != null)
			{
				return;
			}
			if (gobLevelUpReward != null)
			{
				UnityEngine.Object.Destroy(gobLevelUpReward);
			}
			else if (gobFriendlyMatchRequest != null)
			{
				UIPopupWindow comPopupWindow = gobFriendlyMatchRequest.GetComponent<UIPopupWindow>();
				if (comPopupWindow != null)
				{
					comPopupWindow.ClosePopupUI();
				}
			}
			else if (gobLoginCheck != null)
			{
				UnityEngine.Object.Destroy(gobLoginCheck);
			}
			else
			{
				UIDefineInfo.ApplicationExit();
			}
		}
	}
	private void LastUpdate()
	{
		Debug.LogError("LastUpdate()");
	}
	/// <summary>
	/// Clears FriendlyMatch.bCheck when the lobby object is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		utilSingleTon<FriendlyMatch>.Instance.bCheck = false;
	}
	/// <summary>
	/// On Android this does nothing unless the Google Play Games login is active. On other
	/// platforms the once-a-day check still runs and updates the stored time, but no score is
	/// reported. A missing team table reports a fame of 0.
	/// </summary>
	private void OnSendFameToSocialGame()
	{
		if (UnityEngine.Application.platform == RuntimePlatform.Android && !AndroidManagerTALDAVEX.pbGPGIsLogin())
		{
			return;
		}
		appLog.Log("OnSendFameToSocialGame");
		if (this.OnCheckLastTimeOfSendTime())
		{
			appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
			int nFame = 0;
			if (appDataTeamBasic != null)
			{
				nFame = appDataTeamBasic.m_stTeamBasic.m_nFame;
			}
			appLog.Log("OnSendFameToSocialGame nFame : " + nFame);
			if (UnityEngine.Application.platform == RuntimePlatform.Android)
			{
				utilSingleTon<GooglePlayGameUtil>.Instance.ReportScore(nFame);
			}
		}
	}
	/// <summary>
	/// The stored value "0" means nothing has been sent yet. That case, or a gap of at least 24
	/// hours since the stored time, writes the current time and returns true; anything shorter
	/// returns false. The time is written with DateTime.ToString and read back with DateTime.Parse,
	/// both using the current culture.
	/// </summary>
	private bool OnCheckLastTimeOfSendTime()
	{
		string szLastTime = appConfig.GetConfig(appConfig.E_ConfigType.FameSendLastTime);
		appLog.Log("OnCheckLastTimeOfSendTime szLastTime : " + szLastTime);
		if (szLastTime.Equals("0"))
		{
			appConfig.SetConfig(appConfig.E_ConfigType.FameSendLastTime, DateTime.Now.ToString());
			return true;
		}
		DateTime timeLastSend = DateTime.Parse(szLastTime);
		TimeSpan timeSpan = DateTime.Now - timeLastSend;
		if (timeSpan.TotalHours >= 24)
		{
			appConfig.SetConfig(appConfig.E_ConfigType.FameSendLastTime, DateTime.Now.ToString());
			return true;
		}
		return false;
	}
	public void LevelUpPopup()
	{
	}
	private void ResetTempGameObject()
	{
		this.m_goTempObejct = null;
		this.m_goTempPfb = null;
		this.m_goTempRoot = null;
	}
	/// <summary>
	/// Loads the level-up reward prefab from Resources, adds it as a child of the "root_UI" object,
	/// and passes it the level. If the prefab or its UILevelupRewardPopup component cannot be
	/// found, it only logs an error.
	/// </summary>
	public void LoginLevelupPopup(byte byLevel)
	{
		appLog.Log(string.Format("MainRobby::LoginLevelupPopup() -  Level : {0}", byLevel));
		this.ResetTempGameObject();
		this.m_goTempPfb = (GameObject)Resources.Load("prefabs/Popup/pfb_LevelUpRewardPopup");
		if (null != this.m_goTempPfb)
		{
			this.m_goTempRoot = GameObject.Find("root_UI");
			this.m_goTempObejct = NGUITools.AddChild(this.m_goTempRoot, this.m_goTempPfb);
		}
		if (null != this.m_goTempObejct)
		{
			this.m_pUILevelUpReward = null;
			this.m_pUILevelUpReward = this.m_goTempObejct.GetComponent<UILevelupRewardPopup>();
			if (null != this.m_pUILevelUpReward)
			{
				this.m_pUILevelUpReward.SetValue(byLevel);
			}
			else
			{
				appLog.LogError("m_pUILevelUpReward : null");
			}
		}
		else
		{
			appLog.LogError("m_goTempObejct : null");
		}
	}
	private void SendLevelUp_Confirm(byte byLevel)
	{
	}
	public void LoginLevelupPopup2(byte btLevel)
	{
	}
	/// <summary>
	/// Logs the level that was checked and the current team level, then returns early when
	/// RankHistoryMgr's m_nCheckLevel differs from the team level.
	/// </summary>
	private void OnGoRewardOK()
	{
		appLog.Log("OnGoRewardOK()");
		appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		appLog.Log(string.Concat(new object[]
		{
			"RankHistoryMgr.Instance.m_nCheckLevel : ",
			this.byCheckLoginLevel,
			", pTeamBasicData.m_stTeamBasic.m_byTeamLevel : ",
			appDataTeamBasic.m_stTeamBasic.m_byTeamLevel
		}));
		if (utilSingleTon<RankHistoryMgr>.Instance.m_nCheckLevel != appDataTeamBasic.m_stTeamBasic.m_byTeamLevel)
		{
			return;
		}
	}
	/// <summary>
	/// Refreshes the friendly-match icon, waits one second, then starts a new copy of itself. Once
	/// started, it repeats about once a second until the object is destroyed or its coroutines are
	/// stopped.
	/// </summary>
	private IEnumerator FriendlyMatchIcon()
	{
		utilSingleTon<FriendlyMatch>.Instance.SetIcon();
		yield return new WaitForSeconds(1f);
		base.StartCoroutine(this.FriendlyMatchIcon());
		yield break;
	}
	private void OnMainRobbyHelp()
	{
		utilSingleTon<appUIMgr>.Instance.ShowHelp(eUIHelpType.Help_MainRobby, null, null, null);
	}
	private void OnMainRobbyOfferWall()
	{
		utilSingleTon<appDataMgr>.Instance.sysMgr.SendMessage("ShowOfferWall");
	}
	/// <summary>
	/// If the option data has not been loaded yet (m_flagOnLoadPaket is false), it only requests
	/// it. The option prefab is attached only when the flag is true.
	/// </summary>
	private void OptionSetting()
	{
		if (!utilSingleTon<appDataMgr>.Instance.m_flagOnLoadPaket)
		{
			this.SendOptionLoad();
		}
		else
		{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("prefabs/pfb_Option", false, null, default(Vector3));
		}
	}
	public void EventAlramScoutStartPopupDraw()
	{
	}
	/// <summary>
	/// Queues at most one login alarm per slot in RankHistoryMgr's sorted dictionary, so alarms
	/// come out in key order. The slots are: FA player 1, FA refund money 2, market player 3,
	/// market refund money 4, market sale money 5, scout player with no reason 6, scout refund
	/// money 7, and scout player with any other reason 8. A second alarm for a slot that is already
	/// filled is dropped and the first one is kept. Nothing is queued while m_bAlramCheck is true.
	/// </summary>
	public void LoginAlramPopupInfo(eRewardType eType, eRewardReason eReason)
	{
		if (utilSingleTon<RankHistoryMgr>.Instance.m_bAlramCheck)
		{
			return;
		}
		if (utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo == null)
		{
			utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo = new SortedDictionary<int, LoginAaramPopupInfo>();
		}
		LoginAaramPopupInfo loginAaramPopupInfo = new LoginAaramPopupInfo();
		if (eType == eRewardType.eRewardType_Money)
		{
			if (eReason == eRewardReason.eRewardReason_FA_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_FA_ReturnPrice;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(2))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(2, loginAaramPopupInfo);
				}
			}
			else if (eReason == eRewardReason.eRewardReason_TradeMarket_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_TradeMarket_ReturnPrice;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(4))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(4, loginAaramPopupInfo);
				}
			}
			else if (eReason == eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(5))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(5, loginAaramPopupInfo);
				}
			}
			else if (eReason == eRewardReason.eRewardReason_Scout_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_Scout_ReturnPrice;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(7))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(7, loginAaramPopupInfo);
				}
			}
			else
			{
				// Money rewards with any other reason are not queued.
				appLog.LogWarning("필요 없는 아이템.     eReason : " + eReason);
				return;
			}
		}
		else if (eType == eRewardType.eRewardType_ScoutPlayer)
		{
			if (eReason == eRewardReason.eRewardReason_Invalid)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_Invalid;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(6))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(6, loginAaramPopupInfo);
				}
			}
			else
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eReason;
				if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(8))
				{
					utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(8, loginAaramPopupInfo);
				}
			}
		}
		else if (eType == eRewardType.eRewardType_FAPlayer)
		{
			loginAaramPopupInfo.eType = eType;
			loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_Invalid;
			if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(1))
			{
				utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(1, loginAaramPopupInfo);
			}
		}
		else if (eType == eRewardType.eRewardType_MarketPlayer)
		{
			loginAaramPopupInfo.eType = eType;
			loginAaramPopupInfo.eReason = eRewardReason.eRewardReason_Invalid;
			if (!utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(3))
			{
				utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(3, loginAaramPopupInfo);
			}
		}
		else
		{
			// Reward types not listed above fall through to this warning and are not queued.
			appLog.LogWarning("이녀석도 필요 없는 아이템.     eReason : " + eReason);
		}
	}
	public void EventAlramPopupDraw(eRewardType eType, eRewardReason eReason)
	{
	}
	/// <summary>
	/// When the current tutorial step is the lobby welcome popup, a practice match request is sent
	/// first. Then each of the six tutorial steps is passed to ShowTutorial in sequence.
	/// </summary>
	private void CheckTutorial()
	{
		appLog.Log("Mainrobby - CheckTutorial : " + utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex);
		if (utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex == eUITutorialType.Tutorial_01_03_Welcome_MainRobby_Popup)
		{
			this.SendPacketPracticeMatch();
		}
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_01_03_Welcome_MainRobby_Popup);
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_02_01_CoachSkill_MainRobby_MenuToClubManage);
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_03_01_PlayerManage_MenuToLineUp_StarterPack);
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_04_01_Exhibition_Schedule_View);
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_04_02_Exhibition_Match_Playing);
		utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_05_01_SNS_Tutorial_End_Popup);
	}
	/// <summary>
	/// Takes the user and team serials from appDataMgr.m_pLoginData rather than the DataHouse login
	/// table that the other requests use.
	/// </summary>
	private void SendPacketPracticeMatch()
	{
		CPT_MATCH_UB_RQ_PRACTICE cPT_MATCH_UB_RQ_PRACTICE = new CPT_MATCH_UB_RQ_PRACTICE();
		cPT_MATCH_UB_RQ_PRACTICE.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
		cPT_MATCH_UB_RQ_PRACTICE.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
		appLog.Log("CPT_MATCH_UB_RS_PRACTICE send");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_MATCH_UB_RQ_PRACTICE, SERVER_TYPE.SERVER_Lobby, 0);
	}
	private void OnFacebookLogin()
	{
		appLog.Log("OnFacebookLogin()");
	}
	/// <summary>
	/// The packet is created before the null check, but it is sent only when login data exists.
	/// </summary>
	private void SendOptionLoad()
	{
		appLog.Log("SendOptionLoad()");
		appDataLogin appDataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		CPT_OPTION_UB_RQ_LOAD cPT_OPTION_UB_RQ_LOAD = new CPT_OPTION_UB_RQ_LOAD();
		if (appDataLogin == null)
		{
			appLog.Log("InfoLogin  Null");
			return;
		}
		cPT_OPTION_UB_RQ_LOAD.m_keyRoute = appDataLogin.m_serialUser;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(cPT_OPTION_UB_RQ_LOAD, SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("CPT_OPTION_UB_RQ_LOAD        sendPacket : " + cPT_OPTION_UB_RQ_LOAD.m_keyRoute);
	}
	/// <summary>
	/// Shows a 5-second network loading indicator and records shop tab 4 in the main data. If the
	/// owned-item list has not been received yet, it requests that list; otherwise it opens the
	/// item shop directly. GetGoldCharge does the same with tab 5.
	/// </summary>
	private void GetFriendBtn()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		appDataMain.m_nShopMoveSaveTab = 4;
		if (!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
		}
	}
	private void GetGoldCharge()
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		appDataMain.m_nShopMoveSaveTab = 5;
		if (!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
		{
			utilSingleTon<appUIMgr>.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop", false, null, default(Vector3));
		}
	}
	/// <summary>
	/// Queues the server's scrolling notice text into the top notice and starts its tween.
	/// </summary>
	private void SetTopNotice()
	{
		appLog.LogWarning("SetTopNotice");
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (appDataMain == null)
		{
			appLog.LogError("pMainData 데이터 없습니다");
			return;
		}
		this.comTopNotice.AddItem(TopNotice.eTopNoticeType.Notice, appDataMain.m_strScrollNotice);
		this.comTopNotice.StartTween();
	}
	private void NoticePopup()
	{
		utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_103", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
	}
	private void RecvFAQ()
	{
		appLog.Log("MainRobby - FAQ");
		utilSingleTon<appDataMgr>.Instance.OnWebViewFaq();
	}
	/// <summary>
	/// With no configured banners, it shows the no-banner panel. Otherwise it keeps the banners
	/// whose start and end times include the current server time (both ends count). It then sorts
	/// them by ascending BannerRank and builds the banner items. If no banner is currently in
	/// range, the banner panel stays shown but empty.
	/// </summary>
	public void CheckBannerTime()
	{
		if (appConfig.m_listBannerInfo.Count != 0)
		{
			this.goMainRobby_NoBanner.gameObject.SetActive(false);
			this.goMainRobby_Banner.gameObject.SetActive(true);
			MainRobby.m_listBanner.Clear();
			appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
			if (appDataMain == null)
			{
				appLog.LogError("appDataMain 데이터 없습니다.");
			}
			T_MINIDATETIME serverMinidate = appDataMain.GetServerMinidate();
			for (int i = 0; i < appConfig.m_listBannerInfo.Count; i++)
			{
				string startDate = appConfig.m_listBannerInfo[i].StartDate;
				string[] arrStartDateTime = startDate.Split(new char[]
				{
					' '
				});
				string[] arrStartDate = arrStartDateTime[0].Split(new char[]
				{
					'/'
				});
				string[] arrStartTime = arrStartDateTime[1].Split(new char[]
				{
					':'
				});
				// The config dates come as "MM/DD/YYYY hh:mm:ss" and are rearranged into
				// "YYYY-MM-DD hh:mm:ss" for T_MINIDATETIME. The date part must contain two slashes
				// and the time part two colons, or the index lookups throw.
				string strStartDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", new object[]
				{
					arrStartDate[2],
					arrStartDate[0],
					arrStartDate[1],
					arrStartTime[0],
					arrStartTime[1],
					arrStartTime[2]
				});
				T_MINIDATETIME timeStart = new T_MINIDATETIME(strStartDate);
				string endDate = appConfig.m_listBannerInfo[i].EndDate;
				string[] arrEndDateTime = endDate.Split(new char[]
				{
					' '
				});
				string[] arrEndDate = arrEndDateTime[0].Split(new char[]
				{
					'/'
				});
				string[] arrEndTime = arrEndDateTime[1].Split(new char[]
				{
					':'
				});
				string strEndDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", new object[]
				{
					arrEndDate[2],
					arrEndDate[0],
					arrEndDate[1],
					arrEndTime[0],
					arrEndTime[1],
					arrEndTime[2]
				});
				T_MINIDATETIME timeEnd = new T_MINIDATETIME(strEndDate);
				if (serverMinidate >= timeStart && serverMinidate <= timeEnd)
				{
					MainRobby.m_listBanner.Add(appConfig.m_listBannerInfo[i]);
				}
			}
			if (MainRobby.m_listBanner.Count > 0)
			{
				// List.Sort is not stable, so banners with equal BannerRank can appear in any
				// order relative to each other.
				MainRobby.m_listBanner.Sort(delegate(appConfig.S_BannersInfo obja, appConfig.S_BannersInfo objb)
				{
					if (obja.BannerRank < objb.BannerRank)
					{
						return -1;
					}
					if (obja.BannerRank > objb.BannerRank)
					{
						return 1;
					}
					return 0;
				});
				this.SetBannerImg();
			}
		}
		else
		{
			this.goMainRobby_NoBanner.gameObject.SetActive(true);
			this.goMainRobby_Banner.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Adds one MainRobbyBigImg component and, for each filtered banner, clones the banner template
	/// under the banner panel. Each clone gets its data and starts a texture-download coroutine,
	/// and the clone and its rolling time are registered with the roller. The first banner's
	/// rolling time becomes the roller's starting duration.
	/// </summary>
	public void SetBannerImg()
	{
		MainRobbyBigImg mainRobbyBigImg = this.goMainRobby_Banner.AddComponent<MainRobbyBigImg>();
		for (int i = 0; i < MainRobby.m_listBanner.Count; i++)
		{
			GameObject gobBanner = NGUITools.AddChild(this.goMainRobby_Banner, this.goMainRobby_copyBanner);
			// Adding an int to a string concatenates them, so names come out as "0.Itme", "1.Itme"
			// and so on.
			gobBanner.name = i + ".Itme".ToString();
			MainRobbyBannerItem comBannerItem = gobBanner.GetComponent<MainRobbyBannerItem>();
			comBannerItem.SetData(MainRobby.m_listBanner[i].RollingTime, 1, MainRobby.m_listBanner[i].BannerRank, MainRobby.m_listBanner[i].BannerItem, MainRobby.m_listBanner[i].BannerUrl, MainRobby.m_listBanner[i].BannerImage);
			string bannerImage = MainRobby.m_listBanner[i].BannerImage;
			appLog.Log("MainRobby - SetBannerImg  _ strURL : " + bannerImage);
			base.StartCoroutine(comBannerItem.SetBannerTexture(bannerImage));
			mainRobbyBigImg.listBigImgs.Add(gobBanner);
			mainRobbyBigImg.listImgsRollingTime.Add(MainRobby.m_listBanner[i].RollingTime);
			if (i == 0)
			{
				mainRobbyBigImg.fDuration = MainRobby.m_listBanner[i].RollingTime;
			}
			this.goMainRobby_copyBanner.SetActive(false);
		}
	}
	/// <summary>
	/// Chooses whether the season info view is shown. It uses the main data's
	/// m_eNewSeasonViewCheck, where 1 means shown; if main data is missing, it falls back to the
	/// manager's flag, which is then cleared. If the packet states are all Receive, only GiftBox
	/// and PlayerList are reset; otherwise every state is reset. Then it marks attendance and
	/// level-up as handled and attaches the season info UI.
	/// </summary>
	public void OnSeasonInfo()
	{
		appDataMain appDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
		if (appDataMain != null)
		{
			SeasonInfoUI.IsView = (appDataMain.m_eNewSeasonViewCheck == 1);
		}
		else
		{
			SeasonInfoUI.IsView = utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck;
		}
		utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = false;
		if (utilSingleTon<SeasonInfoDataMgr>.Instance.IsAllSeasonInfoPacketLastState() == SeasonInfoDataMgr.eSeasonInfoPacketState.Receive)
		{
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.GiftBox, SeasonInfoDataMgr.eSeasonInfoPacketState.None);
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.None);
		}
		else
		{
			utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacketAll(SeasonInfoDataMgr.eSeasonInfoPacketState.None);
		}
		utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsAttendance = true;
		utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
		utilSingleTon<appUIMgr>.Instance.AttachSeasonInfoUI();
	}
	public void OnMegaPhoneInfo()
	{
		utilSingleTon<appUIMgr>.Instance.ShowMegaPhoneHistory();
	}
}
