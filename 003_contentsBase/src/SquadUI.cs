/*
 * Drives the squad screen: a scrolling list of the team's players, a formation view, and panels
 * for back numbers, tactics, team colour and, in cup mode, player selection. Awake saves the list
 * panel's start position and builds the list from the shared player store. When the lineup type is
 * Match, it first rebuilds that store from the live match record. m_dicUpdateUI, keyed by player
 * serial, ties each player's list row to their formation marker, so swaps and refreshes redraw
 * both. Leaving compares the edited lineup with the saved one and either asks to save or changes
 * scene; saving sends lobby packets, or match-engine packets in match mode.
 */
using System;
using System.Security;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using appCommon;
using appMgr;
using appMatch;
using utilCommon;
using System.Collections.Generic;
using System.Linq;
using contentsBase;
using dataCommon;
using netCommon;

//**********************************************************
// Description : 선수 리스트 관련 UI 컨트롤러
//**********************************************************
public class SquadUI : MonoBehaviour
{
    /// <summary>
    /// Whether the cup player-selection help has already been shown. Start loads it from the saved
    /// tutorial config. PlayerSelectHelp sets it and stores "1", so the help runs once per saved
    /// config rather than once per visit.
    /// </summary>
    private bool bFirstPlayerSelect;

    /// <summary>
    /// Column set the list rows use. ChangeTeamMembersViewType replaces it unless passed None.
    /// Init_TeamMembers applies it to every new row, but only outside match mode.
    /// </summary>
    public UIDefineInfo.eTeamMembersViewType m_eTeamMembersViewType = UIDefineInfo.eTeamMembersViewType.Normal;

    public TeamLineUpSort m_pTeamLineUpSort = new TeamLineUpSort();

    private bool bFirstClickPlayerSelect = true;

    /// <summary>
    /// Row components for the players currently listed, in creation order. GetTeamMembersList hands
    /// out this same list. Init_TeamMembers and Clear_TeamMembers empty it before refilling it or
    /// destroying its rows.
    /// </summary>
    public List<TeamMembersItem> m_lstPlayerItemList = new List<TeamMembersItem>();
    /// <summary>
    /// Root objects of the rows made by Init_TeamMembers, kept so the next rebuild can destroy
    /// them. Each root holds its TeamMembersItem at child 0, which other methods here rely on when
    /// they look a row up.
    /// </summary>
    private List<GameObject> m_lstTeamMember = new List<GameObject>();

    /// <summary>
    /// Open player info objects that RemovePlayer searches by serial and removes one at a time.
    /// This class only creates the list, empty, in InitializeUI.
    /// </summary>
    [HideInInspector]
    public List<GameObject> m_listRemovePlayer;

    /// <summary>
    /// Shared player store fetched in InitializeUI. DicPlayerInfo holds player info by serial, and
    /// m_dicPlayerTactics holds lineup slots by serial. Most methods here use it without a null
    /// check, so they expect InitializeUI to have found it.
    /// </summary>
    [HideInInspector]
    public appDataPlayer m_pPlayerData;

    /// <summary>
    /// Serial of the player whose kind ChangeKind flips. ChangeKind takes no argument, so the
    /// caller must set this field first.
    /// </summary>
    [HideInInspector]
    public long m_n64SerialPlayer4KindChange;

    /// <summary>
    /// Which player kind the list shows. Init_TeamMembers skips players of every other kind, and
    /// UpdateUI_TeamMembersTopLeft highlights the matching top button. ResetMatchData creates only
    /// kind 1 players, and ClickAuto only takes kind 1 candidates.
    /// </summary>
    [HideInInspector]
    public ePlayerKind eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_1;
    [HideInInspector]
    public UIDefineInfo.eTeamMembersViewType eeTeamMembersViewType = UIDefineInfo.eTeamMembersViewType.Normal;

    private int m_nPlayerCount;

    // 패널의 시작 포지션
    private Vector3 m_vPanel_StartPos;

    /// <summary>
    /// Per-serial link between a player's list row (comTeamMembersItem) and formation marker
    /// (comPlayerInfoSmall). Init_TeamMembers creates the entries, and Init_Formation adds the
    /// markers. UpdateUI, PlayerSwap and ChangeFormationType then read them, so the list must be
    /// built before the formation or the marker links are missing.
    /// </summary>
    public Dictionary<long, UpdateUI_TeamLineup> m_dicUpdateUI = new Dictionary<long, UpdateUI_TeamLineup>();


    public enum eTeamMemberListType
    {
        Basic = 0,
        BacknumberChange = 1,
    }

    #region UIVariables
    /// <summary>
    /// Index of the last top tab clicked; NaviBtnClicked sets it before doing any per-tab work.
    /// </summary>
    public int m_nSetNavigationTab;

    public UILabel m_ulTitle;

    public eTeamMemberListType TeamMemberListType;

    // 팀 멤버 상단 왼쪽 버튼 값 표시 관련
    public UISprite comTopBtnBG1;
    public UILabel comTopBtnValue1;

    public UISprite comTopBtnBG2;
    public UILabel comTopBtnValue2;

    public GameObject m_pHelpBtn;
    public UILabel comPlayerCount;

    // 팀라인업 키팀선수목록
    public GameObject gobTeamMembersPanel;
    public GameObject gobTeamMembersListPanel;
    public GameObject gobTeamMembersListGrid;

    public GameObject gobTeamMembersPickItem;
    public TeamLineupViewChange comTeamMemberTopView;

    public UISprite m_pCurTeamLineUpSortObjSprite;
    public GameObject m_pSqaudUpScrollCol;
    public GameObject m_pSqaudDownScrollCol;

    // 라인업 등번호 바꾸기
    public GameObject gobBacknumberChangePanel;
    public TeamLineUpBacknumberChange comBacknumberChange;

    // 라인업 포메이션
    public GameObject gobFormationPanel;
    public TeamLineUpFormationMain comTeamLineUpFormationMain;

    // 라인업 전략
    public GameObject gobStrategyPanel;
    public TeamLineUpStrategy comTeamLineUpStrategy;

    // 라인업 선수선택
    public GameObject gobPlayerSelectPanel;
    public TeamLineUpPlayerSelectMain comTeamLineUpPlayerSelectMain;
    public GameObject PlayerSelectPanel;

    // 라인업 팀컬러
    public GameObject gobTeamColorPanel;
    public TeamLineUpTeamColor comTeamColorMain;

    // 라인업 선택 메뉴
    public TeamLineUpBottomMenu comBottomMenu;

    public GameObject gobMainObject;

    public TextureFromBundle comEmblem;

    public GameObject m_pNormalTopNavi;
    public TextureFromBundle m_tfbWncNation;
    public NavigationBase m_pWncTopNaviBase;
    // 월디컵
    public GameObject m_pWncSelectPlayerObj;
    public GameObject m_pPlusBG;
    public GameObject m_pPlusBtn;
    public GameObject m_pNaniTextAni;
    #endregion


    #region UnityEngine
    void Awake()
    {
        appLog.Log("TeamLineUp Awake");

        // The grid parent's local position is saved before the list is built or scrolled.
        // TeamMemberListReposition springs the panel back to exactly this point.
        m_vPanel_StartPos = gobTeamMembersListGrid.transform.parent.localPosition;

        // InitializeUI runs in Awake, so the list exists before Start decides cup-mode tab
        // behaviour and before the first Update handles keys.
        InitializeUI();
    }

    void Start()
    {
        appLog.Log("TeamLineUp Start");

		// Cup mode decides how the fifth top tab (index 4) behaves. The deciding factor is whether
		// the current server time falls inside the selection window from row 3 of the cup time
		// table. The normal mode instead checks contract and retirement popups and selects the
		// squad help page.
		if (appUIMgr.Instance.m_flagWorldNationsCup) 
        {
			UITopStateIcon.UIHelpType = eUIHelpType.Help_WorldNationsCup;

			// Row 3 gives the window as day offsets from season creation plus HH:MM strings.
			// Without that row, the tab keeps its prefab set-up and no selection help is started.
			dataLinkBase worldcupTime = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Worldcup_Time);
			IBaseData startData        = worldcupTime.GetData(3);
			if( null != startData )
			{
				appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0 );
				if (pMainData == null)
				{
					appLog.Log("pMainData가 없다.");
					// Returning here also skips OnCheckSquadClick at the end of Start.
					return;
				}
				T_stSeasonInfo pSeasonInfo = pMainData.GetCurrentSeasonInfo();
				// The device clock is turned into the short date type and then shifted to server
				// time by GetServer. It is compared only with dates built from the season record
				// below.
				System.DateTime dtServer = System.DateTime.Now;
				T_MINIDATETIME tmCurrentServerTime;
				T_MINIDATETIME.Datetime2Minidate(ref dtServer, out tmCurrentServerTime);
				tmCurrentServerTime = pMainData.GetServer(tmCurrentServerTime);

				hdWorldcupTime hdStartTime = (hdWorldcupTime)startData;
				// The window start is the season creation date moved by m_usStartDay through
				// DateAdd. Its hour and minute are then overwritten from the string, so a start
				// time of "18:30" sets hour 18 and minute 30 on that day.
				T_MINIDATETIME tStartDate = T_MINIDATETIME.DateAdd(pSeasonInfo.m_timeCreated, hdStartTime.m_usStartDay - 0, 0, 0, 0, 0);
				// The time strings must be "hour:minute". A missing colon makes index 1 throw
				// IndexOutOfRangeException, and a part that is not a number makes Convert.ToUInt32
				// throw FormatException.
				string [] sStartTime = hdStartTime.m_strStartTime.Split(':');
				tStartDate.SetnHour	  (Convert.ToUInt32(sStartTime[0]));
				tStartDate.SetnMinute (Convert.ToUInt32(sStartTime[1]));
				T_MINIDATETIME tEndDate   = T_MINIDATETIME.DateAdd(pSeasonInfo.m_timeCreated, hdStartTime.m_usEndDay   - 0, 0, 0, 0, 0);
				string[] sEndtime = hdStartTime.m_strEndTime.Split(':');
				tEndDate.SetnHour  (Convert.ToUInt32(sEndtime[0]));
				tEndDate.SetnMinute(Convert.ToUInt32(sEndtime[1]));

				// Half-open window: the start minute counts as inside, and the end minute already
				// counts as outside.
				if (tStartDate <= tmCurrentServerTime && tmCurrentServerTime < tEndDate)
				{
					// Inside the window, the tab label turns pure yellow (red and green at 1, blue
					// at 0) and gets a looping scale pulse.
					m_pWncTopNaviBase.GetItem()[4].GetComponentInChildren<UILabel>().color = new Color(1f, 1f, 0f);
					GameObject gobNaviLabel = m_pWncTopNaviBase.GetItem()[4].GetComponentInChildren<UILabel>().gameObject;
					appLog.LogError("inTangent : " + m_pNaniTextAni.GetComponent<TweenScale>().animationCurve.keys[1].inTangent);
					// A new TweenScale is added to the label. It runs from 17 to 30 in x and y,
					// waits 1 second, takes 2 seconds per cycle and loops, using the curve copied
					// from the m_pNaniTextAni template. Reset followed by enabled = true starts it
					// from its first frame.
					gobNaviLabel.AddComponent<TweenScale>();
					gobNaviLabel.GetComponent<TweenScale>().from = new Vector3(17f, 17f, 1f);
					gobNaviLabel.GetComponent<TweenScale>().to = new Vector3(30f, 30f, 1f);
					gobNaviLabel.GetComponent<TweenScale>().delay = 1f;
					gobNaviLabel.GetComponent<TweenScale>().duration = 2f;
					gobNaviLabel.GetComponent<TweenScale>().style = UITweener.Style.Loop;
					gobNaviLabel.GetComponent<TweenScale>().animationCurve = m_pNaniTextAni.GetComponent<TweenScale>().animationCurve;
					gobNaviLabel.GetComponent<TweenScale>().Reset();
					gobNaviLabel.GetComponent<TweenScale>().enabled = true;
				} 
				else 
				{
					// Outside the window, the tab's SendMessage component is pointed at this
					// object and the method name OnClickSelectPlayerOverTime. A tap then calls
					// that method here by name, so the method must keep that exact name.
					m_pWncTopNaviBase.GetItem()[4].GetComponent<SendMessage>().gobEventTarget = gameObject;
					m_pWncTopNaviBase.GetItem()[4].GetComponent<SendMessage>().strMethodName = "OnClickSelectPlayerOverTime";
				}

				string strFirstPlayerSelect = appConfig.GetConfig(appConfig.E_ConfigType.WorldNationsCup_SelectPlayerTutorial);
                appLog.LogError("strFirstPlayerSelect : " + strFirstPlayerSelect);
				// Only a stored value equal to 1 counts as seen. An empty or missing value leads
				// to the help, and a stored value that is not a number makes Convert.ToInt32
				// throw.
				if (!string.IsNullOrEmpty(strFirstPlayerSelect) && Convert.ToInt32(strFirstPlayerSelect) == 1)
                {
					bFirstPlayerSelect = true;
				}
                else
                {
					bFirstPlayerSelect = false;
				}

				if (!bFirstPlayerSelect)
				{
					// Started as a coroutine, so the help begins one frame later, after Start has
					// returned.
					StartCoroutine(PlayerSelectHelp());
				}
			}
		}
		else
		{
			// The normal mode only: lets the player store raise contract or retirement popups, and
			// sets the squad help page.
			appDataMgr.Instance.m_pPlayerData.CheckContractRetirePlayerPopup();
			UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Squad;
		}

        // Reached in both modes, unless Start returned early for missing main data.
        OnCheckSquadClick();
    }

    /// <summary>
    /// Tap handler for the cup selection tab outside its window, wired by name in Start. It
    /// rebuilds the same window and shows it in an alert popup: day numbers counted from season
    /// creation, plus the start and end times.
    /// </summary>
    private void OnClickSelectPlayerOverTime()
    {
        appLog.Log("OnClickSelectPlayerOverTime");
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (pMainData == null)
		{
			appLog.Log("pMainData가 없다.");
			return;
		}
		dataLinkBase worldcupTime = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Worldcup_Time);
		IBaseData startData = worldcupTime.GetData(3);
        if (startData != null)
        {
			hdWorldcupTime hdStartTime = (hdWorldcupTime)startData;
			T_MINIDATETIME tSeasonCreated = pMainData.GetCurrentSeasonInfo().m_timeCreated;
			// Unlike Start, which compares in server time, these dates move to local time through
			// GetLocalMinidate before the hour and minute are set. The times shown are therefore
			// the table strings as written, and the day counts are local days.
			T_MINIDATETIME tStartDate = T_MINIDATETIME.DateAdd(tSeasonCreated, hdStartTime.m_usStartDay, 0, 0, 0, 0);
			tStartDate = pMainData.GetLocalMinidate(tStartDate);
			string[] sStartTime = hdStartTime.m_strStartTime.Split(':');
			tStartDate.SetnHour(Convert.ToUInt32(sStartTime[0]));
			tStartDate.SetnMinute(Convert.ToUInt32(sStartTime[1]));

			T_MINIDATETIME tEndDate = T_MINIDATETIME.DateAdd(tSeasonCreated, hdStartTime.m_usEndDay, 0, 0, 0, 0);
			tEndDate = pMainData.GetLocalMinidate(tEndDate);
			string[] sEndtime = hdStartTime.m_strEndTime.Split(':');
			tEndDate.SetnHour(Convert.ToUInt32(sEndtime[0]));
			tEndDate.SetnMinute(Convert.ToUInt32(sEndtime[1]));

			// Season creation is converted to local time as well, so both sides of each DateDiff
			// use the same clock.
			tSeasonCreated= pMainData.GetLocalMinidate(tSeasonCreated);
			// The day number is the whole-day DateDiff plus one, so a window that starts on the
			// creation day itself is shown as day 1.
			int nStartDay = (int)T_MINIDATETIME.DateDiff("d", tStartDate, tSeasonCreated) + 1;
			int nEndDay = (int)T_MINIDATETIME.DateDiff("d", tEndDate, tSeasonCreated) + 1;
			string startTimeString;
			string endTimeString;
			// D2 pads each part to two digits, so hour 9 and minute 5 give "09:05".
			startTimeString = string.Format("{0:D2}:{1:D2}", tStartDate.GetnHour(), tStartDate.GetnMinute());
			endTimeString = string.Format("{0:D2}:{1:D2}", tEndDate.GetnHour(), tEndDate.GetnMinute());
			// Only this key is localised and filled here; its four placeholders take start day,
			// start time, end day and end time, in that order.
			string pop12Text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_World_pop_12");
			pop12Text = string.Format(pop12Text, nStartDay, startTimeString, nEndDay, endTimeString);
			appLog.LogError(string.Format("시즌 {0}일차 {1} ~ {2}일차 {3}", nStartDay, startTimeString, nEndDay, endTimeString));
			// Three-line body: a raw key string, a second raw key after an NGUI colour tag, then
			// the formatted pop12 text.
			string body = string.Format("{0}\n[ffff00]{1}\n{2}", "$KeyString:UI_World_select_1", "$KeyString:UI_World_pop_13", pop12Text);

			appUIMgr.Instance.AttachPopupUI(null,"$KeyString:UI_Pop_title_3", body, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
		}
    }

	/// <summary>
	/// One-shot cup help. It waits a frame, then records that it ran in both the field and the
	/// saved config. It shows the help with tab 4's collider 30 units shorter in y, and restores
	/// the saved size right after ShowHelp returns.
	/// </summary>
	IEnumerator PlayerSelectHelp()
	{
		yield return null;
        bFirstPlayerSelect = true;
        appConfig.SetConfig(appConfig.E_ConfigType.WorldNationsCup_SelectPlayerTutorial, "1");
        Vector3 vec3orisize = m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size;
        m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size = new Vector3(0f, -30f, 0f) + vec3orisize;
        appUIMgr.Instance.ShowHelp(eUIHelpType.Help_WorldNationsCup_PlayerSelect);
        m_pWncTopNaviBase.GetItem()[4].GetComponent<BoxCollider>().size = vec3orisize;
	}

    /// <summary>
    /// Static hook called from Start. It forwards to AndroidManagerTALDAVEX.On_squad_click on
    /// Android and does nothing on any other platform.
    /// </summary>
    static void OnCheckSquadClick()
    {
        // only android
        if (Application.platform == RuntimePlatform.Android) {
            AndroidManagerTALDAVEX.On_squad_click();
        }
    }

    void Update()
    {
        // While no tutorial page is being built and TutorialTypeIndex is at or before
        // Tutorial_03_02_PlayerManage_PlayerItem_Select, that step is requested every frame. The
        // position-select step is also requested while the player detail UI is not open.
        if(UITutorialMgr.Instance.m_bMakeTutorialPage == false)
        {
            if(appUIMgr.Instance.TutorialTypeIndex <= appMgr.eUITutorialType.Tutorial_03_02_PlayerManage_PlayerItem_Select)
            {
                UITutorialMgr.Instance.ShowTutorial(appMgr.eUITutorialType.Tutorial_03_02_PlayerManage_PlayerItem_Select);
                if (!appUIMgr.Instance.GetUI(eUIType.PlayerDetailInfo))
                {
                    UITutorialMgr.Instance.ShowTutorial(appMgr.eUITutorialType.Tutorial_03_05_PlayerManage_Position_Select);
                }
            }
        }

        // Only the first matching case runs per key press, in this order. An open formation popup
        // or player detail panel swallows the key; the extension popup is destroyed; then the
        // coach UI, the player select popup or the selected player info is closed. BackButtonClick
        // runs only when none of these is open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (appUIMgr.Instance.OnCheckBackBtn() == true)
            {
                // These popups are found by scene object name, and GameObject.Find sees only
                // active objects. Renaming a prefab or its instance stops the back key from seeing
                // it; pfb_PlayerExtention_Team is the name PlussBtnClicked gives its popup.
                GameObject gobPopup_Formation = GameObject.Find("pnl_FormationPopup(Clone)");
                GameObject gobPopup_Replacement = GameObject.Find("pfb_PlayerExtention_Team");
                GameObject gobCoach = appUIMgr.Instance.GetUI(eUIType.Coach);

                GameObject gobPopup_PlayerSelect = GameObject.Find("pfb_Popup_PlayerSelect(Clone)");
                GameObject gobDetailInfo = GameObject.Find("pnl_DetailInfo(Clone)");
                if (gobPopup_Formation != null)
                {
                    return;
                }
                else if (gobPopup_Replacement != null)
                {
                    DestroyObject(gobPopup_Replacement);
                }
                else if (gobCoach != null)
                {
                    gobCoach.GetComponent<Coach>().CloseButtonClicked();
                }
                else if (gobPopup_PlayerSelect != null)
                {
                    UIPopup_PlayerSelect uiPopup = gobPopup_PlayerSelect.GetComponent<UIPopup_PlayerSelect>();
                    if (uiPopup != null)
                    {
                        uiPopup.ClosePopupUI();
                    }
                }
                else if (gobDetailInfo != null)
                {
                    return;
                }
                else if (m_comSelectPlayer != null)
                {
                    // DestroyImmediate removes the info panel within this frame. The field still
                    // refers to the destroyed component, which Unity compares as equal to null, so
                    // the next press falls through to the next case.
                    DestroyImmediate(m_comSelectPlayer.gameObject);
                }
                else
                {
                    BackButtonClick();
                }
            }
        }
    }
    #endregion UnityEngine

    #region Initialize
    private void InitializeUI()
    {
        appLog.Log("TeamLineUp - InitiializeUI");

        // Registers under eUIType.TeamLineUp; OnDestroy undoes this with UnregisterUI.
        appUIMgr.Instance.RegisterUI(eUIType.TeamLineUp, this.gameObject);

		// Cup mode changes the title, shows the cup top navigation and hides the roster plus
		// button and its background. The normal mode does the reverse.
		if (appUIMgr.Instance.m_flagWorldNationsCup) 
        {
			m_ulTitle.text = "$KeyString:UI_TeamInformation_info_34";
			m_pWncTopNaviBase.gameObject.SetActive(true);
			m_pNormalTopNavi.SetActive(false);
			m_pPlusBG.SetActive(false);
			m_pPlusBtn.SetActive(false);
		}
		else
        {
			m_ulTitle.text = "$KeyString:UI_Main_menu_1";
			m_pWncTopNaviBase.gameObject.SetActive(false);
			m_pNormalTopNavi.SetActive(true);
			m_pPlusBG.SetActive(true);
			m_pPlusBtn.SetActive(true);
		}

        m_listRemovePlayer = new List<GameObject>();

        // 선수 데이터 설정
        m_pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        // Without the player table, the screen stays bare: bottom menu, list and emblem set-up
        // below are all skipped.
        if (m_pPlayerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return;
        }

        // When opened from a match, the store is first rebuilt from the match record. If that
        // fails, the rest of the set-up is skipped as well.
        if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
        {
            if (!ResetMatchData())
            {
                return;
            }
        }

		// The bottom menu receives this controller before the list is built.
		comBottomMenu.SetData(this);

        // 팀 모음 초기화
        Init_TeamMembers();

        appDataTeamBasic pTeamData = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
        if (pTeamData == null)
        {
            appLog.LogError("appDataTeamBasic를 볼러올수 없습니다.");
            return;
        }
        
		// Cup mode shows the chosen nation's texture instead of the emblem; the normal mode shows
		// the emblem from the basic team record.
		if (appUIMgr.Instance.m_flagWorldNationsCup) 
        {
			comEmblem.gameObject.SetActive(false);
			m_tfbWncNation.gameObject.SetActive(true);
			m_tfbWncNation.SetTextureRuntime(UIDefineInfo.GetNation(WncMgr.Instance.m_wMyWncNation));
		} 
		else 
		{
			comEmblem.gameObject.SetActive(true);
			m_tfbWncNation.gameObject.SetActive(false);
			comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeamData.m_stTeamBasic.m_indexEmblem));
		}
    }

    /// <summary>
    /// 매칭데이터에서 정보를 불러오는 함수...
    /// 
    ///  이전 정보들이 과감하게 필요없는 정보도 있을테니 초기화 하겠다 
    /// 
    /// </summary>
    /// <returns></returns>
    private bool ResetMatchData()
    {
        // ClearAll(false) runs first, and DicPlayerInfo is cleared below, so the store is rebuilt
        // from the match alone. A missing match team array or record history returns false after
        // the store has already been cleared.
        m_pPlayerData.ClearAll(false);

        // My team is read: GetMyTeamIndex gives 0 at home and 1 away.
        // SaveDetailTactics, MakeMatchRollData and MakeDetailTactics repeat this mapping.
        int index = MatchDataMgr.Instance.GetMyTeamIndex();

        S_MatchTeam[] matchTeam = MatchDataMgr.Instance.m_MatchTeam;

        if (matchTeam == null)
        {
            return false;
        }

        // Fills appDataMgr.Instance.m_pPlayerData, which is assigned to m_pPlayerData once all
        // players are in.
        appDataPlayer pPlayerData   = appDataMgr.Instance.m_pPlayerData;

		pPlayerData.DicPlayerInfo.Clear();

        S_RecordHistory record = MatchDataMgr.Instance.m_RecordHistory;

        if (record == null)
        {
            return false;
        }

        appLog.LogError(record.m_fTime);

        // listBenchIndex starts with indices 0 to 17. Each starter's original index is removed, so what
        // remains are the bench indices, and the loop below reads listBenchIndex[0] to listBenchIndex[6].
        List<byte> listBenchIndex = new List<byte>();

        // Bench players get locations 101, 102 and so on in listBenchIndex order, so the fourth gets 104.
        int nBackUpnumber = (int)eLocationPlayer.SUB_1;

        // The index pool holds 0 to con_iMatchPlayers - 1. Each starter's index is taken out in
        // the next loop.
        for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
        {
            listBenchIndex.Add((byte)i);
        }

        // One pass per formation position. The formation maps each position to the player's index
        // in the match arrays (OriginalIdx) and to a lineup location.
        for(int i = 0; i < (int)E_MatchPosition.POSITION_MAX; ++i)
        {
            S_Position sPosition = matchTeam[index].m_stFormation.GetLocaction((byte)i);
			// nNumber picks both the player's match info and their record row for this team, so
			// the two arrays must share indexing.
			int nNumber = sPosition.OriginalIdx;
            // 선수 생성
            T_stPlayerInfo playerInfo = MatchUtil.ConvertPlayerInfoClientToServer(matchTeam[index].m_stPlayerInfo[nNumber], record.m_Player[index, nNumber]);

            {
                // Every match player is listed as kind 1. Best position and average ability are
                // recomputed from the converted data, and GetAverageAbility is told whether the
                // best position is POS_START.
                playerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
                playerInfo.m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)UIDefineInfo.ConvertBestPosition(playerInfo.m_stPosition);
                playerInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(playerInfo.m_stAbility, (playerInfo.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_START) );
                playerInfo.m_stPlayerInfoBasic.m_eLocationPlayer = (eLocationPlayer)sPosition.Location;
                // A zero serial gets a temporary one from SetTemp and GetTemp. Without it, several
                // players with no serial would share key 0, and DicPlayerInfo.Add throws on a
                // duplicate key.
                if(playerInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
                {
                    pPlayerData.SetTemp();
                    playerInfo.m_stPlayerInfoBasic.m_serialPlayer = pPlayerData.GetTemp();
                }

                pPlayerData.DicPlayerInfo.Add(playerInfo.m_stPlayerInfoBasic.m_serialPlayer, playerInfo);

                // Removing from listBenchIndex inside its own foreach works only because break
                // leaves the loop at once. Continuing the enumeration after Remove would throw
                // InvalidOperationException.
                foreach (byte byIndex in listBenchIndex)
                {
                    if (byIndex == (byte)nNumber)
                    {
                        listBenchIndex.Remove(byIndex);
                        break;
                    }
                }
            }
        }

        // Exactly seven bench entries, so listBenchIndex must still hold at least seven indices here.
        for(int i = 0; i < MatchDefine.con_iSubstitutePlayers; ++i)
        {
            // Example: if the starters used indices 0 and 2 to 11, the pool left is 1 and 12 to
            // 17. Index 1 then becomes SUB_1, index 12 becomes SUB_2, and so on up to index 17 as
            // SUB_7.
            S_Position replace = new S_Position(listBenchIndex[i], (byte)nBackUpnumber);

            // 선수 생성
            T_stPlayerInfo playerInfo = MatchUtil.ConvertPlayerInfoClientToServer(matchTeam[index].m_stPlayerInfo[replace.OriginalIdx], record.m_Player[index, replace.OriginalIdx]);

			{
				playerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
				playerInfo.m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)UIDefineInfo.ConvertBestPosition(playerInfo.m_stPosition);
				playerInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(playerInfo.m_stAbility, (playerInfo.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_START) );
				// A bench player's location comes from the running nBackUpnumber, not from the
				// formation lookup used for starters.
				playerInfo.m_stPlayerInfoBasic.m_eLocationPlayer = (eLocationPlayer)nBackUpnumber;
                if (playerInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
                {
                    pPlayerData.SetTemp();
                    playerInfo.m_stPlayerInfoBasic.m_serialPlayer = pPlayerData.GetTemp();
                }

				pPlayerData.DicPlayerInfo.Add(playerInfo.m_stPlayerInfoBasic.m_serialPlayer, playerInfo);

                ++nBackUpnumber;
			}
        }

        if (pPlayerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return false;
        }
        else
        {
            m_pPlayerData = pPlayerData;
        }

        // Roles and detail tactics are built after the players exist, because MakeDetailTactics
        // walks DicPlayerInfo.
        MakeMatchData();

        return true;
    }

    public void Init_TeamMembers()
    {
        appLog.Log("Init_TeamMembers");

        // The row prefab is loaded once per rebuild and cloned for each listed player.
        GameObject pRes = (GameObject)appResMgr.Instance.GetResource("obj_TeamMembersItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        int n32Index = 0;

        appLog.Log(m_pPlayerData.DicPlayerInfo.Count);
        appLog.Log(m_pPlayerData.DicPlayerInfo.Values.Count);

        // 초기에 m_lstPlayerItemList 정보가 있으니 정보 다 지워줌
        m_lstPlayerItemList.Clear();

        // Rows from the previous build are destroyed. Unity's Destroy takes effect only after the
        // current frame's update, so the old rows linger briefly next to the new ones.
        foreach (GameObject obj in m_lstTeamMember)
        {
            Destroy(obj);
        }
        m_lstTeamMember.Clear();

        foreach (T_stPlayerInfo stInfo in m_pPlayerData.DicPlayerInfo.Values.ToList())
        {
            appLog.Log(stInfo.m_stPlayerInfoBasic.m_strPlayerName + " m_serialPlayer : " + stInfo.m_stPlayerInfoBasic.m_serialPlayer + " m_indexLicensePlayer : " + stInfo.m_stPlayerInfoBasic.m_indexLicensePlayer);
            // Only players of eTeamLineupPlayerKind get a row; players of the other kind are left
            // out of the list, not removed from the store.
            if (eTeamLineupPlayerKind != stInfo.m_ePlayerKind)
            {
                continue;
            }

            // NGUITools.AddChild clones the prefab under the grid and puts it on the grid's layer.
            GameObject pObj = NGUITools.AddChild(gobTeamMembersListGrid, pRes);
            m_lstTeamMember.Add(pObj);
            // A UIPanel left on the clone is removed. Its widgets then belong to the scroll panel
            // above the grid rather than to a panel of their own.
            if (pObj.GetComponent<UIPanel>() != null)
            {
                Destroy(pObj.GetComponent<UIPanel>());
            }

            eLocationPlayer playerLocation = UIDefineInfo.GetPlayerTacticsLocation(stInfo.m_stPlayerInfoBasic.m_serialPlayer);

            // The row's object name is its sort key, made from the lineup location by
            // SortItemByLineUp. Players without one are named "040", "041" and so on from
            // n32Index, which counts only the rows made in this call.
            pObj.name = UIDefineInfo.SortItemByLineUp(playerLocation);
            if (pObj.name == "NONE")
            {
                pObj.name = (40 + n32Index).ToString("000");
            }
            TeamMembersItem comTeamMembersItem = pObj.transform.GetChild(0).GetComponent<TeamMembersItem>();
            UpdateUI_TeamLineup updateui_line;

            // An existing entry for this serial is kept across rebuilds, with its formation
            // marker, and only its row pointer is replaced. A serial seen for the first time gets
            // a new entry.
            if (!m_dicUpdateUI.TryGetValue(stInfo.m_stPlayerInfoBasic.m_serialPlayer, out updateui_line))
            {
                updateui_line = new UpdateUI_TeamLineup();
                updateui_line.n64PlayerSerial = stInfo.m_stPlayerInfoBasic.m_serialPlayer;
                m_dicUpdateUI.Add(stInfo.m_stPlayerInfoBasic.m_serialPlayer, updateui_line);
            }
            updateui_line.comTeamMembersItem = comTeamMembersItem;
            // Every row's ItemEventMember shares the single gobTeamMembersPickItem object.
            pObj.GetComponent<ItemEventMember>().PickGameObject = gobTeamMembersPickItem;

            // Match mode passes true to SetData and leaves the row's columns as they are; outside
            // a match, the current view type is applied as well.
            if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
            {
                comTeamMembersItem.SetData(stInfo, true);
            }
            else
            {
                comTeamMembersItem.SetData(stInfo, false);
                comTeamMembersItem.ChangeView(m_eTeamMembersViewType);
            }

            pObj.SetActive(true);
            n32Index++;
            m_lstPlayerItemList.Add(comTeamMembersItem);
        }

        // The kind counts and button highlight are refreshed, then the list springs back to its
        // start position and re-lays out.
        UpdateUI_TeamMembersTopLeft();

        TeamMemberListReposition();
    }

    public void Clear_TeamMembers()
    {
        appLog.LogWarning("Clear_TeamMembers");

		for (int i = 0; i < m_lstPlayerItemList.Count; i++) 
        {
			// Each row's parent is the cloned root from Init_TeamMembers, so destroying it removes
			// the whole row. m_dicUpdateUI is emptied too, so formation markers lose their links
			// until list and formation are built again.
			Destroy( m_lstPlayerItemList[i].transform.parent.gameObject );
		}
		m_lstPlayerItemList.Clear();

        m_dicUpdateUI.Clear();
    }

    public void Init_Formation()
    {
        // Both marker containers are reset, then markers are handed out in m_dicPlayerTactics
        // order. The nth starting slot found uses the nth object of listGobTop11, and the nth
        // bench slot the nth object of listGobSub.
        comTeamLineUpFormationMain.comFormationTop11Object.Init();
        comTeamLineUpFormationMain.comFormationSubObject.Init();

        int nTop11Index = 0;
        int nSubIndex = 0;
        foreach (KeyValuePair<long, T_stTacticsPlayer> kv in m_pPlayerData.m_dicPlayerTactics)
        {
            // Empty slots (serial 0) and serials missing from DicPlayerInfo get no marker.
            if (kv.Value.m_serialPlayer == 0)
            {
                appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + kv.Value.m_serialPlayer);
                continue;
            }

            T_stPlayerInfo pPlayerInfo;
            if (!m_pPlayerData.DicPlayerInfo.TryGetValue(kv.Value.m_serialPlayer, out pPlayerInfo))
            {
                appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + kv.Value.m_serialPlayer);
                continue;
            }

            switch (GetLocationType(kv.Value.m_eLocation))
            {
                case E_LocationType.TOP11:
                    GameObject objTop11;
                    objTop11 = comTeamLineUpFormationMain.comFormationTop11Object.listGobTop11[nTop11Index];
                    objTop11.SetActive(true);
                    // Starters are placed by location through FormationBase.GetLoctionPos, while
                    // bench markers copy the position of the bench base item for their location.
                    objTop11.transform.localPosition = FormationBase.GetLoctionPos(kv.Value.m_eLocation);
                    PlayerInfoSmall comTop11 = objTop11.GetComponent<PlayerInfoSmall>();
                    comTop11.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                    objTop11.SetActive(true);

                    // 업데이트 용 데이터 할당
                    UpdateUI_TeamLineup updateLineupTop11;
                    if (!m_dicUpdateUI.TryGetValue(kv.Value.m_serialPlayer, out updateLineupTop11))
                    {
                        appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + kv.Value.m_serialPlayer);
                    }
                    // The marker is stored in the player's entry so later UpdateUI and PlayerSwap
                    // calls redraw it along with the list row.
                    updateLineupTop11.comPlayerInfoSmall = objTop11.GetComponent<PlayerInfoSmall>();

                    nTop11Index++;
                    break;
                case E_LocationType.SUB:
                    GameObject gobFormationBase = comTeamLineUpFormationMain.comFormationSubObject.GetFormationBaseItem(kv.Value.m_eLocation);

                    GameObject objSub;
                    objSub = comTeamLineUpFormationMain.comFormationSubObject.listGobSub[nSubIndex];
                    objSub.SetActive(true);
                    objSub.transform.localPosition = gobFormationBase.transform.localPosition;
                    PlayerInfoSmall comSub = objSub.GetComponent<PlayerInfoSmall>();
                    comSub.SetData(pPlayerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation);
                    objSub.SetActive(true);

                    // 업데이트 용 데이터 할당
                    UpdateUI_TeamLineup updateLineupSub;
                    if (!m_dicUpdateUI.TryGetValue(kv.Value.m_serialPlayer, out updateLineupSub))
                    {
                        appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + kv.Value.m_serialPlayer);
                    }
                    updateLineupSub.comPlayerInfoSmall = comSub;

                    nSubIndex++;
                    break;
                // Players in neither a starting nor a bench slot are only logged; no marker is
                // made for them.
                case E_LocationType.ETC:
                    {
                        appLog.Log(theManagerBaseData.Instance.Method.ToLocal(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName) + " : RES선수아이템 생성~");
                    }
                    break;
                default:
                    appLog.LogError("선수아이템 추가 : E_LocationType값이 이상함 ");
                    break;
            }
        }
        // The team work label is recomputed once, after all markers are placed.
        UpdateUI_TeamWork();
    }

    public void Init_Strategy()
    {
        comTeamLineUpStrategy.GetTeamStrategyComponent();
    }

    public void Init_PlayerSelect()
    {
        comTeamLineUpPlayerSelectMain.Init();
    }

    public void UpdateUI_TeamWork()
    {
        appLog.LogWarning("UpdateUI_TeamWork");
        float fTeamwork = 0;
        int nCount = 0;
        foreach(KeyValuePair<long, T_stTacticsPlayer> kv in m_pPlayerData.m_dicPlayerTactics)
        {
            // Counts only starting-slot entries, LOC_START to LOC_FR, with a positive serial and a
            // player found in DicPlayerInfo; bench players do not affect the figure.
            if (eLocationPlayer.LOC_START <= kv.Value.m_eLocation && kv.Value.m_eLocation <= eLocationPlayer.LOC_FR && 0 < kv.Value.m_serialPlayer)
            {
                T_stPlayerInfo pInfo;
                if (!m_pPlayerData.DicPlayerInfo.TryGetValue(kv.Value.m_serialPlayer, out pInfo))
                {
                    appLog.Log("m_dicPlayerInfo에서 선수를 찾을 수 없습니다. : " + kv.Value.m_serialPlayer);
                    continue;
                }
                fTeamwork += pInfo.m_byTeamWork;
                nCount++;
            }
        }
        appLog.LogWarning("fTeamwork : " + fTeamwork + "   nCount : " + nCount);

        if (null != comTeamLineUpFormationMain) 
        {
            // Whole-number average of team work. For example, 70, 71 and 73 give 214 / 3 = 71.33,
            // shown as "71". With no counted players the label shows "0" instead of dividing by
            // zero.
            comTeamLineUpFormationMain.comTeamWork.text = nCount == 0 ? "0" : ((int)(fTeamwork / nCount)).ToString();
        }
    }
    #endregion

    /// <summary>
    /// Redraws one player's row and marker through their entry; an unknown serial is only logged.
    /// </summary>
    public void UpdateUI(long n64PlayerSerial)
    {
        if (m_dicUpdateUI.ContainsKey(n64PlayerSerial))
        {
            m_dicUpdateUI[n64PlayerSerial].UpdateUI();
        }
        else
        {
            appLog.LogError("m_dicUpdateUI에서 PLAYERSERIAL 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial);
        }
    }

    /// <summary>
    /// Both serials must have entries, or nothing changes. The exchange itself is done by
    /// SwapAndUpdateUI on the picked player's entry.
    /// </summary>
    public void PlayerSwap(long n64PlayerSerial_Pick, long n64PlayerSerial_Target)
    {
        UpdateUI_TeamLineup updateui_pick;
        if (!m_dicUpdateUI.TryGetValue(n64PlayerSerial_Pick, out updateui_pick))
        {
            appLog.LogError("m_dicUpdateUI에서 n64PlayerSerial_Pick 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial_Pick);
            return;
        }

        UpdateUI_TeamLineup updateui_target;
        if (!m_dicUpdateUI.TryGetValue(n64PlayerSerial_Target, out updateui_target))
        {
            appLog.LogError("m_dicUpdateUI에서 n64PlayerSerial_Target 키를 찾을 수 없습니다.   n64PlayerSerial : " + n64PlayerSerial_Target);
            return;
        }

        updateui_pick.SwapAndUpdateUI(updateui_target);
    }

    /// <summary>
    /// Redraws every linked row and marker, one entry after another.
    /// </summary>
    public void UpdateUI()
    {
        foreach (KeyValuePair<long, UpdateUI_TeamLineup> kv in m_dicUpdateUI)
        {
            kv.Value.UpdateUI();
        }
    }

    public List<TeamMembersItem> GetTeamMembersList()
    {
        return m_lstPlayerItemList;
    }

    /// <summary>
    /// Sorts a lineup location into starting (LOC_START to LOC_FR), bench (SUB_1 to SUB_7),
    /// unplaced (LOC_NONE), or End for any other value. Init_Formation, SetAutoLocation and its
    /// passes all branch on this.
    /// </summary>
    public E_LocationType GetLocationType(eLocationPlayer eLocation)
    {
        switch (eLocation)
        {
            case eLocationPlayer.LOC_START: // 0,
            case eLocationPlayer.LOC_DL: // 1,
            case eLocationPlayer.LOC_DCL: // 2,
            case eLocationPlayer.LOC_DCC: // 3,
            case eLocationPlayer.LOC_DCR: // 4,
            case eLocationPlayer.LOC_DR: // 5,
            case eLocationPlayer.LOC_DML: // 6,
            case eLocationPlayer.LOC_DMCL: // 7,
            case eLocationPlayer.LOC_DMCC: // 8,
            case eLocationPlayer.LOC_DMCR: // 9,
            case eLocationPlayer.LOC_DMR: // 10,
            case eLocationPlayer.LOC_ML: // 11,
            case eLocationPlayer.LOC_MCL: // 12,
            case eLocationPlayer.LOC_MCC: // 13,
            case eLocationPlayer.LOC_MCR: // 14,
            case eLocationPlayer.LOC_MR: // 15,
            case eLocationPlayer.LOC_AML: // 16,
            case eLocationPlayer.LOC_AMCL: // 17,
            case eLocationPlayer.LOC_AMCC: // 18,
            case eLocationPlayer.LOC_AMCR: // 19,
            case eLocationPlayer.LOC_AMR: // 20,
            case eLocationPlayer.LOC_FL: // 21,
            case eLocationPlayer.LOC_FCL: // 22,
            case eLocationPlayer.LOC_FCC: // 23,
            case eLocationPlayer.LOC_FCR: // 24,
            case eLocationPlayer.LOC_FR: // 25,
                return E_LocationType.TOP11;

            case eLocationPlayer.SUB_1:
            case eLocationPlayer.SUB_2:
            case eLocationPlayer.SUB_3:
            case eLocationPlayer.SUB_4:
            case eLocationPlayer.SUB_5:
            case eLocationPlayer.SUB_6:
            case eLocationPlayer.SUB_7:
                return E_LocationType.SUB;

            case eLocationPlayer.LOC_NONE:
                return E_LocationType.ETC;

            default:
                return E_LocationType.End;
        }
    }


    #region FUNCION
    /// <summary>
    /// End is the answer for a location outside the three known groups; Init_Formation logs it as
    /// an error.
    /// </summary>
    public enum E_LocationType
    {
        TOP11 = 0,
        SUB,
        ETC,
        End,
    }
    #endregion

    void OnDestroy()
    {
        appLog.Log("TeamLineUp OnDestroy");

        // Match data is cleared only when the screen came from a match. The lineup in the player
        // store is cleared either way, and the screen unregisters last.
        if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
        {
            appMatch.MatchDataMgr.Instance.ClearData();
        }

        m_pPlayerData.ClearTeamLineup();

        appLog.Log("m_pPlayerData : " + m_pPlayerData.m_dicPlayerTactics.Count());

        appLog.Log("TeamLineUp - DestroyUI");

        appUIMgr.Instance.UnregisterUI(eUIType.TeamLineUp);
    }

    // 선수 정보 상세 표시
    public void SetPlayerInfo(T_stPlayerInfo playInfo, Vector3 pos, bool IsDetail, GameObject gobSelectItem)
    {
        // Opens a player info panel under gobMainObject at pos and keeps it in m_comSelectPlayer,
        // which the back key and UpdateSelectItemUI use. gobSelectItem is stored on the panel as
        // the row it belongs to.
        GameObject pTitleRes = (GameObject)appResMgr.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        GameObject pTitleObj = NGUITools.AddChild(gobMainObject, pTitleRes);
        pTitleObj.transform.localPosition = pos;

        m_comSelectPlayer = pTitleObj.GetComponent<CreatePlayerInfoUI>();
        m_comSelectPlayer.SetData(playInfo, IsDetail, gobSelectItem, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

        // In the sponsor tutorial, the AutoRelocator on the panel's button group is pointed at
        // this object's AutoRelocateEnd. That method then moves the tutorial on.
        if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor) == true)
        {
            m_comSelectPlayer.gobButtonGroup.transform.parent.GetComponent<AutoRelocator>().m_gobTarget = gameObject;
            m_comSelectPlayer.gobButtonGroup.transform.parent.GetComponent<AutoRelocator>().m_strMethod = "AutoRelocateEnd";
        }

        pTitleObj.SetActive(true);
    }

    /// <summary>
    /// Latest panel opened by SetPlayerInfo. Once destroyed, it compares equal to null.
    /// </summary>
    public CreatePlayerInfoUI m_comSelectPlayer;

    public void UpdateSelectItemUI()
    {
        // The stored row keeps its TeamMembersItem at child 0, as Init_TeamMembers builds it.
        // m_comSelectPlayer itself must already be set.
        if (null != m_comSelectPlayer.m_gobSelectItem) 
        {
            TeamMembersItem comSelectItem = m_comSelectPlayer.m_gobSelectItem.transform.GetChild(0).GetComponent<TeamMembersItem>();
            comSelectItem.UpdateUI();
        }
    }


    // 팀 멤버 UI부분 상단 표시 관련
    public void UpdateUI_TeamMembersTopLeft()
    {
        // The blue sprite marks the active kind's button. A kind other than 1 or 2 leaves both
        // sprites unchanged.
        if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1)
        {
            comTopBtnBG1.spriteName = "List_Tit_Blue";
            comTopBtnBG2.spriteName = "List_Tit_Txtbg";
        }
        else if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2)
        {
            comTopBtnBG2.spriteName = "List_Tit_Blue";
            comTopBtnBG1.spriteName = "List_Tit_Txtbg";
        }

        UpdateUI_TeamMembersTopLeft_Value();
    }

    public void UpdateUI_TeamMembersTopLeft_Value()
    {
        // Counts players with a positive serial by kind. Players of any other kind, or with no
        // serial, count toward neither total.
        int n32NumberPlayer1 = 0;
        int n32NumberPlayer2 = 0;
        foreach (T_stPlayerInfo stInfo in m_pPlayerData.DicPlayerInfo.Values.ToList())
        {
            if ( 0 < stInfo.m_stPlayerInfoBasic.m_serialPlayer && 0 < stInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                if (stInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_1)
                {
                    n32NumberPlayer1++;
                }
                else if (stInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_2)
                {
                    n32NumberPlayer2++;
                }
            }
        }

        comTopBtnValue1.text = n32NumberPlayer1.ToString();
        comTopBtnValue2.text = n32NumberPlayer2.ToString();

        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        if (pMainData == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

		if (appUIMgr.Instance.m_flagWorldNationsCup) 
        {
			// Cup mode shows the total against a fixed 50. The normal mode uses m_nPlayerMaxCount,
			// so 23 + 5 players with a limit of 30 shows "28/30".
			comPlayerCount.text = string.Format("{0}/50", n32NumberPlayer1 + n32NumberPlayer2);
		} 
		else 
		{
			comPlayerCount.text = string.Format("{0}/{1}",
												n32NumberPlayer1 + n32NumberPlayer2,
                                                pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount );
		}
    }

    // 팀멤버 리스트에서 선수의 종류를 바꿀때
    public void ChangeKind()
    {
        // Flips kind 1 to 2 and kind 2 to 1; any other kind stays as it is. The row is then
        // removed, because the list shows one kind at a time.
        long n64PlayerSerial = m_n64SerialPlayer4KindChange;
        T_stPlayerInfo pPlayerInfo;
        if (m_pPlayerData.DicPlayerInfo.TryGetValue(n64PlayerSerial, out pPlayerInfo))
        {
            if (pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_1)
            {
                pPlayerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_2;
            }
            else if (pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_2)
            {
                pPlayerInfo.m_ePlayerKind = ePlayerKind.ePlayerKind_1;
            }

            UpdateUI_TeamLineup updateui_value;
            if (m_dicUpdateUI.TryGetValue(n64PlayerSerial, out updateui_value))
            {
                // Dropping the entry also drops the player's marker link. DestroyImmediate takes
                // the row out of the grid's children at once, before the requested reposition
                // runs.
                m_dicUpdateUI.Remove(n64PlayerSerial);
                DestroyImmediate(updateui_value.comTeamMembersItem.transform.parent.gameObject);
                gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
            }
        }

        // The counts are refreshed even when the serial was not found.
        UpdateUI_TeamMembersTopLeft_Value();
    }

	// 카드받아서 방출될 선수 처리_ref TeamLineUpSort.RemovePlayer
    public void RemovePlayer(long serialPlayer)
    {
        appLog.Log("전 길이 : " + m_listRemovePlayer.Count.ToString() + "   " + m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer));
        // Removes the player from the store, then closes the first open info panel in
        // m_listRemovePlayer that shows the same serial.
        if (m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer))
        {
            m_pPlayerData.DicPlayerInfo.Remove(serialPlayer);
        }

        // The break right after m_listRemovePlayer.Remove is needed because that list is being
        // enumerated, so at most one panel is handled per call.
        foreach (GameObject obj in m_listRemovePlayer)
        {
            appLog.Log("검사중");
            CreatePlayerInfoUI pComPlayerInfo = obj.GetComponent<CreatePlayerInfoUI>();
            if (null != pComPlayerInfo)
            {
                appLog.Log("comCreatePlayerInfoUI 검사중");
                if (serialPlayer == pComPlayerInfo.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                {
                    appLog.Log("발견");
                    pComPlayerInfo.RemovePlayerItem();
                    m_listRemovePlayer.Remove(obj);
                    break;
                }
            }
        }

        appLog.Log("후 길이 : " + m_listRemovePlayer.Count.ToString() + "   " + m_pPlayerData.DicPlayerInfo.ContainsKey(serialPlayer));

        UpdateUI_TeamMembersTopLeft_Value();
    }

    // 팀 멤버 리스트 새로고침
    public void TeamMemberListReposition()
    {
        // 팀멤버 패널을 원래대로 되돌림
        SpringPanel.Begin(gobTeamMembersListGrid.transform.parent.gameObject, m_vPanel_StartPos, 13.0f);

        // 팀멤버 리스트 재정렬 시켜줌
        gobTeamMembersListGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    // 뒤로가기 버튼
    public void BackButtonClick()
    {
        // Unsaved edits are checked formation first, then team tactics. Only when both compare
        // equal does the cup selection get its own check. Each outcome either opens a save prompt
        // or changes scene at once.
        appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if (pPlayerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return;
        }
		bool bIsEqual = pPlayerData.FormationCompare();
		if (bIsEqual)
		{
			bIsEqual = pPlayerData.TacticsTeamCompare();
		}

		appLog.LogWarning("저장비교결과 : " + bIsEqual);
		if (!bIsEqual)
		{
			// The prompt's two buttons call SaveBtnClicked or BackChangeScene on this object by
			// method name, so renaming either breaks the prompt.
			appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_Pop_memory_1", this.gameObject, "SaveBtnClicked", this.gameObject, "BackChangeScene", null, string.Empty, string.Empty, string.Empty);
		}
		else if (appUIMgr.Instance.m_flagWorldNationsCup && null != m_pWncSelectPlayerObj)
		{
			// When SelectPlayerCompare returns true, the cup selection list shows its own save
			// prompt for leaving; otherwise the scene changes straight away.
			if (m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>().m_pSearchedList.SelectPlayerCompare())
			{
				m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>().m_pSearchedList.ShowPopup(WncSelectPlayerSearchedList.eSelectPlayerSaveType.Back_Save);
			}
			else
			{
                BackChangeScene();
			}
		}
		else
		{
            BackChangeScene();
		}
    }

    private void BackChangeScene()
    {
		// Cup mode returns to the cup screen behind a network loading overlay. Otherwise the
		// lineup type picks the target: MainLobby or SafeIn by m_iMainRobbyType for Basic, and the
		// match scene for Match.
		if (appUIMgr.Instance.m_flagWorldNationsCup)
		{
			appNetMgr.Instance.OnShowNetworkLoading(true, false);
			CLoadScene cs = CLoadScene.Allocator(eUIType.WorldNationsCup);
			cs.ChangeScene();
		}
		else
		{
			// A ChangeScene_T component is added to this object to carry out the transition.
			ChangeScene_T changeLoader = this.gameObject.AddComponent<ChangeScene_T>();
            if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Basic)
            {
                changeLoader.ChangeSceneWithLoadingPage((appUIMgr.Instance.m_iMainRobbyType == 0) ? eUIType.MainLobby : eUIType.SafeIn);
            }
            else if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
            {
                changeLoader.ChangeSceneWithLoadingPage(eUIType.Match);
            }
            else
            {
                appLog.LogError("어디로 가야하오...");
            }
		}
    }

   // 하단 네비 - 저장완료 (팀라인업 직접하기)
    void SaveBtnClicked()
    {
        // 경기 모드는 구분해서 처리
        if (m_pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
        {
            // Match mode sends the formation, then the detail tactics, to the match engine, and
            // skips every lobby packet below.
            SaveFormation();
			SaveDetailTactics();
            SaveRollInfo();
            return;
        }
        // Lobby path: a loading page is shown with 5f, then team colour, tactics and any changed
        // back numbers are sent as separate packets.
        UIDefineInfo.AddLoadingPage(5f);
        appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pLoginData == null)
        {
            theManagerLogger.Instance.Write(eLogType.INFO, "button1_Click::로그인서버 정보 얻어오기 실패\n");
            return;
        }

        // The team colour panel may never have been opened. Outside cup mode it is created here,
        // so SetData runs on it before the colour packet reads m_listTeamColorToSend.
        if (null == comTeamColorMain && !appUIMgr.Instance.m_flagWorldNationsCup) 
        {
            GameObject pTitleRes = (GameObject)appResMgr.Instance.GetResource("obj_TeamLineupTeamColorVer2", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            GameObject pTitleObj = NGUITools.AddChild(gobTeamColorPanel, pTitleRes);
            comTeamColorMain = pTitleObj.GetComponent<TeamLineUpTeamColor>();
        }

        if(null != comTeamColorMain) 
        {
			comTeamColorMain.SetData();
		}

		CPT_PLAYER_UB_RQ_TEAM_COLOR_SET PacketSendTeamColor = new CPT_PLAYER_UB_RQ_TEAM_COLOR_SET();
		PacketSendTeamColor.m_keyRoute = pLoginData.m_serialUser;
		// Colour indices go into the packet in list order.
		foreach( ushort index in m_pPlayerData.m_listTeamColorToSend )
		{
			PacketSendTeamColor.m_vecProtoTeamColor.Add( index );
			appLog.Log("팀컬러 저장 패킷 만들고 있다 : 팀컬러 인덱스 " + index);
		}
		theAppMain.Instance.m_client.Send2Server(PacketSendTeamColor, SERVER_TYPE.SERVER_Lobby);

        // 팀라인업 팀에 대한 정보를 수정하여 전송한다.
        long serial = 0;
		// Cup mode saves to the cup team's serial; the normal mode saves to the logged-in team's
		// serial.
		if (appUIMgr.Instance.m_flagWorldNationsCup)
        {
			serial = WncMgr.Instance.m_lTeamWorldcup;
		}
		else
		{
			serial = appDataMgr.Instance.m_pLoginData.m_serialTeam;
		}

		CPT_TEAM_UB_RQ_TACTICS_UPDATE sendPacket = new CPT_TEAM_UB_RQ_TACTICS_UPDATE();
        {
            sendPacket.m_keyRoute = pLoginData.m_serialUser;
            sendPacket.m_nTacticsIdx = 1;
            sendPacket.m_serialTeam = serial;
            // The packet takes the store's TacticsTeam; its player vector is emptied and rebuilt
            // below from m_dicPlayerTactics.
            sendPacket.m_stTacticsTeam = m_pPlayerData.TacticsTeam;

            sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Clear();

            Dictionary<eLocationPlayer, T_stTacticsPlayer> dicByLocation = new Dictionary<eLocationPlayer, T_stTacticsPlayer>();

            // Indexes the lineup by location. If two entries share a location, the later one in
            // dictionary order wins.
            foreach (KeyValuePair<long, T_stTacticsPlayer> kv in m_pPlayerData.m_dicPlayerTactics)
            {
                if (!dicByLocation.ContainsKey(kv.Value.m_eLocation))
                {
                    dicByLocation.Add(kv.Value.m_eLocation, kv.Value);
                }
                else
                {
                    dicByLocation[kv.Value.m_eLocation] = kv.Value;
                }
            }

            // One entry for each location from LOC_START up to, but not including, LOC_END, then
            // SUB_1 to SUB_7. The vector therefore has the same length and order whatever the
            // lineup, and empty locations get a blank entry with default detail.
            for (eLocationPlayer i = eLocationPlayer.LOC_START; i < eLocationPlayer.LOC_END; ++i)
            {
                T_stTacticsPlayer stTacP;
                if (!dicByLocation.TryGetValue(i, out stTacP))
                {
                    stTacP = new T_stTacticsPlayer();
                    stTacP.m_eLocation = i;
                    stTacP.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
                }
                else
                {
                    // Any negative serial is sent as -1.
                    if (stTacP.m_serialPlayer <= -1)
                    {
                        stTacP.m_serialPlayer = -1;
                    }
                }
                sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Add(stTacP);
            }

            for (eLocationPlayer i = eLocationPlayer.SUB_1; i <= eLocationPlayer.SUB_7; ++i)
            {
                T_stTacticsPlayer stTacP;
                if (!dicByLocation.TryGetValue(i, out stTacP))
                {
                    stTacP = new T_stTacticsPlayer();
                    stTacP.m_eLocation = i;
                    stTacP.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
                }
                else
                {
                    if (stTacP.m_serialPlayer <= -1)
                    {
                        stTacP.m_serialPlayer = -1;
                    }
                }
                sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Add(stTacP);
            }

            // This string only collects log text, written out once after the tactics packet is
            // sent.
            string logFilTacticsPlayer = "===============선수포메이션 보내는 정보==============";
            appLog.Log("=============== 선수포메이션 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayer ==============");
            for (int i = 0; i < sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Length(); ++i)
            {
                T_stTacticsPlayer stTactics = (T_stTacticsPlayer)sendPacket.m_stTacticsTeam.m_vecTacticsPlayer[i];

                appLog.LogWarning(stTactics.m_serialPlayer + " : " + stTactics.m_eLocation + " : " );
                logFilTacticsPlayer += "\n m_serialPlayer : " + stTactics.m_serialPlayer + " m_eLocation : " + stTactics.m_eLocation;
            }

            appLog.Log("===============팀전술 보내는 정보==============");
            appLog.Log("전술번호 : " + sendPacket.m_stTacticsTeam.m_indexTactics);
            appLog.Log("보내기정보 m_byTempo : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byTempo +
                "  m_byWidth : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byWidth +
                "  m_byPassDirectionWide : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byPassDirection +
                "  m_byDefenceLine : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byDefenceLine +
                "  m_byWasteTime : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byWasteTime +
                "  m_byOffsideTrap : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap);

            logFilTacticsPlayer += 
            "\n\nn =============== 팀전술 보내는 정보 sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail ==============" +
            "  \n m_byTempo : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byTempo +
            "  \n m_byWidth : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byWidth +
            "  \n m_byPassDirectionWide : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byPassDirection +
            "  \n m_byDefenceLine : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byDefenceLine +
            "  \n m_byWasteTime : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byWasteTime +
            "  \n m_byOffsideTrap : " + sendPacket.m_stTacticsTeam.m_stTacticsTeamDetail.byOffsideTrap;


            appLog.Log("===============개인팀전술 보내는 정보==============");
            logFilTacticsPlayer += "\n\n\n =============== 개인팀전술 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayer[index].m_stPlayerTacticsDetail ==============";
            for (int i = 0; i < sendPacket.m_stTacticsTeam.m_vecTacticsPlayer.Length(); ++i)
            {
                T_stTacticsPlayer stTactics = (T_stTacticsPlayer)sendPacket.m_stTacticsTeam.m_vecTacticsPlayer[i];

                appLog.LogWarning(stTactics.m_serialPlayer + " : " + stTactics.m_eLocation + " : " + "Dribble=" + stTactics.m_stPlayerTacticsDetail.byDribble + "LongShot=" + stTactics.m_stPlayerTacticsDetail.byLongShot + "PassType=" + stTactics.m_stPlayerTacticsDetail.byPassType + "ThroughPass=" + stTactics.m_stPlayerTacticsDetail.byThroughPass + "Cross=" + stTactics.m_stPlayerTacticsDetail.byCross + "Overlapping=" + stTactics.m_stPlayerTacticsDetail.byOverlapping + "Pressure=" + stTactics.m_stPlayerTacticsDetail.byPressure + "DefenceType=" + stTactics.m_stPlayerTacticsDetail.byDefenceType + "MarkingDistance=" + stTactics.m_stPlayerTacticsDetail.byMarkingDistance);

                logFilTacticsPlayer += "\n\n m_serialPlayer : " + stTactics.m_serialPlayer + " m_eLocation : " + stTactics.m_eLocation +
                    "\n Dribble=" + stTactics.m_stPlayerTacticsDetail.byDribble + 
                    "\n LongShot=" + stTactics.m_stPlayerTacticsDetail.byLongShot + 
                    "\n PassType=" + stTactics.m_stPlayerTacticsDetail.byPassType + 
                    "\n ThroughPass=" + stTactics.m_stPlayerTacticsDetail.byThroughPass + 
                    "\n Cross=" + stTactics.m_stPlayerTacticsDetail.byCross + 
                    "\n Overlapping=" + stTactics.m_stPlayerTacticsDetail.byOverlapping + 
                    "\n Pressure=" + stTactics.m_stPlayerTacticsDetail.byPressure + 
                    "\n DefenceType=" + stTactics.m_stPlayerTacticsDetail.byDefenceType + 
                    "\n MarkingDistance=" + stTactics.m_stPlayerTacticsDetail.byMarkingDistance;
            }


            sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll.Clear();

			// Each role is copied with zero serials dropped, and a role left with no players is
			// not sent. listRollSerial is reused across roles and cleared at the start of each.
			List<long> listRollSerial = new List<long>();
            foreach (KeyValuePair<ePlayerTacticsRoll, T_stTacticsPlayerRoll> kv in m_pPlayerData.m_dicTacticsPlayerRoll)
			{
				listRollSerial.Clear();

				T_stTacticsPlayerRoll stNew = new T_stTacticsPlayerRoll();
				stNew.m_ePlayerTacticsRoll = kv.Value.m_ePlayerTacticsRoll;
				for(int i = 0; i < kv.Value.m_vecSerialPlayers.Length();++i)
				{
					listRollSerial.Add((long)kv.Value.m_vecSerialPlayers[i]);
				}
				foreach(long player in listRollSerial)
				{
					if(player != 0)
					{
						stNew.m_vecSerialPlayers.Add(player);
					}
				}
                //기존 데이터는 모두 넣어주고 있어서 가변 데이터로 되어있는 팀 롤에 비어있는 정보까지 넣어 주더라..
                //그래서 비어있는 팀 롤은 처리 안해줌
				if(0 != stNew.m_vecSerialPlayers.Length())
				{
					sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll.Add(stNew);
				}
			}


            appLog.Log("===============선수지정 보내는 정보==============");
            logFilTacticsPlayer += "\n\n\n=============== 선수지정 보내는 정보 sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll[index].m_vecSerialPlayers[i] ==============";
            for (int i = 0; i < sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll.Length(); ++i)
            {
                T_stTacticsPlayerRoll stTacticsRoll = (T_stTacticsPlayerRoll)sendPacket.m_stTacticsTeam.m_vecTacticsPlayerRoll[i];

                appLog.Log("보내는 정보 타입 : " + stTacticsRoll.m_ePlayerTacticsRoll.ToString());

                for (int j = 0; j < stTacticsRoll.m_vecSerialPlayers.Length(); ++j)
                {
                    appLog.Log("보내는 정보 선수시리얼넘버 : " + stTacticsRoll.m_vecSerialPlayers[j].ToString());
                    logFilTacticsPlayer += "\n선수시리얼넘버 : " + stTacticsRoll.m_vecSerialPlayers[j].ToString();
                }
            }

            // m_bySendPacketCount grows once for each tactics or back number packet sent here; the
            // team colour packet does not add to it.
            m_pPlayerData.m_bySendPacketCount++;
            appLog.Log("CPT_TEAM_UB_RQ_TACTICS_UPDATE 보냄 m_serialTeam : " + sendPacket.m_serialTeam + " m_keyRoute : " + sendPacket.m_keyRoute);
            theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

            logFilTacticsPlayer += " \n\n\n m_serialTeam : " + sendPacket.m_serialTeam + " m_keyRoute : " + sendPacket.m_keyRoute;
            appLog.Log(logFilTacticsPlayer);

            dicByLocation.Clear();
        }

		CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE sendBackNumber = new CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE();
		sendBackNumber.m_keyRoute = pLoginData.m_serialUser;
		// Only back numbers that differ from m_dicPlayerInfoBacknumberOriginal, or that have no
		// original recorded, are sent. The packet is skipped when none changed.
		foreach(KeyValuePair<byte, T_stPlayerInfo> kv in m_pPlayerData.m_dicPlayerInfoBacknumber)
		{
			appLog.LogWarning("m_byUniformNumber : " + kv.Value.m_byUniformNumber + ",  m_serialPlayer : " + kv.Value.m_stPlayerInfoBasic.m_serialPlayer + ",  m_strPlayerName : " + kv.Value.m_stPlayerInfoBasic.m_strPlayerName);

			byte byOriginalBacknumber;
			if(m_pPlayerData.m_dicPlayerInfoBacknumberOriginal.TryGetValue(kv.Value.m_stPlayerInfoBasic.m_serialPlayer, out byOriginalBacknumber))
			{
				if(byOriginalBacknumber == kv.Value.m_byUniformNumber)
					continue;
			}
			T_stPlayerUniformNumber add = new T_stPlayerUniformNumber();
			add.m_byUniformNumber = kv.Value.m_byUniformNumber;
			add.m_serialPlayer = kv.Value.m_stPlayerInfoBasic.m_serialPlayer;
			appLog.Log("ADD !! m_byUniformNumber : " + kv.Value.m_byUniformNumber + ",  m_serialPlayer : " + kv.Value.m_stPlayerInfoBasic.m_serialPlayer + ",  m_strPlayerName : " + kv.Value.m_stPlayerInfoBasic.m_strPlayerName);
			sendBackNumber.m_vecPlayerUniformNumber.Add( add );
		}

        if (0 < sendBackNumber.m_vecPlayerUniformNumber.Length())
        {
            appLog.Log("CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE 보냄 : " + sendBackNumber.m_vecPlayerUniformNumber.Length());
            m_pPlayerData.m_bySendPacketCount++;
            theAppMain.Instance.m_client.Send2Server(sendBackNumber, SERVER_TYPE.SERVER_Lobby);
        }
    }

    // 확인 버튼 선택
    public void OKBtnClicked()
    {
        appLog.Log("OkBtnClicked");
		// Cup-only confirm, run when the selection panel exists. It compares the entry control end
		// date with server time through DateDiff with "s". A result of zero or less shows an alert
		// instead of confirming. Outside cup mode nothing happens.
		if (appUIMgr.Instance.m_flagWorldNationsCup && null != WncMgr.Instance.m_pWncSelectPlayer)
		{
			appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			if (pMainData != null)
			{
				double dTimeDiff = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), WncMgr.Instance.m_T_stWorldcupDate__Entry_Control.m_dateEnd);
                if (dTimeDiff <= 0.0)
                {
					appUIMgr.Instance.AttachPopupUI(gameObject, string.Empty, "$KeyString:UI_World_select_1", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
				}
				else
				{
					WncMgr.Instance.m_pWncSelectPlayer.OnClickOKBtn();
				}
			}
		}
    }

	// ex: select button
    void SelectPlayerBtnClicked()
    {
		// Forwards to the cup selection panel. It needs WncMgr.Instance.m_pWncSelectPlayer, which
		// NaviBtnClicked sets the first time tab 4 opens.
		if (appUIMgr.Instance.m_flagWorldNationsCup)
		{
			WncMgr.Instance.m_pWncSelectPlayer.OnClickSelectPlayerBtn();
		}
    }

    // 자동 배치
    private void ClickAutoLocation()
    {
        // Auto lineup runs as ClickAuto, which filters and ranks, then SetAutoLocation, which
        // places. Both are coroutines that yield every few items, so a large squad does not stall
        // one frame.
        StartCoroutine(ClickAuto());
    }

    /// <summary>
    /// Candidates for auto placement, filled by ClickAuto and sorted best first. SetAutoLocation
    /// removes each player it places.
    /// </summary>
    List<T_stPlayerInfo> listableAutoList = new List<T_stPlayerInfo>();
    /// <summary>
    /// Maps each slot location to its current occupant serial. ClickAuto clears it and
    /// SetAutoLocation fills it, dropping each slot once it is settled.
    /// </summary>
    Dictionary<eLocationPlayer, long> dic18 = new Dictionary<eLocationPlayer, long>();
    /// <summary>
    /// Players placed by the last auto run, each added once; emptied at the start of
    /// SetAutoLocation.
    /// </summary>
    public List<T_stPlayerInfo> listAutoList = new List<T_stPlayerInfo>();

	//프레임 60미만 끊김 문제로 코루틴으로 !
	//프레임 끊김을 해결하기 위해 30명의 프레임에 들어갈수 있는 최대 카운트 제한필요
    IEnumerator ClickAuto()
    {
		// The loading overlay stays up until SetAutoLocation hides it at the end of its run.
		appNetMgr.Instance.OnShowNetworkLoading(true, false);
		
		// Yields once per 15 items: the 16th increment exceeds nSearchMax, yields and resets the
		// count. With 30 players the filter loop yields once.
		int nSearchCount = 0, nSearchMax = 15;
		// All weights default to 1 and are replaced from auto formation table row 0 when that row
		// exists.
		float fAbilityWeight = 1.0f, fStaminaDefault = 1.0f, fStaminaWeight = 1.0f, fSatisfactionDefault = 1.0f, fSatisfactionWeight = 1.0f, fPosition = 1.0f, fPositionRelation= 1.0f, fPositionDiscord = 1.0f;
		
		hdTactcis_AutoFormation hdAuto = (hdTactcis_AutoFormation)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Tactics_AutoFormation, 0);
		if (hdAuto != null)
		{
			fAbilityWeight = hdAuto.m_fAbilityWeight;
			fStaminaDefault = hdAuto.m_fStaminaDefault;
			fStaminaWeight = hdAuto.m_fStaminaWeight;
			fSatisfactionDefault = hdAuto.m_fSatisfactionDefault;
			fSatisfactionWeight = hdAuto.m_fSatisfactionWeight;
			fPosition = hdAuto.m_fPosition;
			fPositionRelation = hdAuto.m_fPositionRelation;
			fPositionDiscord = hdAuto.m_fPositionDiscord;
		}

        appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        // Both work collections are cleared here rather than in SetAutoLocation, so dic18 is empty
        // when SetAutoLocation starts adding to it.
        listableAutoList.Clear();
        dic18.Clear();

        if (pPlayerData == null)
        {
            appLog.LogError("pPlayerData 없음.");
            yield break;
        }

        //순서대로 라이센스랑 컴페어 넣기 까지
        foreach (T_stPlayerInfo stPlayerData in pPlayerData.DicPlayerInfo.Values)
		{
			if (++nSearchCount > nSearchMax)
			{
				nSearchCount = 0;
				yield return null;
			}

            // Filters, in order: kind 1 only; contract end season not before the current season;
            // not in Switch status; fewer than 3 yellow cards and no red card; injury end date
            // already before server time.
            if (stPlayerData.m_ePlayerKind != ePlayerKind.ePlayerKind_1)
            { 
                continue;
            }
            if (stPlayerData.m_nContractEndSeason < pMainData.GetSerialSeason())
            {
                continue;
            }
            if (stPlayerData.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Switch)
            {
                continue;
            }
            if (3 <= stPlayerData.m_byYellowCardCount || 1 <= stPlayerData.m_byRedCardCount)
            {
                continue;
            }
            if (pMainData.GetServerMinidate() <= stPlayerData.m_stInjuryEndDate)
            {
                continue;
            }

            // Players who share m_indexOriginalPlayer through different licenses count as one.
            // Only the higher-scored copy stays a candidate.
            if (0 < stPlayerData.m_stPlayerInfoBasic.m_serialPlayer && 0 < stPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer)
            {
                hdLicensePlayer curlicensePlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, stPlayerData.m_stPlayerInfoBasic.m_indexLicensePlayer);

                T_stPlayerInfo ListInData = listableAutoList.Find
                    (
                        objA => 
                        {
                            hdLicensePlayer listlicensePlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, objA.m_stPlayerInfoBasic.m_indexLicensePlayer);
                            if(listlicensePlayer == null) {return false;}
                            if(listlicensePlayer.m_indexOriginalPlayer == curlicensePlayer.m_indexOriginalPlayer) {return true;}
                            return false;
                        }
                    );
                
                if (ListInData != null)
                {
                    float AAvgAbility = ListInData.m_stPlayerInfoBasic.m_fAvgAbility;
                    float AFitness = PlayerFunction.GetPlayerStamina(ListInData, pMainData.GetServerMinidate());

                    float ASatisfaction = PlayerFunction.GetPlayerSatisfaction(ListInData, pMainData.GetServerMinidate());

                    // Score = average ability × ability weight × (stamina + stamina default ×
                    // stamina weight + satisfaction + satisfaction default × satisfaction weight).
                    // With all weights 1, ability 70, stamina 80 and satisfaction 50, the score is
                    // 70 × (80 + 1 + 50 + 1) = 9240.
                    float AABRate = AAvgAbility * fAbilityWeight * (AFitness + fStaminaDefault * fStaminaWeight + (ASatisfaction + fSatisfactionDefault * fSatisfactionWeight));

                    float BAvgAbility = stPlayerData.m_stPlayerInfoBasic.m_fAvgAbility;
                    float FitnessB = PlayerFunction.GetPlayerStamina(stPlayerData, pMainData.GetServerMinidate());
                    float SatisfactionB = PlayerFunction.GetPlayerSatisfaction(stPlayerData, pMainData.GetServerMinidate());
                    float BABRate = BAvgAbility * fAbilityWeight * (FitnessB + fStaminaDefault * fStaminaWeight + (SatisfactionB + fSatisfactionDefault * fSatisfactionWeight));

                    // The newcomer replaces the listed copy only with a strictly higher score; on
                    // a tie, the earlier one stays.
                    if (AABRate < BABRate)
                    {
                        listableAutoList.Remove(ListInData);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // //list에 추가할때 location이라는게 1명만 set되서 일일이 날라오기 때문에 들어가 있는 값을 찾아서 Add 해줘여 한다
            // //따라서 listableAutoList에 넣기전 eLocationPlayer를 다시 셋팅해주는 과정
            T_stTacticsPlayer stTacticsPlayer;
            // Each candidate's location is reset from the current lineup, or to LOC_NONE when they
            // hold no slot, because SetAutoLocation exchanges players by these values.
            if (!m_pPlayerData.m_dicPlayerTactics.TryGetValue(stPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out stTacticsPlayer) )
                {
                    stPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer = eLocationPlayer.LOC_NONE;
                }
                else
                {
                     stPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer =  stTacticsPlayer.m_eLocation;
                }
                listableAutoList.Add(stPlayerData);
        }

        // With fewer eligible players than con_iMatchPlayers, an alert is shown and no slot
        // changes.
        if (MatchDefine.con_iMatchPlayers > listableAutoList.Count)
        {
			appUIMgr.Instance.AttachPopupUI(null,string.Empty, "$KeyString:UI_Autoselect_pop_2\n$KeyString:UI_Autoselect_pop_3", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
        }
        else
        {
			if (++nSearchCount > nSearchMax)
			{
				nSearchCount = 0;
				yield return null;
			}


			// Sorts best score first, so the passes that take the first fitting candidate, or the
			// first remaining one, take the strongest.
			listableAutoList.Sort(
                (objA, objB) =>
                {
                    float AAvgAbility = objA.m_stPlayerInfoBasic.m_fAvgAbility;
                    float AFitness = PlayerFunction.GetPlayerStamina(objA, pMainData.GetServerMinidate());
                    float ASatisfaction = PlayerFunction.GetPlayerSatisfaction(objA, pMainData.GetServerMinidate());
                    float AABRate = AAvgAbility * fAbilityWeight * (AFitness + fStaminaDefault * fStaminaWeight + (ASatisfaction + fSatisfactionDefault * fSatisfactionWeight));

                    float BAvgAbility = objB.m_stPlayerInfoBasic.m_fAvgAbility;
                    float BFitness = PlayerFunction.GetPlayerStamina(objB, pMainData.GetServerMinidate());
                    float BSatisfaction = PlayerFunction.GetPlayerSatisfaction(objB, pMainData.GetServerMinidate());
                    float BABRate = BAvgAbility * fAbilityWeight * (BFitness + fStaminaDefault * fStaminaWeight + (BSatisfaction + fSatisfactionDefault * fSatisfactionWeight));

                    if (AABRate > BABRate)
                    {
                        return -1;
                    }
                    else if (AABRate < BABRate)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                });

            // A players panel still showing is closed through its hide animation before placement
            // starts.
            if (null != comTeamLineUpFormationMain && comTeamLineUpFormationMain.isShowPlyers)
            {
                comTeamLineUpFormationMain.EndHidePlayersAni();
            }


            // SetAutoLocation runs as a separate coroutine; ClickAuto ends without waiting for it.
            StartCoroutine(SetAutoLocation());
        }
    }

    /// <summary>
    /// Fills starting slots, then bench slots, from the sorted candidates, three passes each. Two
    /// passes take the best candidate whose best three positions fit the slot; a last pass fills
    /// what is left with the best remaining candidate. Each placement exchanges the slot's occupant
    /// with the candidate in data and UI, then drops the slot from dic18 and the candidate from
    /// listableAutoList.
    /// </summary>
    IEnumerator SetAutoLocation()
    {
		int nSearchCount = 0, nSearchMax = 15;

        listAutoList.Clear();
        // Every pass walks a fresh copy of dic18, because dic18 changes inside the pass, and
        // changing a Dictionary during its own foreach throws InvalidOperationException.
        Dictionary<eLocationPlayer, long> dic18copy = new Dictionary<eLocationPlayer, long>();

		// Yields after every 15 iterations so a long list does not stall one frame. The same
		// nSearchCount carries on through every pass below.
		foreach (KeyValuePair<long, T_stTacticsPlayer> pair in m_pPlayerData.m_dicPlayerTactics)
        {
			// One counter is shared by all passes in this coroutine, so yields fall every 15
			// counted steps wherever they happen.
			if (++nSearchCount > nSearchMax)
			{
				nSearchCount = 0;
				yield return null;
			}

            //select_player 선택자가 아무도 없을때
            if (pair.Value.m_serialPlayer == 0)
            {
                yield break;
            }

            T_stPlayerInfo pPlayerInfo;
            if (!m_pPlayerData.DicPlayerInfo.TryGetValue(pair.Value.m_serialPlayer, out pPlayerInfo))
            {
                appLog.Log("m_pPlayerData.m_dicPlayerInfo 에서 선수를 찾을 수 없습니다.   m_serialPlayer : " + pair.Value.m_serialPlayer);
                continue;
            }

            // Only starting and bench slots go into dic18, keyed by location, and Add throws if
            // two tactics entries share a location.
            switch (GetLocationType(pair.Value.m_eLocation))
            {
                case E_LocationType.TOP11:
                {
                    //오토넣어주기 전 전체 선수리스트
                    dic18.Add(pair.Value.m_eLocation, pair.Value.m_serialPlayer);
                }
                break;
                case E_LocationType.SUB:
                {
                    //오토넣어주기 전 전체 선수리스트
                    dic18.Add(pair.Value.m_eLocation, pair.Value.m_serialPlayer);
                }
                break;
            }
        }

        dic18copy.Clear();
        dic18copy = new Dictionary<eLocationPlayer, long>(dic18);

        foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
        {
            if (GetLocationType(pos.Key) != E_LocationType.TOP11)
            {
                continue;
            }

                // The slot's position group, taken from its location, is compared with each
                // candidate's best three positions. E_WaringType.None is taken as a fit.
                UIDefineInfo.PositionType posType = UIDefineInfo.GetPositionType(pos.Key);
                
                for (int i = 0; i < listableAutoList.Count; ++i)
                {
					if (++nSearchCount > nSearchMax)
					{
						nSearchCount = 0;
						yield return null;
					}

					List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[i].m_stPosition);

                    //원하는 배치
                    UIDefineInfo.E_WaringType eWaringType = (UIDefineInfo.ComparePosition(posType, listPlayerPosType));

                    if (eWaringType == UIDefineInfo.E_WaringType.None)
                    {
                        //변경될 선수정보 변경
                        for (int j = 0; j < listableAutoList.Count; ++j)
                        {
                            // If the slot's current occupant is itself a candidate, they take over
                            // the incoming candidate's old location, so the two exchange places in
                            // the candidate data as well.
                            if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                            {
                                listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer;
                                break;
                            }
                        }


                        // If the incoming candidate came from another slot still waiting in dic18,
                        // that slot now records the old occupant. The filled slot leaves dic18, so
                        // no later pass touches it.
                        long storage = dic18[pos.Key];
                        if (dic18.ContainsKey(listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer))
                        {
                            dic18[listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
                        }
                        dic18.Remove(pos.Key);

                        // PlayerTacticsSwap gets the pair first; then PlayerSwap exchanges their
                        // UI entries through SwapAndUpdateUI, and team work is recounted.
                        UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        PlayerSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        UpdateUI_TeamWork();

                        if (!listAutoList.Contains(listableAutoList[i]))
                        {
                            listAutoList.Add(listableAutoList[i]);
                        }
                        // Removing at i and then breaking gives each slot exactly one player and
                        // stops the loop before the removal shifts later indices.
                        listableAutoList.RemoveAt(i);

                        break;
                    }
                }
        }

        dic18copy.Clear();
        dic18copy = new Dictionary<eLocationPlayer, long>(dic18);

        // Second fitting pass, with the same rule, over the starting slots still in dic18.
        foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
        {
            if (GetLocationType(pos.Key) != E_LocationType.TOP11)
            {
                continue;
            }

                UIDefineInfo.PositionType posType = UIDefineInfo.GetPositionType(pos.Key);
                
                for (int i = 0; i < listableAutoList.Count; ++i)
                {
					if (++nSearchCount > nSearchMax)
					{
						nSearchCount = 0;
						yield return null;
					}

                    List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[i].m_stPosition);

                    UIDefineInfo.E_WaringType eWaringType = UIDefineInfo.ComparePosition(posType, listPlayerPosType);
                    if (eWaringType == UIDefineInfo.E_WaringType.None)
                    {
                        //변경될 선수정보 변경
                        for (int j = 0; j < listableAutoList.Count; ++j)
                        {
                            if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                            {
                                listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer;
                                break;
                            }
                        }


                        long storage = dic18[pos.Key];
                        if (dic18.ContainsKey(listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer))
                        {
                            dic18[listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
                        }
                        dic18.Remove(pos.Key);

                        UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        PlayerSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        UpdateUI_TeamWork();

                        if (!listAutoList.Contains(listableAutoList[i]))
                        {
                            listAutoList.Add(listableAutoList[i]);
                        }
                        listableAutoList.RemoveAt(i);
                        break;
                    }
                }
        }

        //남은사람아무나 배치
        dic18copy.Clear();
        dic18copy = new Dictionary<eLocationPlayer, long>(dic18);


        foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
        {

            // Fallback: each remaining starting slot takes listableAutoList[0], the best remaining
            // candidate, fit or not. ClickAuto starts this only with at least con_iMatchPlayers
            // candidates, and each placement uses one of them.
            if (GetLocationType(pos.Key) != E_LocationType.TOP11)
            {
                continue;
            }

            //변경될 선수정보 변경
            for (int j = 0; j < listableAutoList.Count; ++j)
            {
				if (++nSearchCount > nSearchMax)
				{
					nSearchCount = 0;
					yield return null;
				}

				if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                {
                    listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer;
                    break;
                }
            }

            long storage = dic18[pos.Key];
            if (dic18.ContainsKey(listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer))
            {
                dic18[listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
            }
            dic18.Remove(pos.Key);

            UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
            PlayerSwap(storage, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
            UpdateUI_TeamWork();

            if (!listAutoList.Contains(listableAutoList[0]))
            {
                listAutoList.Add(listableAutoList[0]);
            }
            listableAutoList.RemoveAt(0);
        }

        // 서브 채우기
        {
            dic18copy.Clear();
            dic18copy = new Dictionary<eLocationPlayer, long>(dic18);

            foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
            {
                if (GetLocationType(pos.Key) != E_LocationType.SUB)
                {
                    continue;
                }
                // Bench slots ask for named groups: SUB_1 GK, SUB_2 DC, SUB_3 DL or DR, SUB_4 DM,
                // SUB_5 MC, SUB_6 AMC, AML or AMR, and SUB_7 ST. Repeated entries just check the
                // same group again.
                UIDefineInfo.PositionType[] posType = new UIDefineInfo.PositionType[3];

                switch (pos.Key)
                {
                    case eLocationPlayer.SUB_1:
                        posType[0] = UIDefineInfo.PositionType.GK;
                        posType[1] = UIDefineInfo.PositionType.GK;
                        posType[2] = UIDefineInfo.PositionType.GK;
                        break;
                    case eLocationPlayer.SUB_2:
                        posType[0] = UIDefineInfo.PositionType.DC;
                        posType[1] = UIDefineInfo.PositionType.DC;
                        posType[2] = UIDefineInfo.PositionType.DC;
                        break;
                    case eLocationPlayer.SUB_3:
                        posType[0] = UIDefineInfo.PositionType.DL;
                        posType[1] = UIDefineInfo.PositionType.DR;
                        posType[2] = UIDefineInfo.PositionType.DR;
                        break;
                    case eLocationPlayer.SUB_4:
                        posType[0] = UIDefineInfo.PositionType.DM;
                        posType[1] = UIDefineInfo.PositionType.DM;
                        posType[2] = UIDefineInfo.PositionType.DM;
                        break;
                    case eLocationPlayer.SUB_5:
                        posType[0] = UIDefineInfo.PositionType.MC;
                        posType[1] = UIDefineInfo.PositionType.MC;
                        posType[2] = UIDefineInfo.PositionType.MC;
                        break;
                    case eLocationPlayer.SUB_6:
                        posType[0] = UIDefineInfo.PositionType.AMC;
                        posType[1] = UIDefineInfo.PositionType.AML;
                        posType[2] = UIDefineInfo.PositionType.AMR;
                        break;
                    case eLocationPlayer.SUB_7:
                        posType[0] = UIDefineInfo.PositionType.ST;
                        posType[1] = UIDefineInfo.PositionType.ST;
                        posType[2] = UIDefineInfo.PositionType.ST;
                        break;
                }
                for (int i = 0; i < listableAutoList.Count; ++i)
                {
					List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[i].m_stPosition);

                    UIDefineInfo.E_WaringType eWaringType0 = UIDefineInfo.ComparePosition(posType[0], listPlayerPosType);

                    UIDefineInfo.E_WaringType eWaringType1 = UIDefineInfo.ComparePosition(posType[1], listPlayerPosType);

                    UIDefineInfo.E_WaringType eWaringType2 = UIDefineInfo.ComparePosition(posType[2], listPlayerPosType);

                    // A candidate fits a bench slot when any of its three groups compares None.
                    if (eWaringType0 == UIDefineInfo.E_WaringType.None ||
                        eWaringType1 == UIDefineInfo.E_WaringType.None ||
                        eWaringType2 == UIDefineInfo.E_WaringType.None)
                    {
                        //변경될 선수정보 변경
                        for (int j = 0; j < listableAutoList.Count; ++j)
                        {
							// In the bench passes, the yield counter advances only inside the
							// occupant search, not for each candidate checked.
							if (++nSearchCount > nSearchMax)
							{
								nSearchCount = 0;
								yield return null;
							}
							if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                            {
                                listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer;
                                break;
                            }
                        }


                        long storage = dic18[pos.Key];
                        if (dic18.ContainsKey(listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer))
                        {
                            dic18[listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
                        }
                        dic18.Remove(pos.Key);

                        UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        PlayerSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        UpdateUI_TeamWork();

                        if (!listAutoList.Contains(listableAutoList[i]))
                        {
                            listAutoList.Add(listableAutoList[i]);
                        }
                        listableAutoList.RemoveAt(i);

                        break;
                    }
                }
            }
            dic18copy.Clear();
            dic18copy = new Dictionary<eLocationPlayer, long>(dic18);


            // Second bench pass, same rule, over the bench slots still in dic18.
            foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
            {
                if (GetLocationType(pos.Key) != E_LocationType.SUB)
                {
                    continue;
                }
                UIDefineInfo.PositionType[] posType = new UIDefineInfo.PositionType[3];

                switch (pos.Key)
				{
					case eLocationPlayer.SUB_1:
						posType[0] = UIDefineInfo.PositionType.GK;
						posType[1] = UIDefineInfo.PositionType.GK;
						posType[2] = UIDefineInfo.PositionType.GK;
						break;
					case eLocationPlayer.SUB_2:
						posType[0] = UIDefineInfo.PositionType.DC;
						posType[1] = UIDefineInfo.PositionType.DC;
						posType[2] = UIDefineInfo.PositionType.DC;
						break;
					case eLocationPlayer.SUB_3:
						posType[0] = UIDefineInfo.PositionType.DL;
						posType[1] = UIDefineInfo.PositionType.DR;
						posType[2] = UIDefineInfo.PositionType.DR;
						break;
					case eLocationPlayer.SUB_4:
						posType[0] = UIDefineInfo.PositionType.DM;
						posType[1] = UIDefineInfo.PositionType.DM;
						posType[2] = UIDefineInfo.PositionType.DM;
						break;
					case eLocationPlayer.SUB_5:
						posType[0] = UIDefineInfo.PositionType.MC;
						posType[1] = UIDefineInfo.PositionType.MC;
						posType[2] = UIDefineInfo.PositionType.MC;
						break;
					case eLocationPlayer.SUB_6:
						posType[0] = UIDefineInfo.PositionType.AMC;
						posType[1] = UIDefineInfo.PositionType.AML;
						posType[2] = UIDefineInfo.PositionType.AMR;
						break;
					case eLocationPlayer.SUB_7:
						posType[0] = UIDefineInfo.PositionType.ST;
						posType[1] = UIDefineInfo.PositionType.ST;
						posType[2] = UIDefineInfo.PositionType.ST;
						break;
				}

                for (int i = 0; i < listableAutoList.Count; ++i)
                {
					List<UIDefineInfo.PositionType> listPlayerPosType = UIDefineInfo.ConvertBest3Position(listableAutoList[i].m_stPosition);

                    UIDefineInfo.E_WaringType eWaringType0 = UIDefineInfo.ComparePosition(posType[0], listPlayerPosType);

                    UIDefineInfo.E_WaringType eWaringType1 = UIDefineInfo.ComparePosition(posType[1], listPlayerPosType);

                    UIDefineInfo.E_WaringType eWaringType2 = UIDefineInfo.ComparePosition(posType[2], listPlayerPosType);

                    if (eWaringType0 == UIDefineInfo.E_WaringType.None ||
                        eWaringType1 == UIDefineInfo.E_WaringType.None ||
                        eWaringType2 == UIDefineInfo.E_WaringType.None)
                    {
                        //변경될 선수정보 변경
                        for (int j = 0; j < listableAutoList.Count; ++j)
                        {
							if (++nSearchCount > nSearchMax)
							{
								nSearchCount = 0;
								yield return null;
							}
							if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                            {
                                listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer;
                                break;
                            }
                        }


                        long storage = dic18[pos.Key];
                        if (dic18.ContainsKey(listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer))
                        {
                            dic18[listableAutoList[i].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
                        }
                        dic18.Remove(pos.Key);

                        UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        PlayerSwap(storage, listableAutoList[i].m_stPlayerInfoBasic.m_serialPlayer);
                        UpdateUI_TeamWork();

                        if (!listAutoList.Contains(listableAutoList[i]))
                        {
                            listAutoList.Add(listableAutoList[i]);
                        }
                        listableAutoList.RemoveAt(i);

                        break;
                    }
                }
            }

            dic18copy.Clear();
            dic18copy = new Dictionary<eLocationPlayer, long>(dic18);

            // Last fallback, with no type filter: every slot still in dic18 takes the best
            // remaining candidate.
            foreach (KeyValuePair<eLocationPlayer, long> pos in dic18copy)
            {

                //변경될 선수정보 변경
                for (int j = 0; j < listableAutoList.Count; ++j)
                {
					if (++nSearchCount > nSearchMax)
					{
						nSearchCount = 0;
						yield return null;
					}
					if (listableAutoList[j].m_stPlayerInfoBasic.m_serialPlayer == dic18[pos.Key])
                    {
                        listableAutoList[j].m_stPlayerInfoBasic.m_eLocationPlayer = listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer;
                        break;
                    }
                }


                long storage = dic18[pos.Key];
                if (dic18.ContainsKey(listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer))
                {
                    dic18[listableAutoList[0].m_stPlayerInfoBasic.m_eLocationPlayer] = dic18[pos.Key];
                }
                dic18.Remove(pos.Key);

                UIDefineInfo.PlayerTacticsSwap(storage, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
                PlayerSwap(storage, listableAutoList[0].m_stPlayerInfoBasic.m_serialPlayer);
                UpdateUI_TeamWork();

                if (!listAutoList.Contains(listableAutoList[0]))
                {
                    listAutoList.Add(listableAutoList[0]);
                }
                listableAutoList.RemoveAt(0);
            }
        }

        // After all exchanges, the formation view's player list is rebuilt once and the loading
        // overlay from ClickAuto is removed.
        if (null != comTeamLineUpFormationMain) 
        {
            comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().MakeList();
        }
		appNetMgr.Instance.OnHideNetworkLoading();
    }

    // 세부전술 저장
    private void SaveDetailTactics()
    {
        // Buffer layout: the TacticsOptionChange byte; then, for each of the 6 team options, three
        // bytes (TEAM_DATA, option index, value); then, for each lineup entry found in the match
        // team, nine triples (match player index, option index, value). With 11 matched players
        // that is 1 + 18 + 11 × 27 = 316 bytes.
        CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS sendPacket = new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS();
        sendPacket.m_buffer.Add((byte)E_MatchRequestTacticsType.TacticsOptionChange);

        T_stTacticsTeamDetail stTeamTacticsDetail = m_pPlayerData.TacticsTeam.m_stTacticsTeamDetail;

        for (int i = 0; i < 6; ++i)
        {
            sendPacket.m_buffer.Add((byte)E_MatchPosition.TEAM_DATA);
            sendPacket.m_buffer.Add((byte)i);
            byte value = 0;
            // The option index i is cast to E_MatchDetailTacticsTeamType, so 0 to 5 must line up
            // with the six cases; an index without a case sends 0.
            switch ((E_MatchDetailTacticsTeamType)i)
            {
                case E_MatchDetailTacticsTeamType.DefenceLine:
                    value = stTeamTacticsDetail.byDefenceLine;
                    break;
                case E_MatchDetailTacticsTeamType.PassDirection:
                    value = stTeamTacticsDetail.byPassDirection;
                    break;
                case E_MatchDetailTacticsTeamType.OffsideTrap:
                    value = stTeamTacticsDetail.byOffsideTrap;
                    break;
                case E_MatchDetailTacticsTeamType.WasteTime:
                    value = stTeamTacticsDetail.byWasteTime;
                    break;
                case E_MatchDetailTacticsTeamType.Width:
                    value = stTeamTacticsDetail.byWidth;
                    break;
                case E_MatchDetailTacticsTeamType.AttackTempo:
                    value = stTeamTacticsDetail.byTempo;
                    break;
            }
            appLog.LogError((E_MatchDetailTacticsTeamType)i + " " + value);
            sendPacket.m_buffer.Add(value);
       }

        // Lineup entries are matched to match players whose m_lPlayerID equals the tactics serial;
        // an entry with no match adds nothing.
        IEnumerator enumTactics = m_pPlayerData.m_dicPlayerTactics.Keys.GetEnumerator();

        // A missing match team returns without sending anything, even though the team options are
        // already in the buffer.
        int index = MatchDataMgr.Instance.GetMyTeamIndex();
        S_MatchTeam[] matchTeam = MatchDataMgr.Instance.m_MatchTeam;

        if (matchTeam == null)
        {
            return;
        }

        while (enumTactics.MoveNext())
        {
            T_stTacticsPlayer stTacticsPlayer = m_pPlayerData.m_dicPlayerTactics[(long)enumTactics.Current];

            for(int i = 0; i < matchTeam[index].m_stPlayerInfo.Length; ++i)
            {
                S_MatchPlayerInfo stPlayerInfo = matchTeam[index].m_stPlayerInfo[i];
                
                if (stPlayerInfo.m_lPlayerID == stTacticsPlayer.m_serialPlayer)
                {
                    for(int j = 0; j < 9; ++j)
                    {
                        sendPacket.m_buffer.Add((byte)i);
                        sendPacket.m_buffer.Add((byte)j);
                        byte value = 0;
                        // Player option j, from 0 to 8, is cast to E_MatchDetailTacticsPlayerType.
                        // The PassLength case carries byPassType.
                        switch((E_MatchDetailTacticsPlayerType)j)
                        {
                            case E_MatchDetailTacticsPlayerType.PassLength:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byPassType;
                                break;
                            case E_MatchDetailTacticsPlayerType.Dribble:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byDribble;
                                break;
                            case E_MatchDetailTacticsPlayerType.LongShot:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byLongShot;
                                break;
                            case E_MatchDetailTacticsPlayerType.ThroughPass:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byThroughPass;
                                break;
                            case E_MatchDetailTacticsPlayerType.Overlapping:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byOverlapping;
                                break;
                            case E_MatchDetailTacticsPlayerType.Cross:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byCross;
                                break;
                            case E_MatchDetailTacticsPlayerType.PressureRange:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byPressure;
                                break;
                            case E_MatchDetailTacticsPlayerType.DefenceType:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byDefenceType;
                                break;
                            case E_MatchDetailTacticsPlayerType.Marking:
                                value = stTacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance;
                                break;
                        }
                        appLog.LogError(i + " " + (E_MatchDetailTacticsPlayerType)j + " " + value);
                        sendPacket.m_buffer.Add(value);
                    }
                    // Stops at the first match player with that ID.
                    break;
                }
            }
        }

        appLog.LogError("버퍼 사이즈 " + sendPacket.m_buffer.Length());
        appLog.LogError("시리얼 : " + MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute);

        // Routed by the match identity and sent to the match engine with its engine id. The
        // TacticsOptionChange receive check is set to false just before sending.
        sendPacket.m_keyRoute = MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute;
        sendPacket.m_keyMatch = MatchDataMgr.Instance.m_stMatchIdentify.m_keyMatchKey;
        sendPacket.m_nBuffSize = sendPacket.m_buffer.Length();

        MatchDataMgr.Instance.SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType.TacticsOptionChange, false);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchEngine, MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId);
    }

    // 롤 정보 저장
    private void SaveRollInfo()
    {
    }

    // 포메이션 저장
    private void SaveFormation()
    {
        // 완료시 적용
        byte[] bytes = new byte[22];
        // Two bytes per starter i: byte 2i holds an index into DicPlayerInfo's value order, and
        // byte 2i + 1 holds a lineup location.
        for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
        {
            // A location above 100 is a bench slot, and 90 is subtracted to get the index written.
            // A player at SUB_1 (101) writes 11, and the second byte is then the location of the
            // player at list index 11.
            if ((int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer) > 100)
            {
                byte location = (byte)((int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer) - 90);
                bytes[i * 2] = location;
                bytes[i * 2 + 1] = (byte)(int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[location].m_stPlayerInfoBasic.m_serialPlayer);
            }
            else
            {
                // A player in a starting slot writes their own list index i.
                bytes[i * 2] = (byte)i;
                bytes[i * 2 + 1] = (byte)(int)UIDefineInfo.GetPlayerTacticsLocation(m_pPlayerData.DicPlayerInfo.Values.ToList()[i].m_stPlayerInfoBasic.m_serialPlayer);
            }
        }

        // S_MatchFormation is built from these pairs; the loop after it only logs each position.
        S_MatchFormation formation = new S_MatchFormation(bytes);
        for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
        {
            S_Position pos = formation.GetLocaction((byte)i);
            appLog.LogError(pos.OriginalIdx + "  " + pos.Location);
        }

        // 완료시 적용
        CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS sendPacket = new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS();
        byte[] getArryByte = new byte[22];
        getArryByte = formation.GetArryByte();
        // The FormationChange type byte comes first, followed by the formation's own byte form.
        sendPacket.m_buffer.Add((byte)E_MatchRequestTacticsType.FormationChange);
        foreach (byte item in getArryByte)
        {
            sendPacket.m_buffer.Add(item);
            appLog.LogError(item);
        }
        appLog.LogError("버퍼 사이즈 " + sendPacket.m_buffer.Length());
        appLog.LogError("시리얼 : " + MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute);

        sendPacket.m_keyRoute = MatchDataMgr.Instance.m_stMatchIdentify.m_lMatchRoute;
        sendPacket.m_keyMatch = MatchDataMgr.Instance.m_stMatchIdentify.m_keyMatchKey;
        sendPacket.m_nBuffSize = sendPacket.m_buffer.Length();

        // SetAllTacticsPacketReceiveOK resets every check before FormationChange alone is set to
        // false. SaveDetailTactics, called next by SaveBtnClicked, then sets TacticsOptionChange
        // to false too.
        MatchDataMgr.Instance.SetAllTacticsPacketReceiveOK();
        MatchDataMgr.Instance.SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType.FormationChange, false);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchEngine, MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId);
    }

    #region Generator
    /// <summary>
    /// Top tab handler. It records the tab and switches the bottom menu, creates the panels for
    /// tabs 1 and 4 on first use, then picks the help page for tabs 0 and 1. val must be a boxed
    /// int.
    /// </summary>
    void NaviBtnClicked(object val)
    {
		appLog.Log( "팀라인업 네비 클릭 : " + val + " appUIMgr.Instance.m_flagWorldNationsCup : " + appUIMgr.Instance.m_flagWorldNationsCup );
        int n32Val = (int)val;
        m_nSetNavigationTab = n32Val;
        comBottomMenu.ChangeBottomMenu(n32Val);

        switch (n32Val)
        {
            case 0: // 선수
                // Tab 0 closes the formation view's players panel and shows its basic items, when
                // that view exists.
                if(null != comTeamLineUpFormationMain)
                {
                    comTeamLineUpFormationMain.EndHidePlayersAni();
                    comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().SetBasicItem();
                }
                break;
            case 1:
                // The back number panel is loaded from Resources on the first visit and kept
                // afterwards.
                if (null == comBacknumberChange)
                {
                    GameObject pTitleRes = (GameObject)Resources.Load("Prefabs/11_Squad/pfb_SquadBacknumberChange");
                    GameObject pTitleObj = NGUITools.AddChild(gobBacknumberChangePanel, pTitleRes);
                    comBacknumberChange = pTitleObj.GetComponent<TeamLineUpBacknumberChange>();
                    comBacknumberChange.SetData();
                    comBacknumberChange.UpdateUI_TopLeft();
                }
                break;
            case 2:
                break;
            case 4:
                // The cup's fifth tab: the coach's choice of players, made once in the tab's own
                // panel, whose first search asks for the nation's players of every position and grade.
                if (null == m_pWncSelectPlayerObj)
                {
                    m_pWncSelectPlayerObj = NGUITools.AddChild(m_pWncTopNaviBase.arrGobContents[4], (GameObject)appResMgr.Instance.GetResource("07_WorldNationsCup/obj_WncSelectPlayer", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct));
                    WncMgr.Instance.m_pWncSelectPlayer = m_pWncSelectPlayerObj.GetComponent<WncSelectPlayer>();
                    WncMgr.Instance.m_pWncSelectPlayer.m_pWncSelectPlayerFilter.SendFilterData();
                }
                // Tab 4 switches the bottom buttons to the cup set each time it is shown.
                comBottomMenu.SetBottomBtnTypeWnc(true);
                break;
        }

        switch (n32Val)
        {
            case 0:
                // The help page follows the listed player kind; other tabs keep the previous help
                // type.
                if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1) {
                    UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Squad;
                } else
                if (eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2) {
                    UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Squad_2;    
                }
                break;
            case 1:
                UITopStateIcon.UIHelpType = eUIHelpType.Help_TeamLineUp_Formation;
                break;
        }
    }

    private IEnumerator ConnectChild(GameObject gobParent, GameObject gobChild)
    {
        // Waits one frame, then moves gobChild under gobParent on the parent's layer at local
        // origin.
        yield return null;
        gobChild.layer = gobParent.layer;
        gobChild.transform.parent = gobParent.transform;
        gobChild.transform.localPosition = Vector3.zero;
    }

    #endregion

    // 로스터 플러스 버튼
    void PlussBtnClicked()
    {
        appLog.Log("PlussBtnClicked!! ");
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        if (pMainData == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        // Builds the two options of the extension popup: a roster size increase, priced from the
        // current max count, and a stamina refill for all players. A price of zero or less for the
        // first option is stored as 0.
        List<ExtentionPopupType> listExtentionPopupInfo = new List<ExtentionPopupType>();

        ExtentionPopupType stPopupInfo = new ExtentionPopupType();
        stPopupInfo.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
        stPopupInfo.eTitleType = UIPlayerExtentionContent.TITLETYPE.EXTEND_TEAM;
        stPopupInfo.m_vPos = new Vector3(108.0f, -74.0f, -10.0f);
        stPopupInfo.m_lMoneyValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerMaxCount_Increase, pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount, 0f, 0f, 0f);
        appLog.Log("eCashUseType_PlayerMaxCount_Increase : "+stPopupInfo.m_lMoneyValue);
        if (0 >= stPopupInfo.m_lMoneyValue)
        {
            stPopupInfo.m_lMoneyValue = 0;
        }

        listExtentionPopupInfo.Add(stPopupInfo);

            stPopupInfo = new ExtentionPopupType();
        stPopupInfo.eMoneyType = UIPlayerExtentionContent.MONEYTYPE.GAMECASH;
        stPopupInfo.eTitleType = UIPlayerExtentionContent.TITLETYPE.RESTOREALL_TEAM;
        stPopupInfo.m_vPos = new Vector3(351.0f, -74.0f, -10.0f);
        
        stPopupInfo.m_lMoneyValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Stamina_RecoveryAll, 0f, 0f, 0f, 0f);
        
        listExtentionPopupInfo.Add(stPopupInfo);

        // The option list on appUIMgr is replaced, not appended to, so the popup sees only these
        // two options.
        if (null != appUIMgr.Instance.m_ltExtentionPopupInfo)
        {
            appUIMgr.Instance.m_ltExtentionPopupInfo.Clear();
            appUIMgr.Instance.m_ltExtentionPopupInfo = null;
        }
        appUIMgr.Instance.m_ltExtentionPopupInfo = new List<ExtentionPopupType>();
        appUIMgr.Instance.m_ltExtentionPopupInfo = listExtentionPopupInfo;
        
        GameObject pParent;
        GameObject pRes;
        GameObject pObj;

        // The popup is created under root_UI, found by name, and renamed pfb_PlayerExtention_Team,
        // the name Update's back key handling looks for.
        pParent = GameObject.Find("root_UI");
        pRes = (GameObject)Resources.Load("prefabs/pfb_PlayerExtention");
        pObj = NGUITools.AddChild(pParent, pRes);
        pObj.name = "pfb_PlayerExtention_Team";
    }

    public void PlayerMaxCount_IncreaseClicked()
    {
		// The roster cannot be extended in cup mode.
		if (appUIMgr.Instance.m_flagWorldNationsCup) 
			return;
        appLog.Log("PlayerExtendClicked!!");
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pMainData == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        int n32NumberInitMax = (int)theManagerBaseData.Instance.Method.GetConfigValue("MyPlayerSlotMaxCount");

        // If the limit already equals the MyPlayerSlotMaxCount config value, an alert is shown and
        // nothing is bought.
        if (n32NumberInitMax == pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount)
        {
            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_PlyerList_Pop_2", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            return;
        }

        int n32CashValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_PlayerMaxCount_Increase, pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount, 0f, 0f, 0f);

        // A negative price from GetCashUse shows a failure alert. Otherwise a cash confirm popup
        // is set to call SendPacket_PlayerMaxCount_Increase on this object by name.
        if (0 > n32CashValue)
        {
            appUIMgr.Instance.AttachPopupUI(null,string.Empty,"Fail : n32CashValue = " + n32CashValue,null,string.Empty,null,string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
        }
        else
        {
            appUIMgr.Instance.AttachPopupCashUI(null, string.Empty, "$KeyString:UI_PlyerList_Pop_4", "$KeyString:UI_TEXT_pop_83", n32CashValue, gameObject, "SendPacket_PlayerMaxCount_Increase", true);
        }
    }

    private void SendPacket_PlayerMaxCount_Increase()
    {
        appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pLoginData == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();

        // Only the use type distinguishes this request; parameter and player serial go out as 0.
        sendPacket.m_keyRoute = pLoginData.m_serialUser;
        sendPacket.m_eCashUseType = eCashUseType.eCashUseType_PlayerMaxCount_Increase;
        sendPacket.m_fParam = 0f;
        sendPacket.m_serialPlayer = 0;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log("m_eCashUseType : " + sendPacket.m_eCashUseType + "  m_fParam : " + sendPacket.m_fParam);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

    }

    public void RecvPacket_PlayerMaxCount_Increase(CPT_CASH_UB_RS_USE_COMM packetRecv)
    {
        appLog.Log("TeamLineUp::RecvPacket_PlayerMaxCount_Increase()");
        appLog.LogWarning("선수단 확장 :: m_eCashUseType : " + packetRecv.m_eCashUseType + "   m_fResultParam : " + packetRecv.m_fResultParam  +  "   m_keyRoute : " + packetRecv.m_keyRoute  + "   m_nUseCash : " + packetRecv.m_nUseCash);

        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

        if (pMainData == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        // The server's result parameter is added to the roster limit, and the cash used is taken
        // from cash, so a result of 5 on a limit of 30 gives 35. Convert.ToInt32 rounds a
        // fractional value to the nearest whole number, halves to even.
        pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount += Convert.ToInt32(packetRecv.m_fResultParam);
		
        pMainData.m_stMainInfo.m_stMyTeam.m_n64Cash -= Convert.ToInt32(packetRecv.m_nUseCash);

        // Only the counts label is redrawn.
        UpdateUI_TeamMembersTopLeft_Value();
    }

    // 체력전체회복
    public void PlayerStatminaRecoveyAllClicked()
    {
        appLog.Log("PlayerStatminaRecoveyAllClicked");
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pMainData == null)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if (pPlayerData == null)
        {
            appLog.LogError("appDataPlayer 정보 얻어오기 실패");
            return;
        }

        bool bAddTrainMember = false;
        // Any player whose stamina is not 100 makes the refill worth offering; with everyone at
        // 100, an info alert is shown instead.
        for (int i = 0; i < pPlayerData.DicPlayerInfo.Values.ToList().Count; ++i)
        {
            if(UIDefineInfo.GetPlayerStamina(pPlayerData.DicPlayerInfo.Values.ToList()[i]) != 100)
            {
                bAddTrainMember = true;
            }
        }

        if(bAddTrainMember)
        {
            int n32CashValue = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Stamina_RecoveryAll, 0f, 0f, 0f, 0f);
            if (0 > n32CashValue)
            {
                appUIMgr.Instance.AttachPopupUI(null, string.Empty, "Fail : n32CashValue = " + n32CashValue, null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }

            appUIMgr.Instance.AttachPopupCashUI(null, string.Empty, "$KeyString:UI_TEXT_pop_156", "$KeyString:UI_TEXT_pop_83", n32CashValue, gameObject, "SendPacket_Stamina_RecoveryAll", true);
        }
        else
        {
            appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_158", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
        }
    }

    private void SendPacket_Stamina_RecoveryAll()
    {
        appLog.Log("SendPacket_Stamina_RecoveryAll()");
        appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pLoginData == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();

        sendPacket.m_keyRoute = pLoginData.m_serialUser;
        sendPacket.m_eCashUseType = eCashUseType.eCashUseType_Stamina_RecoveryAll;
        sendPacket.m_fParam = 0f;
        sendPacket.m_serialPlayer = 0;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log("m_eCashUseType : " + sendPacket.m_eCashUseType + "  m_fParam : " + sendPacket.m_fParam);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    public void ChangeTeamMembersViewType(UIDefineInfo.eTeamMembersViewType type = UIDefineInfo.eTeamMembersViewType.None)
    {
        // Passing None keeps the stored view type and applies it again.
        if (type != UIDefineInfo.eTeamMembersViewType.None)
        {
            m_eTeamMembersViewType = type;
        }

        bool bSuccess = true;

        // The Statistic view needs a record for each listed player. Missing ones get an empty
        // placeholder and are requested, and the view does not switch in this call.
        if (m_eTeamMembersViewType == UIDefineInfo.eTeamMembersViewType.Statistic)
        {
            List<long> list = new List<long>();

            appDataRecord pPlayerRecordData = (appDataRecord)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);
            if (pPlayerRecordData == null)
            {
                appLog.LogError("pPlayerRecordData 정보가 없습니다.");
                return;
            }

            for (int i = 0; i < gobTeamMembersListGrid.transform.childCount; ++i)
            {
                Transform trans = gobTeamMembersListGrid.transform.GetChild(i);
                TeamMembersItem item = trans.GetChild(0).GetComponent<TeamMembersItem>();
                if (!pPlayerRecordData.m_dicPlayerRecord.ContainsKey(item.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer))
                {
                    appCommon.PlayerInfoRecord newRecord = new appCommon.PlayerInfoRecord();
                    pPlayerRecordData.m_dicPlayerRecord.Add(item.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, newRecord);
                    list.Add(item.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
                }
            }

            if (list.Count > 0)
            { 
                SendRecordPacket(list);
                bSuccess = false;
            }
        }

        else if (m_eTeamMembersViewType == UIDefineInfo.eTeamMembersViewType.Transfer)
        {
            // The Transfer view needs market info for each listed player. If any is missing,
            // placeholders are added and the whole market list is requested; again the view does
            // not switch now.
            appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (pPlayerData == null)
            {
                appLog.LogError("appDataPlayer 정보가 없습니다.");
                return;
            }

            for (int i = 0; i < gobTeamMembersListGrid.transform.childCount; ++i)
            {
                Transform trans = gobTeamMembersListGrid.transform.GetChild(i);
                TeamMembersItem item = trans.GetChild(0).GetComponent<TeamMembersItem>();
                if (!pPlayerData.m_dicSimpleTransferInfo.ContainsKey(item.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer))
                {
                    T_stPlayerMarketInfo stMarketInfo = new T_stPlayerMarketInfo();
                    pPlayerData.m_dicSimpleTransferInfo.Add(item.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer, stMarketInfo);
                    bSuccess = false;
                }
            }

            if (!bSuccess)
            {
                appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                if (pLoginData == null)
                {
                    appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
                    return;
                }

                appLog.Log("CPT_PLAYER_UB_RQ_LIST_MARKET_INFO 패킷 보냄 !! ");
                CPT_PLAYER_UB_RQ_LIST_MARKET_INFO sendMarketPacket = new CPT_PLAYER_UB_RQ_LIST_MARKET_INFO();
                sendMarketPacket.m_keyRoute = pLoginData.m_serialUser;
                theAppMain.Instance.m_client.Send2Server(sendMarketPacket, SERVER_TYPE.SERVER_Lobby);
            }
        }

        // When nothing was missing, the header and every row switch view, except rows of players
        // with invalid status.
        if (bSuccess)
        {
            comTeamMemberTopView.ChangeView(m_eTeamMembersViewType);

            for (int i = 0; i < gobTeamMembersListGrid.transform.childCount; ++i)
            {
                Transform trans = gobTeamMembersListGrid.transform.GetChild(i);
                TeamMembersItem item = trans.GetChild(0).GetComponent<TeamMembersItem>();

                if (item.m_pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Invalid)
                {
                    continue;
                }

                item.ChangeView(m_eTeamMembersViewType);
            }
        }
    }

    void SendRecordPacket(List<long> plist)
    {
        string xml;


        // Builds <root><ARRAY_PLAYER> with one <P sp="serial"/> per serial, so serials 11 and 12
        // give two P elements under ARRAY_PLAYER.
        XmlDocument doc = new XmlDocument();
        XmlNode rootNode = doc.CreateElement(string.Empty, "root", string.Empty);
        doc.AppendChild(rootNode);

        XmlElement arrayElement = doc.CreateElement(string.Empty, "ARRAY_PLAYER", string.Empty);
        foreach (long value in plist)
        {
            XmlElement child = doc.CreateElement("P");
            arrayElement.AppendChild(child);
            child.SetAttribute("sp", value.ToString());
        }
        doc.DocumentElement.AppendChild(arrayElement);


        xml = string.Empty;
        // StringWriter collects the text, and the XmlWriter is flushed before reading, so the
        // whole document is in the builder.
        using (var stringWriter = new StringWriter())
            using (XmlWriter xmlTextWriter = XmlWriter.Create(stringWriter))
            {
                doc.WriteTo(xmlTextWriter);
                xmlTextWriter.Flush();
                xml = stringWriter.GetStringBuilder().ToString();
            }
        appLog.LogWarning(xml);

        appDataLogin pLoginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }
        appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RECORD 패킷 보냄 : " + plist.Count);
        CPT_STATISTICS_UB_RQ_PLAYER_RECORD sendPacket = new CPT_STATISTICS_UB_RQ_PLAYER_RECORD();
        sendPacket.m_keyRoute = pLoginData.m_serialUser;
        sendPacket.m_xmlPlayers = xml;
        // The XML goes in the statistics request, marked for the current season.
        sendPacket.m_byIsCurrentSeason = 1;
        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    public void ChangeFormationType(UIDefineInfo.eFormationType type)
    {
        // Gives the new formation's locations, in m_dicPlayerTactics order, to the first
        // con_iStarterPlayers entries whose location is not above LOC_END, then moves and redraws
        // each one's marker. listLocation needs at least that many items, and every moved serial
        // needs an entry in m_dicUpdateUI.
        List<eLocationPlayer> listLocation = UIDefineInfo.GetFormationType(type);
        int nIndex = 0;
        foreach (KeyValuePair<long, T_stTacticsPlayer> kv in m_pPlayerData.m_dicPlayerTactics)
        {
            if (MatchDefine.con_iStarterPlayers == nIndex)
            {
                break;
            }

            if (kv.Value.m_eLocation > eLocationPlayer.LOC_END)
            {
                continue;
            }

            m_pPlayerData.m_dicPlayerTactics[kv.Key].m_eLocation = listLocation[nIndex];

            UpdateUI_TeamLineup updateLineup =  m_dicUpdateUI[kv.Value.m_serialPlayer];
            updateLineup.comPlayerInfoSmall.transform.localPosition = FormationBase.GetLoctionPos(kv.Value.m_eLocation);
            updateLineup.UpdateUI();
            ++nIndex;
        }
    }

    private void MakeMatchRollData()
    {
        int index = MatchDataMgr.Instance.GetMyTeamIndex();
        S_MatchTeam[] matchTeam = MatchDataMgr.Instance.m_MatchTeam;

        if (matchTeam == null)
        {
            return;
        }

        appDataPlayer appData = appDataMgr.Instance.m_pPlayerData;

        if (appData.TacticsTeam == null)
        {
            appData.TacticsTeam = new T_stTacticsTeam();
        }

        if (matchTeam[index].m_stRollInfo == null)
        {
            matchTeam[index].m_stRollInfo = new S_MatchRollInfo();
        }

        utilCommon.packetVector roll = new utilCommon.packetVector("T_stTacticsPlayerRoll");

        // For each match role, the role's match player indices become player IDs. The role value
        // is cast straight to ePlayerTacticsRoll, so both enums must share numbering.
        for (int i = 0; i < (int)E_MatchRollType.RollEnd; ++i)
        {
            
            T_stTacticsPlayerRoll rollPlayer = new T_stTacticsPlayerRoll();
            rollPlayer.m_ePlayerTacticsRoll = (ePlayerTacticsRoll)i;
            rollPlayer.m_vecSerialPlayers = new utilCommon.packetVector("TEAMSERIAL");

            appLog.LogError(index);
            appLog.LogError(matchTeam[index].m_stRollInfo);

            List<byte> list = matchTeam[index].m_stRollInfo.GetRollPlayer((E_MatchRollType)i);

            foreach (var player in list)
            {
                appLog.LogError(player);
                rollPlayer.m_vecSerialPlayers.Add(matchTeam[index].m_stPlayerInfo[player].m_lPlayerID);
                appLog.LogError(matchTeam[index].m_stPlayerInfo[player].m_lPlayerID);
            } 

            roll.Add(rollPlayer);
        }

        appData.TacticsTeam.m_vecTacticsPlayerRoll = roll;

        // Every tactics role first gets an empty entry, then the roles built above overwrite
        // theirs. Add throws on a key already present, so m_dicTacticsPlayerRoll must be empty
        // when this runs.
        for (ePlayerTacticsRoll i = ePlayerTacticsRoll.PLAYER_ROLL_START; i < ePlayerTacticsRoll.PLAYER_ROLL_END; ++i)
        {
            T_stTacticsPlayerRoll stEmptyRoll = new T_stTacticsPlayerRoll();
            stEmptyRoll.m_ePlayerTacticsRoll = i;

            appData.m_dicTacticsPlayerRoll.Add(i, stEmptyRoll);
        }

        for (int i = 0; i < appData.TacticsTeam.m_vecTacticsPlayerRoll.Length(); ++i)
        {
            T_stTacticsPlayerRoll stTeamRoll = (T_stTacticsPlayerRoll)appData.TacticsTeam.m_vecTacticsPlayerRoll[i];

            appData.m_dicTacticsPlayerRoll[stTeamRoll.m_ePlayerTacticsRoll] = stTeamRoll;
        }
    }

    private void MakeDetailTactics()
    {
        int index = MatchDataMgr.Instance.GetMyTeamIndex();
        S_MatchTeam[] matchTeam = MatchDataMgr.Instance.m_MatchTeam;

        if (matchTeam == null)
        {
            return;
        }

        appDataPlayer appData = appDataMgr.Instance.m_pPlayerData;

        if (appData.TacticsTeam == null)
        {
            appData.TacticsTeam = new T_stTacticsTeam();
        }

        if (appData.TacticsTeam.m_stTacticsTeamDetail == null)
        {
            appData.TacticsTeam.m_stTacticsTeamDetail = new T_stTacticsTeamDetail();
        }

        // Team options arrive as index and value pairs; an index that matches no option is
        // ignored.
        foreach (S_MatchDetailTacticsOption option in matchTeam[index].m_stTatics.m_stTeamDetail.m_listOption)
        {
            appLog.LogError(option.m_byOptionIndex + " " + option.m_byValue);
            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.DefenceLine)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byDefenceLine = option.m_byValue;
            }

            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.PassDirection)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byPassDirection = option.m_byValue;
            }

            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.OffsideTrap)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byOffsideTrap = option.m_byValue;
            }

            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.WasteTime)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byWasteTime = option.m_byValue;
            }

            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.Width)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byWidth = option.m_byValue;
            }

            if (option.m_byOptionIndex == (byte)E_MatchDetailTacticsTeamType.AttackTempo)
            {
                appData.TacticsTeam.m_stTacticsTeamDetail.byTempo = option.m_byValue;
            }
        }

        if (appData.TacticsTeam.m_vecTacticsPlayer == null)
        {
            appData.TacticsTeam.m_vecTacticsPlayer = new utilCommon.packetVector("T_stTacticsPlayer");
        }

        // The i-th player in DicPlayerInfo's value order takes options from m_stPlayerDetail[i]
        // and keeps the location and serial set in ResetMatchData. The result goes into both the
        // tactics vector and m_dicPlayerTactics, whose Add throws on a repeated serial.
        for (int i = 0; i < appData.DicPlayerInfo.Values.ToList().Count; ++i)
        {
            T_stPlayerInfo pPlayer = appData.DicPlayerInfo.Values.ToList()[i];
            T_stTacticsPlayer tacticsPlayer = new T_stTacticsPlayer();

            tacticsPlayer.m_eLocation = pPlayer.m_stPlayerInfoBasic.m_eLocationPlayer;
            tacticsPlayer.m_serialPlayer = pPlayer.m_stPlayerInfoBasic.m_serialPlayer;

            foreach (S_MatchDetailTacticsOption option in matchTeam[index].m_stTatics.m_stPlayerDetail[i].m_listOption)
            {
                switch ((E_MatchDetailTacticsPlayerType)option.m_byOptionIndex)
                {
                    case E_MatchDetailTacticsPlayerType.PassLength:
                        tacticsPlayer.m_stPlayerTacticsDetail.byPassType = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.Dribble:
                        tacticsPlayer.m_stPlayerTacticsDetail.byDribble = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.LongShot:
                        tacticsPlayer.m_stPlayerTacticsDetail.byLongShot = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.ThroughPass:
                        tacticsPlayer.m_stPlayerTacticsDetail.byThroughPass = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.Overlapping:
                        tacticsPlayer.m_stPlayerTacticsDetail.byOverlapping = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.Cross:
                        tacticsPlayer.m_stPlayerTacticsDetail.byCross = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.PressureRange:
                        tacticsPlayer.m_stPlayerTacticsDetail.byPressure = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.DefenceType:
                        tacticsPlayer.m_stPlayerTacticsDetail.byDefenceType = option.m_byValue;
                        break;
                    case E_MatchDetailTacticsPlayerType.Marking:
                        tacticsPlayer.m_stPlayerTacticsDetail.byMarkingDistance = option.m_byValue;
                        break;
                }
            }
            appLog.LogError(tacticsPlayer.m_serialPlayer + " " + tacticsPlayer.m_eLocation + " " + tacticsPlayer.m_stPlayerTacticsDetail);
            appData.TacticsTeam.m_vecTacticsPlayer.Add(tacticsPlayer);
            appData.m_dicPlayerTactics.Add(tacticsPlayer.m_serialPlayer, tacticsPlayer);
        }
    }

    private void MakeMatchData()
    {
        // Roles first, then detail tactics; ResetMatchData calls this only after the player store
        // has been rebuilt.
        MakeMatchRollData();
        MakeDetailTactics();
    }

    public void GoPlayerListOfNavi()
	{
		// Acts as a click on the first cup tab.
		m_pWncTopNaviBase.NaviBasicItemClicked (m_pWncTopNaviBase.GetItem()[0]);
	}

	public void FinishNaviAnimation(object idx)
	{
		appLog.LogError ("FinishNaviAnimation(object idx)");

		// Only tab 1 needs work when its animation ends: the back number panel snaps to its
		// parent's origin.
		switch((int)idx)
		{
			case 0 : 		{				}				break;
			case 1 : comBacknumberChange.transform.localPosition = Vector3.zero;	break;
			case 2 : 		{				}				break;
			case 3 : 		{				}				break;
			case 4 : 		{				}				break;
		}
	}

    private enum ePlayerSortType
    {
        eOriginal = 0,
    }

    private bool SetTeamLineUpFormationRefresh(T_stPlayerInfo pPlayerInfo)
    {
        // Searches the formation view's starting markers, bench markers and pooled player list, in
        // that order, and redraws the first marker that shows this serial. Returns false when the
        // formation view is missing or no marker matches.
        if (null == comTeamLineUpFormationMain)
        {
            return false;
        }
        // TOP11 OBJ
        GameObject objTop11 = comTeamLineUpFormationMain.comFormationTop11Object.gameObject;
        int nIndex = 0;
        appLog.LogWarning("Formation =========================== top11");
        for (int i = 0; i < objTop11.transform.childCount; ++i)
        {
            PlayerInfoSmall comPlayerInfoSmall = objTop11.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
            if (null == comPlayerInfoSmall)
            {
                continue;
            }
            nIndex++;

            appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
            if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                comPlayerInfoSmall.SetData(pPlayerInfo);
                return true;
            }
        }

        //SUB OBJ
        GameObject objSub = comTeamLineUpFormationMain.comFormationSubObject.GetComponent<FormationSub>().gobPlayerItemPanel;
        appLog.LogWarning("Formation =========================== sub");
        nIndex = 0;
        for (int i = 0; i < objSub.transform.childCount; ++i)
        {
            PlayerInfoSmall comPlayerInfoSmall = objSub.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
            if (null == comPlayerInfoSmall)
            {
                continue;
            }
            nIndex++;
            appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
            if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                comPlayerInfoSmall.SetData(pPlayerInfo);
                return true;
            }
        }

        // RES OBJ
        GameObject objRes = comTeamLineUpFormationMain.gobShowPlayers.GetComponent<FormationPlayers>().m_gd.gameObject;
        appLog.LogWarning("Formation =========================== res");
        nIndex = 0;
        for (int i = 0; i < objRes.transform.childCount; ++i)
        {
            // Pooled entries keep their marker at objPool[1]; entries with a shorter pool or an
            // empty second slot are skipped.
            if (objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool.Length > 1
                && null != objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool[1])
            {
                PlayerInfoSmall comPlayerInfoSmall = objRes.transform.GetChild(i).GetComponent<ObjectData>().objPool[1].GetComponent<PlayerInfoSmall>();
                if (null == comPlayerInfoSmall)
                {
                    continue;
                }
                nIndex++;
                appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
                if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                {
                    comPlayerInfoSmall.SetData(pPlayerInfo);
                    return true;
                }
            }
        }

        return false;
    }

    private void SetTeamLineUpPlayerSelectRefresh(T_stPlayerInfo pPlayerInfo)
    {
        // Unlike the formation search, this does not stop at the first hit. Every starting slot,
        // and every visible select-type slot in both slot lists, that shows the serial is redrawn.
        if (null == comTeamLineUpPlayerSelectMain)
        {
            return;
        }

        // TOP11 OBJ
        GameObject objTop11 = comTeamLineUpPlayerSelectMain.gobTop11Panel.gameObject;
        int nIndex = 0;
        appLog.LogWarning("PlayerSelect =========================== top11");
        for (int i = 0; i < objTop11.transform.childCount; ++i)
        {
            PlayerInfoSmall comPlayerInfoSmall = objTop11.transform.GetChild(i).GetComponent<PlayerInfoSmall>();
            if(null == comPlayerInfoSmall)
            {
                continue;
            }
            nIndex++;

            appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
            if(comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
            {
                comPlayerInfoSmall.SetData(pPlayerInfo);
            }
        }

        // selecttype
        GameObject objSelectType = comTeamLineUpPlayerSelectMain.gobPlayerSelectTypePanel.gameObject;
        nIndex = 0;
        appLog.LogWarning("PlayerSelect =========================== selecttype");
        for (int i = 0; i < objSelectType.transform.childCount; ++i)
        {
            // Hidden select-type groups are skipped.
            if (!objSelectType.transform.GetChild(i).gameObject.activeSelf)
            {
                continue;
            }

            PlayerSelectTypeItem comPlayerSelectTypeItem = objSelectType.transform.GetChild(i).GetComponent<PlayerSelectTypeItem>();
            List<ItemEventSelectOneSide> listComSlot = comPlayerSelectTypeItem.listComSlot;
            for(int j = 0; j < listComSlot.Count; ++j)
            {
                PlayerInfoSmall comPlayerInfoSmall = listComSlot[j].gobPlayerInfo.GetComponent<PlayerInfoSmall>();
                if (null == comPlayerInfoSmall || !comPlayerInfoSmall.gameObject.activeSelf)
                {
                    continue;
                }
                
                nIndex++;
                appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
                if(comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                {
                    comPlayerInfoSmall.SetData(pPlayerInfo);
                }
            }

            listComSlot = comPlayerSelectTypeItem.listComSlot2;
            for (int j = 0; j < listComSlot.Count; ++j)
            {
                PlayerInfoSmall comPlayerInfoSmall = listComSlot[j].gobPlayerInfo.GetComponent<PlayerInfoSmall>();
                if (null == comPlayerInfoSmall || !comPlayerInfoSmall.gameObject.activeSelf)
                {
                    continue;
                }

                nIndex++;

                appLog.LogWarning(nIndex + " " + comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);
                if (comPlayerInfoSmall.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
                {
                    comPlayerInfoSmall.SetData(pPlayerInfo);
                }
            }
        }

    }

    public void SetRefreshUI(T_stPlayerInfo pPlayerInfo)
    {
        // Redraws one player's data in the formation and player select views; the list row is left
        // to UpdateUI.
        SetTeamLineUpFormationRefresh(pPlayerInfo);
        SetTeamLineUpPlayerSelectRefresh(pPlayerInfo);
    }

    public void AutoRelocateEnd()
    {
		// Advances the tutorial only when the current sponsor is the tutorial sponsor.
		if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor) == true)
        {
            UIRenewalTutorialMgr.Instance.TutorialNextStep();
        }
    }
}
