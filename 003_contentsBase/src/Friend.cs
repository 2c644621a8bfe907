/*
 * Runs the friend screen and its three tabs: the friend list, the invite tab and the request tab.
 * Awake registers the screen with appUIMgr, Start opens the tab saved in
 * appSceneMgr.m_nMoveSaveTab, and NaviBtnClicked either refreshes the list or sends a lobby packet
 * the first time the invite or request tab opens. Escape or back first closes whichever known
 * popup is open, found by object name; if none is open, it destroys this screen. OnDestroy clears
 * the coach data and unregisters the screen.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using UnityEngine;
using utilCommon;

public class Friend : MonoBehaviour
{
	public TextureFromBundle comEmblem;

	public FriendList comFriendList;

	public FriendInvite comFriendInvite;

	public FriendRequest comFriendRequest;

	public FriendSearchPopup comFriendSearchPopup;

	public UILabel m_lblFriendAlramCount;

	public GameObject m_goFriendAlram;

	public NavigationBase m_pNavigationBase;

	/// <summary>
	/// Tab index copied from appSceneMgr.m_nMoveSaveTab by SelectNaviFromOut and used to index the
	/// navigation items.
	/// </summary>
	public int m_nSetNavigationTab;

	public void SetData()
	{
		UITopStateIcon.UIHelpType = eUIHelpType.None;
		// Reads row 0 of the team-basic table; if it is missing, the method returns before the
		// emblem, list or alarm are touched.
		appDataTeamBasic appDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
		if (appDataTeamBasic == null)
		{
			appLog.LogError("appDataTeamBasic를 볼러올수 없습니다.");
			return;
		}
		this.comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(appDataTeamBasic.m_stTeamBasic.m_indexEmblem));
		this.comFriendList.SetData(FriendList.eFriendListViewType.Start);
		this.m_goFriendAlram.SetActive(false);
	}

	private void NaviBtnClicked(int index)
	{
		appLog.Log("NaviBtnClicked!! : " + index);
		// Index 0 is the list, 1 is invite and 2 is request; any other index only reaches the
		// asset unload at the end.
		if (index == 0)
		{
			this.comFriendList.SetData(FriendList.eFriendListViewType.Start);
		}
		else if (index == 1)
		{
			// The search is sent only while comFriendInvite reports it is not initialized, so
			// returning to the tab does not resend it.
			if (!this.comFriendInvite.IsInit)
			{
				appDataLogin appDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
				if (appDataLogin == null)
				{
					appLog.LogError("appDataLogin를 볼러올수 없습니다.");
					return;
				}
				appDataCoach appDataCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0L);
				if (appDataCoach == null)
				{
					appLog.LogError("appDataNextMatch 정보가 없습니다.");
					return;
				}
				CPT_FRIEND_UB_RQ_SEARCH cPT_FRIEND_UB_RQ_SEARCH = new CPT_FRIEND_UB_RQ_SEARCH();
				cPT_FRIEND_UB_RQ_SEARCH.m_keyRoute = appDataLogin.m_serialUser;
				cPT_FRIEND_UB_RQ_SEARCH.m_serialTeam = appDataLogin.m_serialTeam;
				// An empty target name is sent, so this search names no team.
				cPT_FRIEND_UB_RQ_SEARCH.m_strTargetTeamName = string.Empty;
				UIDefineInfo.AddLoadingPage(5f);
				// Bumps the coach data's send counter just before this packet goes out.
				appDataCoach.m_nSendPacketCount++;
				appLog.Log("CPT_FRIEND_UB_RQ_SEARCH 보냄(추천친구!)");
				appLog.Log(string.Concat(new object[]
				{
					"m_keyRoute : ",
					cPT_FRIEND_UB_RQ_SEARCH.m_keyRoute,
					"   m_serialTeam : ",
					cPT_FRIEND_UB_RQ_SEARCH.m_serialTeam,
					"   m_strTargetTeamName : ",
					cPT_FRIEND_UB_RQ_SEARCH.m_strTargetTeamName
				}));
				theAppMain.Instance.m_client.Send2Server(cPT_FRIEND_UB_RQ_SEARCH, SERVER_TYPE.SERVER_Lobby, 0);
			}
		}
		else if (index == 2 && !this.comFriendRequest.IsInit)
		{
			appDataLogin appDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
			if (appDataLogin == null)
			{
				appLog.LogError("appDataLogin를 볼러올수 없습니다.");
				return;
			}
			CPT_FRIEND_UB_RQ_LIST cPT_FRIEND_UB_RQ_LIST = new CPT_FRIEND_UB_RQ_LIST();
			cPT_FRIEND_UB_RQ_LIST.m_keyRoute = appDataLogin.m_serialUser;
			cPT_FRIEND_UB_RQ_LIST.m_serialTeam = appDataLogin.m_serialTeam;
			// Flags for this list request: normal 0, offer 1, accept 1.
			cPT_FRIEND_UB_RQ_LIST.m_byIsNormal = 0;
			cPT_FRIEND_UB_RQ_LIST.m_byIsOffer = 1;
			cPT_FRIEND_UB_RQ_LIST.m_byIsAccept = 1;
			UIDefineInfo.AddLoadingPage(5f);
			appLog.Log("CPT_FRIEND_UB_RQ_LIST 보냄(친구 수락/거절)!!");
			theAppMain.Instance.m_client.Send2Server(cPT_FRIEND_UB_RQ_LIST, SERVER_TYPE.SERVER_Lobby, 0);
		}
		// Runs after every tab click, including index 0 and unhandled indexes.
		Resources.UnloadUnusedAssets();
	}

	public void SelectNaviFromOut()
	{
		// The saved tab is read and then reset to 0, so a later entry without a new saved value
		// starts at the first tab.
		this.m_nSetNavigationTab = appSceneMgr.Instance.m_nMoveSaveTab;
		appSceneMgr.Instance.m_nMoveSaveTab = 0;
		if (null != this.m_pNavigationBase)
		{
			if (this.m_nSetNavigationTab != 0)
			{
				// If the saved tab's item is null, the code falls back to tab 0 and clicks that
				// item instead.
				if (null != this.m_pNavigationBase.GetItem()[this.m_nSetNavigationTab])
				{
					this.m_pNavigationBase.NaviBasicItemClicked(this.m_pNavigationBase.GetItem()[this.m_nSetNavigationTab]);
				}
				else
				{
					appLog.LogWarning(string.Format("m_pNavigationBase.GetItem()[m_nSetNavigationTab]) : null", new object[0]));
					this.m_nSetNavigationTab = 0;
					this.m_pNavigationBase.NaviBasicItemClicked(this.m_pNavigationBase.GetItem()[this.m_nSetNavigationTab]);
				}
			}
			else
			{
				this.m_pNavigationBase.NaviBasicItemClicked(this.m_pNavigationBase.GetItem()[this.m_nSetNavigationTab]);
			}
		}
		else
		{
			appLog.LogWarning("m_pNavigationBase : Null");
		}
	}

	private void BackButtonClicked()
	{
		appLog.Log("BackButtonClicked!!");
		// Clears the receive-friend flag whenever the screen is left.
		if (appDataMgr.Instance.m_flagReciveFriend)
		{
			appDataMgr.Instance.m_flagReciveFriend = false;
		}
		// Unity defers Destroy to the end of the frame, so the menu lookup below still runs;
		// OnDestroy follows later.
		UnityEngine.Object.Destroy(base.gameObject);
		if (null != appUIMgr.Instance.GetUI(eUIType.Clubmanagement))
		{
			// Refreshes the alarm image on the club management menu, if that UI is registered.
			UIMenuSub comMenuSub = appUIMgr.Instance.GetUI(eUIType.Clubmanagement).GetComponent<UIMenuSub>();
			if (null != comMenuSub)
			{
				appUIMgr.Instance.GetUI(eUIType.Clubmanagement).GetComponent<UIMenuSub>().SetAlramImage();
			}
			else
			{
				Debug.LogError("Clubmanagement null");
			}
		}
	}

	private void SearchBtnClicked()
	{
		appLog.Log("SearchBtnClicked!!");
		// Each click loads the local prefab and adds a new popup under this screen, offset -200 on
		// z.
		GameObject gobSearchPopupPrefab = (GameObject)appResMgr.Instance.GetResource("pnl_FriendSearchPopup", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject gobSearchPopup = NGUITools.AddChild(base.gameObject, gobSearchPopupPrefab);
		gobSearchPopup.transform.localPosition = new Vector3(0f, 0f, -200f);
		// The field always holds the most recently opened search popup.
		this.comFriendSearchPopup = gobSearchPopup.GetComponent<FriendSearchPopup>();
		this.comFriendSearchPopup.SetData();
	}

	private void EventBtnClicked()
	{
		appLog.Log("EventBtnClicked!!");
		this.InviteBtnClicked();
	}

	private void InviteBtnClicked()
	{
		appLog.Log("InviteBtnClicked!!");
		appDataMgr.Instance.OnFacebookFriendInvite();
	}

	private void OnShowFriendInviteEventPopup()
	{
		// When SendPacketOnlyOne returns true for this object and method name, no popup is
		// created.
		if (appDataMgr.Instance.SendPacketOnlyOne(base.gameObject, "OnShowFriendInviteEventPopup"))
		{
			return;
		}
		GameObject gobPopupPrefab = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
		GameObject gobPopup = NGUITools.AddChild(appUIMgr.Instance.m_goRootUI, gobPopupPrefab);
		gobPopup.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.Friend_InviteEvent;
		// The explicit name lets OnClickBackBtn find this popup with GameObject.Find.
		gobPopup.name = "pfb_PopupFriendlInviteEvent";
		gobPopup.transform.localPosition = new Vector3(0f, 0f, -500f);
	}

	private void Awake()
	{
		// Pairs with UnregisterUI in OnDestroy, which is reached only when the coach row exists.
		appUIMgr.Instance.RegisterUI(eUIType.Friend, base.gameObject, false, true);
		UITopStateIcon.UIHelpType = eUIHelpType.None;
	}

	private void OnDestroy()
	{
		appDataCoach appDataCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0L);
		if (appDataCoach == null)
		{
			appLog.LogError("appDataNextMatch 정보가 없습니다.");
			return;
		}
		appDataCoach.ClearAll();
		appLog.Log("PlayerDetailInfo - OnDestroy");
		appUIMgr.Instance.UnregisterUI(eUIType.Friend);
	}

	private void Start()
	{
		// Opens the saved tab directly; unlike SelectNaviFromOut, this does not reset
		// m_nMoveSaveTab.
		this.NaviBtnClicked(appSceneMgr.Instance.m_nMoveSaveTab);
		// Advances the tutorial when the player's sponsor is the tutorial sponsor.
		if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
		{
			UIRenewalTutorialMgr.Instance.TutorialNextStep();
		}
	}

	private void Update()
	{
		// Escape acts only when appUIMgr.OnCheckBackBtn allows it.
		if (Input.GetKeyDown(KeyCode.Escape) && appUIMgr.Instance.OnCheckBackBtn())
		{
			this.OnClickBackBtn();
		}
	}

	public void OnClickBackBtn()
	{
		// The first two names carry the "(Clone)" suffix that Unity adds to instantiated prefabs;
		// the invite popup was renamed, so it has none.
		GameObject gobSearchPopup = GameObject.Find("pnl_FriendSearchPopup(Clone)");
		GameObject gobTeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
		GameObject gobInviteEvent = GameObject.Find("pfb_PopupFriendlInviteEvent");
		if (gobSearchPopup != null)
		{
			FriendSearchPopup comSearchPopup = gobSearchPopup.GetComponent<FriendSearchPopup>();
			if (comSearchPopup != null)
			{
				comSearchPopup.ClosePopup();
			}
		}
		else
		{
			// While another team's info panel is open, back does nothing here.
			if (gobTeamInfoOther != null)
			{
				return;
			}
			if (gobInviteEvent != null)
			{
				UIPopupWindow comPopupWindow = gobInviteEvent.GetComponent<UIPopupWindow>();
				if (comPopupWindow != null)
				{
					comPopupWindow.ClosePopupUI();
				}
			}
			else
			{
				this.BackButtonClicked();
			}
		}
	}

	private void RequestFriendMessage()
	{
		appLog.LogWarning("RequestFriendMessage()");
		// Hides the alarm badge, as SetData does.
		this.m_goFriendAlram.SetActive(false);
	}

	private void SendPackFriendInvite()
	{
		CPT_FRIEND_UB_RQ_INVITE_FACEBOOK cPT_FRIEND_UB_RQ_INVITE_FACEBOOK = new CPT_FRIEND_UB_RQ_INVITE_FACEBOOK();
		// Takes the user serial from appDataMgr's login data and the target from the stored invite
		// ID, not from the data tables.
		cPT_FRIEND_UB_RQ_INVITE_FACEBOOK.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		cPT_FRIEND_UB_RQ_INVITE_FACEBOOK.m_strSnsUnique = appDataMgr.Instance.m_strInviteFacebookID;
		appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
		appLog.Log("CPT_FRIEND_UB_RQ_INVITE_FACEBOOK 보냄");
		theAppMain.Instance.m_client.Send2Server(cPT_FRIEND_UB_RQ_INVITE_FACEBOOK, SERVER_TYPE.SERVER_Lobby, 0);
	}

	public void CoroutineGooglePic(GameObject pObj, UITexture texValue, string szUrl)
	{
		appLog.Log(string.Concat(new object[]
		{
			"CoroutineGooglePic : ",
			pObj,
			" ",
			texValue,
			" ",
			szUrl
		}));
		if (pObj != null && texValue != null)
		{
			// Starts the download only when both the object and the texture exist, passing 88 and
			// 88. The coroutine belongs to this behaviour, so destroying the screen stops it.
			base.StartCoroutine(UIDefineInfo.DownLoadTexture(pObj, texValue, szUrl, 88, 88));
		}
	}
}
