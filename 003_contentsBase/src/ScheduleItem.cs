/*
 * Fills one schedule row from a T_stMatchInfoSchedule, caching it for the reward button. SetData
 * sets the competition icon, label and colour, and the kick-off time. It also sets names, nations
 * and emblems for both teams, and the score button's replay state. Team names matching the
 * logged-in team are coloured blue. RewardButtonClicked copies the cached schedule into the shared
 * match result's reward block. It then sends a reward request and a match record request to the
 * MatchSchedule server.
 */
using UnityEngine;
using netCommon;
using contentsBase;

public class ScheduleItem : MonoBehaviour
{
	public UISprite	comMatchTypeSprite;
	public UILabel	comMatchTimeLabel;
	public UILabel	comMatchTypeLabel;
	
	public UISprite	comEmblemHomeSprite;
	public UILabel	comNameHomeLabel;
	
	public UISprite	comNationHomeSprite;
	
	public TournamentItemReplayButton comScoreButton;
	
	public UISprite comNationAway;
	public UILabel	comNameAway;
	public UISprite	comEmblemAway;
	
	public TeamInfoOtherShowEvent	comTeamInfoHome;
	public TeamInfoOtherShowEvent	comTeamInfoAway;
	
	/// <summary>
	/// Set by SetData; RewardButtonClicked reads it, so SetData must run first.
	/// </summary>
	private T_stMatchInfoSchedule	m_ScheduleInfo;

	public void SetData( T_stMatchInfoSchedule schedule )
	{
		//����
		m_ScheduleInfo = schedule;
		
		//Ȩ������
		comTeamInfoHome.SetData( m_ScheduleInfo.m_serialTeam_Home );
		//���������
		comTeamInfoAway.SetData( m_ScheduleInfo.m_serialTeam_Away );
		
		
		// An unlisted competition falls to default, leaving the label empty and white with the
		// sprite unchanged.
		string type = string.Empty;
		
		Color col = new Color( 1, 1, 1, 1 );
		switch( (eGameType)schedule.m_indexCompetition )
		{
		case eGameType.eGameType_RegularLeague:
			comMatchTypeSprite.spriteName = "League_point_icon_RL";
			type = "RL";
			
			col.r = 0.0f;
			col.g = 0.4f;
			col.b = 0.0f;
			break;
		case eGameType.eGameType_Champs:
			comMatchTypeSprite.spriteName = "League_point_icon_CL";
			type = "CL";
			
			col.r = 0.0f;
			col.g = 0.33f;
			col.b = 0.63f;
			break;
		case eGameType.eGameType_FACup:
			comMatchTypeSprite.spriteName = "League_point_icon_FA";
			type = "FA Cup";
			
			col.r = 0.71f;
			col.g = 0.0f;
			col.b = 0.0f;
			break;
		default:
			break;
		}
		
		comMatchTypeLabel.text = type;
		comMatchTypeLabel.color	=	col;
		
		T_MINIDATETIME	tmMatchStart = schedule.m_timeMatchStart;
		// Both parts are zero-padded to two digits, so 9:05 shows as "09:05".
		comMatchTimeLabel.text = string.Format( "{0}:{1}", tmMatchStart.GetnHour().ToString( "00" ), tmMatchStart.GetnMinute().ToString( "00" ) );
		//	--	������ ���
		comEmblemHomeSprite.spriteName = UIDefineInfo.GetEmblemImage( schedule.m_indexEmblem_Home );
		
		// The login record is needed to pick out the player's own team; if it is missing, SetData
		// returns here. That leaves the home name, nation, score button and all away fields as
		// they were.
		appCommon.appDataLogin  infoLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject	((int)appCommon.eTableData.eTable_Login, 0L);
		
		if(null == infoLogin)
		{
			appLog.LogError("infoLogin ������ �����ϴ�.");
			return;
		}
		
		// The player's team name is drawn in blue; the colour is never reset, so a reused row
		// keeps it.
		if( infoLogin.m_serialTeam == schedule.m_serialTeam_Home )
		{
			comNameHomeLabel.color	=	new Color(0.035f, 0.349f, 0.647f);
		}
		
		//	--	Ȩ Ŭ���̸� ����
		comNameHomeLabel.text = schedule.m_strTeamName_Home;
		
		//	--	������ Ŭ���̸� ����
		//	--	Ȩ ����
		comNationHomeSprite.spriteName = UIDefineInfo.GetNation( schedule.m_indexNation_Home );
		
		// The first chain picks a state from the reward type and then the match result. The second
		// chain overrides it whenever the reward type is Invalid, Create or Received. Example:
		// reward Invalid with result Normal is first Finished, then FinishedNoAction. Reward
		// Received is Finished whatever the result. Only for other reward types does the first
		// chain's choice stand.
		TournamentItemReplayButton.ReplayButtonType replayType = TournamentItemReplayButton.ReplayButtonType.None;
		
		if( m_ScheduleInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Create )
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.Uncheckeded;
		}
		else if( schedule.m_eMatchResultType == eMatchResultType.eMatchResult_Normal )
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.Finished;
		}
		else if(schedule.m_eMatchResultType == eMatchResultType.eMatchResult_Nogame || schedule.m_eMatchResultType == eMatchResultType.eMatchResult_Forfeiture)
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.FinishedNoAction;
		}
		else if(schedule.m_eMatchResultType == eMatchResultType.eMatchResult_Invalid)
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.Unfinished;
		}
		
		// With no reward record, an Invalid result means the match is unfinished; any other result
		// shows as finished with no action.
		if( m_ScheduleInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Invalid)
		{
			if(schedule.m_eMatchResultType == eMatchResultType.eMatchResult_Invalid)
			{
				replayType = TournamentItemReplayButton.ReplayButtonType.Unfinished;
			}
			else
			{
				replayType = TournamentItemReplayButton.ReplayButtonType.FinishedNoAction;
			}
		}
		else if( m_ScheduleInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Create )
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.Uncheckeded;
		}
		else if( m_ScheduleInfo.m_eRewardMatchReceiveType == eRewardMatchReceiveType.eRewardMatchReceive_Received )
		{
			replayType = TournamentItemReplayButton.ReplayButtonType.Finished;
		}
		
		//	--	�����տ���
		comScoreButton.SetData( schedule.m_usGoals_Home, schedule.m_usGoals_Away, replayType );
		
		//	--	��� ����
		comNationAway.spriteName = UIDefineInfo.GetNation( schedule.m_indexNation_Away );
		
		if( infoLogin.m_serialTeam == schedule.m_serialTeam_Away )
		{
			comNameAway.color	=	new Color(0.035f, 0.349f, 0.647f);
		}

		//	--	��� Ŭ���̸� ����
		comNameAway.text = schedule.m_strTeamName_Away;
		

		//	--	��� ����
		comEmblemAway.spriteName = UIDefineInfo.GetEmblemImage( schedule.m_indexEmblem_Away );

		
	}
	
	/// <summary>
	/// Reached by name, as there is no caller in this file; it uses the schedule cached by SetData.
	/// </summary>
	void RewardButtonClicked()
	{
		appLog.Log( m_ScheduleInfo.m_eRewardMatchReceiveType.ToString() + "���÷��� ��ư�� ���Ⱦ���~" );
		
		appCommon.appDataLogin infoLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject	((int)appCommon.eTableData.eTable_Login, 0L);
		
		if(null == infoLogin)
		{
			appLog.LogError("�α��� ������ ���� �� �� �����ϴ�.");
			return;
		}
		
		appCommon.appDataMatchResult infoMatchResult = (appCommon.appDataMatchResult)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject	((int)appCommon.eTableData.eTable_MatchResult, 0L);
		
		if(null == infoMatchResult)
		{
			appLog.LogError("appDataMatchResult�� ã�� �� �����ϴ�.");
			return;
		}
		// The shared record is cleared first so no field from an earlier match survives the copy
		// below.
		infoMatchResult.ClearAll();
		infoMatchResult.m_Reward.m_indexCompetition		= m_ScheduleInfo.m_indexCompetition;
		infoMatchResult.m_Reward.m_usStageIdx			= m_ScheduleInfo.m_usStageIdx;				
		infoMatchResult.m_Reward.m_usGroupNumber		= m_ScheduleInfo.m_usGroupNumber;				
		infoMatchResult.m_Reward.m_usRoundNumber		= m_ScheduleInfo.m_usRoundNumber;				
		
		infoMatchResult.m_Reward.m_serialTeam_Away		= m_ScheduleInfo.m_serialTeam_Away;					
		infoMatchResult.m_Reward.m_serialTeam_Home		= m_ScheduleInfo.m_serialTeam_Home;				
		infoMatchResult.m_Reward.m_indexEmblem_Home		= m_ScheduleInfo.m_indexEmblem_Home;				
		infoMatchResult.m_Reward.m_indexEmblem_Away		= m_ScheduleInfo.m_indexEmblem_Away;					
		infoMatchResult.m_Reward.m_indexNation_Home		= m_ScheduleInfo.m_indexNation_Home;				
		infoMatchResult.m_Reward.m_indexNation_Away		= m_ScheduleInfo.m_indexNation_Away;					
		infoMatchResult.m_Reward.m_usGoals_Home			= m_ScheduleInfo.m_usGoals_Home;				
		infoMatchResult.m_Reward.m_usGoals_Away			= m_ScheduleInfo.m_usGoals_Away;					
		infoMatchResult.m_Reward.m_strTeamName_Home		= m_ScheduleInfo.m_strTeamName_Home;					
		infoMatchResult.m_Reward.m_strTeamName_Away		= m_ScheduleInfo.m_strTeamName_Away;					
		
		infoMatchResult.m_Reward.m_serialGame			= m_ScheduleInfo.m_serialGame;				
		infoMatchResult.m_Reward.m_serialMatch			= m_ScheduleInfo.m_serialMatch;
		
		infoMatchResult.m_Reward.m_nFame_Away			= m_ScheduleInfo.m_nFame_Away;
		infoMatchResult.m_Reward.m_nFame_Home			= m_ScheduleInfo.m_nFame_Home;
		
		infoMatchResult.m_Reward.m_eMatchResultType		= m_ScheduleInfo.m_eMatchResultType;
		
		

		
		// The reward request is routed by the user's serial and names the player's own team, not
		// the home or away side.
		CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD sendPacket = new CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD();
		sendPacket.m_keyRoute = infoLogin.m_serialUser;
		sendPacket.m_serialGame = m_ScheduleInfo.m_serialGame;
		sendPacket.m_serialMatch = m_ScheduleInfo.m_serialMatch;
		sendPacket.m_serialTeam = infoLogin.m_serialTeam;
		
		appLog.Log( "CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD ��Ŷ ����" );
		
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server (sendPacket, SERVER_TYPE.SERVER_MatchSchedule, 0);
		
		CPT_MATCH_UM_RQ_MATCH_RECORD sendRecordPacket = new CPT_MATCH_UM_RQ_MATCH_RECORD();
		
		// The record request identifies the match by its game and match serials together.
		T_MATCHKEY	keyMatch = new T_MATCHKEY(m_ScheduleInfo.m_serialGame, m_ScheduleInfo.m_serialMatch);
		
		sendRecordPacket.m_keyMatch = keyMatch;
		
		sendRecordPacket.m_keyRoute = infoLogin.m_serialUser;
		
		appLog.Log( "CPT_MATCH_UM_RQ_MATCH_RECORD ��Ŷ ����" +  m_ScheduleInfo.m_serialGame + " " + m_ScheduleInfo.m_serialMatch);
		
		// Both packets go to the same MatchSchedule server, reward request first.
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server (sendRecordPacket, SERVER_TYPE.SERVER_MatchSchedule, 0);
	}
}
