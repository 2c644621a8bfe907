/*
 * Runs the interview screen as three pages tracked in InterviewMainType: a roster filtered by
 * player kind (Basic), one player's detail and history (SelectIn), and a spawned talk panel
 * (Talk). Awake records the scroll panel's rest position and builds the roster from the shared
 * player table. Tab clicks change eTeamLineupPlayerKind, clear the grid and rebuild it. Row
 * clicks, the interview button and the recover button read the login and interview tables, show a
 * loading page and send a request to the lobby server. The back button and Escape step back
 * through the pages, and leave the scene from Basic.
 */
using System;
using System.Linq;
using UnityEngine;
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;
using appMgr;

public class Interview : MonoBehaviour
{
    /// <summary>
    /// Page states for the back-button switch. Basic is the starting value; Noen has no case there
    /// and falls to the logging default.
    /// </summary>
    enum eInterviewMainType
    {
        Noen,
        Basic,
        SelectIn,
        Talk,
    }

    public GameObject gobMain;

    public GameObject gobBasic;
    public InterviewSelectIn comSelectIn;
    public InterviewTalk comInterviewTalk;

    public GameObject gobBasicBottomMenu;
    public GameObject gobSelectInBottomMenu;

    public UILabel comDoInterviewBtnLabel;

    public TextureFromBundle comEmblem;

    public UISprite comTopBtnBG1;
    public UILabel comTopBtnValue1;

    public UISprite comTopBtnBG2;
    public UILabel comTopBtnValue2;
    public UILabel comPlayerCount;

    public GameObject gobBackBtn;
    public GameObject gobInterviewBtn;
    public GameObject gobRecoverBtn;

    public GameObject gobInterviewListGrid;
    public GameObject gobBasicItem;

    /// <summary>
    /// Roster filter read by Init_TeamMembers. It is changed only in ChangeKind or
    /// ChangePlayerKindClicked, just before a rebuild. Its starting inspector value decides whether
    /// the ChangeKind(1) call at startup returns early.
    /// </summary>
    public ePlayerKind eTeamLineupPlayerKind;

    /// <summary>
    /// Row last clicked in the roster. OnGoPageInterviewSelectIn prefers its player over any
    /// argument, and the back step from SelectIn clears it.
    /// </summary>
    public InterviewItem comSelectItem;

    eInterviewMainType InterviewMainType = eInterviewMainType.Basic;

    /// <summary>
    /// Local position of the list's scroll panel at Awake, used as the SpringPanel target so every
    /// rebuild scrolls the panel back to where it started.
    /// </summary>
    Vector3 m_vPanel_StartPos;
    /// <summary>
    /// Registers the screen and shows the Basic page with the SelectIn parts hidden. It then loads
    /// the roster for kind 1 and sets the team emblem. A missing team table logs and skips only the
    /// emblem, because the roster is already built by then.
    /// </summary>
    void InitializeUI()
    {
        appLog.Log("Interview - InitiializeUI");

        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Interview, this.gameObject);

        UITopStateIcon.UIHelpType = eUIHelpType.Help_Interview;

        gobBasic.SetActive(true);

        comSelectIn.gameObject.SetActive(false);
        gobSelectInBottomMenu.SetActive(false);

        ChangeKind(1);

        //엠블럼 변경
        appDataTeamBasic teamBasic = (appDataTeamBasic)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

        if (teamBasic == null)
        {
            appLog.LogError("appDataTeamBasic를 볼러올수 없습니다.");
            return;
        }

        comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(teamBasic.m_stTeamBasic.m_indexEmblem));
    }

    /// <summary>
    /// Adds one row per player in the shared table whose kind equals eTeamLineupPlayerKind, cloning
    /// the gobBasicItem template under the grid. Nothing here clears the grid, so each caller
    /// empties it first to avoid duplicate rows.
    /// </summary>
    public void Init_TeamMembers()
    {
        appCommon.appDataPlayer playerData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);

        if (playerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return;
        }

        Debug.LogWarning("pPlayerData.DicPlayerInfo : " + playerData.DicPlayerInfo.Count);

        int count = 0;

        foreach (contentsBase.T_stPlayerInfo currPlayerData in playerData.DicPlayerInfo.Values.ToList())
        {
            if(eTeamLineupPlayerKind != currPlayerData.m_ePlayerKind)
            {
                appLog.Log("군이 다른선수 :: 선택된 군 : " + eTeamLineupPlayerKind + "   선수정보 : " + currPlayerData.m_stPlayerInfoBasic.m_strPlayerName + " ,  " + currPlayerData.m_ePlayerKind);
            }
            else
            {
                Debug.LogWarning("currPlayerData.m_stPlayerInfoBasic.m_serialPlayer : " + currPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
                Debug.LogWarning("currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer : " + currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer);
                Debug.LogWarning("currPlayerData.m_stPlayerInfoBasic.m_strPlayerName : " + currPlayerData.m_stPlayerInfoBasic.m_strPlayerName);
                Debug.LogWarning("currPlayerData.m_stPlayerInfoBasic.m_byAge : " + currPlayerData.m_stPlayerInfoBasic.m_byAge);
                Debug.LogWarning("currPlayerData.m_stPlayerInfoBasic.m_eBestPosition : " + currPlayerData.m_stPlayerInfoBasic.m_eBestPosition);


                GameObject gobNewItem = NGUITools.AddChild(gobInterviewListGrid, gobBasicItem);
                gobNewItem.SetActive(true);

                appLog.Log("!!! : " + currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer);
                // The row's name comes from its lineup location. A player with no lineup slot gets
                // "NONE" and is renamed below.
                gobNewItem.name = UIDefineInfo.SortItemByLineUp(currPlayerData.m_stPlayerInfoBasic.m_eLocationPlayer);
                if(gobNewItem.name == "NONE")
                {
                    // Fallback names run from "040" upward using count, which rises for every
                    // added row, not only NONE rows. With two earlier rows, a third unslotted
                    // player becomes "042".
                    gobNewItem.name = (40 + count).ToString("000");
                }

                InterviewItem comItem = gobNewItem.transform.GetComponent<InterviewItem>();
                
                comItem.SetData(currPlayerData);

                count++;
            }
        }
        // The template is hidden only after cloning. After the first build each clone copies an
        // inactive template, which is why each clone is switched on explicitly above.
        gobBasicItem.SetActive(false);


        UpdateUI_TeamMembersTopLeft();

        // Springs the scroll panel back to its Awake position and flags the UIGrid to lay out the
        // new rows.
        SpringPanel.Begin(gobInterviewListGrid.transform.parent.gameObject, m_vPanel_StartPos, 13.0f);
        gobInterviewListGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Tab handler. val must be a boxed int, or the unboxing cast throws. 0, 1 and 2 map to kind 1,
    /// kind 2 and the etc kind, and the list is rebuilt even when the kind is unchanged. Any other
    /// value logs, empties the grid and leaves the kind as it was.
    /// </summary>
    void ChangePlayerKindClicked(object val)
    {
        appLog.Log("ChangePlayerKindClicked : " + val);
        int selKind = (int)val;

        if (selKind == 0)
        {
            eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_1;

            UIDefineInfo.ClearChild(gobInterviewListGrid);
            Init_TeamMembers();
        }
        else if (selKind == 1)
        {
            eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_2;

            UIDefineInfo.ClearChild(gobInterviewListGrid);
            Init_TeamMembers();
        }
        else if (selKind == 2)
        {//기타인원
            eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_etc;

            UIDefineInfo.ClearChild(gobInterviewListGrid);
            Init_TeamMembers();
        }
        else
        {
            appLog.LogError("예외 인덱스 선택 : " + selKind);
            UIDefineInfo.ClearChild(gobInterviewListGrid);
        }
    }

    /// <summary>
    /// Highlights whichever of the two tabs matches the current kind. For the etc kind neither
    /// sprite is touched, so the previous highlight stays.
    /// </summary>
    void UpdateUI_TeamMembersTopLeft()
    {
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

    /// <summary>
    /// Counts kind 1 and kind 2 players with a positive serial into the two tab labels, and shows
    /// their sum against the team maximum. For example, 18 and 3 with a maximum of 30 gives
    /// "21/30". Etc-kind players are not counted. If the main table is missing, the tab labels are
    /// already updated but the total label keeps its old text.
    /// </summary>
    public void UpdateUI_TeamMembersTopLeft_Value()
    {
        int nMyPlayer = 0;
        int nMyCoach = 0;

        appCommon.appDataPlayer playerData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);

        if (playerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return;
        }



        foreach (contentsBase.T_stPlayerInfo currPlayerData in playerData.DicPlayerInfo.Values.ToList())
        {
            if(0L < currPlayerData.m_stPlayerInfoBasic.m_serialPlayer && 0 < currPlayerData.m_stPlayerInfoBasic.m_serialPlayer)
            {
                if(currPlayerData.m_ePlayerKind == ePlayerKind.ePlayerKind_1)
                {
                    nMyPlayer++;
                }
                else if(currPlayerData.m_ePlayerKind == ePlayerKind.ePlayerKind_2)
                {
                    nMyCoach++;
                }
            }
        }

        comTopBtnValue1.text = nMyPlayer.ToString();
        comTopBtnValue2.text = nMyCoach.ToString();

        appCommon.appDataMain dataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        if(dataMain == null)
        {
            appLog.LogError( "appDataMain 정보가 없습니다.");
            return;
        }
        comPlayerCount.text = string.Format("{0}/{1}", nMyPlayer + nMyCoach, dataMain.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount);
    }

    /// <summary>
    /// Switches the roster to (ePlayerKind)index and returns early when that kind is already set,
    /// so the existing rows stay. Otherwise it clears and rebuilds the grid, then sets the tab
    /// sprites by index: 1 lights the first tab and 2 the second.
    /// </summary>
    void ChangeKind(int index)
    {
        appLog.Log("ChangeKind : " + index);

        if (index == (int)eTeamLineupPlayerKind)
        {
            return;
        }

        eTeamLineupPlayerKind = (ePlayerKind)index;

        UIDefineInfo.ClearChild(gobInterviewListGrid);

        Init_TeamMembers();

        if (index == 1)
        {
            comTopBtnBG1.spriteName = "List_Tit_Blue";
            comTopBtnBG2.spriteName = "List_Tit_Txtbg";
        }
        else if (index == 2)
        {
            comTopBtnBG2.spriteName = "List_Tit_Blue";
            comTopBtnBG1.spriteName = "List_Tit_Txtbg";
        }
    }

 

    /// <summary>
    /// The panel position must be read before InitializeUI, because the roster build it triggers
    /// springs the panel to m_vPanel_StartPos.
    /// </summary>
    void Awake()
    {
        m_vPanel_StartPos = gobInterviewListGrid.transform.parent.localPosition;
        InitializeUI();
    }

    /// <summary>
    /// Clears the lineup state held in the shared player table, then unregisters the screen. When
    /// the table is missing it returns before UnregisterUI is reached.
    /// </summary>
    void OnDestroy()
    {
        appCommon.appDataPlayer playerData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);

        if (playerData == null)
        {
            appLog.LogError("선수 정보 얻어오기 실패");
            return;
        }

        playerData.ClearTeamLineup();

        appLog.Log("TeamLineUp - DestroyUI");
        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Interview);
    }

    /// <summary>
    /// Stores the clicked row as the selection and sends a history-load request, routed by the user
    /// serial, for that row's player and the login team. If either the interview or the login table
    /// is missing, it logs and stops before the loading page appears.
    /// </summary>
    void InterviewItemClicked(GameObject gob)
    {
        appLog.Log("InterviewItemClicked!! : " + gob.name);
        comSelectItem = gob.GetComponent<InterviewItem>();


        appCommon.appDataInterview interviewData = (appCommon.appDataInterview)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);
        if (interviewData == null)
        {
            appLog.LogError("appDataInterview 정보가 없습니다.");
            return;
        }

        appCommon.appDataLogin loginData = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (loginData == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        UIDefineInfo.AddLoadingPage(5.0f);

        // 로그인 정보 얻어오기
        appCommon.appDataLogin pLoginInfo = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pLoginInfo == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }

        appLog.Log("CPT_INTERVIEW_UB_RQ_HISTORY_LOAD 패킷 보냄");
        appLog.Log("m_serialPlayer : " + comSelectItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " loginInfo.m_serialTeam : " + loginData.m_serialTeam);

        // 서버 패킷 만들기
        CPT_INTERVIEW_UB_RQ_HISTORY_LOAD pSend = new CPT_INTERVIEW_UB_RQ_HISTORY_LOAD();
        pSend.m_keyRoute = pLoginInfo.m_serialUser;
        pSend.m_serialPlayer = comSelectItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
        pSend.m_serialTeam = loginData.m_serialTeam;
        // 서버 패킷 보내기

        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSend, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Switches to the SelectIn page. Player data is chosen in this order: the clicked row's
    /// player, then the argument, then the table's m_pSelectedPlayerInfo when the argument is null.
    /// The button label shows the key string with the remaining and maximum interview counts, e.g.
    /// "$KeyString:UI_AddList_37 2/5 ".
    /// </summary>
    public void OnGoPageInterviewSelectIn(contentsBase.T_stPlayerInfo pPlayerInfo = null)
    {
        gobBasic.SetActive(false);
        gobBasicBottomMenu.SetActive(false);

        comSelectIn.gameObject.SetActive(true);

        if (null != comSelectItem)
        {
            comSelectIn.SetData(comSelectItem.m_pPlayerInfo);
        }
        else
        {
            if (pPlayerInfo == null)
            {
                appCommon.appDataPlayer pPlayerData = (appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
                pPlayerInfo = pPlayerData.m_pSelectedPlayerInfo;
            }

            comSelectIn.SetData(pPlayerInfo);
        }
        appCommon.appDataInterview interviewData = (appCommon.appDataInterview)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);

        comDoInterviewBtnLabel.text = string.Format("{0} {1}/{2} ", "$KeyString:UI_AddList_37", interviewData.GetRealInterviewCount().ToString(), interviewData.m_fInterviewCountMax.ToString());

        gobSelectInBottomMenu.SetActive(true);
        InterviewMainType = eInterviewMainType.SelectIn;
    }

    /// <summary>
    /// Replaces the SelectIn page with a new talk panel from the local Prefabs resource. The panel
    /// is placed under gobMain at a fixed offset and filled with pData. The instance is kept in
    /// comInterviewTalk so the back button can destroy it.
    /// </summary>
    public void OnGoPageInterviewTalk(appCommon.InterviewItemData pData)
    {
        comSelectIn.gameObject.SetActive(false);
        gobSelectInBottomMenu.SetActive(false);

        GameObject gobInterviewTalk = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_InterviewTalk", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        GameObject gobNew = NGUITools.AddChild(gobMain, gobInterviewTalk);
        gobNew.transform.localPosition = new Vector3(40f, -84f, -1f);
        comInterviewTalk = gobNew.GetComponent<InterviewTalk>();

        comInterviewTalk.SetData(pData);

        InterviewMainType = eInterviewMainType.Talk;
    }

    /// <summary>
    /// Spawns a coach panel in satisfaction mode under the object named root_UI, at z -300.
    /// </summary>
    public void AddCoach()
    {
		GameObject pfb_UiCoach = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_Coach", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		GameObject gobNew = NGUITools.AddChild(GameObject.Find("root_UI"), pfb_UiCoach);

        gobNew.GetComponent<Coach>().SetData(Coach.eCoachType.Satisfaction);
        gobNew.transform.localPosition = new Vector3(0f, 0f, -300f);
    }


    /// <summary>
    /// Steps back one page. Basic leaves the scene: to the stadium lobby when m_iMainRobbyType is
    /// 0, otherwise to the lobby. SelectIn restores the roster page and clears the selection. Talk
    /// returns to SelectIn and destroys the talk panel.
    /// </summary>
    void BackBtnClicked()
    {
        appLog.Log("BackBtnClicked!! ");

        switch(InterviewMainType)
        {
            case eInterviewMainType.Basic:
                ChangeScene_T pCls = gameObject.AddComponent<ChangeScene_T>();

                if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_iMainRobbyType == 0)
                {
                    pCls.ChangeSceneWithLoadingPage(appMgr.eUIType.StadiumRobby);
                }
                else
                {
                    pCls.ChangeSceneWithLoadingPage(appMgr.eUIType.Lobby);
                }
                break;
            case eInterviewMainType.SelectIn:
                comSelectIn.gameObject.SetActive(false);
                gobBasic.SetActive(true);
                gobBasicBottomMenu.SetActive(true);
                gobSelectInBottomMenu.SetActive(false);
                // Clearing the selection lets the next SelectIn entry fall back to its argument or
                // to the table's selected player.
                comSelectItem = null;

                InterviewMainType = eInterviewMainType.Basic;
                
                break;
            case eInterviewMainType.Talk:
                // SelectIn is rebuilt before the talk panel is destroyed. With comSelectItem still
                // set from the earlier click, it shows that same player again.
                OnGoPageInterviewSelectIn();

                Destroy(comInterviewTalk.gameObject);
                comInterviewTalk = null;

                UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Interview;
                break;
            default:

                appLog.Log("InterviewMainType의 값이 올바르지 않습니다 : " + InterviewMainType);
                break;
        }
    }

    /// <summary>
    /// Sends the interview request for the player and team stored in the interview table, not for
    /// comSelectItem. It does nothing when the remaining count is 0, and stops before the loading
    /// page if login data is missing.
    /// </summary>
    void DoInterviewBtnClicked()
    {
        
        appCommon.appDataInterview interviewData = (appCommon.appDataInterview)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);

        if (interviewData.GetRealInterviewCount() == 0)
        {
            appLog.LogWarning("면담 횟수 부족!");
            return;
        }

        // 로그인 정보 얻어오기
        appCommon.appDataLogin pLoginInfo = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pLoginInfo == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }

        UIDefineInfo.AddLoadingPage(5.0f);

        appLog.Log("m_keyRoute : " + pLoginInfo.m_serialUser + " m_serialPlayer : " + interviewData.m_serialPlayer + " m_serialTeam : " + interviewData.m_serialTeam);

        // 면담 서버 패킷 만들기
        appLog.Log("CPT_INTERVIEW_UB_RQ_INTERVIEW 패킷 보냄");
        CPT_INTERVIEW_UB_RQ_INTERVIEW pSend = new CPT_INTERVIEW_UB_RQ_INTERVIEW();
        pSend.m_keyRoute = pLoginInfo.m_serialUser;
        pSend.m_serialPlayer = interviewData.m_serialPlayer;
        pSend.m_serialTeam = interviewData.m_serialTeam;
        
        // 서버 패킷 보내기

        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSend, netCommon.SERVER_TYPE.SERVER_Lobby);
    }


    /// <summary>
    /// Sends a skill-usable request in the satisfaction group for the logged-in team, behind the
    /// same loading page as the other requests.
    /// </summary>
    void RecoverClicked()
    {
        appDataLogin pLoginInfo = (appCommon.appDataLogin)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pLoginInfo == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        UIDefineInfo.AddLoadingPage(5.0f);

        // 만족도 회복 서버 패킷 만들기

        CPT_SKILL_UB_RQ_USABLE pSend = new CPT_SKILL_UB_RQ_USABLE();

        pSend.m_keyRoute = pLoginInfo.m_serialUser;
        pSend.m_serialTeam = pLoginInfo.m_serialTeam;

        pSend.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction;

        appLog.Log("CPT_SKILL_UB_RQ_USABLE 보냄");

        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pSend, netCommon.SERVER_TYPE.SERVER_Lobby);
    }


    /// <summary>
    /// Runs after Awake, so the None help type set here replaces the Help_Interview value that
    /// InitializeUI set.
    /// </summary>
    void Start()
    {
        utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType = appMgr.eUIType.Interview;

		UITopStateIcon.UIHelpType = appMgr.eUIHelpType.None;
    }



    /// <summary>
    /// On Escape, and only if the UI manager allows a back action, closes one thing in a fixed
    /// order: an open coach UI, else a reward popup found by its clone name, else one
    /// BackBtnClicked step. Both lookups run on every Escape press, before the manager check.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            GameObject pObjCoachReal = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Coach);
            GameObject gobRewardPopupQuest = GameObject.Find("pfb_NewRewardPopup(Clone)");

            if (true == utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
            {
                if (null != pObjCoachReal)
                {
                    pObjCoachReal.GetComponent<Coach>().CloseButtonClicked();
                }
                else if (null != gobRewardPopupQuest)
                {
                    Destroy(gobRewardPopupQuest);
                }
                else
                {
                    this.BackBtnClicked();
                }
            }
        }
    }

    /// <summary>
    /// Advances the tutorial one step, but only while the player's sponsor is the tutorial sponsor.
    /// </summary>
    public void AutoRelocateEnd()
    {
        if (utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor) == true)
        {
            utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
}
