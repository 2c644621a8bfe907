/*
 * Defines one CLoadScene subclass per screen, each overriding ChangeScene to prepare shared state
 * and then either attach a UI prefab directly or send a lobby-server request first. Several read
 * their inputs from the DataHouse table store (login, player list, next match, match result) by
 * table index and slot 0, and return early when an entry is missing, mostly after an error log.
 * Others check flags on appUIMgr, WncMgr or TutoringMgr to decide whether the data is already
 * loaded. When it is not, they empty the cached player dictionaries and send a request packet
 * instead of opening the screen. All state passes through singletons, so these overrides change
 * global data that other screens read.
 */
using UnityEngine;
using netCommon;
using appMgr;
using contentsBase;
using appMatch;
using appCommon;
using utilCommon;

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneMatch : CLoadScene
{
    public CLoadSceneMatch()
    {
    }
    /// <summary>
    /// Copies the next-match record into MatchDataMgr and fills the match-result reward with both
    /// teams' serials, nations, emblems, fame and competition. It then requests match setup and
    /// broadcast, decides the hometown side and start time, and attaches the match prefab last.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataNextMatch _matchData = (appCommon.appDataNextMatch)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_NextMatch, 0);
        // With no next-match entry it returns without logging, so MatchDataMgr and the reward keep
        // their previous values.
        if(_matchData == null)
            return;

        appCommon.appDataMatchResult _result = (appCommon.appDataMatchResult)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_MatchResult, 0);
        if (_result == null)
        {
            appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
            return;
        }
        appLog.LogError(_result);
        appLog.LogError(_result.m_Reward);

        appLog.LogError(_matchData);
        appLog.LogError(_matchData.m_stNextMatchInfo);
        appLog.LogError(_matchData.m_stNextMatchInfo.m_serialMatch);
        appLog.LogError(_matchData.m_stNextMatchInfo.m_serialGames);

        //////////////////////////////////////////////////////////////////////////
        if(_matchData.m_stNextMatchInfo != null)
        {
            if(utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo == null)
                utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
            // The fetched record replaces whatever MatchDataMgr held, so MatchStartTime below is
            // taken from this match's basic info.
            utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo = _matchData.m_stNextMatchInfo;
            utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo = _matchData.m_stNextMatchHomeTeamInfo;
            utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo = _matchData.m_stNextMatchAwayTeamInfo;
        }

        //////////////////////////////////////////////////////////////////////////
        _result.m_Reward.m_serialTeam_Away = _matchData.m_stNextMatchAwayTeamInfo.m_serialTeam;
        _result.m_Reward.m_serialTeam_Home = _matchData.m_stNextMatchHomeTeamInfo.m_serialTeam;
        // Nation, emblem and fame are read from MatchDataMgr's team info, which was set from
        // _matchData just above when m_stNextMatchInfo is non-null.
        _result.m_Reward.m_indexNation_Home = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_indexNation;
        _result.m_Reward.m_indexEmblem_Home = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_indexEmblem;
        _result.m_Reward.m_nFame_Home = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_usFame;
        _result.m_Reward.m_indexNation_Away = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_indexNation;
        _result.m_Reward.m_indexEmblem_Away = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_indexEmblem;
        _result.m_Reward.m_nFame_Away = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_usFame;
        // The competition index copied here is the same value tested below to choose the World Cup
        // or non-World Cup naming rules.
        _result.m_Reward.m_indexCompetition = _matchData.m_stNextMatchInfo.m_indexCompetition;

        // Both requests are made before m_eHometownType and MatchStartTime are written, so
        // anything that reads those fields during these calls sees the previous match's values.
        utilSingleTon<MatchDataMgr>.Instance.OnRequestMatchSetup();
        utilSingleTon<MatchDataMgr>.Instance.OnRequestMatchBroadcast();

        // True means the player's own team is the home side, which selects E_HometownType.Home
        // below.
        bool _bignorehometown = false;
        if(_matchData.m_stNextMatchInfo.m_indexCompetition == (int)eGameType.eGameType_WorldCup)
        {
            // For the World Cup, both reward team names are replaced with full English nation
            // names looked up from the nation indexes.
            _result.m_Reward.m_strTeamName_Home = UIDefineInfo.GetNationFullEnglishName(utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_indexNation);
            _result.m_Reward.m_strTeamName_Away = UIDefineInfo.GetNationFullEnglishName(utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_indexNation);

            // The home check compares the home team serial with the World Cup team serial held by
            // WncMgr. For example, home serial 500 and m_lTeamWorldcup 500 give Home, while 500
            // and 501 give Away.
            _bignorehometown = _result.m_Reward.m_serialTeam_Home == utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
        }
        else
        {
            // Outside the World Cup, the home check compares the home team's name string with the
            // logged-in team's name, not the team serials.
            _bignorehometown = utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchHomeTeamInfo.m_strTeamName == utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName;

            if(_matchData.m_stNextMatchInfo.m_indexCompetition == (int)eGameType.eGameType_SingleTour)
            {
                // For a single tour, the away name is rewritten through GetStringTourTeamNameFix
                // and stored back into MatchDataMgr; the reward's team names are not set in this
                // branch.
                utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_strTeamName = WorldTourUI.GetStringTourTeamNameFix(utilSingleTon<MatchDataMgr>.Instance.m_stNextMatchAwayTeamInfo.m_strTeamName);
            }
        }

        // Only the own team playing at home gives Home; every other case, including a failed name
        // or serial match, gives Away.
        utilSingleTon<MatchDataMgr>.Instance.m_eHometownType = _bignorehometown ? E_HometownType.Home : E_HometownType.Away;
        utilSingleTon<MatchDataMgr>.Instance.MatchStartTime = utilSingleTon<MatchDataMgr>.Instance.m_stMatchBasicInfo.m_timeMatchStart;
        // Resets the last-packet receive time to zero for the new match.
        utilSingleTon<MatchDataMgr>.Instance.m_fPacketLastReceiveTime = 0.0f;

        // The prefab is attached only after every MatchDataMgr field above has been written.
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/04_Match/pfb_Match");
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneChangeBacknumber : CLoadScene
{
    public CLoadSceneChangeBacknumber()
    {
    }
    /// <summary>
    /// Puts the player list into back-number mode. If m_flagSendPlayerList is false, it clears the
    /// player caches and requests the list from the lobby server; otherwise it loads the
    /// 12_ChangeBacknumber scene by name.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataPlayer _objPlayerData = (appCommon.appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if(_objPlayerData == null)
        {
            appLog.LogError("선수 목록 데이터의 문제");
            return;
        }

        // Set before either branch, so the back-number mode applies whether the list is requested
        // or the scene is loaded.
        _objPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.ChangeBacknumber;

        appCommon.appDataLogin _objLoginData = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if(_objLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 저장 데이터의 에러");
            return;
        }

        // The appDataLogin lookup above must succeed before this point, because the request needs
        // its user serial as the route key.
        if(!utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList)
        {
            appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");

            if(_objPlayerData != null)
            {
                // The four player dictionaries are emptied before the request, so entries from an
                // earlier list cannot remain beside the new one.
                _objPlayerData.DicPlayerInfo.Clear();
                _objPlayerData.DicPlayerAbilityInfo.Clear();
                _objPlayerData.m_dicPlayerInfoBacknumber.Clear();
                _objPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();
            }

            // 선수리스트 받기
            CPT_PLAYER_UB_RQ_LIST _pPacket = new CPT_PLAYER_UB_RQ_LIST();
            _pPacket.m_keyRoute = _objLoginData.m_serialUser;
            // The tactic index is fixed at 1 here and in every other player, squad and tactics
            // request in this file.
            _pPacket.m_nTacticIdx = 1;
            // Only the request is sent; this branch does not open the screen.
            utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
        }
        else
            Application.LoadLevelAsync("12_ChangeBacknumber");
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneTeamInfoMe : CLoadScene
{
    public CLoadSceneTeamInfoMe()
    { }
    /// <summary>
    /// Shows the network loading indicator and sets m_bTeamInfoMeScene to true before requesting
    /// the user's own team info. No prefab is attached here.
    /// </summary>
    public override void ChangeScene()
    {
        // 팀정보 받기
        CPT_TEAM_UB_RQ_TEAMINFO_MY pPacket = new CPT_TEAM_UB_RQ_TEAMINFO_MY();
        // The route key comes from appDataMgr's login data, not from the DataHouse login table
        // used by other classes in this file.
        pPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
        utilSingleTon<appDataMgr>.Instance.m_bTeamInfoMeScene = true;
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, true);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneTransferMarket : CLoadScene
{
    public CLoadSceneTransferMarket()
    { }
    public override void ChangeScene()
    {
        // Attaches the transfer market prefab at once, without sending a request first.
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_TransferMarket");
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneFAMarket : CLoadScene
{
    public CLoadSceneFAMarket()
    { }
    public override void ChangeScene()
    {
        // Requests the FA list with the loading indicator shown; nothing is attached in this
        // method.
        CPT_FA_UB_RQ_LIST pPacket = new CPT_FA_UB_RQ_LIST();
        pPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, true);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneItemShop : CLoadScene
{
    public CLoadSceneItemShop()
    {
    }
    public override void ChangeScene()
    {
        // Until owned-item data has been received, it asks appUIMgr to send the item-list request
        // and returns without opening the shop. Once m_bOwnedItemPacketReceive is true, a call
        // attaches the shop prefab.
        if(!utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive)
        {
            utilSingleTon<appUIMgr>.Instance.SendPacketItemList();
            return;
        }

        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneInterview : CLoadScene
{
    public CLoadSceneInterview()
    {
    }
    /// <summary>
    /// Sets the player list to interview mode with the basic lineup, then clears the player caches
    /// and requests the list. Unlike the back-number screen, there is no already-sent check, so
    /// every call sends a request.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataPlayer _objPlayerData = (appCommon.appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if(_objPlayerData == null)
        {
            appLog.LogError("선수 목록 데이터의 문제");
            return;
        }

        _objPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.Interview;
        _objPlayerData.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

        appCommon.appDataLogin _objLoginData = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if(_objLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 저장 데이터의 에러");
            return;
        }

        appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");

        if(_objPlayerData != null)
        {
            _objPlayerData.DicPlayerInfo.Clear();
            _objPlayerData.DicPlayerAbilityInfo.Clear();
            _objPlayerData.m_dicPlayerInfoBacknumber.Clear();
            _objPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();
        }

        // 선수리스트 받기
        CPT_PLAYER_UB_RQ_LIST _pPacket = new CPT_PLAYER_UB_RQ_LIST();
        _pPacket.m_keyRoute = _objLoginData.m_serialUser;
        _pPacket.m_nTacticIdx = 1;

        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneWorldNationsCup : CLoadScene
{
    public CLoadSceneWorldNationsCup()
    { }
    /// <summary>
    /// If the deny table marks WorldNationCup as denied, it hides the loading indicator, shows an
    /// alert popup and stops. Otherwise it attaches the prefab when m_flagCahsing_EnterFirst is
    /// true, or requests base info when it is false.
    /// </summary>
    public override void ChangeScene()
    {
        //신청 기간이 아닐 경우 경고 메세지 출력
        bool _result = false;
        // A missing WorldNationCup key leaves _result false, so it is handled the same as not
        // denied.
        if(utilSingleTon<appUIMgr>.Instance.m_DicDenyUI.TryGetValue(eUIDenyType.WorldNationCup, out _result))
        {
            if(_result == true)
            {
                utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
                // The popup text is given by the key string UI_TEXT_pop_103 and plays the
                // AlertAlarm effect sound.
                utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_103", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
        }

        if(utilSingleTon<WncMgr>.Instance.m_flagCahsing_EnterFirst == true)
        {   // 일반적으로 들어왔을 때
            utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/07_WorldNationsCup/pfb_WorldNationsCup");
        }
        else
        {   // 패킷요청 후 UI 참조
            SendBaseInfoPacket();
        }
    }
    /// <summary>
    /// Sends the user and team serials from appDataMgr's login data. It is static because it uses
    /// no instance state.
    /// </summary>
    static void SendBaseInfoPacket()
    {
        CPT_WORLDCUP_UB_RQ_BASEINFO _pPacket = new CPT_WORLDCUP_UB_RQ_BASEINFO();
        _pPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
        _pPacket.m_serialTeam = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialTeam;
        appLog.Log("CPT_WORLDCUP_UB_RQ_BASEINFO 보냄 keyRoute : " + _pPacket.m_keyRoute + " Team : " + _pPacket.m_serialTeam);
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true); // 팀정보 요청
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneWncSchedule : CLoadScene
{
    public CLoadSceneWncSchedule()
    {
    }
    /// <summary>
    /// Attaches the schedule prefab and fills its date list. It then sets the schedule list's
    /// current date to the last fixture date before filling that list.
    /// </summary>
    public override void ChangeScene()
    {
        GameObject pObj = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj("Prefabs/07_WorldNationsCup/pfb_WncSchedule");
        // If attaching fails, it logs and returns before any component is looked up.
        if (null == pObj)
        {
            appLog.LogError("pObj is null");
            return;
        }

        WncSchedule pWncSchedule = pObj.GetComponent<WncSchedule>();
        // If the WncSchedule component is missing, the prefab stays attached with no data set.
        if (null != pWncSchedule)
        {
            T_MINIDATETIME tFixtureLastDate = utilSingleTon<appDataMgr>.Instance.m_FixtureLastDate;
            pWncSchedule.m_DateList.SetData();
            // Assigned before m_ScheduleList.SetData runs, so that call sees the last fixture date
            // rather than an earlier value.
            pWncSchedule.m_ScheduleList.m_CurrentDataTmTime = tFixtureLastDate;
            pWncSchedule.m_ScheduleList.SetData();
        }
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneMultiPlayerTrade : CLoadScene
{
    public CLoadSceneMultiPlayerTrade()
    { }
    /// <summary>
    /// Requests the multi-player trade market list using the login table's user serial as the route
    /// key; nothing is attached here.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataLogin _appLogin = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

        CPT_MULTI_TRADE_MARKET_UB_RQ_LIST _pPacket = new CPT_MULTI_TRADE_MARKET_UB_RQ_LIST();
        _pPacket.m_keyRoute = _appLogin.m_serialUser;
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true); // 이적 정보 요청

        appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RQ_LIST 패킷 전송 m_serialUser : " + _appLogin.m_serialUser);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneMultiPlayerTradeResult : CLoadScene
{
    public CLoadSceneMultiPlayerTradeResult()
    { }
    /// <summary>
    /// Sends the same market-list request as CLoadSceneMultiPlayerTrade; the two classes differ
    /// only in type.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataLogin _appLogin = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);

        CPT_MULTI_TRADE_MARKET_UB_RQ_LIST _pPacket = new CPT_MULTI_TRADE_MARKET_UB_RQ_LIST();
        _pPacket.m_keyRoute = _appLogin.m_serialUser;
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true); // 이적 정보 요청

        appLog.Log("CPT_MULTI_TRADE_MARKET_UB_RQ_LIST 패킷 전송 m_serialUser : " + _appLogin.m_serialUser);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneSquad : CLoadScene
{
    public CLoadSceneSquad()
    { }
    /// <summary>
    /// Attaches the shared sub-menu prefab and sets it to the Squad section. The KickOff class
    /// below uses the same prefab with eUIType.KickOff.
    /// </summary>
    public override void ChangeScene()
    {
        GameObject _prefabMenuSub = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj("Prefabs/00_Menu_Sub/pfb_MenuSub");
        _prefabMenuSub.GetComponent<UIMenuSub>().SetMenuSub(eUIType.Squad);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneKickOff : CLoadScene
{
    public CLoadSceneKickOff()
    { }
    public override void ChangeScene()
    {
        GameObject _prefabMenuSub = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj("Prefabs/00_Menu_Sub/pfb_MenuSub");
        _prefabMenuSub.GetComponent<UIMenuSub>().SetMenuSub(eUIType.KickOff);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneSponsor : CLoadScene
{
    public CLoadSceneSponsor()
    { }
    /// <summary>
    /// Hands off to SponsorMgr to request the sponsor mission list, passing 0.
    /// </summary>
    public override void ChangeScene()
    {
        utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(0);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneTactics : CLoadScene
{
    public CLoadSceneTactics()
    { }
    /// <summary>
    /// Sets the player list to Tactics mode with the basic lineup, then chooses a request. In World
    /// Nations Cup mode with no list sent yet, it requests the World Cup squad. Outside that mode
    /// with no list sent, it requests the player list. Outside that mode with the list already
    /// sent, it loads tactics. In World Nations Cup mode with the list already sent, nothing is
    /// sent.
    /// </summary>
    public override void ChangeScene()
    {
        appCommon.appDataPlayer _objPlayerData = (appCommon.appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if(_objPlayerData == null)
        {
            appLog.LogError("선수 목록 데이터의 문제");
            return;
        }

        _objPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.Tactics;
        _objPlayerData.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

        appCommon.appDataLogin _objLoginData = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if(_objLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 저장 데이터의 에러");
            return;
        }

        // 선수 요청 or 전술 요청 (WncMain)
        if (utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup)
        {
            if (!utilSingleTon<appUIMgr>.Instance.m_flagSendWncPlayerList)
            {
                // 클리어 및 새 탭 구성하여 PlayerList
                _objPlayerData.DicPlayerInfo.Clear();
                _objPlayerData.DicPlayerAbilityInfo.Clear();
                _objPlayerData.m_dicPlayerInfoBacknumber.Clear();
                _objPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();

                CPT_WORLDCUP_UB_RQ_SQUAD _pPacket = new CPT_WORLDCUP_UB_RQ_SQUAD();
                _pPacket.m_keyRoute = _objLoginData.m_serialUser;
                _pPacket.m_nTacticIdx = 1; //고정값 지속 사용중
                // The squad is requested for the World Cup team serial currently chosen in WncMgr.
                _pPacket.m_serialTeamWorldCup = utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
                appLog.Log("CPT_WORLDCUP_UB_RQ_SQUAD 패킷 보냄 serialuser : " + _pPacket.m_keyRoute + " TacticsIdx : " + _pPacket.m_nTacticIdx + " 선택한 월컵 : " + _pPacket.m_serialTeamWorldCup);
                // Raises SeasonInfoDataMgr's check flag just before the squad request goes out.
                utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = true;
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
            }
        }
        else
        {
            if (!utilSingleTon<appUIMgr>.Instance.m_flagSendPlayerList)
            {
                // 선수리스트 받기
                appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송 m_serialUser : " + _objLoginData.m_serialUser);

                if (_objPlayerData != null)
                {
                    _objPlayerData.DicPlayerInfo.Clear();
                    _objPlayerData.DicPlayerAbilityInfo.Clear();
                    _objPlayerData.m_dicPlayerInfoBacknumber.Clear();
                    _objPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();
                }

                CPT_PLAYER_UB_RQ_LIST _pPacket = new CPT_PLAYER_UB_RQ_LIST();
                _pPacket.m_keyRoute = _objLoginData.m_serialUser;
                _pPacket.m_nTacticIdx = 1;
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
            }
            else
            {
                // The tactics load reads the user and team serials from the login table; if the
                // entry is missing, nothing is sent.
                appCommon.appDataLogin _appLogin = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
                if(_appLogin != null)
                {
                    //전술 인포 받기
                    CPT_TEAM_UB_RQ_TACTICS_LOAD _pPacket = new CPT_TEAM_UB_RQ_TACTICS_LOAD();
                    _pPacket.m_keyRoute = _appLogin.m_serialUser;
                    _pPacket.m_nTacticsIdx = 1;
                    _pPacket.m_serialTeam = _appLogin.m_serialTeam;
                    appLog.Log("CPT_TEAM_UB_RQ_TACTICS_LOAD 보냄유 serialUser : " + _pPacket.m_keyRoute + " tacticsIdx : " + _pPacket.m_nTacticsIdx + " serialTeam : " + _pPacket.m_serialTeam);
                    utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
                }
            }
        }
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneTutoring : CLoadScene
{
    public CLoadSceneTutoring()
    {
    }
    /// <summary>
    /// Empties TutoringMgr's lists and target card first, so they are reset even when a missing
    /// table entry below causes an early return.
    /// </summary>
    public override void ChangeScene()
    {
        utilSingleTon<TutoringMgr>.Instance.m_listBestPlayers.Clear();
        utilSingleTon<TutoringMgr>.Instance.m_MaterialListPlayers.Clear();
        utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Clear();
        utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo = null;


        appCommon.appDataPlayer _objPlayerData = (appCommon.appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
        if(_objPlayerData == null)
        {
            appLog.LogError("선수 목록 데이터의 문제");
            return;
        }

        // Tutoring mode is set only after the player table lookup succeeds.
        _objPlayerData.m_ePlayerListType = UIDefineInfo.ePlayerListType.Tutoring;
        _objPlayerData.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

        appCommon.appDataLogin _objLoginData = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if(_objLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 저장 데이터의 에러");
            return;
        }

        appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");

        if(_objPlayerData != null)
        {
            _objPlayerData.DicPlayerInfo.Clear();
            _objPlayerData.DicPlayerAbilityInfo.Clear();
            _objPlayerData.m_dicPlayerInfoBacknumber.Clear();
            _objPlayerData.m_dicPlayerInfoBacknumberOriginal.Clear();
        }

        //유소년 데이터 요청 후 수신시 false 로 변경됨.
        if (utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv)
        {
            // isTutoringPacketRcv is false before the player-list request in every path that
            // reaches here; the check only skips the write when it is already false.
            utilSingleTon<TutoringMgr>.Instance.isTutoringPacketRcv = false;
        }


        // 선수리스트 받기
        CPT_PLAYER_UB_RQ_LIST _pPacket = new CPT_PLAYER_UB_RQ_LIST();
        _pPacket.m_keyRoute = _objLoginData.m_serialUser;
        _pPacket.m_nTacticIdx = 1;
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(_pPacket, SERVER_TYPE.SERVER_Lobby, true);
    }
}

//////////////////////////////////////////////////////////////////////////
public class CLoadSceneWorldTour : CLoadScene
{
    public CLoadSceneWorldTour()
    { }
    /// <summary>
    /// Hides the loading indicator and hands off to WorldTourDataMgr to send the world tour info
    /// request.
    /// </summary>
    public override void ChangeScene()
    {
        utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
        utilSingleTon<WorldTourDataMgr>.Instance.SendPacketWorldTourInfo();
    }
}
