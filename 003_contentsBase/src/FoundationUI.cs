/*
 * Runs the team-creation screen. Start builds the formation layouts and the nation and
 * starter-pack lists from local tables, picks a nation from the country code returned by
 * appConfig.GetNationFromIP and a first formation, and requests a player list from the lobby
 * server. Nation and formation changes all go through SendPacketCreatePlayerList, which stores the
 * chosen indices in m_iNationIdx and m_iFormationIdx. SetPlayerData then places a player list
 * either on the pitch at the formation's coordinates or, in starter-pack mode, on numbered cards.
 * SetCommonButtonEvent rewires Back and Next for each page, Escape closes the topmost layer, and a
 * self-restarting coroutine sends an echo packet every minute.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FoundationUI : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds between the echo packets sent by coSendPacketEcho.
    /// </summary>
    private const float m_con_fEchoSeconds = 60.0f;

    public GameObject       StartingPlayersObject;  // 선수들 표시 (11명총 선수 + 예비 선수10명).
    public GameObject       SubPlayersObject;       // 예비 선수들 표시 (예비 선수10명).
    public GameObject       StartPackPlayersObject; // 스타터팩용 선수들 표시 (11명총 선수 + 예비 선수10명).
    public GameObject       BackButton;             // Back 버튼.
    public GameObject       NextButton;             // Next 버튼.
    public GameObject       AgainButton;            // Again 버튼.
    public GameObject       FormationButton;        // 포메이션 선택.
    public GameObject       CoachnameLabel;         // 코치이름 표시.
    public GameObject       TeamnameLabel;          // 팀이름 표시.
    public GameObject       NationSelectButton;     // 국가 선택.
    
    public TextureFromBundle       NationFlagTextrue;     // 현재 국가 이미지.
    public UILabel          NationNameLabel;        // 현재 국가 이름.
    public UILabel          FormationLabel;         // 현재 포메이션 종류.
    public GameObject       gobFlagBG;              // 국가 명산지 버튼 배경
    public GameObject       gobTeamNameBG;          // 팀 이름 버튼 배경

    public Dictionary<string, S_CreateFormation> m_DicFormation;   // 포메이션 종류.

    /// <summary>
    /// Nation index of the current request, where 0 means none yet. Only SendPacketCreatePlayerList
    /// assigns it, and a 0 argument to that method means keep this value.
    /// </summary>
    public int m_iNationIdx = 0;

    /// <summary>
    /// Formation index of the current request, matching an S_CreateFormation index (1 to 6) from
    /// MakeFormationUIPosition. Like the nation index, it is assigned only in
    /// SendPacketCreatePlayerList.
    /// </summary>
    public int m_iFormationIdx = 0;

    /// <summary>
    /// When true, SetPlayerData fills the StartPackPlayersObject cards and SetPosition does
    /// nothing. SendPacketCreatePlayerList sets it from iStartPack, and SetStartPack sets it to
    /// true.
    /// </summary>
    public bool m_bStarterPack = false;

    /// <summary>
    /// Index permutation into m_listLicensePlayer. MakeStartPack builds it in order and
    /// SetStartPack shuffles it in place, so its first entries pick the starter players.
    /// </summary>
    public int[]                arrNums;
    /// <summary>
    /// License-player indices of the players SetStartPack drew. Its length, set in MakeStartPack,
    /// fixes how many are drawn.
    /// </summary>
    public ushort[]             m_arrStartPlayer;

    private PageControl.E_PageView m_ePageView = PageControl.E_PageView.eNation;

    public bool m_bFirstPacket = true;

    /// <summary>
    /// Nation table rows, sorted by MakeNation; Start then moves the row matching the detected
    /// country to the front.
    /// </summary>
    public List<contentsBase.hdNation> m_listNationInfo = new List<contentsBase.hdNation>();

    /// <summary>
    /// License players eligible for the starter pack, filled by MakeStartPack.
    /// </summary>
    public List<contentsBase.hdLicensePlayer> m_listLicensePlayer = new List<contentsBase.hdLicensePlayer>();
    public void SetPageView(PageControl.E_PageView ePageView)
    {
        m_ePageView = ePageView;
    }

    public PageControl.E_PageView GetPageView()
    {
        return m_ePageView;
    }

    void Start()
    {
        // The dictionary must exist before MakeFormationUIPosition fills it, and both must run
        // before the formation lookups below and in SetTeamSetting.
        m_DicFormation = new Dictionary<string, S_CreateFormation>();

        UIDefineInfo.MakePosition();

        // MakeTableData fills m_listNationInfo, which the country search below reads, so it has to
        // run first.
        MakeTableData();
        MakeFormationUIPosition();

        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.RegisterUI(appMgr.eUIType.Foundation, gameObject, true, true);

        StartingPlayersObject.SetActive(false);
        SubPlayersObject.SetActive(false);

        SetCommonButtonEvent();

        int iNation = 0;
        int iFormation = 0;

        string strNationCode = appConfig.GetNationFromIP();
        appLog.Log("appConfig.GetNationFromIP() : " + strNationCode);
        appLog.Log("appConfig.GetStringISOLanguageCodeAlpha2ToAlpha3() : " + appConfig.GetStringISOLanguageCodeAlpha2ToAlpha3(strNationCode));
        contentsBase.hdNation hdCountry = null;
        // Only the table side is upper-cased before comparing; the IP-derived code is compared
        // exactly as returned. The first matching row wins.
        foreach (contentsBase.hdNation hdNationIter in m_listNationInfo)
        {
            if (hdNationIter.m_strInitial2.ToUpper() == strNationCode)
            {
                hdCountry = hdNationIter;
                Debug.Log(UIDefineInfo.GetStringLocalizing(hdNationIter.m_strNationName));
                break;
            }
        }
        
        if (null != hdCountry)
        {
            iNation = hdCountry.GetIndex();

            // The matched row is moved to index 0 so it heads the nation list. The other rows keep
            // the order MakeNation sorted them into.
            m_listNationInfo.Remove(hdCountry);

            if (null != hdCountry)
            {
                m_listNationInfo.Insert(0, hdCountry);
            }
        }

        // A 0 index means no country matched (or the match itself has index 0), so the first row
        // is used instead. On an empty list iNation stays 0, and SendPacketCreatePlayerList then
        // sends nothing.
        if (0 == iNation && 0 < m_listNationInfo.Count)
        {
            iNation = m_listNationInfo[0].GetIndex();
        }
        
        // Takes the formation index of whichever key the dictionary enumerates first, then stops.
        foreach (string strFormationKey in m_DicFormation.Keys)
        {
            iFormation = m_DicFormation[strFormationKey].m_iFormationIdx;
            break;
        }

        appLog.Log(iNation + " " + iFormation);

        // Labels are set without sending, then one player-list request goes out; the echo chain
        // starts only after that.
        SetTeamSetting(iNation, iFormation);
        SendPacketEcho();
    }

    void Update()
    {
        // Escape closes one layer per press, in this priority: the open nation picker, a spawned
        // player-info panel, then the Back button's page change. Only when none of these applies
        // does the app exit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The UI manager can veto the back key, in which case the press is ignored entirely.
            if (false == utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn())
                return;

            GameObject gobActiveNationSelect = null;
            ObjectVisible ov = NationSelectButton.GetComponent<ObjectVisible>();
            PageControl prevButton = BackButton.GetComponent<PageControl>();

            if(ov != null)
                gobActiveNationSelect = ov.targetObject;

            // The player-info panel is found by its instantiated clone name, so it must carry
            // exactly this name.
            GameObject playerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");

            if(gobActiveNationSelect.activeInHierarchy)
            {
                gobActiveNationSelect.SetActive(false);
            }
            else if(playerInfo != null)
            {
                DestroyObject(playerInfo);
            }
            else if (prevButton != null)
            {
                prevButton.ClickEvent();
            }
            else
            {
                UIDefineInfo.ApplicationExit();
            }
            return;
        }
    }

    void OnDestroy()
    {
    }

    public void SetCommonButtonEvent()
    {
        // Next is hidden only on the coach page, the last page of the chain.
        NextButton.SetActive(PageControl.E_PageView.eCoach != m_ePageView);

        PageControl.E_PageView eBackPage = PageControl.E_PageView.eNone;
        PageControl.E_PageView eNextPage = PageControl.E_PageView.eNone;

        // Page chain: Login <- Nation <-> Team <-> License <-> Coach. Each page also sets its own
        // tutorial step; any other page leaves both targets at eNone.
        switch (m_ePageView)
        {
            case PageControl.E_PageView.eNation:
                eBackPage = PageControl.E_PageView.eLogin;
                eNextPage = PageControl.E_PageView.eTeam;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate, UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_Start);
                break;
            case PageControl.E_PageView.eTeam:
                eBackPage = PageControl.E_PageView.eNation;
                eNextPage = PageControl.E_PageView.eLicense;

                // The Team page also shows the welcome popup through UITutorialMgr, alongside the
                // renewal tutorial step.
                utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(appMgr.eUITutorialType.Tutorial_01_01_Welcome_Tutorial_Start_Popup);
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate, UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_BasePlayer);
                break;
            case PageControl.E_PageView.eLicense:
                eBackPage = PageControl.E_PageView.eTeam;
                eNextPage = PageControl.E_PageView.eCoach;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate, UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_AcePlayers);
                break;
            case PageControl.E_PageView.eCoach:
                eBackPage = PageControl.E_PageView.eLicense;
                eNextPage = PageControl.E_PageView.eNone;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate, UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_TeamName);
                break;
        }

        // The nation picker button exists only on the Nation page.
        NationSelectButton.SetActive(PageControl.E_PageView.eNation == m_ePageView);

        // The targets are stored on the Back and Next PageControl components; Update's Escape
        // handling also uses Back's stored target through ClickEvent.
        BackButton.GetComponent<PageControl>().SetPageView(eBackPage);
        NextButton.GetComponent<PageControl>().SetPageView(eNextPage);
    }

    public void SetLabelClear()
    {
        CoachnameLabel.GetComponent<UILabel>().text = string.Empty;
        TeamnameLabel.GetComponent<UILabel>().text = string.Empty;
    }

    /// <summary>
    /// Reorders players so the first ones follow the formation's slot order from
    /// UIDefineInfo.ConvertPostion. For each slot, the first remaining player whose best position
    /// equals the slot's value is taken; slots with no match are skipped, and unmatched players
    /// follow in their original order. Example: slots [5, 2, ...] and best positions [2, 5, 2] give
    /// the second player, then the first, then the third.
    /// </summary>
    public List<contentsBase.T_stPlayerInfo> SetListSort(List<contentsBase.T_stPlayerInfo> list)
    {
        string strFormation = string.Empty;
        foreach (string strKey in m_DicFormation.Keys)
        {
            S_CreateFormation formation = m_DicFormation[strKey]; ;
            if (formation.m_iFormationIdx == m_iFormationIdx)
            {
                strFormation = strKey;
                break;
            }
        }

        appLog.Log(m_iFormationIdx);
        // The formation name found above selects the position layout, so m_iFormationIdx has to
        // match a key in m_DicFormation.
        CreatePosition eType = UIDefineInfo.m_DicPosition[strFormation];
        int[] arrPosition = new int[appMatch.MatchDefine.con_iStarterPlayers];

        UIDefineInfo.ConvertPostion(eType, ref arrPosition);
        appLog.Log(arrPosition.Length);
        List<contentsBase.T_stPlayerInfo> remainingList
            = new List<contentsBase.T_stPlayerInfo>();

        List<contentsBase.T_stPlayerInfo> Sortlist
            = new List<contentsBase.T_stPlayerInfo>();

        // remainingList is the caller's own list, not a copy, so every Remove below also shrinks the
        // list passed in and the fresh list built on the line above is dropped.
        remainingList = list;

        // Slots are filled in slot order, so an earlier slot claims a matching player before a
        // later slot with the same position value.
        for (int j = 0; j < appMatch.MatchDefine.con_iStarterPlayers; ++j)
        {
            foreach (contentsBase.T_stPlayerInfo iter in remainingList)
            {
                if (arrPosition[j] == (int)iter.m_stPlayerInfoBasic.m_eBestPosition)
                {
                    appLog.Log((UIDefineInfo.PositionType)iter.m_stPlayerInfoBasic.m_eBestPosition);
                    Sortlist.Add(iter);
                    // Removing from remainingList while iterating it is only allowed because the break
                    // right after leaves the foreach before the enumerator advances again.
                    remainingList.Remove(iter);
                    break;
                }
            }
        }

        // Players that matched no slot keep their relative order at the end.
        foreach (contentsBase.T_stPlayerInfo iter in remainingList)
        {
            Sortlist.Add(iter);
        }

  
            if (list.Count == Sortlist.Count)
            {
                list = Sortlist;
            }

            // Refills list from Sortlist, so the caller's list object, already shrunk by the
            // removals above, ends in sorted order.
            list.Clear();

            foreach (contentsBase.T_stPlayerInfo iter in Sortlist)
            {
                appLog.Log((UIDefineInfo.PositionType)iter.m_stPlayerInfoBasic.m_eBestPosition);
                list.Add(iter);
            }

            foreach (contentsBase.T_stPlayerInfo iter in list)
            {
                appLog.Log((UIDefineInfo.PositionType)iter.m_stPlayerInfoBasic.m_eBestPosition);
            }
        
        return list;
    }

    /// <summary>
    /// Shows a player list in one of two layouts chosen by m_bStarterPack: numbered cards under
    /// StartPackPlayersObject, or the formation view, where the sorted list fills the starter slots
    /// and then the substitute slots. Players beyond the available child objects are not shown.
    /// </summary>
    public void SetPlayerData(List<contentsBase.T_stPlayerInfo> listPlayers)
    {
        appLog.Log("SetPlayerData(List<T_stPlayerInfo> listPlayers)" + m_bStarterPack);
        if (m_bStarterPack)
        {
            for (int i = 0; i < listPlayers.Count; ++i)
            {
                if (i < StartPackPlayersObject.transform.childCount)
                {
                    // Card names are 1-based and two-digit, so player 0 goes to pnl_CardInfo_01.
                    string strPlayer = string.Format("pnl_CardInfo_{0:D2}", i + 1);
                    Transform traPlayer = StartPackPlayersObject.transform.FindChild(strPlayer);
                    if (null != traPlayer)
                    {
                        traPlayer.GetComponent<CreatePlayerInfoUI>().SetData(listPlayers[i], false);
                    }
                }
            }
        }
        else
        {
            // Sorting first puts the players that match formation slots at the front, so index i
            // lines up with the i-th pitch marker placed by SetPosition.
            listPlayers = SetListSort(listPlayers);
            for (int i = 0; i < listPlayers.Count; ++i)
            {
                if (i < StartingPlayersObject.transform.childCount)
                {
                    string strPlayer = string.Format("obj_CreatePlayer_{0:d}", i);
                    Transform traPlayer = StartingPlayersObject.transform.FindChild(strPlayer);
                    if (null != traPlayer)
                    {
                        traPlayer.gameObject.GetComponent<PlayerInfoSmall>().SetData(listPlayers[i]);
                    }
                }
                else if (i - appMatch.MatchDefine.con_iStarterPlayers < SubPlayersObject.transform.childCount)
                {
                    // Substitute names restart at 0. For example, with 11 starters, player 13 goes
                    // to obj_CreatePlayer_2 under SubPlayersObject. The offset assumes
                    // StartingPlayersObject has con_iStarterPlayers children.
                    string strPlayer = string.Format("obj_CreatePlayer_{0:d}", i - appMatch.MatchDefine.con_iStarterPlayers);
                    Transform traPlayer = SubPlayersObject.transform.FindChild(strPlayer);
                    if (null != traPlayer)
                    {
                        traPlayer.gameObject.GetComponent<PlayerInfoSmall>().SetData(listPlayers[i]);
                    }
                }
            }

            StartingPlayersObject.SetActive(true);
            SubPlayersObject.SetActive(true);

            // Positions are applied after the data is set and both containers are active.
            SetPosition();
        }

    }

    /// <summary>
    /// Lays out the pitch view: starters at the selected formation's points, substitutes in a
    /// two-column grid at the screen's right edge.
    /// </summary>
    public void SetPosition()
    {
        if (m_bStarterPack)
        {
            return;
        }

        IEnumerator keyEnumerator = m_DicFormation.Keys.GetEnumerator();

        string strFormationType = string.Empty;

        while (keyEnumerator.MoveNext())
        {
            S_CreateFormation formation = m_DicFormation[(string)keyEnumerator.Current];
            if (formation.m_iFormationIdx == m_iFormationIdx)
            {
                strFormationType = (string)keyEnumerator.Current;
                break;
            }
        }

        // m_iFormationIdx must match one of the formations; otherwise strFormationType stays empty
        // and the dictionary indexer throws KeyNotFoundException.
        S_CreateFormation selectedFormation = m_DicFormation[strFormationType];
        for (int i = 0; i < StartingPlayersObject.transform.childCount; i++)
        {
            // Child i takes point i of the formation. Each formation has 11 points, so the starter
            // container can hold at most 11 children.
            StartingPlayersObject.transform.GetChild(i).transform.localPosition =
                selectedFormation.m_listFormation[i];
        }

        for (int i = 0; i < SubPlayersObject.transform.childCount; i++)
        {
            // Column is i % 2 and row is i / 2. For i = 3 this gives fX 97 and fY 106, so the
            // position is (screen width - 99, -261).
            float fX = (i % 2) * 97f;
            float fY = (i / 2) * 106f;

            Vector3 screenSize = appConfig.GetAppliedScreen();
            SubPlayersObject.transform.GetChild(i).transform.localPosition =
                new Vector3(screenSize.x - 196f + fX, -155f - fY);
        }
    }

    // 포메이션에 따른 각 플레이어의 파라메타 위치 계산.
    void MakeFormationUIPosition()
    {
        // Each formation lists 11 local positions grouped by line in the order its name reads: one
        // point at y -448, then each line further up. For 4-4-2 that is 1, 4, 4 and 2 points. The
        // number given to S_CreateFormation (1 to 6) is the formation index used in requests and
        // lookups. Dictionary.Add throws on a repeated key, so this must run only once on a fresh
        // dictionary.
        List<Vector3> list4_4_2 = new List<Vector3>();
        {
            list4_4_2.Add(new Vector3(358, -448));
            list4_4_2.Add(new Vector3(101, -325));
            list4_4_2.Add(new Vector3(272, -355));
            list4_4_2.Add(new Vector3(444, -355));
            list4_4_2.Add(new Vector3(615, -325));
            list4_4_2.Add(new Vector3(141, -187));
            list4_4_2.Add(new Vector3(272, -217));
            list4_4_2.Add(new Vector3(444, -217));
            list4_4_2.Add(new Vector3(575, -187));
            list4_4_2.Add(new Vector3(272, -79));
            list4_4_2.Add(new Vector3(444, -79));
            m_DicFormation.Add("4-4-2", new S_CreateFormation(1, list4_4_2));
        }

        List<Vector3> list4_3_3 = new List<Vector3>();
        {
            list4_3_3.Add(new Vector3(358, -448));
            list4_3_3.Add(new Vector3(101, -325));
            list4_3_3.Add(new Vector3(272, -355));
            list4_3_3.Add(new Vector3(444, -355));
            list4_3_3.Add(new Vector3(615, -325));
            list4_3_3.Add(new Vector3(201, -232));
            list4_3_3.Add(new Vector3(358, -212));
            list4_3_3.Add(new Vector3(515, -232));
            list4_3_3.Add(new Vector3(221, -92));
            list4_3_3.Add(new Vector3(358, -72));
            list4_3_3.Add(new Vector3(495, -92));
            m_DicFormation.Add("4-3-3", new S_CreateFormation(2, list4_3_3));
        }

        List<Vector3> list3_5_2 = new List<Vector3>();
        {
            list3_5_2.Add(new Vector3(358, -448));
            list3_5_2.Add(new Vector3(201, -352));
            list3_5_2.Add(new Vector3(358, -342));
            list3_5_2.Add(new Vector3(515, -352));
            list3_5_2.Add(new Vector3(141, -185));
            list3_5_2.Add(new Vector3(241, -232));
            list3_5_2.Add(new Vector3(358, -172));
            list3_5_2.Add(new Vector3(475, -232));
            list3_5_2.Add(new Vector3(575, -185));
            list3_5_2.Add(new Vector3(272, -79));
            list3_5_2.Add(new Vector3(444, -79));
            m_DicFormation.Add("3-5-2", new S_CreateFormation(3, list3_5_2));
        }

        List<Vector3> list3_4_3 = new List<Vector3>();
        {
            list3_4_3.Add(new Vector3(358, -448));
            list3_4_3.Add(new Vector3(201, -352));
            list3_4_3.Add(new Vector3(358, -342));
            list3_4_3.Add(new Vector3(515, -352));
            list3_4_3.Add(new Vector3(141, -185));
            list3_4_3.Add(new Vector3(272, -217));
            list3_4_3.Add(new Vector3(444, -217));
            list3_4_3.Add(new Vector3(575, -185));
            list3_4_3.Add(new Vector3(221, -92));
            list3_4_3.Add(new Vector3(358, -72));
            list3_4_3.Add(new Vector3(495, -92));
            m_DicFormation.Add("3-4-3", new S_CreateFormation(4, list3_4_3));
        }

        List<Vector3> list5_3_2 = new List<Vector3>();
        {
            list5_3_2.Add(new Vector3(358, -448));
            list5_3_2.Add(new Vector3(91, -305));
            list5_3_2.Add(new Vector3(221, -352));
            list5_3_2.Add(new Vector3(358, -342));
            list5_3_2.Add(new Vector3(495, -352));
            list5_3_2.Add(new Vector3(625, -305));
            list5_3_2.Add(new Vector3(201, -214));
            list5_3_2.Add(new Vector3(358, -194));
            list5_3_2.Add(new Vector3(515, -214));
            list5_3_2.Add(new Vector3(272, -79));
            list5_3_2.Add(new Vector3(444, -79));
            m_DicFormation.Add("5-3-2", new S_CreateFormation(5, list5_3_2));
        }

        List<Vector3> list5_4_1 = new List<Vector3>();
        {
            list5_4_1.Add(new Vector3(358, -448));
            list5_4_1.Add(new Vector3(91, -305));
            list5_4_1.Add(new Vector3(221, -352));
            list5_4_1.Add(new Vector3(358, -342));
            list5_4_1.Add(new Vector3(495, -352));
            list5_4_1.Add(new Vector3(625, -305));
            list5_4_1.Add(new Vector3(141, -187));
            list5_4_1.Add(new Vector3(272, -217));
            list5_4_1.Add(new Vector3(444, -217));
            list5_4_1.Add(new Vector3(575, -187));
            list5_4_1.Add(new Vector3(358, -79));
            m_DicFormation.Add("5-4-1", new S_CreateFormation(6, list5_4_1));
        }
    }
    /// <summary>
    /// 로비 시작
    /// </summary>
    private void OnGoToMainRobby()
    {
        // The team is founded: its creation's tutorial ends, so the back key works again.
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.EndTutorial();
        // Shows the loading indicator, waits half a second, then requests the lobby main data.
        StartCoroutine(coWaitAfterSendPacketRobby(0.5f));
    }

    private IEnumerator coWaitAfterSendPacketRobby(float fWaitTimeSeconds)
    {
        // The indicator is shown before the wait, and this coroutine never hides it.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

        yield return new WaitForSeconds(fWaitTimeSeconds);

        // Here the login data comes from the DataHouse login table, while
        // SendPacketCreatePlayerList reads it from appDataMgr.
        appCommon.appDataLogin pLoginData = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
        contentsBase.CPT_MAIN_UB_RQ_MAIN sendPacket = new contentsBase.CPT_MAIN_UB_RQ_MAIN();

        sendPacket.m_eLanguageCode = appConfig.GetLaguageTType();
        sendPacket.m_keyRoute = pLoginData.m_serialUser;

        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// 로컬 테이블 데이터 받아옴.
    /// </summary>
    private void MakeTableData()
    {
        MakeNation();
        MakeStartPack();
    }

    private void MakeNation()
    {
        // If the nation table is missing, the list is left as it was, because the Clear below is
        // never reached.
        dataCommon.dataLinkBase pTableData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Nation);

        if (null == pTableData)
            return;

        List<dataCommon.IBaseData> vInfo = pTableData.GetLinked();
        m_listNationInfo.Clear();

        foreach (dataCommon.IBaseData info in vInfo)
        {
            // Direct cast: every linked row of this table must be an hdNation, or the cast throws
            // InvalidCastException.
            contentsBase.hdNation hdNation = (contentsBase.hdNation)info;
            m_listNationInfo.Add(hdNation);
        }
        // The order comes from the sortNationEnable comparer; Start later moves only the detected
        // country to the front.
        m_listNationInfo.Sort(new sortNationEnable());
    }

    /// <summary>
    /// Updates the nation and formation labels without sending, then sends one request carrying
    /// both indices.
    /// </summary>
    public void SetTeamSetting(int iNationIdx, int iFormationIdx)
    {
        SetNationUI(iNationIdx, false);
        SetFormationUI(iFormationIdx, false);

        SendPacketCreatePlayerList(iNationIdx, iFormationIdx);
    }

    /// <summary>
    /// Activates the target of each card's pnl_Secret ObjectVisible, skipping cards without one,
    /// then draws a new starter pack.
    /// </summary>
    public void SetStartPackSetting()
    {
        for (int i = 0; i < StartPackPlayersObject.transform.childCount; ++i)
        {
            string strPlayer = string.Format("pnl_CardInfo_{0:D2}", i + 1);
            Transform traPlayer = StartPackPlayersObject.transform.FindChild(strPlayer);
            if (null != traPlayer)
            {
                Transform traSecret = traPlayer.FindChild("pnl_Secret");
                if (null == traSecret)
                    continue;

                ObjectVisible objVison = traSecret.GetComponent<ObjectVisible>();
                if (null != objVison)
                {
                    objVison.targetObject.SetActive(true);
                }
            }
        }
        SetStartPack();
    }

    /// <summary>
    /// 국가 설정 버튼을 눌렀을 때 작동
    /// </summary>
    public void SetNationUI(int iNationIdx, bool bSendPacket = true)
    {
        // An index missing from the list leaves the flag and name unchanged and sends nothing.
        contentsBase.hdNation hdData = null;
        foreach (contentsBase.hdNation hdNation in m_listNationInfo)
        {
            if (hdNation.GetIndex() == iNationIdx)
            {
                hdData = hdNation;
                break;
            }
        }

        if(null == hdData)
            return;

        //국가 번호,
        NationFlagTextrue.SetTextureRuntime(hdData.m_strFlagImg);
        NationNameLabel.text = hdData.m_strNationName;

        if (bSendPacket)
        {
            // Sends with the current formation; m_iNationIdx becomes the new nation only inside
            // that call.
            SendPacketCreatePlayerList(iNationIdx, m_iFormationIdx);

            // The page switches to eTeam before Next is clicked through SendMessage, which calls
            // every OnClick method on the Next button's components.
            SetPageView(PageControl.E_PageView.eTeam);
            NextButton.SendMessage("OnClick");
        }
    }

    /// <summary>
    /// 포메이션 설정 버튼을 눌렀을 때 작동
    /// </summary>
    public void SetFormationUI(int iFormationIdx, bool bSendPacket = true)
    {
        //포메이션 번호

        IEnumerator keyEnumerator = m_DicFormation.Keys.GetEnumerator();

        // An index with no formation leaves the label showing an empty string.
        string strFormationType = string.Empty;

        while(keyEnumerator.MoveNext())
        {
            S_CreateFormation formation = m_DicFormation[(string)keyEnumerator.Current];
            if (formation.m_iFormationIdx == iFormationIdx)
            {
                strFormationType = (string)keyEnumerator.Current;
                break;
            }
        }

        FormationLabel.text = strFormationType;

        if(bSendPacket)
        {
            // Sends with the stored nation, so a formation change keeps the current nation.
            SendPacketCreatePlayerList(m_iNationIdx, iFormationIdx);
        }
    }

    /// <summary>
    /// 서버한테 포메이션, 국가리스트에 따른 플레이어 리스트 요청
    /// </summary>
    public void SendPacketCreatePlayerList(int iNationIdx = 0, int iFormationIdx = 0, int iStartPack = 0)
    {
        // A 0 argument falls back to the stored index. With m_iNationIdx 7 and arguments (0, 3),
        // the request uses nation 7 and formation 3.
        int iIndexNaigon = iNationIdx == 0 ? m_iNationIdx : iNationIdx;
        int iIndexFormation = iFormationIdx == 0 ? m_iFormationIdx : iFormationIdx;
        
        if (0 == iIndexNaigon || 0 == iIndexFormation)
            return;
        
        // Both indices are stored before the checks below, so they change even when no request
        // goes out.
        m_iNationIdx = iIndexNaigon;
        m_iFormationIdx = iIndexFormation;

        string strFormationType = string.Empty;
        IEnumerator keyEnumerator = m_DicFormation.Keys.GetEnumerator();

        while (keyEnumerator.MoveNext())
        {
            S_CreateFormation formation = m_DicFormation[(string)keyEnumerator.Current];
            if (formation.m_iFormationIdx == iIndexFormation)
            {
                strFormationType = (string)keyEnumerator.Current;
                break;
            }
        }

        // An index with no formation name ends the call here.
        if (0 >= strFormationType.Length)
            return;

        if (null == utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse)
            return;

        //Login정보 가져오기
        appCommon.appDataLogin pLoginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

        if (null == pLoginData)
            return;

        // Hides any loading indicator first, then shows it again for this request.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

		contentsBase.CPT_TEAMCREATE_UB_RQ_PLAYERS sendPacket = new contentsBase.CPT_TEAMCREATE_UB_RQ_PLAYERS();

        sendPacket.m_keyRoute = pLoginData.m_serialUser;
        // The formation name is saved locally under a key that includes the user serial, so each
        // user keeps their own choice.
        PlayerPrefs.SetString(string.Format("CreateFormation{0}_Idx", pLoginData.m_serialUser), strFormationType);
        // The formation index must fit a ushort and the nation index a byte (0 to 255) to survive
        // these casts.
        sendPacket.m_indexFormation = (ushort)iIndexFormation;
        sendPacket.m_nProtoNation = (byte)iIndexNaigon;
        sendPacket.m_isStarterPack = (uint)iStartPack;

        appLog.Log(sendPacket.m_indexFormation + " " + sendPacket.m_nProtoNation + " " + sendPacket.m_isStarterPack);

        // Only an iStartPack of 1 counts as a starter pack; this decides which layout the next
        // SetPlayerData uses.
        m_bStarterPack = 1 == sendPacket.m_isStarterPack ? true : false;
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// 포메이션 변경 시 작동.
    /// </summary>
    private void OnOnSelectChange()
    {
        appLog.Log(FormationLabel.text);
        S_CreateFormation formation;
        // The label text is the dictionary key, so a label that names no formation sends nothing.
        if (m_DicFormation.TryGetValue(FormationLabel.text, out formation))
        {
            SendPacketCreatePlayerList(m_iNationIdx, formation.m_iFormationIdx);
        }
    }

    /// <summary>
    /// 튜토리얼 사용 안함.
    /// </summary>
    private void CheckTutorial()
    {
        utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(appMgr.eUITutorialType.Tutorial_01_02_Welcome_Teamcreate_PlayerList);
    }

    /// <summary>
    /// 스타터팩 데이터 만듦.
    /// </summary>
    private void MakeStartPack()
    {
        m_listLicensePlayer.Clear();

        dataCommon.dataLinkBase pTableData =
            utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_LicensePlayer);

        if (null == pTableData)
            return;

        List<dataCommon.IBaseData> vInfo = pTableData.GetLinked();

        // Both config values are cast to int. Only players whose grade, derived from average
        // ability, equals iGrader are kept.
        int iGrader = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerGrade");
        int iCount = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("starterPackPlayerCount");

        appLog.Log(string.Format("startpack grade : {0} startpack cout : {1}", iGrader, iCount));
        foreach (contentsBase.hdLicensePlayer player in vInfo)
        {
            // Rows with m_isCreateTeam 0 are not offered for team creation.
            if (0 == player.m_isCreateTeam)
                continue;

            if (iGrader != contentsBase.PlayerFunction.GetPlayerGrade(player.m_fAvgAbility))
                continue;

            m_listLicensePlayer.Add(player);
        }

        // Starts as the identity permutation 0..n-1 over the eligible players.
        arrNums = new int[m_listLicensePlayer.Count];

        for (int i = 0; i < arrNums.Length; i++)
            arrNums[i] = i;

        // Three slots, so SetStartPack draws three players.
        m_arrStartPlayer = new ushort[3];
    }

    private void SetStartPack()
    {
        // The shuffle is in place and persists, so each call reshuffles the previous order. At
        // least three eligible players are needed, or the indexing below goes out of range.
        AssistUtil.Shuffle(ref arrNums);

        List<contentsBase.T_stPlayerInfo> listPlayer = new List<contentsBase.T_stPlayerInfo>();

        appLog.Log("SetStartPack() : " + m_arrStartPlayer.Length);
        for (int i = 0; i < m_arrStartPlayer.Length; ++i)
        {
            // The first three shuffled indices pick the players, so no player is drawn twice.
            listPlayer.Add(GetPlayerInfoConvertTableToStruture(m_listLicensePlayer[arrNums[i]]));
            m_arrStartPlayer[i] = listPlayer[i].m_stPlayerInfoBasic.m_indexLicensePlayer;

            appLog.Log(listPlayer[i].m_stPlayerInfoBasic.m_strPlayerName);
        }

        // Set before SetPlayerData so the card layout is used.
        m_bStarterPack = true;
        SetPlayerData(listPlayer);
    }

    /// <summary>
    /// Builds the player structure the display code uses from a license-player table row, adding
    /// defaults the table lacks.
    /// </summary>
    private contentsBase.T_stPlayerInfo GetPlayerInfoConvertTableToStruture(contentsBase.hdLicensePlayer hdTableData)
    {
        contentsBase.T_stPlayerInfo playerInfo = new contentsBase.T_stPlayerInfo();
        playerInfo.m_stPlayerInfoBasic.m_byAge = hdTableData.m_byAge;
        // The season serial comes from the main data table in DataHouse, not from the row.
        playerInfo.m_stPlayerInfoBasic.m_nSerialSeason = ((appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0)).GetSerialSeason();
        // Both the decline age and the decline rate are filled from the player's age.
        playerInfo.m_stPlayerInfoBasic.m_byDeclineAge = playerInfo.m_stPlayerInfoBasic.m_byAge;
        playerInfo.m_stPlayerInfoBasic.m_byDeclineRate = playerInfo.m_stPlayerInfoBasic.m_byAge;
        playerInfo.m_stPlayerInfoBasic.m_byStamina = 100;
        playerInfo.m_stPlayerInfoBasic.m_eBestPosition = hdTableData.m_eBestPosition;
        playerInfo.m_stPlayerInfoBasic.m_eLocationPlayer = contentsBase.eLocationPlayer.LOC_NONE;
        playerInfo.m_stPlayerInfoBasic.m_ePlayerType = contentsBase.ePlayerType.ePlayerType_License;
        playerInfo.m_stPlayerInfoBasic.m_fAvgAbility = hdTableData.m_fAvgAbility;
        playerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = hdTableData.GetIndex();
        playerInfo.m_stPlayerInfoBasic.m_strPlayerName = hdTableData.m_strPlayerName;
        playerInfo.m_byExperienceLevel = hdTableData.m_byExperienceLevel;
        playerInfo.m_byHeight = hdTableData.m_byHeight;
        playerInfo.m_byWeight = hdTableData.m_byWeight;
        playerInfo.m_eFoot = (contentsBase.ePlayerFoot)hdTableData.m_nFoot;
        playerInfo.m_nFanCount = hdTableData.m_nFanCount;
        playerInfo.m_nProtoClub = hdTableData.m_indexClub;
        playerInfo.m_nProtoNation = hdTableData.m_indexNation;
        playerInfo.m_stAbility = hdTableData.m_stAbility;
        // Talents start empty, and stamina is fixed at 100 above.
        playerInfo.m_stPlayerTalent = new contentsBase.T_stPlayerTalent();
        playerInfo.m_stPosition = hdTableData.m_stPosition;
        playerInfo.m_wYear = hdTableData.m_wYear;
        // The price is computed last because GetPlayerPrice reads the fields filled in above.
        playerInfo.m_nPrice = contentsBase.PlayerFunction.GetPlayerPrice(playerInfo);
        return playerInfo;
    }

    // 서버 연결 유지용 Echo
    private void SendPacketEcho()
    {
        // Starts the echo chain, which Start calls once after the first request.
        StartCoroutine(coSendPacketEcho());
    }

    private IEnumerator coSendPacketEcho()
    {
        appLog.Log("coSendPacketEcho()");
        yield return new WaitForSeconds(m_con_fEchoSeconds);

        contentsBase.CPT_ROUTE_COMM_RQ_ECHO pEchoMsg = new contentsBase.CPT_ROUTE_COMM_RQ_ECHO();

        // Without login data this round sends nothing, but the chain still reschedules.
        if(utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData != null)
        {
            appLog.Log("CPT_ROUTE_COMM_RQ_ECHO send");
            pEchoMsg.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pEchoMsg, netCommon.SERVER_TYPE.SERVER_Lobby);
        }

        // Each round starts a fresh coroutine, so echoes repeat every 60 seconds until Unity stops
        // this object's coroutines on deactivation or destruction.
        StartCoroutine(coSendPacketEcho());
    }

    public void AutoRelocateEnd()
    {
        StartCoroutine(IE_AutoRelocateEnd());
    }

    IEnumerator IE_AutoRelocateEnd()
    {
        // Waits one frame before creating the tutorial.
        yield return null;

        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CreateTutorial(
                                                                        201,
                                                                        0,
                                                                        2,      // NoIndexMissionForTutorial 2: the team-creation tutorial
                                                                        0,
                                                                        UIRenewalTutorialMgr.Tutorial_Step.None);
    }

    public void AutoRelocateEnd_CoachSetting()
    {
        // Sets the same team-name step that SetCommonButtonEvent sets on the coach page.
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate, UIRenewalTutorialMgr.Tutorial_Step.TeamCreate_Explain_TeamName);
    }
}
