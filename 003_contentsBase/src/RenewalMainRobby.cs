/*
 * Drives the main lobby screen: on Awake it registers itself with the UI manager, fills its labels
 * from the team, login and main tables in the shared DataHouse, and sends several lobby requests
 * (notify, match-reward check, push registration). Start sends attendance once per app session,
 * triggers platform achievements and the scrolling notice, and starts the experience-bar
 * coroutine. Update runs the old tutorial check once and routes the Escape key. Other public
 * methods (SetNewPostNoticeOn, SetNewMatchGame, SetNextMatch, LoginAlramPopupInfo and others) can
 * be called from outside to refresh parts of the screen or queue login alarms. Menu layout comes
 * from the UXPosition tables and is toggled between a main view and a "more" view through
 * appUIMgr.m_iMainRobbyType.
 */
using appMgr;
using contentsBase;
using dataCommon;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;

/// <summary>
/// MonoBehaviour for the lobby; most public fields are NGUI widgets wired in the scene, and the
/// GameObject arrays hold paired indicator objects indexed 0 and 1.
/// </summary>
public class RenewalMainRobby : MonoBehaviour
{
	public UILabel comTeamName;
	public UILabel comTeamLv;
	public UILabel comTeamFame;
	public GameObject gobTeamExp;
	public TextureFromBundle comTeamEmblem;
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
	public GameObject gobInvenBtn;
	public GameObject gobNewPostNoticeObject;
	public TeamInfoOtherShowEvent comTeamInfoShowHome;
	public TeamInfoOtherShowEvent comTeamInfoShowAway;
	public GameObject goHelp;
	public GameObject goMorebtn;
	public GameObject goLeftMenuBack;
	public GameObject[] gobNewFriendlyMatch;
	public GameObject[] gobNewClubNews;
	public GameObject[] gobNewClubManageMent;
	public GameObject[] gobNewMatchGame;
	public GameObject[] gobnewTrade;
	public GameObject[] gobnewMegaphone;
	public GameObject gobExpBG;
	public TopNotice comTopNotice;
	/// <summary>
	/// False until the first Update, which runs CheckTutorial once and then sets this so it never
	/// runs again for this instance.
	/// </summary>
	private bool m_bCheckTutorial;
	public GameObject goMainRobby_NoBanner;
	public GameObject goMainRobby_Banner;
	public GameObject goMainRobby_copyBanner;
	public GameObject gobOfferWallbtn;
	public MainRobbyMainTopList comMainRobbyMainTop;
	public MainRobbyMainBottomList comMainRobbyMainBottom;
	public MainRobbyMoreList comMainRobbyMainMore;
	public GameObject[] gobMainType;
	public UISprite sprMoreClose;
	/// <summary>
	/// Menu rows from the UXPosition_Main table split by m_byPosition; rebuilt from scratch by
	/// MainRobbySetting.
	/// </summary>
	private List<hdUXPosition_Main> lisMainTopPos = new List<hdUXPosition_Main>();
	private List<hdUXPosition_Main> lisMainBottomPos = new List<hdUXPosition_Main>();
	private List<hdUXPosition_MainMore> lisMainMore = new List<hdUXPosition_MainMore>();
	/// <summary>
	/// Fraction of the current level's experience, used as the clip offset of the experience bar.
	/// It starts at 1, so the bar is drawn unclipped unless InitializeData computes a value.
	/// </summary>
	private float m_fTeamExpPercent = 1f;
	/// <summary>
	/// Static, so the filtered banner list is shared by every instance and survives scene reloads
	/// until CheckBannerTime clears it again.
	/// </summary>
	public static List<appConfig.S_BannersInfo> m_listBanner = new List<appConfig.S_BannersInfo>();

	public GameObject gobMainRobbyBox;

	[HideInInspector]
	public GameObject gobClubManagement;

	/// <summary>
	/// Set in Start when the player's sponsor is a tutorial sponsor; TutorialCheck and
	/// TutorialCheck_Inventory consume it and reset it to false.
	/// </summary>
	public bool bSetTutorial = false;

	private void Awake()
	{
		InitializeUI();
	}

	/// <summary>
	/// Registers this object as the current MainRobby UI first, so the later steps and any replies
	/// to the packets sent here find the lobby already registered.
	/// </summary>
	private void InitializeUI()
	{
		appLog.Log("MainRobby - InitiializeUI");
		appUIMgr.Instance.m_eCurUIType = eUIType.MainRobby;
		appUIMgr.Instance.RegisterUI(eUIType.MainRobby, base.gameObject, true, true);
		MainRobbySetting();
		InitializeSound();
		// Hidden before the requests go out; SetNewPostNoticeOn turns it back on when a caller
		// reports new mail.
		gobNewPostNoticeObject.SetActive(false);
		InitializeNewMatchGame();
		InitializeData();
		InitializeAlarm();
		CheckBannerTime();
		SetNewMegaphone();
		SetMenuButtonType();
		SetCurrency();
	}

	/// <summary>
	/// Asks the lobby server for notifications, routed by the user serial from the login table;
	/// does nothing but log when there is no login data.
	/// </summary>
	private void InitializeAlarm()
	{
		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (appDataLogin == null)
		{
			appLog.LogError("infoLogin 정보가 없습니다.");
			return;
		}
		CPT_MAIN_UB_RQ_NOTIFY cPT_MAIN_UB_RQ_NOTIFY = new CPT_MAIN_UB_RQ_NOTIFY();
		cPT_MAIN_UB_RQ_NOTIFY.m_keyRoute = appDataLogin.m_serialUser;
		appLog.Log("CPT_MAIN_UB_RQ_NOTIFY 패킷 보냄");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_MAIN_UB_RQ_NOTIFY, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}

	private void InitializeSound()
	{
		appSoundMgr.Instance.SetBGM(E_BackGroudSoundType.Normal, E_SoundPlay.ON, E_SoundPlay.ON, E_SoundPlay.ON, 0f);
	}

	/// <summary>
	/// Hides new-match indicator 0 and asks the server whether a match reward is waiting;
	/// SetNewMatchGame shows the indicator again.
	/// </summary>
	private void InitializeNewMatchGame()
	{
		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (appDataLogin == null)
		{
			appLog.LogError("infoLogin 정보가 없습니다.");
			return;
		}
		gobNewMatchGame[0].SetActive(false);
		CPT_MATCH_UB_RQ_IS_MATCH_REWARD cPT_MATCH_UB_RQ_IS_MATCH_REWARD = new CPT_MATCH_UB_RQ_IS_MATCH_REWARD();
		cPT_MATCH_UB_RQ_IS_MATCH_REWARD.m_keyRoute = appDataLogin.m_serialUser;
		appLog.Log("CPT_MATCH_UB_RQ_IS_MATCH_REWARD 패킷 보냄");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_MATCH_UB_RQ_IS_MATCH_REWARD, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// Fills the team header, the experience bar, the next-match panel and the post-login flow
	/// (level-up popup or season info). Returns early when there is no team data, so push
	/// registration and the next-match panel are then skipped too.
	/// </summary>
	private void InitializeData()
	{
		utilCommon.utilSingleTon<appDataMgr>.Instance.m_bIsMatchScene = false;
		UpdateMoneyUI();
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if (appDataTeamBasic == null || appDataTeamBasic.m_stTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
			return;
		}
		appLog.Log("팀레벨 : " + appDataTeamBasic.m_stTeamBasic.m_byTeamLevel + "   팀경험치 : " + appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp);
		// A team level of 0 has no experience row, so the bar is hidden and scaled to zero width
		// on X instead.
		if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel != 0)
		{
			gobTeamExp.SetActive(true);
			hdTeamLevelExp hdTeamLevelExp = (hdTeamLevelExp)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_TeamLevelExp, Convert.ToUInt16(appDataTeamBasic.m_stTeamBasic.m_byTeamLevel));
			if (hdTeamLevelExp != null)
			{
				// Example: 300 experience with m_nNextLevelExp 1200 gives 0.25. A missing table
				// row gives 0.
				m_fTeamExpPercent = appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp / (float)hdTeamLevelExp.m_nNextLevelExp;
			}
			else
			{
				m_fTeamExpPercent = 0f;
			}
			Vector4 clipRange = gobTeamExp.GetComponent<UIPanel>().clipRange;
			// The clip centre X is moved left by the hidden share of the clip width. With width
			// 200 and 0.25, X becomes -150; at 1 it is 0, at 0 it is -200. coExpBarUpdate repeats
			// this after a physics step.
			clipRange.x = 0f - gobTeamExp.GetComponent<UIPanel>().clipRange.z * (1f - m_fTeamExpPercent);
			gobTeamExp.GetComponent<UIPanel>().clipRange = clipRange;
            if (hdTeamLevelExp != null)
            {
                // Tooltip reads "label : current/next"; when the level row is missing, both
                // numbers show the current experience.
                gobExpBG.GetComponent<UIToolTip>().m_strToolTipText = String.Format("{0} : {1}/{2}", "$KeyString:UI_reward_Gameend_18", appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString(), hdTeamLevelExp.m_nNextLevelExp.ToString());
            }
            else gobExpBG.GetComponent<UIToolTip>().m_strToolTipText = String.Format("{0} : {1}/{2}", "$KeyString:UI_reward_Gameend_18", appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString(), appDataTeamBasic.m_stTeamBasic.m_nTeamLevelExp.ToString());
            
        }
		else
		{
			gobTeamExp.transform.localScale = new Vector3(0f, 1f, 1f);
			gobTeamExp.SetActive(false);
		}
		SendPushDeviceID();
		// The group stays hidden if SetNextMatch returns early for lack of next-match data;
		// SetNextMatch shows it otherwise.
		gobNextMatchGroup.SetActive(false);
		SetNextMatch();
		appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (appDataMain != null)
		{
			// No level-up list and an empty, blocked or cancelled one both lead to the season-info
			// flow and the sponsor result request. Only the popup branch skips them.
			if (appDataMain.m_lbyLevelUpInfo == null)
			{
				utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
				appUIMgr.Instance.AttachSeasonInfoUI();
				utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
			}
			else if (0 < appDataMain.m_lbyLevelUpInfo.Count && null == utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_pTutorialPopup && !utilCommon.utilSingleTon<appDataMgr>.Instance.bLevelUpCancel)
			{
				// Only the first queued level in m_lbyLevelUpInfo gets a popup here.
				LoginLevelupPopup(appDataMain.m_lbyLevelUpInfo[0]);
			}
			else
			{
				utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
				appUIMgr.Instance.AttachSeasonInfoUI();
				utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestBeforeSponsorResult();
				Debug.Log("레벨업 정보가 없다.");
			}
		}
	}

	/// <summary>
	/// Shows a 5-second loading page, sends the CPT_TEAM_UB_RQ_UNI_EM_LIST request, then requests
	/// the mail list when login data exists.
	/// </summary>
	private void InitializeOwnedList()
	{
		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		CPT_TEAM_UB_RQ_UNI_EM_LIST cPT_TEAM_UB_RQ_UNI_EM_LIST = new CPT_TEAM_UB_RQ_UNI_EM_LIST();
		cPT_TEAM_UB_RQ_UNI_EM_LIST.m_keyRoute = appDataLogin.m_serialUser;
		UIDefineInfo.AddLoadingPage(5f);
		appLog.Log("CPT_TEAM_UB_RQ_UNI_EM_LIST 보냄");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_TEAM_UB_RQ_UNI_EM_LIST, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		appCommon.appDataLogin appDataLogin2 = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (appDataLogin2 != null)
		{
			appLog.Log("CPT_POST_UB_RQ_LIST 패킷 보냄");
			CPT_POST_UB_RQ_LIST cPT_POST_UB_RQ_LIST = new CPT_POST_UB_RQ_LIST();
			cPT_POST_UB_RQ_LIST.m_keyRoute = appDataLogin2.m_serialUser;
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_POST_UB_RQ_LIST, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		}
	}

	/// <summary>
	/// Can be called again after currency changes. "###,##0" groups thousands with the current
	/// culture's separator, e.g. 1234567 becomes "1,234,567" and 0 stays "0".
	/// </summary>
	public void UpdateMoneyUI()
	{
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if (appDataTeamBasic == null || appDataTeamBasic.m_stTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
		}
		else
		{
			comTeamName.text = string.Format("{0}", appDataTeamBasic.m_stTeamBasic.m_strTeamName.ToString());
			comTeamLv.text = string.Format("Lv.{0}", appDataTeamBasic.m_stTeamBasic.m_byTeamLevel.ToString());
			comTeamFame.text = appDataTeamBasic.m_stTeamBasic.m_nFame.ToString();
			comTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(appDataTeamBasic.m_stTeamBasic.m_indexEmblem));
			comGameMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Fund.ToString("###,##0");
			comCashMoney.text = appDataTeamBasic.m_stTeamBasic.m_n64Cash.ToString("###,##0");
			comFriendPoint.text = appDataTeamBasic.m_stTeamBasic.m_nFriendPoint.ToString("###,##0");
		}
	}

	/// <summary>
	/// Registers the push token with the push server. The device type is fixed to "android", so
	/// sending depends only on a non-empty token and m_bWithoutGCM being false.
	/// </summary>
	private void SendPushDeviceID()
	{
		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (appDataLogin == null)
		{
			appLog.LogError("appDataLogin 정보가 없습니다.");
			return;
		}
		string strDeviceType = string.Empty;
		string deviceTokenID = appConfig.GetDeviceTokenID();
        strDeviceType = "android";
		if (string.Empty != deviceTokenID && string.Empty != strDeviceType && !appDataMgr.Instance.m_bWithoutGCM)
		{
			CPT_PUSH_UP_RQ_REG_DIVICEID cPT_PUSH_UP_RQ_REG_DIVICEID = new CPT_PUSH_UP_RQ_REG_DIVICEID();
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_keyRoute = appDataLogin.m_serialUser;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_serialTeam = appDataLogin.m_serialTeam;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceType = strDeviceType;
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceId = deviceTokenID;
			// Language code comes from the option setting. A value of 0 falls back to the default
			// language table's offset from TTYPE.eData_String, and then to the ISO 639-1 default
			// table number.
			ushort usLang = (ushort)appDataMgr.Instance.m_stOption.iOption_Language;
			appLog.Log("CPT_PUSH_UP_RQ_REG_DIVICEID - usLang : " + usLang);
			if (usLang == 0)
			{
				appLog.Log("0 == usLang");
				// Because usLang is an unsigned short, the fallback to 2 below runs only when this
				// difference is exactly zero; it never sees a negative value.
				usLang = (ushort)(appConfig.GetTTypeDefaultLanguage() - (int)TTYPE.eData_String);
				appLog.Log("(int)appConfig.GetTTypeDefaultLanguage() - (int)TTYPE.eData_Invalid : " + usLang);
				if (0 >= usLang)
				{
					usLang = appConfig.m_iISO639_1_DEFAULT_TableNumber;
					appLog.Log("appConfig.m_iISO639_1_DEFAULT_TableNumber" + usLang);
				}
			}
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_usLangagueCode = usLang;
			appLog.Log(cPT_PUSH_UP_RQ_REG_DIVICEID.m_strDeviceId);
			// Always registers with the flag set to 1.
			cPT_PUSH_UP_RQ_REG_DIVICEID.m_byIsEnable = 1;
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_PUSH_UP_RQ_REG_DIVICEID, netCommon.SERVER_TYPE.SERVER_Push, 0);
		}
	}

	/// <summary>
	/// Fills the next-match panel. With no next-match info it shows the player's own team through
	/// SetNoGame. Otherwise it shows both teams, the local kick-off time and the match and league
	/// states, and finally shows the group.
	/// </summary>
	public void SetNextMatch()
	{
		appCommon.appDataNextMatch appDataNextMatch = (appCommon.appDataNextMatch)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_NextMatch, 0);
		if (appDataNextMatch == null)
		{
			appLog.Log("appDataNextMatch 정보가 없습니다");
			return;
		}
		if (appDataNextMatch == null)
		{
			appLog.Log("다음경기가 없어요");
			SetNoGame();
		}
		else if (appDataNextMatch.m_stNextMatchInfo == null)
		{
			appLog.Log("다음경기가 없어요2");
			SetNoGame();
		}
		else
		{
			comNextMatchAway.gameObject.SetActive(true);
			gobNextMatch.SetActive(true);
			gobNoticeNextMatch.SetActive(false);
			appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if (appDataMain == null)
			{
				appLog.LogError("appDataNextMatch 정보가 없습니다");
			}
			else
			{
				T_MINIDATETIME localMinidate = appDataMain.GetLocalMinidate(appDataNextMatch.m_stNextMatchInfo.m_timeMatchStart);
				// Hour is unpadded and minutes are two digits, e.g. 9 and 5 give "9:05".
				comMatchTime.text = string.Format("{0}:{1}", localMinidate.GetnHour().ToString(), localMinidate.GetnMinute().ToString("00"));
				if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null && appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
				{
					appLog.Log(string.Format("메인로비 넥스트매치 화면: 홈홈{0}, 홈어웨이{1}, 어웨이홈 {2}, 어웨이어웨이{3}", appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformAway, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformHome, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway));
				}
				// World Cup matches use SetDataWnc with the nation index and do not bind the
				// team-info click handlers. The home side shows its home uniform and the away side
				// its away uniform in every branch.
				if (appDataNextMatch.m_stNextMatchInfo.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
				{
					if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null)
					{
						comNextMatchHome.SetDataWnc(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexNation, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome, true);
					}
					if (appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
					{
						comNextMatchAway.SetDataWnc(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexNation, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway, true);
					}
				}
				else if (appDataNextMatch.m_stNextMatchInfo.m_indexCompetition == (int)eGameType.eGameType_SingleTour)
				{
					if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null)
					{
						// Single-tour team names go through WorldTourUI.GetStringTourTeamNameFix
						// before display.
						comNextMatchHome.SetDataNormal(WorldTourUI.GetStringTourTeamNameFix(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName), appDataNextMatch.m_stNextMatchHomeTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome);
						comTeamInfoShowHome.SetData(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_serialTeam);
					}
					if (appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
					{
						comNextMatchAway.SetDataNormal(WorldTourUI.GetStringTourTeamNameFix(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName), appDataNextMatch.m_stNextMatchAwayTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway);
						comTeamInfoShowAway.SetData(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_serialTeam);
					}
				}
				else
				{
					if (appDataNextMatch.m_stNextMatchHomeTeamInfo != null)
					{
						comNextMatchHome.SetDataNormal(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchHomeTeamInfo.m_indexUniformHome);
						comTeamInfoShowHome.SetData(appDataNextMatch.m_stNextMatchHomeTeamInfo.m_serialTeam);
					}
					if (appDataNextMatch.m_stNextMatchAwayTeamInfo != null)
					{
						comNextMatchAway.SetDataNormal(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_strTeamName, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_usFame, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexEmblem, appDataNextMatch.m_stNextMatchAwayTeamInfo.m_indexUniformAway);
						comTeamInfoShowAway.SetData(appDataNextMatch.m_stNextMatchAwayTeamInfo.m_serialTeam);
					}
				}
				comNextMatchState.ChangeMatchState(appDataNextMatch.m_stNextMatchInfo.m_eStatusMatch);
                comNextMatchLeagueState.ChangeMatchLeagueState((eGameType)appDataNextMatch.m_stNextMatchInfo.m_indexCompetition);
			}
		}

        SetNextGameLive();
        gobNextMatchGroup.SetActive(true);
        

	}

	/// <summary>
	/// Forwards to MainRobbyNextList on the next-match group only when appDataMgr has queued
	/// next-match entries and that component exists.
	/// </summary>
	public void SetNextGameLive()
	{
		if (0 < appDataMgr.Instance.m_PacketMainRobby_dicNextMatch.Count)
		{
			var Next = gobNextMatchGroup.GetComponent<MainRobbyNextList>();
			if (null != Next) Next.SetNextGameLive();
		}
	}

	/// <summary>
	/// Puts the player's own team in the home slot, hides the away slot and match details, and
	/// shows the no-match notice.
	/// </summary>
	private void SetNoGame()
	{
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if (appDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
		}
		else
		{
			comNextMatchHome.SetDataNormal(appDataTeamBasic.m_stTeamBasic.m_strTeamName, appDataTeamBasic.m_stTeamBasic.m_nFame, appDataTeamBasic.m_stTeamBasic.m_indexEmblem, appDataTeamBasic.m_stTeamBasic.m_indexUniformHome);
			comTeamInfoShowHome.SetData(appDataTeamBasic.m_stTeamBasic.m_serialTeam);
			comNextMatchAway.gameObject.SetActive(false);
			gobNextMatch.SetActive(false);
			gobNoticeNextMatch.SetActive(true);
		}
	}

	public void SetNewPostNoticeOn()
	{
		gobNewPostNoticeObject.SetActive(true);
	}

	public void SetNewMatchGame()
	{
		gobNewMatchGame[0].SetActive(true);
	}

	/// <summary>
	/// The two megaphone objects are mutually exclusive: index 1 shows while
	/// appDataMgr.m_flagNewMegaphone is set, index 0 otherwise.
	/// </summary>
	public void SetNewMegaphone()
	{
		if (appDataMgr.Instance.m_flagNewMegaphone)
		{
			gobnewMegaphone[0].SetActive(false);
			gobnewMegaphone[1].SetActive(true);
		}
		else
		{
			gobnewMegaphone[0].SetActive(true);
			gobnewMegaphone[1].SetActive(false);
		}
	}

	/// <summary>
	/// Runs after Awake has filled the UI.
	/// </summary>
	private void Start()
	{
		appLog.Log("출석 체크 한번만 : " + appUIMgr.Instance.m_flagSendAttendanceOnce);
		// Attendance is requested only while appUIMgr.m_flagSendAttendanceOnce is false; this
		// method does not set that flag.
		if (!appUIMgr.Instance.m_flagSendAttendanceOnce)
		{
			appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if (appDataLogin != null)
			{
				CPT_MAIN_UB_RQ_ATTENDANCE cPT_MAIN_UB_RQ_ATTENDANCE = new CPT_MAIN_UB_RQ_ATTENDANCE();
				cPT_MAIN_UB_RQ_ATTENDANCE.m_keyRoute = appDataLogin.m_serialUser;
				utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_MAIN_UB_RQ_ATTENDANCE, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
				appLog.Log("CPT_MAIN_UB_RQ_ATTENDANCE 보냄");
			}
		}
		bool configBoolean = appConfig.GetConfigBoolean(appConfig.E_ConfigType.GPGLogin);
		appLog.Log("구글 자동 로그인 : " + configBoolean);
		if (configBoolean)
		{
			AndroidManagerTALDAVEX.pbGPGLogin();
		}
		appUIMgr.Instance.m_flagWorldNationsCup = false;
		OnSendFameToSocialGame();
		SetTopNotice();
		// Removes a leftover player-info panel found by its clone name.
		GameObject gobPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
		if (gobPlayerInfo != null)
		{
			UnityEngine.Object.Destroy(gobPlayerInfo);
		}
		appUIMgr.Instance.m_eBeforeUIType = eUIType.MainRobby;
		// Delayed by one physics step through coExpBarUpdate, which re-applies the clip offset
		// computed in InitializeData.
		StartCoroutine(coExpBarUpdate());

		// The lobby box stays visible until both the previous-sponsor check and the season-info
		// check are done; only then can a tutorial sponsor arm bSetTutorial.
		if (!utilCommon.utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck || !SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck)
		{
			gobMainRobbyBox.SetActive(true);
		}
		else
		{
			gobMainRobbyBox.SetActive(false);
			Debug.LogError("123123123123123123123123123123");

			if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
			{
				bSetTutorial = true;
			}

		}
	}

	/// <summary>
	/// Consumes bSetTutorial for any tutorial step except the sponsor-mission inventory step, which
	/// TutorialCheck_Inventory handles. If no tutorial is loaded it advances the step, otherwise it
	/// requests sponsor mission list 1.
	/// </summary>
	private void TutorialCheck()
	{
		if (bSetTutorial
		 && UIRenewalTutorialMgr.Instance.CurrentTutorialIndex != UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Inventory)
		{
			if (!UIRenewalTutorialMgr.Instance.m_bLoadTutorial)
			{
				UIRenewalTutorialMgr.Instance.TutorialNextStep();
			}
			else
			{
				utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
			}
			bSetTutorial = false;
		}
	}

	/// <summary>
	/// Counterpart of TutorialCheck that acts only on the sponsor-mission inventory step; both
	/// clear the flag, so each arming is used at most once.
	/// </summary>
	private void TutorialCheck_Inventory()
	{
		if (bSetTutorial
		 && UIRenewalTutorialMgr.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Inventory)
		{

			if (!UIRenewalTutorialMgr.Instance.m_bLoadTutorial)
			{
				UIRenewalTutorialMgr.Instance.TutorialNextStep();
			}
			else
			{
				utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
			}
			bSetTutorial = false;
		}
	}

	/// <summary>
	/// Waits for a fixed update before writing the clip range.
	/// </summary>
	private IEnumerator coExpBarUpdate()
	{
		yield return new WaitForFixedUpdate();
		Vector4 vClipRange = gobTeamExp.GetComponent<UIPanel>().clipRange;
		vClipRange.x = 0f - gobTeamExp.GetComponent<UIPanel>().clipRange.z * (1f - m_fTeamExpPercent);
		gobTeamExp.GetComponent<UIPanel>().clipRange = vClipRange;
		appLog.Log("m_fTeamExpPercent" + m_fTeamExpPercent);
	}

	/// <summary>
	/// Escape is handled only when appUIMgr.OnCheckBackBtn allows it. It is ignored while the
	/// option screen is open. Otherwise it closes the level-up reward popup, else destroys the
	/// login-check object, else collapses the "more" menu (type 1), else exits the application.
	/// </summary>
	private void Update()
	{
		if (!m_bCheckTutorial)
		{
			m_bCheckTutorial = true;
			CheckTutorial();
		}
		if (Input.GetKeyDown(KeyCode.Escape) && appUIMgr.Instance.OnCheckBackBtn())
		{
			GameObject gobOption = GameObject.Find("pfb_Option(Clone)");
			GameObject gobLevelUpReward = GameObject.Find("pfb_LevelUpRewardPopup(Clone)");
			GameObject gobLoginCheck = GameObject.Find("pfb_LoginCheck(Clone)");
			if (gobOption != null)
			{
				return;
			}
			if (gobLevelUpReward != null)
			{
				UILevelupRewardPopup comLevelUpReward = gobLevelUpReward.GetComponent<UILevelupRewardPopup>();
				if (null != comLevelUpReward)
				{
					comLevelUpReward.XButtonClick();
				}
			}
			else if (gobLoginCheck != null)
			{
				UnityEngine.Object.Destroy(gobLoginCheck);
			}
			else if (appUIMgr.Instance.m_iMainRobbyType == 1)
			{
				ClickMoreBtn();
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
	/// Resets FriendlyMatch.bCheck when the lobby goes away.
	/// </summary>
	private void OnDestroy()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.bCheck = false;
	}

	/// <summary>
	/// Android only. Every level and fame threshold reached unlocks its achievement, so the effect
	/// adds up. Level 23 unlocks keys 1009 to 1012 (levels 5, 10, 15, 20), and fame 1250 unlocks
	/// 1001 to 1003. The fame is then reported as a score.
	/// </summary>
	public void OnSendFameToSocialGame()
	{
		appLog.Log("OnSendFameToSocialGame");
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		int nFame = 0;
		if (appDataTeamBasic != null)
		{
			nFame = appDataTeamBasic.m_stTeamBasic.m_nFame;
			appLog.Log("OnSendFameToSocialGame nFame : " + nFame);
			if (Application.platform == RuntimePlatform.Android)
			{
				appLog.Log("팁 레벨 업적 처리");
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 5)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1009]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 10)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1010]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 15)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1011]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 20)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1012]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 25)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1013]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 30)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1014]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 35)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1015]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 40)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1016]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 45)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1017]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 50)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1018]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 55)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1019]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_byTeamLevel >= 60)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1020]);
				}
				appLog.Log("팁 레벨 업적 처리");
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1050)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1001]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1100)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1002]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1200)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1003]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1300)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1004]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1400)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1005]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1500)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1006]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1600)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1007]);
				}
				if (appDataTeamBasic.m_stTeamBasic.m_nFame >= 1700)
				{
					GooglePlayGameUtil.Instance.OnUnlockAchievement(GooglePlayGameUtil.Instance.m_mpAchevementID[1008]);
				}
				GooglePlayGameUtil.Instance.ReportScore(nFame);
			}
		}
	}

	/// <summary>
	/// Returns true at most once per 24 hours and saves the current time whenever it does. The
	/// stored value "0" means no time was saved yet. Example: a saved time 30 hours old gives true
	/// and a new saved time; 10 hours gives false.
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
		// The time is written and parsed with DateTime's default culture formatting, so both must
		// run under the same culture.
		DateTime timeLastSend = DateTime.Parse(szLastTime);
		TimeSpan timeSpan = DateTime.Now - timeLastSend;
		if (timeSpan.TotalHours >= 24)
		{
			appConfig.SetConfig(appConfig.E_ConfigType.FameSendLastTime, DateTime.Now.ToString());
			return true;
		}
		return false;
	}

	private GameObject m_goTempObejct;

	private GameObject m_goTempPfb;

	private GameObject m_goTempRoot;

	private UILevelupRewardPopup m_pUILevelUpReward;

	/// <summary>
	/// Cleared before each popup load so a failed load cannot reuse objects from an earlier call.
	/// </summary>
	private void ResetTempGameObject()
	{
		m_goTempObejct = null;
		m_goTempPfb = null;
		m_goTempRoot = null;
	}

	/// <summary>
	/// Loads the level-up reward prefab, adds it under "root_UI" and passes the level to
	/// UILevelupRewardPopup.SetValue. A missing prefab or component is only logged.
	/// </summary>
	public void LoginLevelupPopup(byte byLevel)
	{
		appLog.Log(string.Format("MainRobby::LoginLevelupPopup() -  Level : {0}", byLevel));
		ResetTempGameObject();
		m_goTempPfb = (GameObject)Resources.Load("prefabs/Popup/pfb_LevelUpRewardPopup");
		if (null != m_goTempPfb)
		{
			m_goTempRoot = GameObject.Find("root_UI");
			m_goTempObejct = NGUITools.AddChild(m_goTempRoot, m_goTempPfb);
		}
		if (null != m_goTempObejct)
		{
			m_pUILevelUpReward = null;
			m_pUILevelUpReward = m_goTempObejct.GetComponent<UILevelupRewardPopup>();
			if (null != m_pUILevelUpReward)
			{
				m_pUILevelUpReward.SetValue(byLevel);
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

	/// <summary>
	/// Refreshes the friendly-match icon, then starts a fresh copy of itself after 0.5 s, so it
	/// repeats until the coroutines on this component stop.
	/// </summary>
	private IEnumerator FriendlyMatchIcon()
	{
		utilCommon.utilSingleTon<FriendlyMatch>.Instance.SetIcon();
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(FriendlyMatchIcon());
	}

	private void OnMainRobbyHelp()
	{
		appUIMgr.Instance.ShowHelp(eUIHelpType.Help_MainRobby, null, null, null);
	}

	/// <summary>
	/// Uses Unity SendMessage on appDataMgr.sysMgr to reach its ShowOfferWall method.
	/// </summary>
	private void OnMainRobbyOfferWall()
	{
		appDataMgr.Instance.sysMgr.SendMessage("ShowOfferWall");
	}

	/// <summary>
	/// Opens the option screen only after the option packet has been loaded; otherwise it sends the
	/// load request first.
	/// </summary>
	private void OptionSetting()
	{
		if (!appDataMgr.Instance.m_flagOnLoadPaket)
		{
			SendOptionLoad();
		}
		else
		{
			appUIMgr.Instance.AttachPrefab("prefabs/pfb_Option");
		}
	}

	public void EventAlramScoutStartPopupDraw()
	{
	}

	/// <summary>
	/// Queues one login alarm per slot in RankHistoryMgr's SortedDictionary, whose keys order the
	/// alarms. FA player 1, FA return price 2, market player 3, trade return price 4, trade
	/// successful price 5, scout player with no reason 6, scout return price 7, scout player with
	/// any other reason 8. An occupied slot keeps its first entry, and nothing is queued once
	/// m_bAlramCheck is set.
	/// </summary>
	public void LoginAlramPopupInfo(contentsBase.eRewardType eType, contentsBase.eRewardReason eReason)
	{
		if (utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_bAlramCheck)
		{
			return;
		}
		// Created on first use so the first alarm after login can be stored.
		if (utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo == null)
		{
			utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo = new SortedDictionary<int, LoginAaramPopupInfo>();
		}
		LoginAaramPopupInfo loginAaramPopupInfo = new LoginAaramPopupInfo();
		if (eType == contentsBase.eRewardType.eRewardType_Money)
		{
			if (eReason == contentsBase.eRewardReason.eRewardReason_FA_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_FA_ReturnPrice;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(2))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(2, loginAaramPopupInfo);
				}
			}
			else if (eReason == contentsBase.eRewardReason.eRewardReason_TradeMarket_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_TradeMarket_ReturnPrice;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(4))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(4, loginAaramPopupInfo);
				}
			}
			else if (eReason == contentsBase.eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(5))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(5, loginAaramPopupInfo);
				}
			}
			else if (eReason == contentsBase.eRewardReason.eRewardReason_Scout_ReturnPrice)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_Scout_ReturnPrice;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(7))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(7, loginAaramPopupInfo);
				}
			}
			else
			{
				appLog.LogWarning("필요 없는 정보다.     eReason : " + eReason);
			}
		}
		else if (eType == contentsBase.eRewardType.eRewardType_ScoutPlayer)
		{
			if (eReason == contentsBase.eRewardReason.eRewardReason_Invalid)
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_Invalid;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(6))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(6, loginAaramPopupInfo);
				}
			}
			else
			{
				loginAaramPopupInfo.eType = eType;
				loginAaramPopupInfo.eReason = eReason;
				if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(8))
				{
					utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(8, loginAaramPopupInfo);
				}
			}
		}
		else if (eType == contentsBase.eRewardType.eRewardType_FAPlayer)
		{
			loginAaramPopupInfo.eType = eType;
			loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_Invalid;
			if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(1))
			{
				utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(1, loginAaramPopupInfo);
			}
		}
		else if (eType == contentsBase.eRewardType.eRewardType_MarketPlayer)
		{
			loginAaramPopupInfo.eType = eType;
			loginAaramPopupInfo.eReason = contentsBase.eRewardReason.eRewardReason_Invalid;
			if (!utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.ContainsKey(3))
			{
				utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_dicLoginAlramInfo.Add(3, loginAaramPopupInfo);
			}
		}
		else
		{
			appLog.LogWarning("이녀석도 필요 없는 정보다.     eReason : " + eReason);
		}
	}

	public void EventAlramPopupDraw(contentsBase.eRewardType eType, contentsBase.eRewardReason eReason)
	{
	}

	/// <summary>
	/// Sends the practice-match request only when the current tutorial is the welcome popup, then
	/// passes each of the six older tutorial steps to UITutorialMgr.ShowTutorial.
	/// </summary>
	private void CheckTutorial()
	{
		appLog.Log("Mainrobby - CheckTutorial : " + appUIMgr.Instance.TutorialTypeIndex);
		if (appUIMgr.Instance.TutorialTypeIndex == eUITutorialType.Tutorial_01_03_Welcome_MainRobby_Popup)
		{
			SendPacketPracticeMatch();
		}
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_01_03_Welcome_MainRobby_Popup);
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_02_01_CoachSkill_MainRobby_MenuToClubManage);
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_03_01_PlayerManage_MenuToLineUp_StarterPack);
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_04_01_Exhibition_Schedule_View);
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_04_02_Exhibition_Match_Playing);
		UITutorialMgr.Instance.ShowTutorial(eUITutorialType.Tutorial_05_01_SNS_Tutorial_End_Popup);
	}

	/// <summary>
	/// Takes user and team serials from appDataMgr.m_pLoginData rather than from the DataHouse
	/// login table.
	/// </summary>
	private void SendPacketPracticeMatch()
	{
		CPT_MATCH_UB_RQ_PRACTICE cPT_MATCH_UB_RQ_PRACTICE = new CPT_MATCH_UB_RQ_PRACTICE();
		cPT_MATCH_UB_RQ_PRACTICE.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		cPT_MATCH_UB_RQ_PRACTICE.m_serialTeam = appDataMgr.Instance.m_pLoginData.m_serialTeam;
		appLog.Log("CPT_MATCH_UB_RS_PRACTICE send");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_MATCH_UB_RQ_PRACTICE, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}

	private void OnFacebookLogin()
	{
		appLog.Log("OnFacebookLogin()");
	}

	/// <summary>
	/// The request object is built before the null check but sent only when login data exists.
	/// </summary>
	private void SendOptionLoad()
	{
		appLog.Log("SendOptionLoad()");
		appCommon.appDataLogin appDataLogin = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		CPT_OPTION_UB_RQ_LOAD cPT_OPTION_UB_RQ_LOAD = new CPT_OPTION_UB_RQ_LOAD();
		if (appDataLogin == null)
		{
			appLog.Log("InfoLogin  Null");
			return;
		}
		cPT_OPTION_UB_RQ_LOAD.m_keyRoute = appDataLogin.m_serialUser;
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cPT_OPTION_UB_RQ_LOAD, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		appLog.Log("CPT_OPTION_UB_RQ_LOAD        sendPacket : " + cPT_OPTION_UB_RQ_LOAD.m_keyRoute);
	}

	/// <summary>
	/// Shows a 5-second network loader and stores shop tab 4 in the main table for the shop to open
	/// on. If the owned-item packet has not arrived yet, it requests the item list; otherwise it
	/// opens the item shop prefab directly.
	/// </summary>
	private void GetFriendBtn()
	{
		appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
		appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		appDataMain.m_nShopMoveSaveTab = 4;
		if (!appUIMgr.Instance.m_bOwnedItemPacketReceive)
		{
			appUIMgr.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			appUIMgr.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
		}
	}

	/// <summary>
	/// Same flow as GetFriendBtn with shop tab 5.
	/// </summary>
	private void GetGoldCharge()
	{
		appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
		appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		appDataMain.m_nShopMoveSaveTab = 5;
		if (!appUIMgr.Instance.m_bOwnedItemPacketReceive)
		{
			appUIMgr.Instance.SendPacketItemList(null, string.Empty);
		}
		else
		{
			appUIMgr.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
		}
	}

	/// <summary>
	/// Adds the main table's scroll notice as a Notice item and starts the ticker.
	/// </summary>
	private void SetTopNotice()
	{
		appLog.LogWarning("SetTopNotice");
		appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (appDataMain == null)
		{
			appLog.LogError("pMainData 정보가 없습니다");
		}
		else
		{
			string strScrollNotice = appDataMain.m_strScrollNotice;
			comTopNotice.AddItem(TopNotice.eTopNoticeType.Notice, strScrollNotice);
			comTopNotice.StartTween();
		}
	}

	private void NoticePopup()
	{
		appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_103", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
	}

	private void RecvFAQ()
	{
		appLog.Log("MainRobby - FAQ");
		appDataMgr.Instance.OnWebViewFaq();
	}

	/// <summary>
	/// Keeps the configured banners whose start and end times include the server time (both ends
	/// inclusive), sorts them by ascending BannerRank and builds them. With no configured banners,
	/// only the no-banner object is shown.
	/// </summary>
	public void CheckBannerTime()
	{
		if (appConfig.m_listBannerInfo.Count != 0)
		{
			goMainRobby_NoBanner.gameObject.SetActive(false);
			goMainRobby_Banner.gameObject.SetActive(true);
			m_listBanner.Clear();
			appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if (appDataMain == null)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return;
			}
			T_MINIDATETIME serverMinidate = appDataMain.GetServerMinidate();
			for (int i = 0; i < appConfig.m_listBannerInfo.Count; i++)
			{
				string startDate = appConfig.m_listBannerInfo[i].StartDate;
				string[] arrStartDateTime = startDate.Split(' ');
				// Dates are split on '/' and ':' and rebuilt as "third-first-second hh:mm:ss"
				// before T_MINIDATETIME parses them. Each date needs a space and three slash and
				// three colon fields, or indexing throws.
				string[] arrStartDate = arrStartDateTime[0].Split('/');
				string[] arrStartTime = arrStartDateTime[1].Split(':');
				string strStartDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", arrStartDate[2], arrStartDate[0], arrStartDate[1], arrStartTime[0], arrStartTime[1], arrStartTime[2]);
				T_MINIDATETIME timeStart = new T_MINIDATETIME(strStartDate);
				string endDate = appConfig.m_listBannerInfo[i].EndDate;
				string[] arrEndDateTime = endDate.Split(' ');
				string[] arrEndDate = arrEndDateTime[0].Split('/');
				string[] arrEndTime = arrEndDateTime[1].Split(':');
				string strEndDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", arrEndDate[2], arrEndDate[0], arrEndDate[1], arrEndTime[0], arrEndTime[1], arrEndTime[2]);
				T_MINIDATETIME timeEnd = new T_MINIDATETIME(strEndDate);
				if (serverMinidate >= timeStart && serverMinidate <= timeEnd)
				{
					m_listBanner.Add(appConfig.m_listBannerInfo[i]);
				}
			}
			if (m_listBanner.Count > 0)
			{
				// List.Sort is not stable, so banners with equal BannerRank have no guaranteed
				// order.
				m_listBanner.Sort(delegate(appConfig.S_BannersInfo obja, appConfig.S_BannersInfo objb)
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
				SetBannerImg();
			}
		}
		else
		{
			goMainRobby_NoBanner.gameObject.SetActive(true);
			goMainRobby_Banner.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Adds a MainRobbyBigImg rotator, clones the template banner for each filtered banner (named
	/// "0.Item", "1.Item", ...), starts its texture download, and records its rolling time. The
	/// first banner's rolling time becomes the initial duration, and the template is hidden after
	/// cloning.
	/// </summary>
	public void SetBannerImg()
	{
		MainRobbyBigImg mainRobbyBigImg = goMainRobby_Banner.AddComponent<MainRobbyBigImg>();
		for (int i = 0; i < m_listBanner.Count; i++)
		{
			GameObject gobBanner = NGUITools.AddChild(goMainRobby_Banner, goMainRobby_copyBanner);
			gobBanner.name = i + ".Item".ToString();
			MainRobbyBannerItem comBannerItem = gobBanner.GetComponent<MainRobbyBannerItem>();
			comBannerItem.SetData(m_listBanner[i].RollingTime, 1, m_listBanner[i].BannerRank, m_listBanner[i].BannerItem, m_listBanner[i].BannerUrl, m_listBanner[i].BannerImage);
			string bannerImage = m_listBanner[i].BannerImage;
			appLog.Log("MainRobby - SetBannerImg  _ strURL : " + bannerImage);
			StartCoroutine(comBannerItem.SetBannerTexture(bannerImage));
			mainRobbyBigImg.listBigImgs.Add(gobBanner);
			mainRobbyBigImg.listImgsRollingTime.Add(m_listBanner[i].RollingTime);
			if (i == 0)
			{
				mainRobbyBigImg.fDuration = m_listBanner[i].RollingTime;
			}
			goMainRobby_copyBanner.SetActive(false);
		}
	}

	/// <summary>
	/// Decides whether the season view shows from the server flag (value 1) or, without main data,
	/// from the manager's check flag. It clears that check flag and resets the packet states: only
	/// GiftBox and PlayerList when every packet was received, all of them otherwise. Then it opens
	/// the season info UI.
	/// </summary>
	public void OnSeasonInfo()
	{
		appCommon.appDataMain appDataMain = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (appDataMain != null)
		{
			SeasonInfoUI.IsView = ((appDataMain.m_eNewSeasonViewCheck == 1) ? true : false);
		}
		else
		{
			SeasonInfoUI.IsView = SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck;
		}
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = false;
		if (utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.IsAllSeasonInfoPacketLastState() == SeasonInfoDataMgr.eSeasonInfoPacketState.Receive)
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.GiftBox, SeasonInfoDataMgr.eSeasonInfoPacketState.None);
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacket(SeasonInfoDataMgr.eSeasonInfoPacketType.PlayerList, SeasonInfoDataMgr.eSeasonInfoPacketState.None);
			
		}
		else
		{
			utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.SetReceivePacketAll(SeasonInfoDataMgr.eSeasonInfoPacketState.None);
		}
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsAttendance = true;
		utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp = true;
		appUIMgr.Instance.AttachSeasonInfoUI();
	}

	public void OnMegaPhoneInfo()
	{
		appUIMgr.Instance.ShowMegaPhoneHistory();
	}

	/// <summary>
	/// Rebuilds the menu lists from the UXPosition tables: position 0 goes to the top list, any
	/// other value to the bottom list, and every MainMore row to the more list. Lists are cleared
	/// first so repeated calls do not duplicate rows.
	/// </summary>
	public void MainRobbySetting()
	{
		lisMainTopPos.Clear();
		lisMainBottomPos.Clear();
		lisMainMore.Clear();
		dataLinkBase tableMain = theManagerBaseData.Instance.GetTableData(TTYPE.eData_UXPosition_Main);
		List<IBaseData> linkedMain = tableMain.GetLinked();
		foreach (IBaseData item in linkedMain)
		{
			hdUXPosition_Main hdUXPosition_Main = (hdUXPosition_Main)item;
			if (hdUXPosition_Main.m_byPosition == 0)
			{
				lisMainTopPos.Add(hdUXPosition_Main);
			}
			else
			{
				lisMainBottomPos.Add(hdUXPosition_Main);
			}
		}
		dataLinkBase tableMore = theManagerBaseData.Instance.GetTableData(TTYPE.eData_UXPosition_MainMore);
		List<IBaseData> linkedMore = tableMore.GetLinked();
		foreach (IBaseData itemMore in linkedMore)
		{
			hdUXPosition_MainMore hdUXPosition_MainMore = (hdUXPosition_MainMore)itemMore;
			lisMainMore.Add(hdUXPosition_MainMore);
		}
		if (null != comMainRobbyMainTop)
		{
			comMainRobbyMainTop.SetUXList(lisMainTopPos);
		}
		if (null != comMainRobbyMainBottom)
		{
			comMainRobbyMainBottom.SetUXList(lisMainBottomPos);
		}
		if (null != comMainRobbyMainMore)
		{
			comMainRobbyMainMore.SetUXList(lisMainMore);
		}
	}

	/// <summary>
	/// Toggles between main view 0 and more view 1 (any non-zero value becomes 0), updates the
	/// buttons and, for a tutorial sponsor, advances the tutorial.
	/// </summary>
	public void ClickMoreBtn()
	{
		appUIMgr.Instance.m_iMainRobbyType = ((appUIMgr.Instance.m_iMainRobbyType == 0) ? 1 : 0);
		SetMenuButtonType();
		if (utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
		}
	}

	/// <summary>
	/// With two entries in gobMainType, type 0 shows entry 0 with "Btn_SeeMore" and type 1 shows
	/// entry 1 with "Btn_Close"; a type at or past the array length changes nothing.
	/// </summary>
	private void SetMenuButtonType()
	{
		int iMainRobbyType = appUIMgr.Instance.m_iMainRobbyType;
		if (iMainRobbyType >= gobMainType.Length)
		{
			return;
		}
		sprMoreClose.spriteName = ((iMainRobbyType == 0) ? "Btn_SeeMore" : "Btn_Close");
		gobMainType[0].SetActive((iMainRobbyType == 0) ? true : false);
		gobMainType[1].SetActive((iMainRobbyType == 0) ? false : true);
	}

	private void ClickTopLeftMyInfo()
	{
		appCommon.appDataTeamBasic appDataTeamBasic = (appCommon.appDataTeamBasic)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		if (appDataTeamBasic == null || appDataTeamBasic.m_stTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic 정보가 없습니다");
		}
		else
		{
			appUIMgr.Instance.ShowTeamInfo(appDataTeamBasic.m_stTeamBasic.m_serialTeam, null, false);
		}
	}

	/// <summary>
	/// Adds the generic popup window under the root UI as a friendly-match request, placed at z
	/// -500.
	/// </summary>
	private void OnClickFriendlyMatch()
	{
		GameObject gobPopupPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
		GameObject gobPopup = NGUITools.AddChild(appUIMgr.Instance.m_goRootUI, gobPopupPrefab);
		gobPopup.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request;
		gobPopup.name = "pfb_PopupFriendlyMatchRequest";
		gobPopup.transform.localPosition = new Vector3(0f, 0f, -500f);
	}

	/// <summary>
	/// Re-requests season info if it has not been checked yet, then reloads the lobby scene through
	/// CLoadScene behind a 5-second loader.
	/// </summary>
	public void ReloadMainRobby()
	{
		if (!SeasonInfoDataMgr.Instance.m_bSeasonInfoCheck)
		{
			SeasonInfoDataMgr.Instance.SetReceivePacketAll(SeasonInfoDataMgr.eSeasonInfoPacketState.None);
			SeasonInfoDataMgr.Instance.SendPacketSeasonInfoView();
		}
		appUIMgr.Instance.m_eCurUIType = eUIType.MainRobby;
		appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
		CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.MainRobby);
		cLoadScene.ChangeScene();
	}

	/// <summary>
	/// Android only: collects every Google Play product id from the shop product table into a JSON
	/// array and passes it to AndroidManagerTALDAVEX.DetailItem. On other platforms it returns
	/// before the table is read.
	/// </summary>
	public void SetCurrency()
	{
		dataLinkBase tableData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Shop_GoodsProductId);
		JsonData jsonData = new JsonData();
		appLog.LogWarning(jsonData.ToJson());
		if (Application.platform != RuntimePlatform.Android)
		{
			return;
		}
		foreach (IBaseData item in tableData.GetLinked())
		{
			hdShopGoodsProductId hdShopGoodsProductId = (hdShopGoodsProductId)item;
			if (hdShopGoodsProductId.m_eMarket != contentsBase.eMarket.eMarket_GooglePlay)
			{
				continue;
			}
			jsonData.Add(hdShopGoodsProductId.m_strProductId);
		}
		AndroidManagerTALDAVEX.DetailItem(jsonData.ToJson());
	}
}
