/*
 * Drives a three-tab screen for Google Play Games achievements, leaderboard and quests. Start
 * registers the screen with the UI manager and opens the achievement tab. Tab changes go through
 * SetGPGUIType, which hides every top panel, shows the chosen one, sets the title key and icon,
 * and calls that child component's Init to start its fetch. Escape (when the UI manager allows it)
 * and ClickBackBtn both load the MainRobby scene behind a network loading indicator. ClickLogout
 * asks for confirmation in an alert popup, and the popup calls OnLogout on this object by name.
 */
using UnityEngine;

public class GPGUI : MonoBehaviour
{
	public GameObject m_pAchievementParent;
	public GameObject m_pObj_AchievementPrefab;
	public GameObject m_pObj_Achievement;

	public GPGUIAchievement m_pGPGUIAchievement;

	public GPGUILeaderboard m_pGPGUILeaderboard;

	public GPGUIQuest m_pGPGUIQuest;

	public enum eGPGUITYPE
	{
		eAchievement = 0,
		eLeaderboard = 1,
		eTopQuest = 2,
	};


	public GameObject m_pTopAchievement;
	public GameObject m_pTopLeaderboard;
	public GameObject m_pTopQuest;
	public GameObject m_pBottomLeaderboard;

	public UILabel m_ulAchievementCount;// 지금은 사용하지 않음.

	public UILabel m_ulTextTitle;
	public UISprite m_spGoogleImg;

	void Start()
	{
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.GPG, gameObject, true, true);

		SetGPGUIType(eGPGUITYPE.eAchievement);
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) == true)
			if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() == true)
				ClickBackBtn();
	}


	/// <summary>
	/// Maps navigation index 0, 1 and 2 to the three tab types. Any other index leaves all three
	/// top panels hidden with nothing shown in their place, and it leaves the bottom leaderboard
	/// panel as it was.
	/// </summary>
	void NaviBtnClicked(int index)
	{
		appLog.Log("NaviBtnClicked!! : " + index);
		m_pTopAchievement.SetActive(false);
		m_pTopLeaderboard.SetActive(false);
		m_pTopQuest.SetActive(false);

		if (index == 0)
		{
			SetGPGUIType(eGPGUITYPE.eAchievement);
		}
		else if (index == 1)
		{
			SetGPGUIType(eGPGUITYPE.eLeaderboard);
		}
		else if (index == 2)
		{
			SetGPGUIType(eGPGUITYPE.eTopQuest);
		}
	}

	/// <summary>
	/// Hides all four panels first so only the chosen tab's panels stay visible. The bottom panel
	/// belongs to the leaderboard tab alone.
	/// </summary>
	public void SetGPGUIType(eGPGUITYPE eGT)
	{
		appLog.Log("SetGPGUIType " + eGT);
		m_pTopAchievement.SetActive(false);
		m_pTopLeaderboard.SetActive(false);
		m_pTopQuest.SetActive(false);
		m_pBottomLeaderboard.SetActive(false);

		switch (eGT)
		{
			case eGPGUITYPE.eAchievement:
				m_pTopAchievement.SetActive(true);
				m_ulTextTitle.text = "$KeyString:UI_Google_ui_2";
				m_spGoogleImg.spriteName = "google_icon01";
				m_pGPGUIAchievement.Init();
				break;

			case eGPGUITYPE.eLeaderboard:
				m_pTopLeaderboard.SetActive(true);
				m_pBottomLeaderboard.SetActive(true);
				// Reuses the collection and time span stored in GooglePlayGameUtil, so the last
				// chosen leaderboard filter carries over when the tab is reopened.
				m_pGPGUILeaderboard.Init(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC, utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLTS);
				m_ulTextTitle.text = "$KeyString:UI_Google_ui_4";
				m_spGoogleImg.spriteName = "google_icon03";
				break;

			case eGPGUITYPE.eTopQuest:
				m_pTopQuest.SetActive(true);
				// The quest list is cleared here, while the achievement and leaderboard components
				// clear their own lists inside Init.
				m_pGPGUIQuest.m_pReusableItemList.Clear();
				m_pGPGUIQuest.Init();
				m_ulTextTitle.text = "$KeyString:UI_Google_ui_3";
				m_spGoogleImg.spriteName = "google_icon02";
				break;
		}
	}

	// < 버튼 클릭시에 뒤로간다. 타이틀로 가지는 않는다.
	public void ClickBackBtn()
	{
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
		CLoadScene pLoadScene = CLoadScene.Allocator(appMgr.eUIType.MainRobby);
		pLoadScene.ChangeScene();
	}

	public void ClickLogout()
	{
		appLog.Log("ClickLogout");
		// The popup calls back by the method name "OnLogout" on this gameObject, so renaming
		// OnLogout breaks the confirmation.
		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupAlertUI(null, "", "$KeyString:UI_Google_ui_17", gameObject, "OnLogout");
	}

	public void ClickSetting()
	{
		appLog.Log("ClickSetting");
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.ShowSetting();
	}

	public void OnLogout()
	{
		appLog.Log("OnLogout");
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.OnLogout();
		ClickBackBtn();

		// Both stored login flags are cleared after the scene change has been requested.
		appConfig.SetConfig(appConfig.E_ConfigType.GPGLogin, false);
		appConfig.SetConfig(appConfig.E_ConfigType.GPGQuestReward, false);
	}
}
