/*
 * One row of the league schedule, holding a match entry in m_pSchedule and acting on it when its
 * handlers run. RecvBeforeMessage opens the match screen for an entry with no result yet and both
 * teams set. It does this by loading the match data manager and the match result store, then
 * attaching the match prefab; for any other entry it requests the result. RecvAfterMessage
 * requests the result only for a played match the user may see. RecvMessageHome and
 * RecvMessageAway open a team's info, or the lineup scene for the user's own World Cup team.
 */
using System;
using UnityEngine;
using appCommon;
using contentsBase;
using appMatch;
using netCommon;
using appMgr;

public class RenewalLeagueScheduleListItem : MonoBehaviour
{
	public UISprite m_sprBG;
	public UISprite m_sprLeagueIcon;
	public UILabel m_lblLeagueTitle;
	public UILabel m_lblGameTime;  
	public UILabel m_lblHomeTeamName;
	public UILabel m_lblAwayTeamName;
	public UISprite m_sprCenterBG;
	public TextureFromBundle m_sprHomeEmblem;
	public TextureFromBundle m_sprAwayEmblem;
	public GameObject m_goResultAfter;
	public UILabel m_lblCenter;
	public UILabel m_lblHomeScore1;
	public UILabel m_lblHomeScore2;
	public UILabel m_lblAwayScore1;
	public UILabel m_lblAwayScore2;
	public GameObject m_goResultBefore;
	public UISprite m_sprBeResultBtn;
	public UISprite m_sprAfResultBtn;
	public UILabel m_lblResult;
	public UISprite m_sprCenterVS;

    /// <summary>
    /// The schedule entry every handler reads. RecvBeforeMessage and RecvAfterMessage return early
    /// while it is null; the other handlers dereference it without a check.
    /// </summary>
    public T_stMatchInfoSchedule m_pSchedule = null;

    public GameObject m_goSetAuto;

	void OnClick()
	{
		appLog.Log("RenewalLeagueScheduleListItem::OnClick()" );
	}
	
	/// <summary>
	/// Stops on Unearned results and when login data is absent; otherwise it either shows the
	/// result error popup or calls SendGameResult.
	/// </summary>
	void RecvAfterMessage()
	{
		appLog.Log("    ////////////////////// RenewalLeagueScheduleListItem::RecvAfterMessage()  m_pSchedule.m_eMatchResultType : " + ( m_pSchedule != null ? m_pSchedule.m_eMatchResultType.ToString() : "null" ) );

		if( m_pSchedule == null ) return;

		if( m_pSchedule.m_eMatchResultType == eMatchResultType.eMatchResult_Unearned )
		{
			return;
		}

		// Login data here comes from the data manager singleton, while SendGameResult reads it
		// from the data house table.
		appDataLogin loginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		if( loginData == null ) return;
		bool isThisCompetition = false;
		// True when the user's team plays on neither side and the competition is not the World
		// Cup; such a result is refused with the same popup as a match with no game.
		if( m_pSchedule.m_loadedTeam_Home != loginData.m_serialTeam && 
            m_pSchedule.m_loadedTeam_Away != loginData.m_serialTeam && 
            m_pSchedule.m_indexCompetition != (ushort)(eGameType.eGameType_WorldCup)  )
		{
			isThisCompetition = true;
		}

		if( m_pSchedule.m_eMatchResultType == eMatchResultType.eMatchResult_Nogame ||
		    isThisCompetition == true )
		{
            // Hides the network loading indicator before the popup; this path ends without sending
            // any request.
            appNetMgr.Instance.OnHideNetworkLoading();
			appUIMgr.Instance.AttachPopupUI( null,
			                                 string.Empty,
			                                 "$KeyString:UI_POP_RESULTERROR_1",
			                                 null,
			                                 string.Empty,
			                                 null,
			                                 string.Empty,
			                                 E_EffectSoundType.AlertAlarm,
			                                 string.Empty);	
			appLog.Log("eMatchResultType.eMatchResult_Nogame == m_pSchedule.m_eMatchResultType");
			return;
		}

		SendGameResult();
		return;
	}

	void RecvBeforeMessage()
	{
		appLog.Log("RenewalLeagueScheduleListItem::RecvBeforeMessage()" );
		
		if(m_pSchedule == null)
		{
			appLog.Log("null == m_pSchedule");
			return;
		}

		// Only an entry with no reward received, no result yet and both team serials nonzero opens
		// the match screen; any other entry falls through to SendGameResult.
		if( m_pSchedule.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Invalid &&
		    m_pSchedule.m_eMatchResultType == eMatchResultType.eMatchResult_Invalid &&
		    m_pSchedule.m_loadedTeam_Away != 0 &&
			m_pSchedule.m_loadedTeam_Home != 0)
		{
			appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if( pDataMain == null ) return;
			
			// Local time is converted and packed into the server's compact date type so it can be
			// compared with the match start below.
			DateTime currentGMTTime = pDataMain.GetLoaclDateTime(DateTime.Now);
			
			
			appLog.Log("currentGMTTime : " + currentGMTTime);
			T_MINIDATETIME currentServerTime;
			T_MINIDATETIME.Datetime2Minidate(ref currentGMTTime ,out currentServerTime);
			
			appDataMatchResult pMatchResult = (appDataMatchResult)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
			if (pMatchResult == null) 
			{
				appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
				return;
			}
			
			appLog.LogError(pMatchResult);
			appLog.LogError(pMatchResult.m_Reward);

            // The shared match info is created if absent and then overwritten field by field with
            // this entry, so an earlier match's values are replaced only where they are copied
            // here.
            if( MatchDataMgr.Instance.m_stMatchBasicInfo == null )
            {
                MatchDataMgr.Instance.m_stMatchBasicInfo = new T_stMatchInfo_Next();
            }
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_byMatchServerId = m_pSchedule.m_byMatchServerId;
            // Before the start time the match is set to begin loading; at or after it, the match
            // is marked as play ended.
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_eStatusMatch = currentServerTime < m_pSchedule.m_timeMatchStart ? eStatusMatch.eStatusMatch_LoadBegin : eStatusMatch.eStatusMatch_PlayEnd;
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_indexCompetition = m_pSchedule.m_indexCompetition;

            // The team info objects are created on demand, so the field copies below cannot hit
            // null.
            if( MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo == null )
            {
                MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo = new T_stMatchInfoTeam_Next();
            }
            
            if( MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo == null )
            {
                MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo = new T_stMatchInfoTeam_Next();
            }
            
            appLog.Log("appMatch.MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo null " + (null == MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo)  );
            appLog.Log("m_pSchedule null " + (null == m_pSchedule)  );
            MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo.m_indexEmblem = m_pSchedule.m_indexEmblem_Away;
            MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo.m_indexEmblem = m_pSchedule.m_indexEmblem_Home;
            MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo.m_indexNation = m_pSchedule.m_indexNation_Away;
            MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo.m_indexNation = m_pSchedule.m_indexNation_Home;
            appLog.Log("(ushort)m_pSchedule.m_nFame_Away : " + (ushort)m_pSchedule.m_nFame_Away );
            appLog.Log("(ushort)m_pSchedule.m_nFame_Home : " + (ushort)m_pSchedule.m_nFame_Home );
            // The cast to ushort keeps only the low 16 bits, so a fame of 70000 becomes 4464 and a
            // negative fame wraps to a large value.
            MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo.m_usFame = (ushort)m_pSchedule.m_nFame_Away;
            MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo.m_usFame = (ushort)m_pSchedule.m_nFame_Home;
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_serialGames = m_pSchedule.m_serialGame;
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_serialMatch = m_pSchedule.m_serialMatch;
            MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo.m_serialTeam = m_pSchedule.m_serialTeam_Away;
            MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo.m_serialTeam = m_pSchedule.m_serialTeam_Home;
            MatchDataMgr.Instance.m_stNextMatchAwayTeamInfo.m_strTeamName = m_pSchedule.m_strTeamName_Away;
            MatchDataMgr.Instance.m_stNextMatchHomeTeamInfo.m_strTeamName = m_pSchedule.m_strTeamName_Home;
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_timeMatchStart = m_pSchedule.m_timeMatchStart;
            MatchDataMgr.Instance.m_stMatchBasicInfo.m_usMatchEngineId = m_pSchedule.m_usMatchEngineId;

            // Unlike in SendGameResult, the reward record is not cleared first, so fields not
            // copied here keep their earlier values.
            pMatchResult.m_Reward.m_indexCompetition = m_pSchedule.m_indexCompetition; 
            pMatchResult.m_Reward.m_indexNation_Home = m_pSchedule.m_indexNation_Home;		
            pMatchResult.m_Reward.m_indexEmblem_Home = m_pSchedule.m_indexEmblem_Home;
            pMatchResult.m_Reward.m_nFame_Home = m_pSchedule.m_nFame_Home;
		    pMatchResult.m_Reward.m_indexNation_Away = m_pSchedule.m_indexNation_Away;
		    pMatchResult.m_Reward.m_indexEmblem_Away = m_pSchedule.m_indexEmblem_Away;
		    pMatchResult.m_Reward.m_nFame_Away = m_pSchedule.m_nFame_Away;
		    pMatchResult.m_Reward.m_serialTeam_Away = m_pSchedule.m_serialTeam_Away;
		    pMatchResult.m_Reward.m_serialTeam_Home = m_pSchedule.m_serialTeam_Home; 

            MatchDataMgr.Instance.OnRequestMatchSetup();
            MatchDataMgr.Instance.OnRequestMatchBroadcast();

            bool serialTeam = false;
            // Decides which side the user is on. For the World Cup it compares the home team
            // serial with the user's World Cup team, and nation names replace team names in the
            // reward record. Otherwise it compares the home team name with the user's team name,
            // so any mismatch counts as Away.
            if( m_pSchedule.m_indexCompetition == (ushort)eGameType.eGameType_WorldCup )
            {
                pMatchResult.m_Reward.m_strTeamName_Home = UIDefineInfo.GetNationFullEnglishName(m_pSchedule.m_indexNation_Home);
                pMatchResult.m_Reward.m_strTeamName_Away = UIDefineInfo.GetNationFullEnglishName(m_pSchedule.m_indexNation_Away);
                serialTeam = m_pSchedule.m_serialTeam_Home == WncMgr.Instance.m_lTeamWorldcup;
            }
            else
            {
                serialTeam = m_pSchedule.m_strTeamName_Home == appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_strTeamName;
            }
            MatchDataMgr.Instance.m_eHometownType = ( serialTeam ? E_HometownType.Home : E_HometownType.Away );

            MatchDataMgr.Instance.MatchStartTime = m_pSchedule.m_timeMatchStart;

            // Resets the last packet time and shows the network loading indicator before the match
            // prefab is attached.
            MatchDataMgr.Instance.m_fPacketLastReceiveTime = 0.0f;
            appNetMgr.Instance.OnShowNetworkLoading( true , false , 5.0f );
            appUIMgr.Instance.AttachPrefab("Prefabs/04_Match/pfb_Match" , false , null , Vector3.zero );
            
            return;
		}

		SendGameResult();
	}

	/// <summary>
	/// Copies the schedule entry into the match result store and sends two requests to the match
	/// schedule server chosen by m_byMatchServerId. The result reward request goes first, then the
	/// match record request keyed by game and match serial. Missing login data or a missing result
	/// store stops it before anything is sent.
	/// </summary>
	void SendGameResult()
	{
		appLog.Log("RenewalLeagueScheduleListItem::SendGameResult()" );
		
		appDataLogin pDataLogin =  (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if ( pDataLogin == null ) 
		{
			appLog.LogError("로그인 정보를 가져 올 수 없습니다.");
			return;
		}
		
		appDataMatchResult pMatchResult = (appDataMatchResult)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_MatchResult, 0);
		if (pMatchResult == null) 
		{
			appLog.LogError("appDataMatchResult를 찾을 수 없습니다.");
			return;
		}
		
		// Clearing first means every reward field not copied below is reset instead of being left
		// over from an earlier match.
		pMatchResult.ClearAll();
		
		pMatchResult.m_Reward.m_indexCompetition = m_pSchedule.m_indexCompetition;
		pMatchResult.m_Reward.m_usStageIdx = m_pSchedule.m_usStageIdx;
		pMatchResult.m_Reward.m_usGroupNumber= m_pSchedule.m_usGroupNumber;
		pMatchResult.m_Reward.m_usRoundNumber = m_pSchedule.m_usRoundNumber;
		pMatchResult.m_Reward.m_serialTeam_Away = m_pSchedule.m_serialTeam_Away;
		pMatchResult.m_Reward.m_serialTeam_Home = m_pSchedule.m_serialTeam_Home;
		pMatchResult.m_Reward.m_indexEmblem_Home = m_pSchedule.m_indexEmblem_Home;
		pMatchResult.m_Reward.m_indexEmblem_Away = m_pSchedule.m_indexEmblem_Away;
		pMatchResult.m_Reward.m_indexNation_Home = m_pSchedule.m_indexNation_Home;
		pMatchResult.m_Reward.m_indexNation_Away = m_pSchedule.m_indexNation_Away;
		pMatchResult.m_Reward.m_usGoals_Home = m_pSchedule.m_usGoals_Home;
		pMatchResult.m_Reward.m_usGoals_Away = m_pSchedule.m_usGoals_Away;
		pMatchResult.m_Reward.m_strTeamName_Home = m_pSchedule.m_strTeamName_Home;
		pMatchResult.m_Reward.m_strTeamName_Away = m_pSchedule.m_strTeamName_Away;
		pMatchResult.m_Reward.m_serialGame = m_pSchedule.m_serialGame;
		pMatchResult.m_Reward.m_serialMatch = m_pSchedule.m_serialMatch;
        pMatchResult.m_Reward.m_nFame_Away = m_pSchedule.m_nFame_Away;
        pMatchResult.m_Reward.m_nFame_Home = m_pSchedule.m_nFame_Home;
        pMatchResult.m_Reward.m_eMatchResultType = m_pSchedule.m_eMatchResultType;

        MatchDataMgr.Instance.MatchPlayDate = m_pSchedule.m_timeMatchStart;
		
		CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD result = new CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD();
		// Both requests route by the user serial from the login table; the reward request also
		// carries the user's team serial.
		result.m_keyRoute = pDataLogin.m_serialUser;
		result.m_serialGame = m_pSchedule.m_serialGame;
		result.m_serialMatch = m_pSchedule.m_serialMatch;
		result.m_serialTeam = pDataLogin.m_serialTeam;
		
        theAppMain.Instance.m_client.Send2Server(result, SERVER_TYPE.SERVER_MatchSchedule, m_pSchedule.m_byMatchServerId);
		
		appLog.Log( string.Format( "CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD 패킷 보냄 m_keyRoute : {0}, m_serialGame : {1}, m_serialMatch : {2}, m_serialTeam : {3} , m_byMatchServerId : {4} :" , result.m_keyRoute , result.m_serialGame , result.m_serialMatch , result.m_serialTeam , m_pSchedule.m_byMatchServerId ));
		
		CPT_MATCH_UM_RQ_MATCH_RECORD recordRequest = new CPT_MATCH_UM_RQ_MATCH_RECORD();
		
		T_MATCHKEY matchkey = new T_MATCHKEY(m_pSchedule.m_serialGame, m_pSchedule.m_serialMatch);
		recordRequest.m_keyMatch = matchkey;
		recordRequest.m_keyRoute = pDataLogin.m_serialUser;
		
		theAppMain.Instance.m_client.Send2Server(recordRequest, SERVER_TYPE.SERVER_MatchSchedule , m_pSchedule.m_byMatchServerId);
        appLog.Log( string.Format( "CPT_MATCH_UM_RQ_MATCH_RECORD  패킷 보냄       m_keyMatch : {0}, m_keyRoute : {1}, m_byMatchServerId : {2}" , recordRequest.m_keyMatch  , recordRequest.m_keyRoute , m_pSchedule.m_byMatchServerId ));
	}
	

	/// <summary>
	/// For other competitions it opens the home team's info. For the World Cup, if the home team is
	/// the user's World Cup team, it stores the home nation, sets the World Cup flag and loads the
	/// lineup scene; otherwise it clears the flag and opens the team info with true as the third
	/// argument.
	/// </summary>
	void RecvMessageHome()
	{
		appLog.Log("RenewalLeagueScheduleListItem::RecvMessageHome()" );

		appLog.Log("RenewalLeagueScheduleListItem:: m_pSchedule.m_indexCompetition : " + m_pSchedule.m_indexCompetition );
        if( m_pSchedule.m_indexCompetition != (ushort)eGameType.eGameType_WorldCup )
		{
            appUIMgr.Instance.ShowTeamInfo( m_pSchedule.m_serialTeam_Home, null, false );
		}
		else
		{
			appLog.Log("RenewalLeagueScheduleListItem:: 월드컵. " );

            if (WncMgr.Instance.m_lTeamWorldcup == m_pSchedule.m_serialTeam_Home )
            {
                appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
                // A missing team table is only logged; the scene change still goes ahead.
                if (pDataTeamBasic == null)
                {
                	appLog.LogError("RenewalLegueScheduleListItem :: RecvMessageHome()  - pDataTeamBasic가 없습니다.");
                }

                appUIMgr.Instance.m_flagWorldNationsCup = true;
                WncMgr.Instance.m_wMyWncNation = m_pSchedule.m_indexNation_Home;
                appNetMgr.Instance.OnShowNetworkLoading( true , false , 5.0f );
                CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
                cLoadScene.ChangeScene();
            }
            else
            {
                appUIMgr.Instance.m_flagWorldNationsCup = false;
                appUIMgr.Instance.ShowTeamInfo(m_pSchedule.m_serialTeam_Home, null, true);
            }

		}
	}

	/// <summary>
	/// Mirror of RecvMessageHome for the away side, using the away team serial and nation.
	/// </summary>
	void RecvMessageAway()
	{
		appLog.Log("RenewalLeagueScheduleListItem::RecvMessageAway()" );

		appLog.Log("RenewalLeagueScheduleListItem:: m_pSchedule.m_indexCompetition : " + m_pSchedule.m_indexCompetition );
		if( m_pSchedule.m_indexCompetition != (ushort)eGameType.eGameType_WorldCup )
		{
			appUIMgr.Instance.ShowTeamInfo( m_pSchedule.m_serialTeam_Away, null, false );
		}
		else
		{
			appLog.Log("RenewalLeagueScheduleListItem:: 월드컵. " );

            if (WncMgr.Instance.m_lTeamWorldcup == m_pSchedule.m_serialTeam_Away )
			{
                appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
                if (pDataTeamBasic == null)
                {
                    appLog.LogError("RenewalLegueScheduleListItem :: RecvMessageAway()  - pDataTeamBasic가 없습니다.");
                }

                appUIMgr.Instance.m_flagWorldNationsCup = true;
                WncMgr.Instance.m_wMyWncNation = m_pSchedule.m_indexNation_Away;
                appNetMgr.Instance.OnShowNetworkLoading( true , false , 5.0f );
                CLoadScene cLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
                cLoadScene.ChangeScene();
			}
			else
			{
                appUIMgr.Instance.m_flagWorldNationsCup = false;
                appUIMgr.Instance.ShowTeamInfo( m_pSchedule.m_serialTeam_Away, null, true );
			}
		}
	}
}
