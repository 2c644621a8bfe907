/*
 * Drives the World Tour screen, moving between a league list, a team list and a match-info
 * animation, with popups for team info and formation layered over the map. Awake and InitializeUI
 * bind to WorldTourDataMgr and restore the last cleared difficulty, league and team. Start then
 * draws the UI and launches two self-restarting coroutines: one polls match info every five
 * seconds, and one redraws the ticket timer every second. Button handlers change m_eSceneType and
 * m_eMapType and push them to the side window and map control. Ticket charging, item use and match
 * offers are sent through WorldTourDataMgr. The static helpers map indices and scores to sprite
 * names for other World Tour views.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using contentsBase;
using appMgr;
using appMatch;
using netCommon;
using utilCommon;
using appCommon;

public class WorldTourUI : MonoBehaviour {
	/// <summary>
	/// Top-level state of the screen. LeagueLevel and TeamLevel show the main group, and the two
	/// MatchInfo values show the animation object instead.
	/// </summary>
	public enum SceneType {
		None = 0,
		LeagueLevel,
		TeamLevel,
		MatchInfo_Preview,
		MatchInfo_Review,
		Max
	}

	public enum MenuType {
		None = 0,
		DifficultyLevel,
		TeamLevel
	}

	/// <summary>
	/// Values 1 to 4 match the difficulty numbers from WorldTourDataMgr, which is why InitializeUI
	/// casts the ushort straight to this enum and lookups cast it back.
	/// </summary>
	public enum LevelType {
		None = 0,
		Easy,
		Normal,
		Hard,
		Hell
	}

	public enum ViewType {
		None = 0,
		SimpleMap,
		DetailMap,
		DetailTeamInfo
	}

	/// <summary>
	/// Which overlay is open over the map. The back button unwinds it one step at a time:
	/// PopupFormation, then PopupTeamInfo, then Map.
	/// </summary>
	public enum MapType {
		None = 0,
		Map,
		PopupTeamInfo,
		PopupFormation
	}

	public GameObject WorldTourUIMainGroup;
	public WorldTourUIAnimation WorldTourUIAnimationScript;

	public WorldTourUISideWindow SideWindowScript;
	public WorldTourUIMapControl MapControlScript;

	public WorldTourUIPopupTeamInfo PopupTeamInfoScript;
	public WorldTourUIPopupFormation PopupFormationScript;

	public GameObject WorldTourObjectGroup;
	public GameObject WorldTourAnimationObjectGroup;

	public UILabel TicketCountLabel;
	public UILabel TicketChargingTimerLabel;

	public UIImageButton MatchStateButton;
	private UISprite m_MatchMainSprite;
	private UISprite m_MatchEffectSprite;
	private UILabel m_MatchStateLabel;
	public UIButton OkButton;

	public SceneType m_eSceneType;
	public LevelType m_eLevelType;
	public MapType m_eMapType;

	public ushort m_usSelectLeagueIndex;
	public ushort m_usSelectTeamIndex;
	public ushort m_usSelectTeamIndexPrev;

	/// <summary>
	/// Starts true so the first list build is treated as a change. It is set again whenever the
	/// scene moves between league and team level.
	/// </summary>
	public bool m_bListChange = true;

	public UILabel KickOffBtnLabel;
	public UIImageButton KickOffButton;

	/// <summary>
	/// Table data is built only when the difficulty list is empty, so a second visit to this screen
	/// reuses it.
	/// </summary>
	void Awake()
	{
		if(WorldTourDataMgr.Instance.m_listDifficulty.Count <= 0)
			WorldTourDataMgr.Instance.MakeTableData();

		UITopStateIcon.UIHelpType = eUIHelpType.Help_WorldTour;

		// Gives WorldTourDataMgr a back-reference to this screen. OnDestroy clears it again.
		WorldTourDataMgr.Instance.m_pWorldTourUI = this;

		PopupTeamInfoScript.gameObject.SetActive(false);
		PopupFormationScript.gameObject.SetActive(false);

		appUIMgr.Instance.RegisterUI(eUIType.WorldTour, gameObject, true, true);

		// Sorts the match button's child widgets by their exact type. The sprite named spr_BG
		// becomes the main sprite, any other sprite becomes the effect sprite (the last one found
		// wins), and a label becomes the state label. SetMatchButton writes to all three.
		for(int i =0; (MatchStateButton.transform.childCount) > i; i++)
		{
			UIWidget t_pUiWidget = MatchStateButton.transform.GetChild(i).GetComponent<UIWidget>();
			// The test compares exact types, so a widget whose type derives from UISprite or
			// UILabel matches neither branch.
			if(t_pUiWidget.GetType() == typeof(UISprite))
			{
				if(t_pUiWidget.name.Equals("spr_BG"))
				{
					m_MatchMainSprite = (UISprite)t_pUiWidget;
				}
				else
				{
					m_MatchEffectSprite = (UISprite)t_pUiWidget;
				}
			}
			else if(t_pUiWidget.GetType() == typeof(UILabel))
			{
				m_MatchStateLabel = (UILabel)t_pUiWidget;
			}
		}
	}

	void Update()
	{
		// Escape also catches the Android back key. appUIMgr decides whether back input is
		// currently allowed.
		if(Input.GetKeyDown(KeyCode.Escape) && appUIMgr.Instance.OnCheckBackBtn())
			BackButtonEvent();
	}

	/// <summary>
	/// Each press closes one open popup, checked in this fixed order: all-clear reward, reward,
	/// cash use, item use, player info. Only when none of them is found does the press navigate
	/// back through BackButtonClick.
	/// </summary>
	void BackButtonEvent()
	{
		GameObject t_pPopup = GameObject.Find("pfb_Popup_WorldTourUIRewardAllClear(Clone)");
		if(null != t_pPopup)
		{
			t_pPopup.GetComponent<UIPopup_WorldTourUIRewardAllClear>().ClosePopupUI();
			return;
		}

		t_pPopup = GameObject.Find("pfb_Popup_WorldTourUIReward(Clone)");
		if(null != t_pPopup)
		{
            t_pPopup.GetComponent<UIPopup_WorldTourUIReward>().ClosePopupUI();
            return;
        }

        t_pPopup = GameObject.Find("pfb_Popup_CashUse(Clone)");
        if(null != t_pPopup)
		{
            t_pPopup.GetComponent<UIPopup_CashUse>().ClosePopupUI();
            return;
        }

        t_pPopup = GameObject.Find("pfb_Popup_ItemUse(Clone)");
        if(null != t_pPopup)
		{
            t_pPopup.GetComponent<UIPopup_ItemUse>().ClosePopupUI();
            return;
        }

        GameObject t_pPopupPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
        if(null != t_pPopupPlayerInfo)
        {
            Destroy(t_pPopupPlayerInfo);
            return;
        }

        BackButtonClick();
	}

	void Start()
	{
		// InitializeUI must run first, because SetWorldTourUI reads the scene and level it sets.
		InitializeUI();
		SetWorldTourUI();

		// Polling starts only after the first draw. Each coroutine restarts itself, so both keep
		// running until this object goes away.
		StartCoroutine(coRequestMatchInfo());
		StartCoroutine(coTimerTicket());
	}

	void OnDestroy()
	{
		// Clears the back-reference so WorldTourDataMgr stops holding this destroyed component.
		WorldTourDataMgr.Instance.m_pWorldTourUI = null;
		appUIMgr.Instance.UnregisterUI(eUIType.WorldTour);
	}

	void InitializeUI()
	{
		appUIMgr.Instance.m_eBeforeUIType = eUIType.WorldTour;

		ushort t_DifficultyLevel;
		ushort t_LeagueIndex;
		ushort t_TeamIndex;
		// Restores the difficulty, league and team from the last cleared team, so the screen
		// reopens where the player left off.
		WorldTourDataMgr.Instance.SetIndexDifficultyLeagueFormLastClearTeam(out t_DifficultyLevel, out t_LeagueIndex, out t_TeamIndex);

		m_eSceneType = SceneType.LeagueLevel;

		m_eLevelType = (LevelType)t_DifficultyLevel;
		m_eMapType = MapType.Map;

		SideWindowScript.SideMenuScript.m_eMenuLevelType = m_eLevelType;

		m_usSelectLeagueIndex = t_LeagueIndex;
		m_usSelectTeamIndex = t_TeamIndex;

		UIEventListener.Get(MatchStateButton.gameObject).onClick = MatchStateButtonClick;
	}

	/// <summary>
	/// The two league/team scenes refresh match and ticket info and hide the animation. The two
	/// match-info scenes show the animation and hide the main group. None and Max change nothing.
	/// </summary>
	public void SetWorldTourUI()
	{
		switch(m_eSceneType)
		{
			case SceneType.LeagueLevel:
			case SceneType.TeamLevel:
				{
					SetUIMatchInfo();
					SetUITicketInfo();
					
					SideWindowScript.SetUI(m_eSceneType, m_eLevelType);
					MapControlScript.SetUI(m_eSceneType, m_eLevelType);

					WorldTourUIMainGroup.SetActive(true);
					WorldTourUIAnimationScript.gameObject.SetActive(false);
				}
				break;
			case SceneType.MatchInfo_Preview:
			case SceneType.MatchInfo_Review:
				{
					WorldTourUIAnimationScript.gameObject.SetActive(true);
					SetUIMatchInfoAnimation(m_eSceneType);
					WorldTourUIMainGroup.SetActive(false);
				}
				break;
		}
	}

	void BackButtonClick()
	{
		// Closing a popup takes priority over scene navigation and consumes the press.
		if(m_eMapType != MapType.Map)
		{
			switch(m_eMapType)
			{
				case MapType.PopupTeamInfo:
					SetUIMap(MapType.Map);
					break;
				case MapType.PopupFormation:
					SetUIMap(MapType.PopupTeamInfo);
					break;
			}
			return;
		}

        appLog.LogWarning("BackButtonClick : " + m_eSceneType);

		switch(m_eSceneType)
		{
			case SceneType.LeagueLevel:
				{
					ChangeScene_T t_ChangeScene = transform.gameObject.AddComponent<ChangeScene_T>();
                    eUIType eNextUIType = eUIType.AppMenu;
					// Leaving from the league level goes to AppHome when appUIMgr flags a return
					// to the main lobby, and to AppMenu otherwise.
					if(appUIMgr.Instance.m_bBackToMainRobby)
					{
                        eNextUIType = eUIType.AppHome;
                    }
					t_ChangeScene.ChangeSceneWithLoadingPage(eNextUIType);
				}
				break;
			case SceneType.TeamLevel:
				{
					// Going back from team level to league level flags the list as changed and
					// redraws the side window and map for the league scene.
					m_bListChange = true;
					
					m_eSceneType = SceneType.LeagueLevel;
					SideWindowScript.SetUI(m_eSceneType, m_eLevelType);
					MapControlScript.SetUI(m_eSceneType, m_eLevelType);
				}
				break;
			case SceneType.MatchInfo_Preview:
				{
					// Both match-info scenes leave through the animation script's CloseEvent and
					// do not change m_eSceneType here.
					WorldTourUIAnimationScript.CloseEvent();
				}
				break;
			case SceneType.MatchInfo_Review:
				{
					WorldTourUIAnimationScript.CloseEvent();
				}
				break;
		}
	}

    /// <summary>
    /// OK behaves in two ways. With no valid live match it advances the selection flow. With a live
    /// match it starts the match when the match is ready.
    /// </summary>
    void OKBtnClicked()
    {
		T_stSingleTourPlayTeamInfo pPlayTeamInfo = WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromPlayTeamInfo();
		T_stMatchInfo_Next pMatchInfo			 = WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfo();

		if(pMatchInfo == null || pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_Invalid)
		{
			switch(m_eSceneType)
			{
				case SceneType.LeagueLevel:
					{
						// The first OK moves from the league list to that league's teams.
						m_eSceneType = SceneType.TeamLevel;
						WorldTourDataMgr.Instance.m_pWorldTourUI.m_bListChange = true;
						SideWindowScript.SetUI(m_eSceneType, m_eLevelType);
						MapControlScript.SetUI(m_eSceneType, m_eLevelType);
					}
					break;
				case SceneType.TeamLevel:
					{
						switch(m_eMapType)
						{
							case MapType.Map:
								{
									// On the map, the selected team's AI serial is looked up
									// through difficulty, league and team index, and its team info
									// is requested from the server.
									hdSingleTourTeam t_pTeam = WorldTourDataMgr.Instance.GetLeagueTeam((ushort)m_eLevelType, m_usSelectLeagueIndex, m_usSelectTeamIndex);
									T_stSingleTourTeamInfo t_pTourTeam = WorldTourDataMgr.Instance.GetTourTeamInfo(t_pTeam.m_nLeagueTeamIndex);
									if(t_pTourTeam != null)
									{
										WorldTourDataMgr.Instance.SendPacketWorldTourTeamInfo(t_pTourTeam.m_nAISerialTeam);
									}
								}
								break;
							case MapType.PopupTeamInfo:
							case MapType.PopupFormation:
								{
									// From either popup, the player list is requested only if the
									// selected team is unlocked and there is neither a live match
									// nor a live play team. Each check runs only when the one
									// before it passed.
									bool t_bSend = true;
					
					
									hdSingleTourTeam t_pTeam = WorldTourDataMgr.Instance.GetLeagueTeam((ushort)m_eLevelType, m_usSelectLeagueIndex, m_usSelectTeamIndex);
									t_bSend = WorldTourDataMgr.Instance.GetCheckUnlockTeam(t_pTeam);
					
									if(t_bSend)
									{
										t_bSend = null == WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfo();
										if(t_bSend)
										{
											t_bSend = null == WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromPlayTeamInfo();
										}
									}
					
									if(t_bSend)
									{
										WorldTourDataMgr.Instance.m_pWorldTourUI.OnSendPacketPlayerList();
									}
								}
								break;
						}

					}
					break;
			}
		}
		else
		{		
			Debug.LogError("pMatchInfo.m_eStatusMatch : " + pMatchInfo.m_eStatusMatch);

			appCommon.appDataMain pMain = theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main,0) as appCommon.appDataMain;
			if(pMain == null)
			{
				return;
			}
			// The match starts when its start time has passed and play has begun, or when it is
			// still loading. The same conditions decide the LIVE look in SetMatchButton.
			if((pMain.GetServerMinidate() >= pMatchInfo.m_timeMatchStart &&
				pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin)
			   || pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin)
			{
				MatchStateButtonClick(KickOffButton.gameObject);
			}
		}
	}

    void TipsBtnClicked()
    {
		// Opens the all-clear reward popup with only default arguments.
		appUIMgr.Instance.AttachPopupWorldTourUIRewardAllClearUI(null, string.Empty, string.Empty, null, string.Empty, null, string.Empty, null, string.Empty, string.Empty, string.Empty);
    }

    void RewardBtnClicked()
    {
		appUIMgr.Instance.AttachPopupWorldTourUIRewardUI(null, string.Empty, string.Empty, null, string.Empty, null, string.Empty, null, string.Empty, string.Empty, string.Empty);
    }

	/// <summary>
	/// Hands the live match over to the match scene. It copies the match and its home and away team
	/// records into the NextMatch table data, copies the match identifiers into MatchDataMgr, and
	/// then loads the Match scene.
	/// </summary>
	void MatchStateButtonClick(GameObject go)
	{
		T_stMatchInfo_Next t_stMatchInfo = WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfo();
		if(t_stMatchInfo == null || t_stMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_Invalid)
		{
			// Without a valid live match, the player only gets a notice popup.
			appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_76\n$KeyString:UI_WorldTour_Main_77", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}
		
		appDataNextMatch stData = theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0) as appDataNextMatch;
		// This field is written before the team lookups, so it stays set even if the method
		// returns early at the null check below.
		stData.m_stNextMatchInfo = t_stMatchInfo;
		
		// Each team record is looked up by the game serial together with its home or away seed.
		T_stMatchInfoTeam_Next t_stHomeTeam	= WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfoTeam(t_stMatchInfo.m_serialGames, t_stMatchInfo.m_usSeedHome);
		T_stMatchInfoTeam_Next t_stAwayTeam	= WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfoTeam(t_stMatchInfo.m_serialGames, t_stMatchInfo.m_usSeedAway);

		if(t_stHomeTeam == null || t_stAwayTeam == null)
		{
			appLog.LogError("(null == t_stHomeTeam || null == t_stAwayTeam)");
			return;
		}
		
		stData.m_stNextMatchHomeTeamInfo = t_stHomeTeam;
		stData.m_stNextMatchAwayTeamInfo = t_stAwayTeam;
		
		Debug.LogError("m_serialGames : " + t_stMatchInfo.m_serialGames);
		Debug.LogError("m_serialMatch : " + t_stMatchInfo.m_serialMatch);

		// The basic info object is created on first use and then overwritten field by field.
		// MatchDataMgr keeps a single shared instance.
		if(MatchDataMgr.Instance.m_stMatchBasicInfo == null)
		{
			MatchDataMgr.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
		}
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_serialGames 			= t_stMatchInfo.m_serialGames;
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_serialMatch 			= t_stMatchInfo.m_serialMatch;
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_indexCompetition 	= t_stMatchInfo.m_indexCompetition;
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_byMatchServerId		= t_stMatchInfo.m_byMatchServerId;
		// The engine id is narrowed to a byte on assignment, so only its low 8 bits carry over.
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId		= (byte)t_stMatchInfo.m_usMatchEngineId;
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_usSeedHome			= t_stHomeTeam.m_usTeamSeed;
		MatchDataMgr.Instance.m_stMatchBasicInfo.m_usSeedAway			= t_stAwayTeam.m_usTeamSeed;

		ChangeScene_T t_ChangeScene		= transform.gameObject.AddComponent<ChangeScene_T>();
		t_ChangeScene.ChangeSceneWithLoadingPage(eUIType.Match);
	}

	/// <summary>
	/// Offers to buy more tickets with cash. con_iZero holds the WorldTourMaxTicket config value.
	/// When the ticket count already equals or exceeds that value, a "full" notice is shown
	/// instead.
	/// </summary>
	public void TicketChargeButtonClick(int iIndex)
	{
		int con_iZero = (int)theManagerBaseData.Instance.Method.GetConfigValue("WorldTourMaxTicket");
		string t_ticketString = string.Empty;
		hdItem t_Item = theManagerBaseData.Instance.GetBaseData( TTYPE.eData_Item, WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex) as hdItem;

		if(null != t_Item)
		{
			t_ticketString = t_Item.m_strItemName;
		}

		if(WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday >= con_iZero)
		{
			appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_54"), UIDefineInfo.GetStringLocalizing(t_ticketString)), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}

		int t_iUnlockValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_WorldtourMaxCount_Increase, 0, 0, 0, 0);

		string t_nPlusTicket;
		// An iIndex of 0 shows the purchase text alone. Any other value adds a line naming the
		// ticket item, as OnShowPopupTicketCharge does when the inventory has none.
		if(iIndex == 0)
		{
			t_nPlusTicket = string.Empty;
		}
		else
		{
			t_nPlusTicket = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_58"), UIDefineInfo.GetStringLocalizing(t_Item.m_strItemName));
		}
		string t_str = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_55"), t_iUnlockValue, UIDefineInfo.GetStringLocalizing(t_Item.m_strItemName), con_iZero);

		// The cost comes from the WorldtourMaxCount_Increase cash-use entry. The confirm action is
		// passed by name as SendPacketTicketChargeGold on this object.
		appUIMgr.Instance.AttachPopupCashUseUI(null, string.Empty, t_nPlusTicket, t_str, t_iUnlockValue, gameObject, "SendPacketTicketChargeGold", true);
	}

	void SendPacketTicketChargeGold()
	{
		WorldTourDataMgr.Instance.SendPacketWorldTourTicketCharge(true);
	}

    /// <summary>
    /// Requests the item list from the lobby server, keyed by the user serial. The flags set here
    /// tell the data and UI managers that this reply is an item check that should show the
    /// inventory. The network loading indicator is shown for at most 5 seconds.
    /// </summary>
    void OnCheckItemCount()
    {
		appLog.LogError("OnCheckItemCount");

        appMgr.appDataMgr.Instance.m_bItemCheckPacket = true;
        CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new CPT_ITEM_UB_RQ_ITEM_LIST();

        appMgr.appUIMgr.Instance.m_flagViewInventory = true;

        sendPacket.m_keyRoute = appMgr.appDataMgr.Instance.m_pLoginData.m_serialUser;
        appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냄..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute);
        appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

	/// <summary>
	/// Hides both popups first, then shows only the one that matches the new map type. MapType.Map
	/// leaves both hidden.
	/// </summary>
	public void SetUIMap(MapType eMapType)
	{
		m_eMapType = eMapType;

		PopupTeamInfoScript.gameObject.SetActive(false);
		PopupFormationScript.gameObject.SetActive(false);

		switch(m_eMapType)
		{
			case MapType.PopupTeamInfo:
				{
					OnShowPopupTourTeamInfo();
				}
				break;
			case MapType.PopupFormation:
				{
					OnShowPopupTourTeamFormation();
				}
				break;
		}
	}

	/// <summary>
	/// Runs whenever match info has arrived. It logs each queued match status, restyles the match
	/// button, and refreshes the team info popup's buttons if that popup is open.
	/// </summary>
	public void SetUIMatchInfo()
	{
		if(null == WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket)
		{
			return;
		}

		appLog.LogWarning("WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_competition : " + WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_competition);
		
		appLog.LogWarning("WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_vecNextMatch.Length : " + WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_vecNextMatch.Length());
		for(int i = 0; i < WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_vecNextMatch.Length(); i++)
		{
			T_stMatchInfo_Next stMatchInfo = WorldTourDataMgr.Instance.m_recvTourMatchInfoPacket.m_vecNextMatch[i] as T_stMatchInfo_Next;
			appLog.LogWarning("stMatchInfo.m_eStatusMatch : " + stMatchInfo.m_eStatusMatch);
		}

		SetMatchButton();

		switch(m_eMapType)
		{
			case MapType.PopupTeamInfo:
				{
					PopupTeamInfoScript.RefreshButton();
				}
				break;
		}
	}

	/// <summary>
	/// Chooses one of four states. With no live team and no live match, the button is hidden and
	/// the last result may be replayed. With a live team but no valid match, it shows a dim KICK
	/// OFF wait. Once the start time has passed and play has begun, it shows LIVE. In any other
	/// case it shows LIVE with the wait sprite.
	/// </summary>
	void SetMatchButton()
	{
		T_stSingleTourPlayTeamInfo pPlayTeamInfo = WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromPlayTeamInfo();
		T_stMatchInfo_Next pMatchInfo			 = WorldTourDataMgr.Instance.GetCheckWorldTourLiveFromMatchInfo();
		
		if(null == pPlayTeamInfo && null == pMatchInfo)
		{
			MatchStateButton.gameObject.SetActive(false);

			// Only the most recent finished match matters here. If there is none, the hidden
			// button is all that changes.
			T_stSingleTourPlayTeamInfo pRecordTourTeam = WorldTourDataMgr.Instance.GetCheckWorldTourLastMatchFromPlayTeamInfo();
			if(null == pRecordTourTeam)
			{
				return;
			}
			appLog.Log("pRecordTourTeam.m_isMatchStored : " + pRecordTourTeam.m_isMatchStored);

			DateTime t_datetime;
			T_MINIDATETIME.Minidate2Datetime(ref pRecordTourTeam.m_UpdateTime, out t_datetime);
			appLog.Log("pRecordTourTeam.m_UpdateTime : " + t_datetime);

			// The last handled result time is kept in config. Comparing it with the record's
			// update time lets each finished match trigger a team info request only once.
			string t_strDateTimeConfig = appConfig.GetConfig(appConfig.E_ConfigType.WorldTourLastMatchResult);

			bool t_bUpdate = true;
			if(t_strDateTimeConfig.Equals(string.Empty))
			{
				appConfig.SetConfig(appConfig.E_ConfigType.WorldTourLastMatchResult, t_datetime.ToString());
			}
			else
			{
				DateTime t_datetimeConfig = DateTime.Parse(t_strDateTimeConfig);

				// The record time is formatted and parsed again so it has the same string
				// round-trip precision as the stored config value. A result equal to the stored
				// one is then treated as already handled.
				DateTime t_datetimeSet = DateTime.Parse(t_datetime.ToString());

				if(t_datetimeConfig >= t_datetimeSet)
				{
					t_bUpdate = false;
				}
				else
				{
					appConfig.SetConfig(appConfig.E_ConfigType.WorldTourLastMatchResult, t_datetimeSet.ToString());
				}
			}

			if(t_bUpdate)
			{
				// Results that were not stored give nothing to show, but their time is still
				// recorded above.
				if(0 == pRecordTourTeam.m_isMatchStored)
				{
					appLog.Log("0 == pRecordTourTeam.m_isMatchStored : " + (0 == pRecordTourTeam.m_isMatchStored));
					
					return;
				}

				T_stSingleTourTeamInfo pTourTeam = WorldTourDataMgr.Instance.GetTourTeamInfo(pRecordTourTeam.m_nLeagueTeamIndex);

				WorldTourDataMgr.Instance.SendPacketWorldTourTeamInfo(pTourTeam.m_nAISerialTeam);
			}

			return;
		}
		else if(pMatchInfo == null || pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_Invalid)
		{
			KickOffBtnLabel.text   			  = "KICK OFF!!";
			
            MatchStateButton.normalSprite    		= "WT_Info_Icon_Live_Wait";
            MatchStateButton.pressedSprite    		= "WT_Info_Icon_Live_Wait_Hit";
			MatchStateButton.hoverSprite    		= "WT_Info_Icon_Live_Wait";
			MatchStateButton.disabledSprite    		= "WT_Info_Icon_Live_Wait";
			
			// Alpha 0.5 on every button state, and on the main sprite, makes the waiting state
			// look dimmed.
			MatchStateButton.mColorNormal.a	  		= 0.5f;
			MatchStateButton.mColorHover.a	  		= 0.5f;
			MatchStateButton.mColorPressed.a  		= 0.5f;
			MatchStateButton.mColorDisabled.a  		= 0.5f;
			MatchStateButton.gameObject.SetActive(true);
			
			m_MatchMainSprite.spriteName			= "WT_Info_Icon_Live_Wait";
			m_MatchMainSprite.alpha					= 0.5f;
			
			m_MatchEffectSprite.spriteName			= "WT_Info_Icon_Live_Wait";
			m_MatchEffectSprite.gameObject.SetActive(false);
			
			m_MatchStateLabel.text					= "@Wait";
			
			m_MatchStateLabel.gameObject.SetActive(false);
			return;
		}

		appCommon.appDataMain pMain = theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main,0) as appCommon.appDataMain;
		if(null == pMain)
		{
			return;
		}

        if(pMain.GetServerMinidate() >= pMatchInfo.m_timeMatchStart &&
		   pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_PlayBegin)
		{
			KickOffBtnLabel.text   			  		 = "LIVE";
			
			MatchStateButton.normalSprite    		 = "WT_Info_Icon_Live_On";
            MatchStateButton.pressedSprite    		 = "WT_Info_Icon_Live_Hit";
			MatchStateButton.hoverSprite    		 = "WT_Info_Icon_Live_On";
			MatchStateButton.disabledSprite    		 = "WT_Info_Icon_Live_On";
			
			MatchStateButton.mColorNormal.a	  		 = 1.0f;
			MatchStateButton.mColorHover.a	  		 = 1.0f;
			MatchStateButton.mColorPressed.a  		 = 1.0f;
			MatchStateButton.mColorDisabled.a  		 = 1.0f;
			
			m_MatchMainSprite.spriteName			 = "WT_Info_Icon_Live_On";
			m_MatchMainSprite.alpha					 = 1.0f;
			
			m_MatchEffectSprite.spriteName			 = "WT_Info_Icon_Live_On";
			m_MatchEffectSprite.gameObject.SetActive(true);
			
			m_MatchStateLabel.gameObject.SetActive(false);

			// Live-on uses an ease-in alpha from 0.75 and a bounce-out scale. The wait branch
			// below swaps these to bounce-in alpha and linear scale, so the two states pulse
			// differently.
			TweenAlpha t_TweenAlpha = m_MatchEffectSprite.GetComponent<TweenAlpha>();
			t_TweenAlpha.method = UITweener.Method.EaseIn;
			t_TweenAlpha.from = 0.75f;

			TweenScale t_TweenScale = m_MatchEffectSprite.GetComponent<TweenScale>();
			t_TweenScale.method = UITweener.Method.BounceOut;
		}
		else
		{
			KickOffBtnLabel.text   			  		 = "LIVE";
			
			MatchStateButton.normalSprite    		 = "WT_Info_Icon_Live_Wait";
            MatchStateButton.pressedSprite    		 = "WT_Info_Icon_Live_Wait_Hit";
			MatchStateButton.hoverSprite    		 = "WT_Info_Icon_Live_Wait";
			MatchStateButton.disabledSprite    		 = "WT_Info_Icon_Live_Wait";
			
			MatchStateButton.mColorNormal.a	  		 = 1.0f;
			MatchStateButton.mColorHover.a	  		 = 1.0f;
			MatchStateButton.mColorPressed.a  		 = 1.0f;
			MatchStateButton.mColorDisabled.a  		 = 1.0f;
			
			m_MatchMainSprite.spriteName			 = "WT_Info_Icon_Live_Wait";
			m_MatchMainSprite.alpha					 = 1.0f;
			
			m_MatchEffectSprite.spriteName			 = "WT_Info_Icon_Live_Wait";
			m_MatchEffectSprite.gameObject.SetActive(true);
		 
			TweenAlpha t_TweenAlpha = m_MatchEffectSprite.GetComponent<TweenAlpha>();
			t_TweenAlpha.method = UITweener.Method.BounceIn;
			t_TweenAlpha.from = 0.75f;

			TweenScale t_TweenScale = m_MatchEffectSprite.GetComponent<TweenScale>();
			t_TweenScale.method = UITweener.Method.Linear;

            if(pMatchInfo.m_eStatusMatch == eStatusMatch.eStatusMatch_LoadBegin)
            {
                m_MatchStateLabel.text = "@Wait";
            }
            else
            {
                m_MatchStateLabel.text = "@Wait";
            }

			m_MatchStateLabel.gameObject.SetActive(false);
		}
		MatchStateButton.gameObject.SetActive(true);
	}

	public void SetUIMatchInfoAnimation(SceneType eSceneType)
	{
		WorldTourUIAnimationScript.SetData(eSceneType);
	}

	/// <summary>
	/// Draws the ticket count over the maximum and a countdown to the next ticket. The countdown
	/// shows --:--:-- when the count is at the maximum, when server data is missing, or when the
	/// next ticket time has already passed.
	/// </summary>
	public void SetUITicketInfo()
	{
		if(null == WorldTourDataMgr.Instance.m_recvInfoPacket)
		{
			return;
		}
		int iMaxTicket = (int)theManagerBaseData.Instance.Method.GetConfigValue("WorldTourMaxTicket");
		int iIncreaseTimerMinutes = (int)theManagerBaseData.Instance.Method.GetConfigValue("WorldTourTicketIncrease");
		
		TicketCountLabel.text = string.Format("{0}/{1}", WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday, iMaxTicket);

		if(WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday >= iMaxTicket)
		{
			TicketChargingTimerLabel.text = "--:--:--";
			return;
		}

		appCommon.appDataMain pMain = theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main,0) as appCommon.appDataMain;
		if(null == pMain)
		{
			TicketChargingTimerLabel.text = "--:--:--";
			return;
		}

		DateTime t_dtLastDateTime;
		T_MINIDATETIME.Minidate2Datetime(ref WorldTourDataMgr.Instance.m_recvInfoPacket.m_UpdateTime, out t_dtLastDateTime);
		// The next ticket is due WorldTourTicketIncrease minutes after the packet's update time.
		t_dtLastDateTime = t_dtLastDateTime.AddMinutes(iIncreaseTimerMinutes);

		double dbSecondsLeft = T_MINIDATETIME.DateDiff("s", pMain.GetServerDatetime(), t_dtLastDateTime);
		if(0 <= dbSecondsLeft)
		{                
			// The remaining seconds are split into hours, minutes and seconds. For example, 3725
			// seconds gives 3725 % 60 = 5, 3725 / 60 % 60 = 2 and 3725 / 3600 = 1, shown as
			// "01:02:05".
			int iSec = (int)(dbSecondsLeft % 60);
			int iMin = (int)(dbSecondsLeft /60 % 60);
			int iHour = (int)(dbSecondsLeft / 3600); 

			TicketChargingTimerLabel.text = string.Format("{0:D2}:{1:D2}:{2:D2}", iHour, iMin, iSec);
			// When the countdown reaches exactly zero, the local count rises by one and the update
			// time moves to that due moment, so the next countdown runs from it without waiting
			// for the server.
			if(dbSecondsLeft == 0f)
			{
				WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday += 1;

				T_MINIDATETIME.Datetime2Minidate(ref t_dtLastDateTime, out WorldTourDataMgr.Instance.m_recvInfoPacket.m_UpdateTime);
			}
		}
		else
		{
			TicketChargingTimerLabel.text = "--:--:--";
		}

	}


	/// <summary>
	/// Runs after a reward is claimed. At league level it marks the all-clear reward state as 2
	/// locally. At team level it reloads league data. Both then show a notice and redraw the
	/// screen.
	/// </summary>
	public void SetRefreshUIFromReward()
	{
		switch(m_eSceneType)
		{
			case SceneType.LeagueLevel:
				{
					WorldTourDataMgr.Instance.m_recvInfoPacket.m_nAllClearRewardState = 2;
					appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_59\n\n$KeyString:UI_WorldTour_Main_60\n\n$KeyString:UI_WorldTour_Main_61", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				}
				break;
			case SceneType.TeamLevel:
				{
					WorldTourDataMgr.Instance.RefreshTourLeagueData();
					appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_Main_61", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				}
				break;
		}

		SetWorldTourUI();
	}

	void OnShowPopupTourTeamFormation()
	{
		PopupTeamInfoScript.gameObject.SetActive(false);
		PopupFormationScript.SetData();
		PopupFormationScript.gameObject.SetActive(true);
	}

	void OnShowPopupTourTeamInfo()
	{
		PopupFormationScript.gameObject.SetActive(false);
		PopupTeamInfoScript.SetData();
		PopupTeamInfoScript.gameObject.SetActive(true);
	}

	/// <summary>
	/// Adds up the ticket item amounts across all inventory stacks. If any remain, the item-use
	/// popup is offered, and its confirm calls OnSendPacketWorldTourOfferItemUse. Otherwise the
	/// cash purchase popup opens with the extra item-name line.
	/// </summary>
	public void OnShowPopupTicketCharge()
	{
		int t_nInvenTicketItemCount = 0;
		foreach (T_stItem t_item in appDataMgr.Instance.m_listInventoryItem)
		{
			if(t_item.m_indexItem != WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex)
            {
				continue;
			}
			t_nInvenTicketItemCount += t_item.m_usAmounts;
		}


		if(t_nInvenTicketItemCount > 0)
		{
			appUIMgr.Instance.AttachPopupItemUseUI(null, string.Empty, string.Empty, gameObject, "OnSendPacketWorldTourOfferItemUse", null, string.Empty, null, string.Empty, string.Empty, string.Empty, WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex);
		}
		else
		{
			TicketChargeButtonClick(1);
		}
	}

	/// <summary>
	/// Resets the ticket-charge popup's static message type to 0. Both buttons of this notice run
	/// OnCheckItemCount.
	/// </summary>
	void OnShowPopupNoTicket()
	{
		UIPopup_WorldTourUITicketCharge.m_sta_iMentType = 0;
		appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_WorldTour_pop_3", gameObject, "OnCheckItemCount", gameObject, "OnCheckItemCount", E_EffectSoundType.AlertAlarm, string.Empty);
	}
	#region Packet

	public void OnSendPacketPlayerList()
	{
		WorldTourDataMgr.Instance.SendPacketPlayerList();
	}

	/// <summary>
	/// Uses the first inventory stack of the ticket item that has a positive amount. Empty stacks
	/// are skipped.
	/// </summary>
	void OnSendPacketWorldTourOfferItemUse()
	{
		T_stItem t_Item = null;
		foreach (T_stItem t_item in appDataMgr.Instance.m_listInventoryItem)
		{
			if(t_item.m_indexItem != WorldTourDataMgr.Instance.m_con_usTicketItemPartChargeIndex)
			{
				continue;
			}
			if(t_item.m_usAmounts <= 0)
			{
				continue;
			}
			t_Item = t_item;
			break;
		}

		if(t_Item != null)
		{
			OnSendPacketWorldTourOffer(t_Item.m_indexItem);
		}
		else
		{
			appUIMgr.Instance.AttachPopupUI(null, string.Empty, "@아이템이 없습니다.", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
		}
	}

	// 도전권 아이템 사용
	public void OnSendPacketWorldTourOffer(ushort usItemIndex = 0)
	{
		int iUsablePlayers = 0;
		
		// A player counts as usable when not injured (the injury index is positive and the end
		// date is after server time), when the status is Normal, and when the location is not
		// LOC_NONE. The injury test is skipped if the main server data is missing.
		foreach(KeyValuePair<long, T_stPlayerInfo > t_item in appDataMgr.Instance.m_pPlayerData.DicPlayerInfo)
		{
			appCommon.appDataMain pDataMain = theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0) as appCommon.appDataMain;
			if(null != pDataMain)
			{
				bool bInjury = t_item.Value.m_indexProtoInjury > 0 && t_item.Value.m_stInjuryEndDate > pDataMain.GetServerMinidate();
				if(bInjury)
				{
					continue;
				}
			}
			if(t_item.Value.m_eStatusPlayer != eStatusPlayer.eStatusPlayer_Normal)
            {
				continue;
			}
			if(t_item.Value.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE)
			{
				continue;
			}
			iUsablePlayers++;
		}
		
		int iMinCntPlayerForNormalGame = (int)theManagerBaseData.Instance.Method.GetConfigValue("iMinCntPlayerForNormalGame");
		
		// Too few usable players blocks the offer. The popup fills the required minimum into the
		// localized text.
		if(iUsablePlayers < iMinCntPlayerForNormalGame)
		{
			appLog.LogError(string.Format("iUsablePlayers : {0} < iMinCntPlayerForNormalGame : {1}", iUsablePlayers, iMinCntPlayerForNormalGame));
			appUIMgr.Instance.AttachPopupUI(null, string.Empty, string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_62\n\n$KeyString:UI_WorldTour_Main_69"), iMinCntPlayerForNormalGame), null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}
		
        // With no tickets and no item given, the offer is not sent. The inventory is checked
        // instead through OnCheckItemCount.
        if(WorldTourDataMgr.Instance.m_recvInfoPacket.m_byMatchedCountOnToday <= 0 && usItemIndex == 0)
        {
            OnCheckItemCount();
        }
        else
        {
            appLog.LogWarning("OnSendPacketWorldTourOffer : " + string.Format("iUsablePlayers : {0} iMinCntPlayerForNormalGame : {1}", iUsablePlayers, iMinCntPlayerForNormalGame));
            
			ushort t_DifficultyLevel;
			ushort t_LeagueIndex;
			ushort t_TeamIndex;
			
			// In the review scene the offer targets the team of the last recorded match. Otherwise
			// it targets the current selection.
			if(WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType == SceneType.MatchInfo_Review)
			{
				T_stSingleTourPlayTeamInfo pRecordTourTeam = WorldTourDataMgr.Instance.GetCheckWorldTourLastMatchFromPlayTeamInfo();
				WorldTourDataMgr.Instance.GetIndexTeamIndexData(pRecordTourTeam.m_nLeagueTeamIndex, out t_DifficultyLevel , out t_LeagueIndex, out t_TeamIndex);
			}
			else
            {   
			    WorldTourDataMgr.Instance.GetCurrentIndex(out t_DifficultyLevel, out t_LeagueIndex, out t_TeamIndex);
            }
			
		    // An item index of 0 sends the offer without using an item.
		    WorldTourDataMgr.Instance.SendPacketWorldTourOffer(t_DifficultyLevel, t_LeagueIndex, t_TeamIndex, usItemIndex);
		}
	}
	#endregion

	/// <summary>
	/// Each pass waits 5 seconds, sends one match-info request, and starts a fresh copy of itself.
	/// The replies reach SetUIMatchInfo through the data manager.
	/// </summary>
	IEnumerator coRequestMatchInfo()
	{
		yield return new WaitForSeconds(5);

		WorldTourDataMgr.Instance.SendPacketWorldTourMatchInfo();

		StartCoroutine(coRequestMatchInfo());
	}

	/// <summary>
	/// Same self-restarting pattern at one second, which keeps the ticket countdown ticking.
	/// </summary>
	IEnumerator coTimerTicket()
	{
		yield return new WaitForSeconds(1);

		SetUITicketInfo();

		StartCoroutine(coTimerTicket());
	}

	#region Static Functions

	/// <summary>
	/// Ranks 1 to 4 map to S, A, B and C. Any other value, including 0, gives Rank_None.
	/// </summary>
	public static string GetRankSprite(int iRankIndex)
	{
		switch(iRankIndex)
		{
			case 1:
				{
					return "Rank_S";
				}
			case 2:
				{
					return "Rank_A";
				}
			case 3:
				{
					return "Rank_B";
				}
			case 4:
				{
					return "Rank_C";
				}
			default:
				{
					return "Rank_None";
				}
		}
	}

	/// <summary>
	/// WorldTourDataMgr turns the two scores into a rank number, and this helper maps that number
	/// to a sprite through GetRankSprite.
	/// </summary>
	public static string GetRankSpriteFromScore(int iMyTeamScore, int iOtherTeamScore)
	{
		int iRank = WorldTourDataMgr.Instance.GetRankFromScore(iMyTeamScore, iOtherTeamScore);
		return GetRankSprite(iRank);
	}

	/// <summary>
	/// League indices 1 to 6 have title sprites. Any other index returns an empty name.
	/// </summary>
	public static string GetLeagueSrpite(int iLeagueIndex)
	{
		switch(iLeagueIndex)
		{
			case 1:
			{
				return "WT_Info_LeagueTit_Beginner";
			}
			case 2:
			{
				return "WT_Info_LeagueTit_Europe1";
			}
			case 3:
			{
				return "WT_Info_LeagueTit_Europe2";
			}
			case 4:
			{
				return "WT_Info_LeagueTit_Italy";
			}
			case 5:
			{
				return "WT_Info_LeagueTit_Spain";
			}
			case 6:
			{
				return "WT_Info_LeagueTit_England";
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Indices 1 to 4 follow the LevelType values Easy to Hell. Anything else returns an empty
	/// name.
	/// </summary>
	public static string GetDifficultySrpite(int iDifficultyIndex)
	{
		switch(iDifficultyIndex)
		{
			case 1:
			{
				return "WT_Right_Dif_Tit_01_Easy";
			}
			case 2:
			{
				return "WT_Right_Dif_Tit_02_Normal";
			}
			case 3:
			{
				return "WT_Right_Dif_Tit_03_Hard";
			}
			case 4:
			{
				return "WT_Right_Dif_Tit_04_Hell";
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Draws a rating in half-star steps over the given sprites. Arrays shorter than 5 are left
	/// untouched.
	/// </summary>
	public static void SetAverageStarSrptie(ref UISprite[] arrStartSprite, float fAverageStarCount)
	{
		if(arrStartSprite.Length < 5)
		{
			return;
		}

		// The rating is truncated to whole half-stars. For example, 3.7 / 0.5 = 7.4 becomes 7,
		// which gives 7 / 2 = 3 full stars and a remainder of 1.
		int iFixStarCount = (int)(fAverageStarCount / 0.5f);

		int iDrawSpriteCount    = iFixStarCount / 2;
		int iRemainderSpriteVal = iFixStarCount % 2;

		int i = 0;
		for(; i < iDrawSpriteCount; i++)
		{
			arrStartSprite[i].type = UISprite.Type.Filled;
			arrStartSprite[i].fillAmount = 1.0f;
			arrStartSprite[i].fillDirection = UISprite.FillDirection.Horizontal;
			arrStartSprite[i].gameObject.SetActive(true);
		}

		// An odd half-star count fills the next sprite to half width. With 3.7, index 3 is half
		// filled and index 4 is hidden by the loop below.
		if(iRemainderSpriteVal > 0)
		{
			arrStartSprite[i].type = UISprite.Type.Filled;
			arrStartSprite[i].fillAmount = 0.5f;
			arrStartSprite[i].fillDirection = UISprite.FillDirection.Horizontal;
			arrStartSprite[i].gameObject.SetActive(true);
			i++;
		}

		for(; i < arrStartSprite.Length; i++)
		{
			arrStartSprite[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Drops a parenthesised suffix together with the one character before it. For example, "Alpha
	/// FC (ITA)" has "(" at index 9, and Substring(0, 8) returns "Alpha FC". Names without "(" come
	/// back unchanged.
	/// </summary>
	public static string GetStringTourTeamNameFix(string strTourTeamName)
	{
		int iLoc = strTourTeamName.IndexOf("(");

		if(-1 == iLoc)
		{
			return strTourTeamName;
		}

		return strTourTeamName.Substring(0, iLoc - 1);
	}

	#endregion
}
