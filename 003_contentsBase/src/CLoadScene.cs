/*
 * Builds the object that prepares a UI screen for a given eUIType. The returned object's
 * ChangeScene does the work. Some loaders attach a prefab through appUIMgr, one of them together
 * with the sub-menu prefab. Others read records from the DataHouse singleton at index 0, clear
 * cached data, and send a request packet to the lobby server, using the login record's user serial
 * as the route key. State that carries between calls lives in appUIMgr flags such as
 * m_eBeforeUIType and the player-list flags, and in appDataMgr's fixture dates.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using netCommon;
using appCommon;
using dataCommon;
using appMgr;
using contentsBase;

public class CLoadScene
{
    /// <summary>
    /// Each call creates a new loader instance. Foundation, FoundationStarting, FoundationSub, Pop
    /// and End return null without logging. Any value not listed is logged as an error and also
    /// returns null, so a caller must check for null before calling ChangeScene.
    /// </summary>
    public static CLoadScene Allocator( appMgr.eUIType type )
    {
        switch ( type )
        {
            case appMgr.eUIType.MainRobby:
                return new CLoadSceneMainRobby();
            case appMgr.eUIType.Trade:
                return new CLoadSceneTrade();
            case appMgr.eUIType.TeamLineUp:
                return new CLoadSceneTeamLineUp();
            case appMgr.eUIType.MatchTeamLineUp:
                return new CLoadSceneMatchTeamLineUp();
            case appMgr.eUIType.LeagueSchedule:
                return new CLoadSceneLeagueSchedule();
            case appMgr.eUIType.LeagueRanking:
                return new CLoadSceneLeagueRanking();
            case appMgr.eUIType.RealTimeEvent:
                return new CLoadSceneRealTimeEvent();
            case appMgr.eUIType.MailBox:
                return new CLoadSceneMailBox();
			case appMgr.eUIType.Scout:
				return new CLoadSceneScout();
			case appMgr.eUIType.ScoutList:
				return new CLoadSceneScoutList();
			case appMgr.eUIType.ScoutResult:
                return new CLoadSceneScoutResult();
            case appMgr.eUIType.Training:
                return new CLoadSceneTraining();
			case appMgr.eUIType.Intro:
				return new CLoadSceneIntro();
			case appMgr.eUIType.Foundation:
				return null;
			case appMgr.eUIType.FoundationStarting:
				return null;
			case appMgr.eUIType.FoundationSub:
				return null;
			case appMgr.eUIType.TradeTrial:
				return new CLoadSceneTradeTrial();
			case appMgr.eUIType.Match:
				return new CLoadSceneMatch();
			case appMgr.eUIType.Pop:
				return null;
            case appMgr.eUIType.ChangeBacknumber:
                return new CLoadSceneChangeBacknumber();
            case appMgr.eUIType.End:
                return null;
            case appMgr.eUIType.Clubmanagement:
                return new CLoadSceneClubmanagement();
            case appMgr.eUIType.TeamInfoMe:
                return new CLoadSceneTeamInfoMe();
            case appMgr.eUIType.RankHistory:
                return new CLoadSceneRankHistory();
            case appMgr.eUIType.FreeAgentMarket:
                return new CLoadSceneFAMarket();
            case appMgr.eUIType.TransferMarket:
                return new CLoadSceneTransferMarket();
			case appMgr.eUIType.ItemShop:
				return new CLoadSceneItemShop();
			case appMgr.eUIType.Interview:
				return new CLoadSceneInterview();
            case appMgr.eUIType.WorldNationsCup:
                return new CLoadSceneWorldNationsCup();
            case appMgr.eUIType.WncSchedule:
                return new CLoadSceneWncSchedule();
            case appMgr.eUIType.MultiPlayerTrade:
                return new CLoadSceneMultiPlayerTrade();
            case appMgr.eUIType.MultiPlayerTradeResult:
                return new CLoadSceneMultiPlayerTradeResult();
            case appMgr.eUIType.Squad:
                return new CLoadSceneSquad();
            // 킥오프 관련 정보요청 2015/07/17
            case appMgr.eUIType.KickOff:
                return new CLoadSceneKickOff();
            // 스폰서 미션요청 2015/08/10
            case appMgr.eUIType.SponsorMission_Mission:
                return new CLoadSceneSponsor();
            // 전술 정보요청 2015/08/10
            case appMgr.eUIType.Tactics:
                return new CLoadSceneTactics();
            // 튜토리얼 미션요청 2015/09/08
            case appMgr.eUIType.Tutoring:
                return new CLoadSceneTutoring();
            case appMgr.eUIType.WorldTour:
                return new CLoadSceneWorldTour();

            default:
                appLog.LogError( "eUIType이 값이 잘못들어왔습니다. :" + type );
                return null;
        }
    }

    /// <summary>
    /// The base version does nothing; each subclass overrides it with its own preparation for its
    /// screen.
    /// </summary>
    public virtual void ChangeScene()
    {
    }
}

public// Virtual MainRobby Load Scene
class CLoadSceneMainRobby : CLoadScene
{
    public override void ChangeScene()
    {
        // The login record supplies the user serial used as the packet's route key. If it is
        // missing, the method returns before anything is sent or cleared.
        appCommon.appDataLogin dataLogin = ( appCommon.appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );
        if ( dataLogin == null )
        {
            appLog.LogError( "CLoadSceneMainRobby::ChangeScene() 로그인서버 접속 정보없음" );
            return;
        }

        appLog.Log( "CPT_MAIN_UB_RQ_MAIN 패킷 보냄" );
        contentsBase.CPT_MAIN_UB_RQ_MAIN sendPacket = new contentsBase.CPT_MAIN_UB_RQ_MAIN();
        sendPacket.m_keyRoute = dataLogin.m_serialUser;
        sendPacket.m_eLanguageCode = appConfig.GetLaguageTType();
        // The main request goes out before any local data is reset. If a later record lookup
        // fails, the packet has still been sent.
        appCommon.theAppMain.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, true );



        appCommon.appDataRecord dataRecord = (appCommon.appDataRecord)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);

        if( dataRecord == null )
        {
            appLog.LogError( "appDataRecord 정보가 없습니다." );
            return;
        }

        // Player records are cleared on every successful entry to the main lobby, once the record
        // table exists.
        dataRecord.ClearPlayerRecord();

        appCommon.appDataPlayer dataPlayer = ( appCommon.appDataPlayer )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Player, 0 );

        // A missing player record ends the method here, so the match results below are not cleared
        // in that case.
        if ( dataPlayer == null )
        {
            appLog.LogError( "유저 정보 가져오지 못함" );
            return;
        }

        appCommon.appDataMatchResult match = ( appCommon.appDataMatchResult )utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_MatchResult, 0 );        
        // A missing match-result record is only logged. It does not stop the method, which has no
        // work left after this point anyway.
        if ( match != null)
            match.ClearAll();      
        else
            appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
    }
}

// Virtual Trade Load Scene
public class CLoadSceneTrade : CLoadScene
{
    public override void ChangeScene()
    {
        // 트레이드 는 서브메뉴 UI와 함께 표시된다.
        GameObject trade = appMgr.appUIMgr.Instance.AttachPrefabObj("Prefabs/00_Menu_Sub/pfb_MenuSub");
        // The same sub-menu prefab serves both Trade and Clubmanagement; the eUIType passed to
        // SetMenuSub tells it which menu to show.
        trade.GetComponent<UIMenuSub>().SetMenuSub(appMgr.eUIType.Trade);
    }
}

public class CLoadSceneClubmanagement : CLoadScene
{
    public override void ChangeScene()
    {
        // 클럽 관리는 서브메뉴 UI와 함께 표시된다.
        GameObject trade = appMgr.appUIMgr.Instance.AttachPrefabObj("Prefabs/00_Menu_Sub/pfb_MenuSub");
        // Same sub-menu prefab as Trade, selected here with the Clubmanagement type.
        trade.GetComponent<UIMenuSub>().SetMenuSub(appMgr.eUIType.Clubmanagement);
    }
}

// Virtual RankHistory Load Scene
public class CLoadSceneRankHistory : CLoadScene
{
    public override void ChangeScene()
    {
        // The history manager is reset before either branch, so both paths start from empty
        // rank-history info.
        RankHistoryMgr.Instance.ResetInfo();

        //리그랭킹 메인에 있는 리그 랭킹 버튼을 클릭했을때 리그랭킹에서 호출
        if (appMgr.appSceneMgr.Instance.m_nMoveSaveTab != 0 )
        {
            //UI 가 생성되면서 리스트에 등록되지 않고 LeagueRank에서 RankHistory 을 UI 스택에서 빼주지만 
            //Result 에서는 Result 가 사라지지 않았으니 따로 UI 만 삭제해주는 형식
            GameObject gmLeagueRank = appMgr.appUIMgr.Instance.AttachPrefabObj("Prefabs/80_RankHistory/pfb_RankHistory");
            gmLeagueRank.GetComponent<RenewalRankHistory>().SelectNaviFromOut();
            // Registration happens after SelectNaviFromOut, so the navigation state is already set
            // when the UI is entered under the RankHistory type.
            appMgr.appUIMgr.Instance.RegisterUI(appMgr.eUIType.RankHistory, gmLeagueRank, false, true);

            return;
        }

        //리그결과에서 히스토리에서 최고순위 버튼을 눌렀을때로 리스태크에 추가
        appMgr.appUIMgr.Instance.AttachPrefab( "Prefabs/80_RankHistory/pfb_RankHistory" );
    }
}

// virtual TeamLineUp Load Scene
public class CLoadSceneTeamLineUp : CLoadScene
{
    public override void ChangeScene()
    {
        appCommon.appDataPlayer dataPlayer = ( appCommon.appDataPlayer )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Player, 0 );

        if ( dataPlayer == null )
        {
            appLog.LogError( "유저 정보 가져오지 못함" );
            return;
        }

        // Both list and lineup types are set before the login check. They stay changed even if the
        // method returns early because login data is missing.
        dataPlayer.m_ePlayerListType =  UIDefineInfo.ePlayerListType.TeamLineup;
        dataPlayer.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Basic;

        appCommon.appDataLogin dataLogin = ( appCommon.appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );
        if ( dataLogin == null )
        {
            appLog.LogError( "CLoadSceneTeamLineUp::ChangeScene() 로그인서버 접속 정보없음" );
            return;
        }

        // In World Nations Cup mode a squad request is sent only while m_flagSendWncPlayerList is
        // false. If that flag is already true, nothing is sent at all in this mode.
        if ( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagWorldNationsCup == true)
        {
            if ( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagSendWncPlayerList == false )
            {
                // All four player dictionaries are emptied before the request, so the incoming
                // squad data fills them from scratch rather than merging with the previous team's
                // players.
                dataPlayer.DicPlayerInfo.Clear();
                dataPlayer.DicPlayerAbilityInfo.Clear();
                dataPlayer.m_dicPlayerInfoBacknumber.Clear();
                dataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();
                // 월드컵 선수목록 요청 2015/07/01
                CPT_WORLDCUP_UB_RQ_SQUAD sendPacket = new CPT_WORLDCUP_UB_RQ_SQUAD();
                sendPacket.m_keyRoute = dataLogin.m_serialUser;
                // Tactic slot 1 is requested in this branch and in both lobby requests below.
                sendPacket.m_nTacticIdx = 1;
                sendPacket.m_serialTeamWorldCup = utilCommon.utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;

                appLog.Log("CPT_WORLDCUP_UB_RQ_SQUAD 패킷 보냄 serialuser : " + sendPacket.m_keyRoute + " TacticsIdx : " + sendPacket.m_nTacticIdx + " 월드컵 팀 : " + sendPacket.m_serialTeamWorldCup);
                // The season-info check flag is set only on this World Nations Cup path, not on
                // the normal player-list path.
                utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = true;
                appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, true);
            } 
        } 
        else 
        {
            // Outside World Nations Cup mode, the first entry (flag false) requests the full
            // player list. Later entries (flag true) keep the cached players and only request the
            // tactics for slot 1.
            if ( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagSendPlayerList == false )
            {
                appLog.Log( "CPT_PLAYER_UB_RQ_LIST 패킷 보냄 m_serialUser : " + dataLogin.m_serialUser );

                dataPlayer.DicPlayerInfo.Clear();
                dataPlayer.DicPlayerAbilityInfo.Clear();

                // 선수 목록 요청
                dataPlayer.m_dicPlayerInfoBacknumber.Clear();
                dataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();

                contentsBase.CPT_PLAYER_UB_RQ_LIST sendPacket = new contentsBase.CPT_PLAYER_UB_RQ_LIST();
                sendPacket.m_keyRoute = dataLogin.m_serialUser;
                sendPacket.m_nTacticIdx = 1;

                appCommon.theAppMain.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, true );
            }
            else
            {
                // This reads the same table and index as dataLogin above. A null result returns
                // without logging.
                appCommon.appDataLogin dataLogin1 = ( appCommon.appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );

                if ( dataLogin1 == null )
                {
                    return;
                }
                else
                {
                    contentsBase.CPT_TEAM_UB_RQ_TACTICS_LOAD sendPacket = new contentsBase.CPT_TEAM_UB_RQ_TACTICS_LOAD();
                    sendPacket.m_keyRoute = dataLogin1.m_serialUser;
                    sendPacket.m_nTacticsIdx = 1;
                    // The tactics request is keyed by both user serial and team serial, while the
                    // player-list request above carries only the user serial.
                    sendPacket.m_serialTeam = dataLogin1.m_serialTeam;
                    appLog.Log( "CPT_TEAM_UB_RQ_TACTICS_LOAD 보낸다 serialUser : " + sendPacket.m_keyRoute + " tacticsIdx : " + sendPacket.m_nTacticsIdx + " serialTeam : " + sendPacket.m_serialTeam );
                    appCommon.theAppMain.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, true );
                }
            }
        }
        
    }
}

// Virtual TeamLineUp Match Load Scene
public class CLoadSceneMatchTeamLineUp : CLoadScene
{
    public override void ChangeScene()
    {
        appCommon.appDataPlayer dataPlayer = ( appCommon.appDataPlayer )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Player, 0 );

        if ( dataPlayer == null )
        {
            appLog.LogError( "유저 정보 가져오지 못함" );
            return;
        }

        // Only the lineup type is switched to Match before the prefab is attached; no request is
        // sent. The player list type set by the basic lineup loader is left unchanged.
        dataPlayer.m_eTeamLineUpType = UIDefineInfo.eTeamLineUpType.Match;

        // team_lineup scene 으로 변경
        appMgr.appUIMgr.Instance.AttachPrefab( "Prefabs/11_TeamLineUp/pfb_TeamLineUp" );
    }
}

// virtual LeagueSchedule Load Scene
public class CLoadSceneLeagueSchedule : CLoadScene
{
    public override void ChangeScene()
    {
        // The login record gives the route key and team serial, and the main record gives season
        // info, time conversion and the season serial.
        appCommon.appDataLogin dataLogin = ( appCommon.appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );
        appCommon.appDataMain dmain = ( appCommon.appDataMain )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0 );
        if ( dataLogin == null )
        {
            appLog.LogError( "CLoadSceneTeamLineUp::ChangeScene() 로그인서버 접속 정보없음" );
            return;
        }

        // The season's creation date is the base for both fixture dates computed below.
        T_stSeasonInfo seasoninfo = dmain.GetCurrentSeasonInfo();
        T_MINIDATETIME serverStartDate = new T_MINIDATETIME();
        T_MINIDATETIME serverEndDate = new T_MINIDATETIME();

        // The fixture dates are set from the first row with stage type 1, and the loop stops there.
        // Without such a row they keep their earlier values.
        dataLinkBase linkbase = theManagerBaseData.Instance.GetTableData( TTYPE.eData_Competition_Stage_Time );
        List<IBaseData> listbase = linkbase.GetLinked();

        foreach ( IBaseData data in listbase )
        {
            hdCompetitonStageTime stagetime = ( hdCompetitonStageTime )data;
            if ( stagetime.m_usStageType == 1 )
            {
                string strStartTime = stagetime.m_strStartTime;
                // The start time is split on ':' into hour and minute; for "18:30" that gives hour
                // 18 and minute 30, with seconds and milliseconds zeroed. A value without a colon
                // or with non-numeric parts makes the indexing or Convert.ToUInt16 throw.
                string[] startsplit = strStartTime.Split( ':' );

                // The start date keeps the season creation day and only replaces its time of day.
                serverStartDate = seasoninfo.m_timeCreated;
                serverStartDate.nHour = Convert.ToUInt16( startsplit[0] );
                serverStartDate.nMinute = Convert.ToUInt16( startsplit[1] );
                serverStartDate.nSecond = 0;
                serverStartDate.nMileSecond = 0;


                string strEndTime = stagetime.m_strEndTime;
                string[] endsplit = strEndTime.Split( ':' );
                // The end date is the creation date moved forward by m_usEndDay days. With an end
                // day of 2 and an end time of "20:00", it falls two days after creation at 20:00.
                serverEndDate = T_MINIDATETIME.DateAdd( seasoninfo.m_timeCreated, stagetime.m_usEndDay, 0, 0, 0, 0 );
                serverEndDate.nHour = Convert.ToUInt16( endsplit[0] );
                serverEndDate.nMinute = Convert.ToUInt16( endsplit[1] );
                serverEndDate.nSecond = 0;
                serverEndDate.nMileSecond = 0;

                // Both dates are stored in local time, converted from the server-time values built
                // above.
                appMgr.appDataMgr.Instance.m_FixtureStartDate = dmain.GetLocalMinidate( serverStartDate );
                appMgr.appDataMgr.Instance.m_FixtureEndDate = dmain.GetLocalMinidate( serverEndDate );
                break;
            }
        }
        
        T_MINIDATETIME date;

        // 자기차례
        if (appMgr.appUIMgr.Instance.m_eBeforeUIType == appMgr.eUIType.MatchResult || appMgr.appUIMgr.Instance.m_eBeforeUIType == appMgr.eUIType.Match)
        {
            appLog.Log( "appUIMgr.Instance.m_eBeforeUIType : " + appMgr.appUIMgr.Instance.m_eBeforeUIType );

            appMgr.appUIMgr.Instance.m_eBeforeUIType = appMgr.eUIType.None;

            date = appMgr.appDataMgr.Instance.m_FixtureLastDate;            
        }
        // 새로 요청
        else
        {
            appLog.Log( "appUIMgr.Instance.m_eBeforeUIType : " + appMgr.appUIMgr.Instance.m_eBeforeUIType );

            // Any other entry asks for the schedule starting at local midnight of the current day.
            DateTime dtNow = DateTime.Now;
            T_MINIDATETIME.Datetime2Minidate(ref dtNow, out date);
            date.nHour = 0;
            date.nMinute = 0;
            date.nSecond = 0;
            date.nMileSecond = 0;
        }
        // The begin date is built in local time, so it is converted to server time before it goes
        // into the packet.
        date = dmain.GetServer(date);// 로컬 -> 서버
        contentsBase.CPT_MATCH_UB_RQ_SCHEDULE sendPacket = new contentsBase.CPT_MATCH_UB_RQ_SCHEDULE();
        sendPacket.m_keyRoute = dataLogin.m_serialUser;
        sendPacket.m_serialTeam = dataLogin.m_serialTeam;
        // The season serial comes from the main record, while the route key and team serial come
        // from the login record.
        sendPacket.m_serialSeason = dmain.GetSerialSeason();
        sendPacket.m_beginDate = date;        
        
        appLog.Log( string.Format( "sendPacket.m_beginDate : {0}/{1}/{2} - {3}:{4}:{5}:{6}", sendPacket.m_beginDate.nYear, sendPacket.m_beginDate.nMonth, sendPacket.m_beginDate.nDay, sendPacket.m_beginDate.nHour, sendPacket.m_beginDate.nMinute, sendPacket.m_beginDate.nSecond, sendPacket.m_beginDate.nMileSecond ) );
        appCommon.theAppMain.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, true );
        appLog.Log( "CPT_MATCH_UB_RQ_SCHEDULE 패킷 보냄 " + "   m_keyRoute : "
                                                            + dataLogin.m_serialUser + ", m_serialTeam : "
                                                            + dataLogin.m_serialTeam + ", m_serialSeason : "
                                                            + dmain.GetSerialSeason() + ", m_beginDate : " + date.AsString() );
    }
}
