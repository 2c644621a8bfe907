/*
 * Keeps the client-side state for the world nations cup feature: coach application, the roster
 * picked while applying, stage rankings, player records, per-day schedules and match betting.
 * Server responses arrive through the Set and Update methods, which merge them into dictionaries
 * keyed by stage, day, category or match key, stamp a next refresh time from the current clock,
 * and then push the result into UI components fetched from appUIMgr. Requests go to the lobby
 * server with the login user serial as route key and the team serial. Each Clear method resets one
 * group of caches. Betting edits sit in a pending set until UpdateMatchBettingInfo commits
 * m_pWncNewMatchBetting and empties that set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using System.Xml;

/// <summary>
/// Derives from utilCommon.utilSingleTon&lt;WncMgr&gt;, and its own methods also reach fields
/// through utilSingleTon&lt;WncMgr&gt;.Instance instead of this.
/// </summary>
public class WncMgr : utilCommon.utilSingleTon< WncMgr >
{
    //월드네이션즈컵 코치인지
    public bool       m_flagIamCoach = false;

    public ushort     m_wMyWncNation;                                    //지원한 내 국가
    public ushort     m_wHostNation     = 0;                             //주최국

    public long       m_lTeamWorldcup   = 0; //다른 팀 팔로우용 TEAM KEY
    public long       m_lserialGames    = 0; //다른 팀 일정 조회용 TEAM KEY

    public bool       m_flagCahsing_EnterFirst;
    public bool       m_flagCahsing_EndCoachBetting;
    public ushort     m_MatchServerID;

    public T_stWorldcupDate m_T_stWorldcupDate_Coach_Betting    = new T_stWorldcupDate();
    public T_stWorldcupDate m_T_stWorldcupDate_Match_Betting    = new T_stWorldcupDate();
    public T_stWorldcupDate m_T_stWorldcupDate__Entry_Control   = new T_stWorldcupDate();

    public Dictionary< ushort, T_stWorldcupTeam>       m_DicT_stWorldcupTeam       = new Dictionary< ushort, T_stWorldcupTeam>();
    public Dictionary< ushort, T_stWorldcupCoachTeam>  m_DicT_stWorldcupCoachTeam  = new Dictionary< ushort, T_stWorldcupCoachTeam>();
    public Dictionary< ushort, T_stWorldcupNationInfo> m_DicT_stWorldcupNationInfo = new Dictionary< ushort, T_stWorldcupNationInfo>();

    //국가 정보 리스트
    public Dictionary< ushort, WncNationInfo> m_mpAllNationInfo = new Dictionary<ushort, WncNationInfo>();

    public DateTime m_LastApplyNationListSendTime = new DateTime();     //마지막으로 국가런 리스트를 요청한 시간
    /// <summary>
    /// 10 * 60 is 600 seconds, so the interval is ten minutes.
    /// </summary>
    public int      m_nDiffApplyNationListSendSecond = 10 * 60;         //국가런 리스트를 요청하는 최소 주기. 이 시간이 지나면 이펙트가 보이면서 서버에 다시 요청함.

    /// <summary>
    /// Set by GoApplyCoach; GetNationInfoList returns null while this or its m_pNationList is null.
    /// </summary>
    public WncApplyCoach m_pWncApplyCoach;                              //WNC 코치 지원 UI
    public ushort m_wMyBettingNation;                                   //승부예측 내 국가
    public bool   m_flagMyBettingNationAgain        = false;            //승부예측 내 국가 한번만 받기
    public WncApplyCoachNationItem m_pCurWncApplyCoachNationItem;       //현재 선택된 국가 런
    public ushort  m_pCurWncApplyCoachNationIdx;                        //현재 선택된 국가 인덱스
    /// <summary>
    /// Stored by SendApplyCoachPacket from its argument before the request is sent.
    /// </summary>
    public GameObject m_pObjectBeforeApplyCoach;

    public long   m_lLastBettingMoney;
    public long   m_lCurBettingMoney;
    public ushort m_usBeforeStage;
    public ushort m_usBeforeStageInRank;

    public CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH m_pSearchInfo = new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH();        //선수검색 요청시 조건을 담아논 패킷

    public Dictionary< ushort, T_stGameSpecNjoinGroup>   m_dicstGameSpecNjoinGroup   = new Dictionary< ushort, T_stGameSpecNjoinGroup>();    //<스테이지, 일정그룹>
    public Dictionary< ushort, CStandingGameRankStageData> m_DicStandingGameStageRank   = new Dictionary< ushort, CStandingGameRankStageData>();     //일정 랭크 <스테이지, 스테이지별 일정랭크>
    /// <summary>
    /// Keyed by the ranking UI's zero-based stage index, as is m_DicStandingGameStageRank;
    /// m_dicstGameSpecNjoinGroup is keyed by the packet's one-based stage index, and SetGameRank
    /// adds one to bridge the two. Each CasingList holds, per sub key, the refresh type and next
    /// refresh time written by SetGameRank.
    /// </summary>
    public Dictionary< ushort, CasingList>                 m_DicStandingRankDataTimeCheck = new Dictionary< ushort, CasingList>();

    public CStandingPlayerRecord m_StandingPlayerRecord = new CStandingPlayerRecord();     //선수 기록 순위 <eCategoryPlayerRank, 선수기록>
    public Dictionary< eCategoryPlayerRank, T_MINIDATETIME> m_PlayerRecordResetTimeList = new Dictionary< eCategoryPlayerRank, T_MINIDATETIME>();    //선수 기록 갱신 시간 <eCategoryPlayerRank, 갱신시간>

  
    public Dictionary< string, List< T_stWorldcupSchedule>> m_DicDateInScheduleList = new Dictionary<string, List<T_stWorldcupSchedule>>();                  //<Day, 일정 리스트>
    public Dictionary< string, RowInfo>       m_DicDateInScheduleRowList = new Dictionary<string, RowInfo>();                                    //<Day, 일정의 Row 정보>
    public Dictionary< string, T_MINIDATETIME> m_DicDateInScheduleResetTimeList = new Dictionary<string, T_MINIDATETIME>();                             //<Day, 일정 갱신 시간>

    public WncSelectPlayer m_pWncSelectPlayer   = null;                                                                                                 //선수 선택 오브젝트
    /// <summary>
    /// Backing field for FlagAddFromSelectPlayer.
    /// </summary>
    private bool   m_flagAddFromSelectPlayer    = false;
    /// <summary>
    /// Backing field for FlagAddFromSelectPlayerFormation.
    /// </summary>
    private bool   m_flagAddFromSelectPlayer_Formation    = false;
    /// <summary>
    /// SetGameRank uses this row as the sub key when the ranking UI shows the sixth stage, and
    /// passes it on to CStandingGameRankStageData.SetData for every stage.
    /// </summary>
    public  ushort m_usRequestTormRow         = 0;
    public  ushort m_usRequestTormRowCount    = 0;
    public bool    m_bSelectPlayerBackBtn     = false;                                                                                                 //선수 택시 ShowUI 시에 좌측 백버튼 표시를 위한 플래그 On 시에는 우측 자신이 선택한 명단 리스트 보여줌

    /// <summary>
    /// SetMatchScheduleInfo sets this to false when a row 0 page arrives and to true once an
    /// unstarted match has passed both its started time and its load time on the server clock.
    /// </summary>
    public bool      m_bScheduleReflash             = false;
    /// <summary>
    /// Row number of the latest schedule packet; SetMatchBettingInfo reads it to choose a full
    /// SetData (row 0) or an incremental UpdateData.
    /// </summary>
    private ushort   m_usCurrRowNum                 = 0;

    public bool      m_bWncTeamInfoOther            = false;

    /// <summary>
    /// Committed betting per match, filled from server responses by SetMatchBettingInfo and from
    /// the confirmed local bet by UpdateMatchBettingInfo.
    /// </summary>
    public Dictionary< T_MATCHKEY, T_stMatchBettingInfo>     m_DicWncMatchBettingList   = new Dictionary<T_MATCHKEY, T_stMatchBettingInfo>();
    /// <summary>
    /// Pending bets being edited, keyed like the committed list; emptied by
    /// ClearNewMatchBettingInfo.
    /// </summary>
    public Dictionary< T_MATCHKEY, T_stMatchBettingInfo>     m_DicWncNewMatchBettingList = new Dictionary<T_MATCHKEY, T_stMatchBettingInfo>();
    /// <summary>
    /// Schedule entry stored alongside each pending bet, under the bet's match key.
    /// </summary>
    public Dictionary< T_MATCHKEY, T_stWorldcupSchedule>     m_DicWncNewMatchBettingMInfoList = new Dictionary<T_MATCHKEY, T_stWorldcupSchedule>();
    public Dictionary< T_MATCHKEY, T_stMatchBettingInfoMatchs> m_DicWncMatchBettingMatchList = new Dictionary<T_MATCHKEY, T_stMatchBettingInfoMatchs>();  //스케쥴 경기에 대한 승부예측 정보
    /// <summary>
    /// Bet that UpdateMatchBettingInfo commits; a m_serialTeamWin of -1, the value
    /// CancelNewMatchBettingInfo writes, makes that method skip the commit.
    /// </summary>
    public T_stMatchBettingInfo      m_pWncNewMatchBetting = null;
    public WncScheduleListItem       m_pWncNewMatchBettingItem = null;


    /// <summary>
    /// Remembers the calling object, turns on the network loading display, and asks the lobby
    /// server for the nation list used on the coach application screen.
    /// </summary>
    public void SendApplyCoachPacket(GameObject pObj)
    {
        m_pObjectBeforeApplyCoach = pObj;

        // The elapsed time is only written to the log. TimeSpan.Seconds is the 0 to 59 seconds
        // part, so 605 seconds elapsed logs 5.
        TimeSpan diff = DateTime.Now - m_LastApplyNationListSendTime;
        appLog.Log("마지막으로 보낸지 " + diff.Seconds + "초 지났다. " + "m_LastApplyNationListSendTime : " + m_LastApplyNationListSendTime.Year + " " + DateTime.Now);
        appLog.Log("패킷 요청");

        utilCommon.utilSingleTon< appMgr.appNetMgr >.Instance.OnShowNetworkLoading( true, false, 5f, null );

        CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO sendPacket = new CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO();
        // Route key is the user serial; the team serial identifies whose nation data is requested.
        // Both come from the login data.
        sendPacket.m_keyRoute      = utilCommon.utilSingleTon< appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_serialTeam    = utilCommon.utilSingleTon< appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;

        utilCommon.utilSingleTon< appCommon.theAppMain >.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0 );

        appLog.Log("CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO 보냄 sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + " serialTeam : " + sendPacket.m_serialTeam);
    }

    /// <summary>
    /// Attaches the coach application prefab and keeps its WncApplyCoach component; when the attach
    /// returns null, m_pWncApplyCoach keeps its previous value.
    /// </summary>
    public void GoApplyCoach()
    {
        GameObject applyUi = utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.AttachPrefabObj( "Prefabs/07_WorldNationsCup/pfb_WncApplyCoach", false );

        if( applyUi == null )
            return;

        utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncApplyCoach = applyUi.GetComponent< WncApplyCoach >();
    }

    /// <summary>
    /// Returns m_mpAllNationInfo only while the application UI and its nation list exist, so a null
    /// result means that screen is not ready rather than that no nations are known.
    /// </summary>
    public Dictionary< ushort, WncNationInfo> GetNationInfoList()
    {
        if( m_pWncApplyCoach != null && m_pWncApplyCoach.m_pNationList != null )
        {
            return utilCommon.utilSingleTon< WncMgr >.Instance.m_mpAllNationInfo;
        }

        return null;
    }
    
    /// <summary>
    /// Null when the list is unavailable or the nation key is absent; ContainsKey guards the
    /// indexer.
    /// </summary>
    public WncNationInfo GetNationInfo( ushort wNation )
    {
        Dictionary< ushort, WncNationInfo > pNationInfoList = GetNationInfoList();

        if( pNationInfoList != null && pNationInfoList.ContainsKey( wNation ) == true )
        {
            return pNationInfoList[ wNation ];
        }
        
        return null;
    }
    /// <summary>
    /// Checks the selected nation item before reading its m_wNation, then performs the same guarded
    /// lookup as GetNationInfo.
    /// </summary>
    public WncNationInfo GetCurNationInfo()
    {
        if( m_pCurWncApplyCoachNationItem )
        {
            Dictionary< ushort, WncNationInfo > pNationInfoList = GetNationInfoList();

            if( pNationInfoList != null && pNationInfoList.ContainsKey( m_pCurWncApplyCoachNationItem.m_wNation ) == true)
            {
                return pNationInfoList[ m_pCurWncApplyCoachNationItem.m_wNation ];
            }
        }
        
        return null;
    }

    /// <summary>
    /// Plain accessor over m_flagAddFromSelectPlayer with no side effects.
    /// </summary>
    public bool FlagAddFromSelectPlayer
    {
        get { return m_flagAddFromSelectPlayer; }
        set { m_flagAddFromSelectPlayer = value; }
    }

    /// <summary>
    /// Plain accessor over m_flagAddFromSelectPlayer_Formation with no side effects.
    /// </summary>
    public bool FlagAddFromSelectPlayerFormation
    {
        get { return m_flagAddFromSelectPlayer_Formation; }
        set { m_flagAddFromSelectPlayer_Formation = value; }
    }

    //코치신청시 명단선택 화면에서 선수를 선택했을 경우
    public void AddSelectPlayer( long lSerialPlayer, WncSelectPlayerSearchedListItem pWncSelectPlayerSearchedListItem )
    {
        // Caps the selected roster at 50 players; at 50 or more the call returns silently with no
        // popup.
        if( utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSelectedList.m_nPlayerCount < 50 )
        {
            // 선수 뽑기 목록에 넣기
            appLog.Log("서버로 보낼 선수의 시리얼 번호 : " + lSerialPlayer);

            // The searched list refuses a serial it already holds, so a duplicate shows the popup
            // and stops before any UI change.
            if( utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSearchedList.AddSelectPlayer( lSerialPlayer ) == false )
            {
                utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.AttachPopupUI(
                    null,
                    "$KeyString:UI_Pop_title_2",
                    "$KeyString:UI_TEXT_pop_152",      // 이미 추가된 선수입니다.
                    null,
                    string.Empty,
                    null,
                    string.Empty,
                    appMgr.E_EffectSoundType.AlertAlarm );

                return;
            }

            // Expects lSerialPlayer to be present in m_mpSearchedInfo, since it is read by the
            // indexer without a check.
            T_stWorldcupSearchedPlayer stPlayerInfo = utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[ lSerialPlayer ];

            // Copies the searched fields into a fresh WncSelectPlayerSelectedInfo, so the selected
            // list keeps its own record of the player.
            WncSelectPlayerSelectedInfo stSelectedPlayerInfo = new WncSelectPlayerSelectedInfo();
            stSelectedPlayerInfo.m_byCurrentPlayerAge       = stPlayerInfo.m_byCurrentPlayerAge;
            stSelectedPlayerInfo.m_fCurrentAvgAbility       = stPlayerInfo.m_fCurrentAvgAbility;        
            stSelectedPlayerInfo.m_indexLicensePlayer       = stPlayerInfo.m_indexLicensePlayer;
            stSelectedPlayerInfo.m_serialPlayer             = stPlayerInfo.m_serialPlayer;
            stSelectedPlayerInfo.m_serialTeam               = stPlayerInfo.m_serialTeam;
            stSelectedPlayerInfo.m_stgrPlayerName           = stPlayerInfo.m_stgrPlayerName;
            stSelectedPlayerInfo.m_stPlayerPosition         = stPlayerInfo.m_stPlayerPosition;
            stSelectedPlayerInfo.m_strTeamName              = stPlayerInfo.m_strTeamName;

            utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSelectedList.AddSelectedPlayerInfoUI( stSelectedPlayerInfo );

            // 추가되었으므로 이제 더 이상 추가 못한다.
            pWncSelectPlayerSearchedListItem.SetButton( 0 );  // Removed 버튼을 보여준다.

            // Marks the search entry as selected and not selectable; RemoveSelectedPlayer sets
            // both flags back.
            utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[ lSerialPlayer ].m_flagSelected  = true;
            utilCommon.utilSingleTon< WncMgr >.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[ lSerialPlayer ].m_flagAbleSelect = false;	// 플래그 상태를 끈다.
        }
    }

    //코치신청시 명단선택 화면에서 선수 아이콘을 클릭 했을 경우 ( 제거 )
    public void RemoveSelectedPlayer( long lSerialPlayer, UIDefineInfo.PositionType ePT, Dictionary< long, WncSelectPlayerSelectedInfo > mpSelectedPlayer_Info, Dictionary< long, WncSelectPlayerSelectedPlayerItem > mpSelectedPlayer_ShowItem )
    {
        // Only entries with m_flagNew true are removed; a serial not in mpSelectedPlayer_Info, or
        // one without that flag, leaves everything unchanged.
        appLog.Log(  "OnClickSelectedPlayer : " + lSerialPlayer  );

        // 스스로 추가된 선수라면
        if( mpSelectedPlayer_Info.ContainsKey( lSerialPlayer ) == true )
        {
            if( mpSelectedPlayer_Info[ lSerialPlayer ].m_flagNew == true )
            {
                mpSelectedPlayer_Info.Remove( lSerialPlayer );
                // The info entry is removed first, then the matching UI item;
                // mpSelectedPlayer_ShowItem must hold an item for this serial.
                m_pWncSelectPlayer.m_pSelectedList.RemoveSelectedPlayerInfoUI( mpSelectedPlayer_ShowItem[ lSerialPlayer ] );

                // The player may no longer be among the current search results, so the add button
                // is restored only when its item exists.
                if( m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedItem.ContainsKey( lSerialPlayer ) == true )
                    m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedItem[ lSerialPlayer ].SetButton( 1 ); // 추가 버튼을 보여준다.

                // Called before the m_mpSearchedInfo check below, so the searched list forgets the
                // serial even when no search info remains.
                m_pWncSelectPlayer.m_pSearchedList.RemoveSelectPlayer( lSerialPlayer );

                // 제거될 때 예외처리 추가
                if( m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.ContainsKey( lSerialPlayer ) == false )
                    return;

                // Reverses the flags AddSelectPlayer set, allowing the player to be picked again.
                m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[ lSerialPlayer ].m_flagSelected  = false;
                m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[ lSerialPlayer ].m_flagAbleSelect = true;
            }
        }
    }

    //기록 관련 Clear
    public void NationRankDataClear()
    {
        // Clears the stage groups together with the rank and refresh caches built from them;
        // SetGameRank reads the stage groups, so SetGameSpecGroup has to refill them first.
        m_dicstGameSpecNjoinGroup.Clear();
        m_DicStandingGameStageRank.Clear();
        m_DicStandingRankDataTimeCheck.Clear();
    }

    //순위 그룹 관련 Clear
    public void NationRankGroupClear( ushort usIndex, ushort usGroupIndex )
    {
        // Removes one group from a stage in both caches and drops the stage key once its last
        // group is gone; for example, stage 2 holding only group 1 loses key 2 entirely.
        // m_dicstGameSpecNjoinGroup is left untouched.
        if( m_DicStandingGameStageRank.ContainsKey( usIndex ) != false )
        {
            m_DicStandingGameStageRank[ usIndex ].Remove( usGroupIndex );

            if( m_DicStandingGameStageRank[ usIndex ].m_DicStandingGameRank.Count == 0 )
                m_DicStandingGameStageRank.Remove( usIndex );
        }

        if( m_DicStandingRankDataTimeCheck.ContainsKey( usIndex ) != false )
        {
            m_DicStandingRankDataTimeCheck[ usIndex ].Remove( usGroupIndex );

            if( m_DicStandingRankDataTimeCheck[ usIndex ].m_DicCasingList.Count == 0 )
                m_DicStandingRankDataTimeCheck.Remove( usIndex );
        }
    }

    /// <summary>
    /// Null when no refresh data exists for the stage; otherwise the group lookup is left to
    /// CasingList.GetData.
    /// </summary>
    public CasingData GetWncRankingCasingData( ushort usIndex, ushort usGroupIndex )
    {
        if( m_DicStandingRankDataTimeCheck.ContainsKey( usIndex ) != false )
            return m_DicStandingRankDataTimeCheck[ usIndex ].GetData( usGroupIndex );
        else
            return null;
    }

    //WNC 경기 일정 정보를 넣는 함수
    public void SetGameSpecGroup( CPT_MATCH_UM_RS_GAME_SPEC_GROUP packetRecv )
    {
        // Starts at stage 1; the loop raises it to the highest unfinished stage index it meets.
        // With stage 1 finished and stages 2 and 3 unfinished the result is 3; if every stage is
        // finished it stays 1.
        ushort usStageIndex = 1;

        appLog.Log("SetGameSpecGroup() - packetRecv.m_vecGameSpecNjoinGroup.Length : " + packetRecv.m_vecGameSpecNjoinGroup.Length());

        for( int i = 0 ; i < packetRecv.m_vecGameSpecNjoinGroup.Length(); i++ )
        {
            T_stGameSpecNjoinGroup pStGameSpecNjoinGroup = (T_stGameSpecNjoinGroup)packetRecv.m_vecGameSpecNjoinGroup[ i ];

            // Replace-or-add keyed by the packet's one-based stage index, so a later packet for
            // the same stage overwrites the stored group.
            if( m_dicstGameSpecNjoinGroup.ContainsKey( pStGameSpecNjoinGroup.m_usStageIdx ) == true )
                m_dicstGameSpecNjoinGroup [ pStGameSpecNjoinGroup.m_usStageIdx ] = pStGameSpecNjoinGroup;
            else
                m_dicstGameSpecNjoinGroup.Add( pStGameSpecNjoinGroup.m_usStageIdx, pStGameSpecNjoinGroup );

            if( pStGameSpecNjoinGroup.m_byIsFinished == 0 && usStageIndex <= pStGameSpecNjoinGroup.m_usStageIdx )
                usStageIndex = pStGameSpecNjoinGroup.m_usStageIdx;
        }

        // The ranking UI is then moved to the chosen stage so it opens on the current one.
        WncRanking pWncRanking = utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncRanking ).GetComponent< WncRanking >();

        if( pWncRanking != null )
        {
            appLog.Log( "usIndex : " + usStageIndex );

            // Stage indexes in the packet start at 1 while the ranking UI selector starts at 0, so
            // one is subtracted. With usStageIndex 1 this passes 0.
            pWncRanking.NationRanking.SelectLevel.ChangeMainLabel( (ushort)( usStageIndex - 1 ));
            pWncRanking.NationRanking.NationRankSet( (ushort)( usStageIndex -1 ) );      //0base
    }
    }

    //WNC 경기 순위 정보를 넣는 함수
    public void SetGameRank( CPT_MATCH_UM_RS_GAME_RANK packetRecv )
    {
        // Stores the rank packet under the stage the ranking UI currently shows, then records when
        // that stage and group may be requested again.
        GameObject uiObj = utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI(appMgr.eUIType.WncRanking );

        if( null != uiObj )
        {
            WncRanking pWncRanking = uiObj.GetComponent<WncRanking>();

            T_MINIDATETIME NextTime;
            T_MINIDATETIME curTime;

            DateTime now = DateTime.Now;
            T_MINIDATETIME.Datetime2Minidate( ref now, out curTime );
            NextTime = T_MINIDATETIME.DateAdd( curTime, 0, 0, 10, 0, 0 );      //10분 더함

            // Sub key 1 is used for every stage except the sixth: m_ushIndex 5 gives 5 + 1 == 6,
            // and then the sub key becomes m_usRequestTormRow.
            ushort usSubKey = 1;

            if( ( pWncRanking.NationRanking.m_ushIndex + 1 ) == 6 )
                usSubKey = m_usRequestTormRow;

            // An existing stage gets SetData plus UpdateNationRank(false); a new one is built,
            // stored and shown with UpdateNationRank(true). Both read m_dicstGameSpecNjoinGroup at
            // m_ushIndex + 1, which must already hold that stage from SetGameSpecGroup.
            if( m_DicStandingGameStageRank.ContainsKey( pWncRanking.NationRanking.m_ushIndex ) == true )
            {
                m_DicStandingGameStageRank[ pWncRanking.NationRanking.m_ushIndex ].SetData( usSubKey, packetRecv, m_dicstGameSpecNjoinGroup[ (ushort)( pWncRanking.NationRanking.m_ushIndex + 1 ) ].m_usJoinGroupNumber, m_usRequestTormRow );
                pWncRanking.NationRanking.UpdateNationRank( false );
            }
            else
            {
                CStandingGameRankStageData NewStandingGameRankData = new CStandingGameRankStageData();
                NewStandingGameRankData.SetData( usSubKey, packetRecv, m_dicstGameSpecNjoinGroup[ (ushort)( pWncRanking.NationRanking.m_ushIndex + 1 )].m_usJoinGroupNumber, m_usRequestTormRow );

                m_DicStandingGameStageRank.Add( pWncRanking.NationRanking.m_ushIndex, NewStandingGameRankData );
                pWncRanking.NationRanking.UpdateNationRank( true );
            }

            // A finished stage is marked NoRefrash; every other stage is marked Refrash with
            // NextTime, ten minutes from now.
            CasingData.eCasingType casingType = CasingData.eCasingType.Refrash;

            if( m_dicstGameSpecNjoinGroup[ (ushort)( pWncRanking.NationRanking.m_ushIndex + 1 ) ].m_byIsFinished == 1 )
                casingType = CasingData.eCasingType.NoRefrash;

            if( m_DicStandingRankDataTimeCheck.ContainsKey( pWncRanking.NationRanking.m_ushIndex ) == true )
            {
                m_DicStandingRankDataTimeCheck[ pWncRanking.NationRanking.m_ushIndex ].SetData( usSubKey, casingType, NextTime );
            }
            else
            {
                CasingList NewStandingRankDataTimeData = new CasingList();
                NewStandingRankDataTimeData.SetData( usSubKey, casingType, NextTime);

                m_DicStandingRankDataTimeCheck.Add( pWncRanking.NationRanking.m_ushIndex, NewStandingRankDataTimeData );
            }
        }
        else
        {
            appLog.Log("WncRanking를 찾을 수 없습니다.");
        }
    }

    //선수 기록 관련 Clear
    public void PlayerRankClear()
    {
        // Replaces the record object instead of emptying it, so any reference taken from the old
        // one keeps the old data.
        m_StandingPlayerRecord = new CStandingPlayerRecord();
        m_PlayerRecordResetTimeList.Clear();
    }

    /// <summary>
    /// Stores a player ranking page under the category selected in the ranking UI, sets that
    /// category's next refresh time, and then redraws the player ranking.
    /// </summary>
    public void SetPlayerRecord( CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME packetRecv )
    {
        GameObject uiObj = utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncRanking );

        if( null == uiObj )
        {
            appLog.Log("WncRanking 를 찾을수 없습니다.");
            return;
        }

        WncRanking       pWncRanking    = uiObj.GetComponent<WncRanking>();

        // The category comes from the UI rather than the packet, so the UI must still show the
        // category that was requested.
        eCategoryPlayerRank    eCatetory      = pWncRanking.GetCategoryPlayerRankType();

        T_MINIDATETIME       NextTime;
        T_MINIDATETIME       curTime;

        DateTime now = DateTime.Now;
        T_MINIDATETIME.Datetime2Minidate( ref now, out curTime );
        NextTime = T_MINIDATETIME.DateAdd( curTime, 0, 0, ( ( m_flagIamCoach == true ) ? 10 : 60 ), 0, 0 );      //코치는 10분, 그 외에는 60분 더함

        // The next refresh time is kept per category and overwritten on every response.
        if( m_PlayerRecordResetTimeList.ContainsKey( eCatetory ) == true )
        {
            m_PlayerRecordResetTimeList[ eCatetory ] = NextTime;
        }
        else
        {
            m_PlayerRecordResetTimeList.Add( eCatetory, NextTime );
        }

        CPlayerRecordByCategory pRecords = null;

           // A missing category bucket is created; when one already exists the error is logged and
           // the rows are merged into that bucket.
           if( m_StandingPlayerRecord.m_dicPlayerRecordByCategory.TryGetValue( eCatetory, out pRecords ) == false )
           {
               pRecords = new CPlayerRecordByCategory();
               pRecords.m_eCategoryPlayerRank = eCatetory;

               appLog.LogWarning("CPlayerRecordByCategory add : " + eCatetory);
               m_StandingPlayerRecord.m_dicPlayerRecordByCategory.Add( eCatetory, pRecords );
           }
           else
           {
               appLog.LogError("m_dicPlayerRecordByCategory에 중복된 키값이 있습니다. key : " + eCatetory );
           }

        // Adds each player by serial; a serial already present is overwritten, so the last row
        // received for a player wins.
        for( ushort i = 0;  i < packetRecv.m_vecRank.Length(); i++ )
           {
               T_stStatistics_PlayerRanksInGame pRecord = (T_stStatistics_PlayerRanksInGame)packetRecv.m_vecRank[ i ];

               if( pRecords.m_dicPlayerRanksInGame.ContainsKey( pRecord.m_stPlayerInfoBasic.m_serialPlayer ) == false )
               {
                   pRecords.m_dicPlayerRanksInGame.Add( pRecord.m_stPlayerInfoBasic.m_serialPlayer, pRecord );

                   appLog.LogWarning("T_stStatistics_PlayerRanksInGame add : " + pRecord.m_stPlayerInfoBasic.m_serialPlayer );
               }
               else
               {
                   pRecords.m_dicPlayerRanksInGame[ pRecord.m_stPlayerInfoBasic.m_serialPlayer ] = pRecord;
                   appLog.LogError("m_dicPlayerRanksInGame에 중복된 키값이 있습니다. key : " + pRecord.m_stPlayerInfoBasic.m_serialPlayer );
               }
           }

        // Redraws only after every row is stored.
        pWncRanking.SetData_PlayerRanking();
    }

    //일정 관련 Clear
    public void ScheduleDataClear()
    {
        // Empties the three per-day schedule maps together, since they share day-string keys.
        m_DicDateInScheduleList.Clear();
        m_DicDateInScheduleRowList.Clear();
        m_DicDateInScheduleResetTimeList.Clear();
    }

    /// <summary>
    /// Acts only when the day exists in the schedule list, then removes that key from all three
    /// maps; removing a key absent from the row or time maps has no effect.
    /// </summary>
    public void DayScheduleClear( string strday )
    {
        if( m_DicDateInScheduleList.ContainsKey( strday ) != false )
        {
            m_DicDateInScheduleList.Remove( strday );
            m_DicDateInScheduleRowList.Remove( strday );
            m_DicDateInScheduleResetTimeList.Remove( strday );
        }
    }

    //WNC 일정 정보를 넣는 함수
    public void SetMatchScheduleInfo( CPT_WORLDCUP_UB_RS_SCHEDULE packetRecv )
    {
        // Stored first so that SetMatchBettingInfo, which handles the betting reply, knows which
        // page produced it.
        m_usCurrRowNum = packetRecv.m_usRowNumber;
        
        //SchedulenListItem이 화면에 보여지는 상황
        if( packetRecv.m_usRowNumber == 0 )
        {
            // Row 0 is the top page now on screen; the refresh flag is reset here and may be set
            // again by an entry below.
            m_bScheduleReflash = false;
        }

        // The reset time starts at now plus ten minutes and can only be lowered by the row 0
        // start-time check.
        T_MINIDATETIME newResetTimeOfSchedule = new T_MINIDATETIME();
        T_MINIDATETIME curTime;

        DateTime now = DateTime.Now;
        T_MINIDATETIME.Datetime2Minidate( ref now, out curTime );
        T_MINIDATETIME NextTime;
        NextTime = T_MINIDATETIME.DateAdd( curTime, 0, 0, 10, 0, 0 );      //10분 더함
        newResetTimeOfSchedule = NextTime;

        List< T_stWorldcupSchedule > dayScheduleList;

        // Days are keyed by m_day.AsString(); the list is registered before the main data check,
        // so an early return can leave an empty list for the day.
        if( m_DicDateInScheduleList.TryGetValue( packetRecv.m_day.AsString(), out dayScheduleList ) == false )
        {
            dayScheduleList = new List< T_stWorldcupSchedule >();
            m_DicDateInScheduleList.Add( packetRecv.m_day.AsString(), dayScheduleList );
        }

        // Main data supplies the server and local time conversions used below; without it nothing
        // further is stored.
        appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon< netCommon.theManagerThirdParty >.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0L );

        if( pMainData == null )
        {
            appLog.Log("pMainData가 없습니다.");
            return;
        }

        appLog.Log("packetRecv.m_vecSchedule : " + packetRecv.m_vecSchedule.Length());

        List< T_stWorldcupSchedule > newScheduleList = new List<T_stWorldcupSchedule>();

        for( int nIndex = 0; nIndex < packetRecv.m_vecSchedule.Length(); nIndex++ )
        {
            T_stWorldcupSchedule pWorldcupSchedule = (T_stWorldcupSchedule)packetRecv.m_vecSchedule[ nIndex ];

            // Null entries are skipped before the index check, so a null first entry means the
            // match server id is not updated.
            if( pWorldcupSchedule == null )
                continue;

            // The match server id is taken from the packet's first entry only.
            if( nIndex == 0 )
            {
                utilCommon.utilSingleTon< WncMgr >.Instance.m_MatchServerID = pWorldcupSchedule.m_usMatchServerId;
            }

            // Matches already stored for the day, by m_keyMatch, are skipped; they are neither
            // stored again nor included in the betting request.
            T_stWorldcupSchedule pStoredSchedule = dayScheduleList.Find( delegate( T_stWorldcupSchedule obj )
            {
                // 같은 경기가 추가되려고 한다면 추가하지 않는다.
                if( obj.m_keyMatch == pWorldcupSchedule.m_keyMatch )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } );

            // 같은 경기일 경우 넘김
            if( pStoredSchedule != null )
                continue;

            // newScheduleList gathers only matches added by this call; it drives the betting
            // request at the end.
            dayScheduleList.Add( pWorldcupSchedule );
            newScheduleList.Add( pWorldcupSchedule );

            appLog.Log("pWorldcupSchedule - m_usRoundNumber : " + pWorldcupSchedule.m_usRoundNumber + "m_usStageIdx : " + pWorldcupSchedule.m_usStageIdx + ", pWorldcupSchedule.m_usRowNumber : " + pWorldcupSchedule.m_usRowNumber + pWorldcupSchedule.m_timeMatchStart.AsString());

            // 승부예측하기에 들어오기 전에 미리 이벤처리를 해놓는다.
            if( m_bScheduleReflash == false && pWorldcupSchedule.m_eMatchResultType == eMatchResultType.eMatchResult_Unearned ) // 게임이 시작되지 않음
            {
                // Both the started time and the load time must differ from a default-constructed
                // T_MINIDATETIME and lie before server time for the refresh flag to be set.
                T_MINIDATETIME serverTimeM = pMainData.GetServerMinidate();
                T_MINIDATETIME minidate = new T_MINIDATETIME();

                if( minidate != pWorldcupSchedule.m_timeMatchStarted && serverTimeM > pWorldcupSchedule.m_timeMatchStarted && minidate != pWorldcupSchedule.m_timeLoad && serverTimeM > pWorldcupSchedule.m_timeLoad )
                {
                    appLog.Log("리프레시ㄱㄱ");
                    m_bScheduleReflash = true;
                }
            }

            // 00시에 돌렸을 때 바로 TOP이 보여야하기에, 맨 처음 시간을 구해둔다. 10분
            if( packetRecv.m_usRowNumber == 0 )
            {
                // On the top page, a match still ahead moves the reset time to five minutes before
                // its start, if that is earlier. For example, at 12:00 a 12:08 start gives 12:03,
                // which beats 12:10; a 12:03 start gives 11:58, already past, so the reset time
                // becomes now.
                T_MINIDATETIME newMinidateOfScheduleItem = pMainData.GetLocalMinidate( pWorldcupSchedule.m_timeMatchStart );

                if( curTime < pWorldcupSchedule.m_timeMatchStart )
                {
                    newMinidateOfScheduleItem = T_MINIDATETIME.DateAdd( newMinidateOfScheduleItem, 0, 0, -5, 0, 0 );   //5분전

                    if( curTime < newMinidateOfScheduleItem )
                    {
                        if( newResetTimeOfSchedule > newMinidateOfScheduleItem )
                            newResetTimeOfSchedule = newMinidateOfScheduleItem;
                    }
                    else
                    {
                        newResetTimeOfSchedule = curTime;
                    }
                }
            }
        }

        // 정렬
        dayScheduleList.Sort( delegate( T_stWorldcupSchedule obj_a, T_stWorldcupSchedule obj_b )
        {
            // Ascending by row number, so index 0 and the last index are the top and bottom rows.
            // List.Sort is not stable, so rows with equal numbers may swap.
            if( obj_a.m_usRowNumber > obj_b.m_usRowNumber )
                return 1;
            else if( obj_a.m_usRowNumber < obj_b.m_usRowNumber )
                return -1;

            return 0;
        } );

        RowInfo pRowInfo;

        // Row window state per day, created on first use and kept across pages.
        if( m_DicDateInScheduleRowList.TryGetValue( packetRecv.m_day.AsString(), out pRowInfo ) == false )
        {
            pRowInfo = new RowInfo();
            m_DicDateInScheduleRowList.Add( packetRecv.m_day.AsString(), pRowInfo );
        }
        //처음 일정 받을때
        if( packetRecv.m_usRowNumber == 0 )
        {
            // The reset time and total row count are updated only from the top page.
            if( m_DicDateInScheduleResetTimeList.ContainsKey( packetRecv.m_day.AsString() ) == true )
            {
                m_DicDateInScheduleResetTimeList[ packetRecv.m_day.AsString() ] = newResetTimeOfSchedule;
            }
            else
            {
                m_DicDateInScheduleResetTimeList.Add( packetRecv.m_day.AsString(), newResetTimeOfSchedule );
            }

            pRowInfo.m_usTotalRows = packetRecv.m_usTotalRows;
            appLog.Log("m_usRowNumber : " + packetRecv.m_usTotalRows.ToString());
        }

        // The UI day and the last fixture date are set even when the day turns out to have no
        // matches.
        utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().m_ScheduleList.m_strCurrentDataTmTime = packetRecv.m_day.AsString();
        utilCommon.utilSingleTon< appMgr.appDataMgr >.Instance.m_FixtureLastDate              = packetRecv.m_day;

        // An empty day clears the list UI and returns, so RowInfo bounds are not updated and no
        // betting request is sent.
        if( dayScheduleList.Count == 0 )
        {
            utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().m_ScheduleList.ClearData();        //일정을 받았는데 내용이 없다면 어찌해서든 데이터를 지워줘야 한다.
            return;
        }

        // Top and bottom row numbers of everything stored for the day, not just this packet.
        pRowInfo.m_usUpRows    = dayScheduleList[ 0 ].m_usRowNumber;
        pRowInfo.m_usDownRows  = dayScheduleList[ dayScheduleList.Count -1 ].m_usRowNumber;

        appLog.LogError("!@#!@#!@#!@3 : " + pRowInfo.m_usLastUpRows + ">" + pRowInfo.m_usUpRows );

        // On the top page the baseline equals the current top, so the check below takes the append
        // branch.
        if( packetRecv.m_usRowNumber == 0 )
            pRowInfo.m_usLastUpRows = pRowInfo.m_usUpRows;


        //상단에 추가된 리스트인가.
        if( pRowInfo.m_usLastUpRows > pRowInfo.m_usUpRows )
        {
            //맨위로 갱신
            pRowInfo.m_usLastUpRows = pRowInfo.m_usUpRows;
            // A lower top row than before means rows were prepended. With top 20 before and a page
            // bringing rows 10 to 19, the top becomes 10 and m_usRowCount becomes the packet
            // length, counting skipped duplicates and nulls.
            pRowInfo.m_PrevAdd      = true;
            pRowInfo.m_usRowCount   = (ushort)packetRecv.m_vecSchedule.Length();
        }
        else
        {
            //일반 아래로 추가
            pRowInfo.m_PrevAdd      = false;
            // Appended pages report zero prepended rows.
            pRowInfo.m_usRowCount   = 0;
        }
        appLog.Log( "pRowInfo.m_usLastDownRows : " + pRowInfo.m_usLastDownRows + ", pRowInfo.m_usDownRows : " + pRowInfo.m_usDownRows );
        // The bottom bound only grows; a page with lower rows leaves it unchanged.
        if( pRowInfo.m_usLastDownRows < pRowInfo.m_usDownRows )
        {
            pRowInfo.m_usLastDownRows = pRowInfo.m_usDownRows;
        }

        // 일정을 모두 배치한 다음에 승부예측 정보를 가져온다.
        if( newScheduleList.Count > 0 )
        {
            // Requests betting info for the newly added matches only, as XML with one b element
            // per match carrying g and m attributes for the game and match serials.
            CPT_MATCH_UB_RQ_MATCH_BETTING_INFO sendPacket = new CPT_MATCH_UB_RQ_MATCH_BETTING_INFO();
            sendPacket.m_keyRoute   = utilCommon.utilSingleTon< appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
            sendPacket.m_serialTeam = utilCommon.utilSingleTon< appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam;

            // The root element every b element is appended to.
            string strXml = "<root/>";

            XmlDocument xml = new XmlDocument();
            if( xml == null )
                return;

            XmlTextReader reader = new XmlTextReader( new System.IO.StringReader( strXml ) );
            xml.Load( reader );

            for( int i = 0; i < newScheduleList.Count; i++ )
            {
                T_stWorldcupSchedule data = newScheduleList[ i ];

                XmlElement element = xml.CreateElement( "b" );

                // Concatenating an empty string turns each serial into text for the attribute.
                element.SetAttribute( "g", data.m_keyMatch.GetGameSerial( ) + "" );
                element.SetAttribute( "m", data.m_keyMatch.GetMatchSerial( ) + "" );

                xml.DocumentElement.AppendChild( element );
            }

            // InnerXml serialises the whole document, root included, into the packet.
            sendPacket.m_xmlBettingMatchs = xml.InnerXml;

            appLog.Log("Length : " + sendPacket.m_xmlBettingMatchs.Length);
            appLog.Log(sendPacket.m_xmlBettingMatchs);
            appLog.Log("nStartIdx : 0, nEndIdx : " + newScheduleList.Count );

            // The loading page is shown before sending and covers the wait for
            // SetMatchBettingInfo.
            UIDefineInfo.AddLoadingPage( 5f );

            appLog.Log("CPT_MATCH_UB_RQ_MATCH_BETTING_INFO 보냄");
            utilCommon.utilSingleTon< appCommon.theAppMain >.Instance.m_client.Send2Server( sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0 );
        }
    }

    //승부예측하기는 나중에 필수 정보가 아니기에 컨테이너에 넣지 않음.
    public void BettingDataClear()
    {
        // Clears committed bets, pending bets and their schedules, per-match fund totals, and the
        // current pending bet and its list item.
        m_DicWncMatchBettingList.Clear();
        m_DicWncNewMatchBettingList.Clear();
        m_DicWncNewMatchBettingMInfoList.Clear();
        m_DicWncMatchBettingMatchList.Clear();
        m_pWncNewMatchBetting = null;
        m_pWncNewMatchBettingItem = null;
    }

    //WNC 승부예측 정보 (승부예측내용, 경기별 펀드)를 넣는 함수
    public void SetMatchBettingInfo( CPT_MATCH_UB_RS_MATCH_BETTING_INFO packetRecv )
    {
        // Null entries are skipped; each bet goes through AddMatchBettingInfo, so a later entry
        // for the same match replaces an earlier one.
        appLog.Log("m_vecBettingInfo.Length : " + packetRecv.m_vecBettingInfo.Length());

        for( int i = 0; i < packetRecv.m_vecBettingInfo.Length(); i++ )
        {
            T_stMatchBettingInfo pMatchBettingInfo = (T_stMatchBettingInfo)packetRecv.m_vecBettingInfo[ i ];

            if( pMatchBettingInfo != null )
            {
                AddMatchBettingInfo( pMatchBettingInfo );

                appLog.Log("pMatchBettingInfo : " + pMatchBettingInfo.m_serialTeamWin );
            }
        }

        appLog.Log("m_vecBettingMatchs.Length : " + packetRecv.m_vecBettingMatchs.Length());

        for( int i = 0; i < packetRecv.m_vecBettingMatchs.Length(); i++ )
        {
            T_stMatchBettingInfoMatchs pMatchBettingInfoMatch = (T_stMatchBettingInfoMatchs)packetRecv.m_vecBettingMatchs[ i ];

            if( pMatchBettingInfoMatch != null )
            {
                // Per-match fund totals are stored replace-or-add by match key.
                if( m_DicWncMatchBettingMatchList.ContainsKey( pMatchBettingInfoMatch.m_keyMatch ) == true )
                    m_DicWncMatchBettingMatchList[ pMatchBettingInfoMatch.m_keyMatch ] = pMatchBettingInfoMatch;
                else
                    m_DicWncMatchBettingMatchList.Add( pMatchBettingInfoMatch.m_keyMatch, pMatchBettingInfoMatch );

                appLog.Log("pMatchBettingInfo : " + pMatchBettingInfoMatch.m_n64SumFundDraw );
            }
        }

        // Reads the row number stored by the latest schedule packet: 0 rebuilds the schedule list,
        // any other value updates it with the rows just added.
        if( m_usCurrRowNum == 0 )
        {
            // 일정 화면 데이터 셋팅
            utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().m_ScheduleList.SetData();
        }
        else
        {
            utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().m_ScheduleList.UpdateData(true);
        }
    }

    /// <summary>
    /// 월드네이션스컵 매치 별로 승부예측
    /// </summary>
    public void UpdateMatchBettingInfo( CPT_MATCH_UB_RS_MATCH_BETTING packetRecv )
    {
        // Confirms a placed bet: deducts the fund for the player's own team, refreshes the header
        // money, commits the current pending bet, closes the betting popup and clears the pending
        // set.
        appCommon.appDataTeamBasic pMyTeamBasicData = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon< netCommon.theManagerThirdParty >.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0L );

        if( pMyTeamBasicData == null )
        {
            appLog.Log("pTeamBasicData가 없음");
            return;
        }

        // Only a response for the local team changes the local fund; for example, a fund of 1000
        // with a bet of 200 becomes 800.
        if( pMyTeamBasicData.m_stTeamBasic.m_serialTeam == packetRecv.m_serialTeam )
        {
            pMyTeamBasicData.m_stTeamBasic.m_n64Fund -= packetRecv.m_nBettingFund;
        }

        // 헤더의 머니정보를 갱신한다.
        utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().UpdateMoenyOfferTransfer();

        // 갱신된 승부예측을 컨테이너에 넣어준다.
        if( m_pWncNewMatchBetting != null && m_pWncNewMatchBetting.m_serialTeamWin != -1 )
        {
            // Replace-or-add by match key, so a rebet on the same match overwrites the earlier
            // committed entry.
            if( m_DicWncMatchBettingList.ContainsKey( m_pWncNewMatchBetting.m_keyMatch ) == true)
                m_DicWncMatchBettingList[ m_pWncNewMatchBetting.m_keyMatch ] = m_pWncNewMatchBetting;
            else
                m_DicWncMatchBettingList.Add( m_pWncNewMatchBetting.m_keyMatch, m_pWncNewMatchBetting );
        }

        // 승부예측 팝업을 닫는다.
        utilCommon.utilSingleTon< appMgr.appUIMgr >.Instance.GetUI( appMgr.eUIType.WncSchedule ).GetComponent< WncSchedule >().m_BettingPopup.OnCloseClick();

        // Clears the pending maps only; m_pWncNewMatchBetting and m_pWncNewMatchBettingItem keep
        // their values until BettingDataClear.
        ClearNewMatchBettingInfo();
    }


    //------------------------------------------------------------------------------------------------------------------

    public void AddMatchBettingInfo( T_stMatchBettingInfo MatchBettingInfo )
    {
        // Replace-or-add by m_keyMatch; the last info received for a match wins.
        if( m_DicWncMatchBettingList.ContainsKey( MatchBettingInfo.m_keyMatch ) == true)
            m_DicWncMatchBettingList[ MatchBettingInfo.m_keyMatch ] = MatchBettingInfo;
        else
            m_DicWncMatchBettingList.Add( MatchBettingInfo.m_keyMatch, MatchBettingInfo );
    }

    /// <summary>
    /// Stores the pending bet and its schedule under the bet's own match key, so both maps always
    /// share keys.
    /// </summary>
    public void AddNewMatchBettingInfo( T_stMatchBettingInfo MatchBettingInfo, T_stWorldcupSchedule MatchBettingMInfo )
    {
        if( m_DicWncNewMatchBettingList.ContainsKey( MatchBettingInfo.m_keyMatch ) == true)
            m_DicWncNewMatchBettingList[ MatchBettingInfo.m_keyMatch ] = MatchBettingInfo;
        else
            m_DicWncNewMatchBettingList.Add( MatchBettingInfo.m_keyMatch, MatchBettingInfo );

        if( m_DicWncNewMatchBettingMInfoList.ContainsKey( MatchBettingInfo.m_keyMatch ) == true)
            m_DicWncNewMatchBettingMInfoList[ MatchBettingInfo.m_keyMatch ] = MatchBettingMInfo;
        else
            m_DicWncNewMatchBettingMInfoList.Add( MatchBettingInfo.m_keyMatch, MatchBettingMInfo );
    }

    /// <summary>
    /// Does nothing when the match has no pending bet.
    /// </summary>
    public void SetNewMatchBettingMoney( T_MATCHKEY _MatchKey, int nMoney )
    {
        if( m_DicWncNewMatchBettingList.ContainsKey( _MatchKey ) == true)
            m_DicWncNewMatchBettingList[ _MatchKey ].m_nBettingFund = nMoney;
    }

    /// <summary>
    /// Marks the pending bet with -1, the value UpdateMatchBettingInfo treats as no pick; a key
    /// with no pending bet is ignored.
    /// </summary>
    public void CancelNewMatchBettingInfo( T_MATCHKEY _MatchKey )
    {
        if( m_DicWncNewMatchBettingList.ContainsKey( _MatchKey ) == true)
            m_DicWncNewMatchBettingList[ _MatchKey ].m_serialTeamWin = -1;
    }

    /// <summary>
    /// Empties both pending maps together so their keys stay in step.
    /// </summary>
    public void ClearNewMatchBettingInfo()
    {
        m_DicWncNewMatchBettingList.Clear();
        m_DicWncNewMatchBettingMInfoList.Clear();
    }

    // Row 갱신 정보
    public class RowInfo
    {
        public ushort m_usTotalRows;      // 이건 전체 카운트이다
        public ushort m_usUpRows;          // 일정의 맨 처음 카운드
        public ushort m_usLastUpRows;      // 갱신된 일정의 맨 처음 카운드
        public ushort m_usLastDownRows;    // 갱신된 일정의 맨 마지막 카운트
        public ushort m_usDownRows;        // 일정의 맨 마지막 카운트
        public ushort m_usRowCount;        // 이번에 추가된 일정 카운트
        public bool   m_PrevAdd;           // 이전에 추가된건가.

        /// <summary>
        /// Fields start at the default 0 and false until SetMatchScheduleInfo fills them.
        /// </summary>
        public RowInfo()
        {

        }

        /// <summary>
        /// Resets every field except m_usLastDownRows, which keeps its value.
        /// </summary>
        public void Clear()
        {
            m_usTotalRows = 0;

            m_usUpRows = 0;
            m_usLastUpRows = 0;

            m_usDownRows = 0;
            m_usRowCount = 0;

            m_PrevAdd = false;
        }
    }
}
