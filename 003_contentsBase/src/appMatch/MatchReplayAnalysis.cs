/*
 * Builds per-team match statistics by replaying a recorded list of match events in order. The
 * constructor first scans for the setup-info event and each team's formation event. It then walks
 * every event, dispatching by type to an Analyze method that updates one shared temporary data
 * object: ball and player positions, match state, kick history and per-team reverse factors. Those
 * methods record outcomes through the Set*Result helpers into m_Result. Kick, record and state
 * events are read against the kick history built so far, so events must be processed in their
 * recorded order.
 */
using UnityEngine;
using System.Collections.Generic;

using System;

#pragma warning restore 0219


namespace appMatch {

    public class MatchReplayAnalysis
    {
		/// <summary>
		/// When true, every Set*Result call logs its outcome; it is readonly and initialized false
		/// here, so that logging stays off.
		/// </summary>
		private readonly bool m_const_bDebugLogForEveryResult = false;
		/// <summary>
		/// Holds the SetupGameInfo or SetupGameInfoPlus event found by the constructor's first
		/// scan; stays null if the list has none.
		/// </summary>
		public MatchEventSetupGameInfo				m_EventSetupInfo;
		/// <summary>
		/// One result object per team, indexed by team index; the constructor fills slots 0 and 1
		/// and every Analyze method writes into them.
		/// </summary>
		public readonly MatchReplayAnalysis_TeamPlayerResult[] m_Result = new MatchReplayAnalysis_TeamPlayerResult[MatchDefine.con_iTeams];
        /// <summary>
        /// Formation event per team, indexed by the event's m_cTeamIndex, collected during the
        /// constructor's first scan.
        /// </summary>
        public MatchEventFormation[] m_arrEventFormation = new MatchEventFormation[MatchDefine.con_iTeams];
		
		public MatchReplayAnalysis(List<MatchEventBase> listEvent) 
		{
            // The first pass stops as soon as the setup info and the formations of teams 0 and 1
            // are all non-null, so setup or formation events after that point are not captured
            // here.
            foreach (MatchEventBase pEventBase in listEvent)
            {
                if (pEventBase.GetEventType() == E_MatchEventType.SetupGameInfo || pEventBase.GetEventType() == E_MatchEventType.SetupGameInfoPlus)
                    m_EventSetupInfo = (MatchEventSetupGameInfo)pEventBase;

                if (pEventBase.GetEventType() == E_MatchEventType.Formation)
                    m_arrEventFormation[((MatchEventFormation)pEventBase).m_cTeamIndex] = (MatchEventFormation)pEventBase;

                if (m_EventSetupInfo != null && m_arrEventFormation[0] != null && m_arrEventFormation[1] != null)
                    break;
            }
			
            // Both team results must exist before the second pass, since every Analyze and
            // Set*Result method indexes into them.
            m_Result[0] = new MatchReplayAnalysis_TeamPlayerResult();
			m_Result[1] = new MatchReplayAnalysis_TeamPlayerResult();

            appLog.Log("리플레이 분석시작------------------------------------------------  " + DateTime.Now.ToLongTimeString() + "." + DateTime.Now.Millisecond);

			// The temporary data carries the running replay state across the whole second pass;
			// its stadium index is initialized before any event is read.
			MatchReplayAnalysis_TemporaryData data = new MatchReplayAnalysis_TemporaryData();
			data.InitializeStadiumIndex();
			
			foreach (MatchEventBase _Event in listEvent)
			{
				E_MatchEventType eType = _Event.GetEventType();

				// The current time is set before dispatch so every helper called for this event
				// stamps its result with this event's time; event types missing from the switch
				// still advance it.
				data.m_fCurTime = _Event.GetEventRealTime();
				switch (eType)
				{
				case E_MatchEventType.Kick:				AnalyzeKickEvent(data,			 (MatchEventKick)		_Event);		break;	
				case E_MatchEventType.MatchState:		AnalyzeMatchStateEvent(data,	 (MatchEventCurrentState)_Event);		break;
				case E_MatchEventType.Formation:		AnalyzeFormationEvent(data,		 (MatchEventFormation)	_Event);		break;
				case E_MatchEventType.Location:			AnalyzeLocationEvent(data,		 (MatchEventLocation)	_Event);		break;
				case E_MatchEventType.LocationVariable:	AnalyzeLocationVariableEvent(data,	 (MatchEventLocationVariable)_Event);		break;
				case E_MatchEventType.Record:			AnalyzeRecordEvent(data, (MatchEventRecord)		_Event);		break;
				case E_MatchEventType.Substitution:		AnalyzeSubstitutionEvent(data, (MatchEventSubstitution)		_Event);		break;
				}
			}

            appLog.Log("리플레이 분석종료------------------------------------------------ " + DateTime.Now.ToLongTimeString() + "." + DateTime.Now.Millisecond);

            // Hides the network loading indicator once analysis has finished inside the
            // constructor.
            utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
		}
		
		/// <summary>
		/// Only substitution type 1 is applied; it passes the team and both original indices to
		/// data.SetSubstitution, and later position updates read slots through
		/// data.GetOriginalIndex.
		/// </summary>
		public void AnalyzeSubstitutionEvent(MatchReplayAnalysis_TemporaryData data, MatchEventSubstitution Event)
		{
			if((Event.m_cMatchSubstitutionType == 1))
			{
				int iPlayerIndex_IN		= Event.m_cPlayerOriginalIndex_In;
				int iPlayerIndex_OUT 	= Event.m_cPlayerOriginalIndex_Out;
				
				data.SetSubstitution(Event.m_cTeamIndex, iPlayerIndex_IN,iPlayerIndex_OUT);
				appLog.Log(string.Format("교체이벤트[{0}] : out {1}, in {2}",Event.GetEventRealTime(), iPlayerIndex_OUT,	iPlayerIndex_IN));
			}
		}

		/// <summary>
		/// Applies a partial position update. The ball position is saved into m_vLocBallLast first,
		/// which SetShootDefenceResult uses to extrapolate the ball's path.
		/// </summary>
		public void AnalyzeLocationVariableEvent(MatchReplayAnalysis_TemporaryData data, MatchEventLocationVariable Event)
		{
			data.m_vLocBallLast = data.m_vLocBall;
			
			foreach (S_LocationVariable structLoc in Event.m_listLocationVariable)
			{
				int _teamIndex;
				int _playerIndex;
				// Indicator 100 marks the ball; any other value encodes team and slot, e.g. if
				// con_iStarterPlayers were 11, indicator 14 gives team 14/11 = 1 and slot 14%11 =
				// 3.
				if (structLoc.m_byIndicator == 100)
				{
					// Stored coordinates are scaled by 100, so a raw 3150 becomes 31.5; the ball
					// gets x, y and z, players only x and y.
					data.m_vLocBall.x = structLoc.m_sLocationX / 100f;
					data.m_vLocBall.y = structLoc.m_sLocationY / 100f;
					data.m_vLocBall.z = structLoc.m_sLocationZ / 100f;
				}
				else
				{
					_teamIndex = structLoc.m_byIndicator / MatchDefine.con_iStarterPlayers;
					_playerIndex = structLoc.m_byIndicator % MatchDefine.con_iStarterPlayers;
					
					data.m_vLocPlayer[_teamIndex, _playerIndex].x = structLoc.m_sLocationX / 100f;
					data.m_vLocPlayer[_teamIndex, _playerIndex].y = structLoc.m_sLocationY / 100f;
				}
			}
			
			// Positions feed the results only while the match is Playing; the last argument tells
			// SetBallPosition whether the most recent kick, GetLastKick(0), was this team's.
			if (data.m_eCurState == E_MatchState.Playing)
			{
				for (int iTeam = 0; iTeam < MatchDefine.con_iTeams; ++iTeam)
				{
					
					for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
					{
						int playerIndex = data.GetOriginalIndex(iTeam, i);
						
						m_Result[iTeam].m_arrPlayerResult[playerIndex]
							.SetPlayerPosition(data.m_vLocPlayer[iTeam, i], data.m_fReverseFactor[iTeam]);
					}
					
					m_Result[iTeam].SetBallPosition(
						data.m_vLocBall,
						data.m_fReverseFactor[iTeam],
						data.GetLastKick(0).m_iKickerTeamIndex == iTeam);
				}
			}
		}


		/// <summary>
		/// Copies a full snapshot of every starter's position and records it while Playing. The
		/// ball is recorded before it is replaced at the end, so SetBallPosition here receives the
		/// ball from the previous location event, which also becomes m_vLocBallLast.
		/// </summary>
		public void AnalyzeLocationEvent(MatchReplayAnalysis_TemporaryData data, MatchEventLocation Event)
		{
			data.m_vLocBallLast = data.m_vLocBall;
			
			for (int iTeam = 0; iTeam < MatchDefine.con_iTeams; ++iTeam)
			{
				for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
				{
					data.m_vLocPlayer[iTeam, i] = Event.m_stPlayerPos[iTeam, i];
					
					if (data.m_eCurState == E_MatchState.Playing)
					{
						int playerIndex = data.GetOriginalIndex(iTeam, i);	//적용
						
						m_Result[iTeam].m_arrPlayerResult[playerIndex]
							.SetPlayerPosition(data.m_vLocPlayer[iTeam, i], data.m_fReverseFactor[iTeam]);
					}
				}
				
				if (data.m_eCurState == E_MatchState.Playing)
				{
					m_Result[iTeam].SetBallPosition(
						data.m_vLocBall,
						data.m_fReverseFactor[iTeam],
						data.GetLastKick(0).m_iKickerTeamIndex == iTeam
					);
				}
			}
			
			data.m_vLocBall = Event.m_stBall;
		}

		/// <summary>
		/// Stores every odd element of arrFormation per starter slot: slot 0 takes element 1, slot
		/// 1 takes element 3, slot 2 takes element 5. A stored value of 0 is what
		/// SetShootDefenceResult treats as the goalkeeper, and a non-zero value lets
		/// AnalyzeKickEvent count headers.
		/// </summary>
		public void AnalyzeFormationEvent(MatchReplayAnalysis_TemporaryData data, MatchEventFormation Event)
		{
			data.m_bFormationReceived = true;
			
			// 좌표로 FW,MF,DF,GK 체크
			for(int i =0 ; i < MatchDefine.con_iStarterPlayers; ++i)
				data.m_arrFormationLocation[Event.m_cTeamIndex, i] = Event.arrFormation[1 + i *2];
		}

		/// <summary>
		/// Drains every record from the event by calling GetRecord until it returns null. A record
		/// whose original index lies in [0, con_iMatchPlayers) marks that player as having run.
		/// </summary>
		public void AnalyzeRecordEvent(MatchReplayAnalysis_TemporaryData data, MatchEventRecord Event)
		{
			S_Record structRecord;
			while((structRecord = Event.GetRecord()) != null)
			{
				int iTeamIndex = structRecord.GetTeamIndex();
				int iPlayerIndex = structRecord.GetOriginalIndex();
				// "뛰어다닌 시간"
				if (0 <= iPlayerIndex && iPlayerIndex < MatchDefine.con_iMatchPlayers)
					m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_bRun = true;
				
				switch (structRecord.GetRecordType())
				{
				case E_MatchRecordType.Assist:
			    {	
					// Find on a struct list returns a default value with m_fTime 0 when no pass
					// lies within IsSameTurn of the player's last kick, which is how a missing
					// pass is detected below.
					S_MatchReplayKickInfo aLastKickInfo = data.GetLastKickOfPlayer(iTeamIndex, iPlayerIndex);
					var sList = m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listPassResult;
					S_MatchReplayAnalysis_PlayerOnePassResult _turnPassResult = sList.Find(_o => IsSameTurn(_o.m_fTime, aLastKickInfo.m_fTime));
					
					if (_turnPassResult.m_fTime != 0)
					{
						// The matching pass is removed and re-added with type Assist;
						// SetPassResult with Assist adds no list entry but moves one count from
						// the old pass type to Assist.
						sList.RemoveAll(_o => IsSameTurn(_o.m_fTime, aLastKickInfo.m_fTime));
						
						SetPassResult(data, eReplay_PassType.Assist, ref aLastKickInfo, _turnPassResult.m_ePasstype);
						
						_turnPassResult.m_ePasstype = eReplay_PassType.Assist;
						sList.Add(_turnPassResult);
					}
					else
						appLog.Log("ERROR: 어시스트인데 패스 정보가 없다.");
					
					break;
				}
				case E_MatchRecordType.Score:
				{
					// A goal is counted twice: as a Scored shot for the kicker and as a conceded
					// goal for the goalkeeper that SetShootDefenceResult picks by ball side.
					S_MatchReplayKickInfo aLastKickInfo = data.GetLastKickOfPlayer(iTeamIndex, iPlayerIndex);
					SetShootResult(data, eReplay_ShootType.Scored, ref aLastKickInfo);
					SetShootDefenceResult(data, eReplay_GKType.Conceed, ref aLastKickInfo);
					break;
				}
				case E_MatchRecordType.PassSuccess:
				{
					S_MatchReplayKickInfo aLastKickInfo = data.GetLastKickOfPlayer(iTeamIndex, iPlayerIndex);
					SetPassResult(data, eReplay_PassType.Success, ref aLastKickInfo);
					break;
				}
				case E_MatchRecordType.TackleTry:
				{
					// Every tackle attempt is first counted as a Miss; a later Steal record in the
					// same turn converts it.
					SetTackleResult(data, eReplay_TackleType.Miss, iTeamIndex, iPlayerIndex);
					break;
				}
				case E_MatchRecordType.Steal:
				{
					// Removes this player's tackle entries within 0.08 s of this record event and
					// subtracts the removed count from the team Miss total. It subtracts one from
					// the player's Miss sum and from both tackle totals, and SetTackleResult then
					// adds them back under Key or Success.
					var sList = m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listTackleResult;
					int iRemovedTries = sList.RemoveAll(_o => IsSameTurn(_o.m_fTime, Event.GetEventRealTime()));
					
					m_Result[iTeamIndex].m_iTackleType[(int)eReplay_TackleType.Miss] -= iRemovedTries;
					m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumTackleResult[(int)eReplay_TackleType.Miss] -= 1;
					m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumTackle -= 1;
					m_Result[iTeamIndex].m_iSumTackle -= 1;

					// Uses raw ball coordinates, so either end of the pitch counts: a ball at
					// (-33, 10) gives Key, one at (20, 5) gives Success.
					if (Math.Abs(data.m_vLocBall.x) > 31.0f && Math.Abs(data.m_vLocBall.y) < 25.0f)
						SetTackleResult(data, eReplay_TackleType.Key, iTeamIndex, iPlayerIndex);
					else
						SetTackleResult(data, eReplay_TackleType.Success, iTeamIndex, iPlayerIndex);
					
					break;
				}
				case E_MatchRecordType.ShootOnTarget:
				{
					S_MatchReplayKickInfo aLastKickInfo = data.GetLastKickOfPlayer(iTeamIndex, iPlayerIndex);
					SetShootResult(data, eReplay_ShootType.OnTarget, ref aLastKickInfo);
					break;
				}
				case E_MatchRecordType.HitCrossbar:
				{
					// Woodwork counts only if more than 1.0 s has passed since the previous
					// woodwork record, and the time is updated on every record. Records at 10.0,
					// 10.6 and 11.2 count once; one at 12.5 counts again.
					if (data.m_fCurTime - data.m_fLastWoodworkTime > 1.0f)
					{
						S_MatchReplayKickInfo aLastKickInfo = data.GetLastKickOfPlayer(iTeamIndex, iPlayerIndex);
						SetShootResult(data, eReplay_ShootType.Woodwork, ref aLastKickInfo);
					}
					data.m_fLastWoodworkTime = data.m_fCurTime;
					break;
				}
				}
			}
		}


		/// <summary>
		/// Each new kick starts and ends at the current ball position, and the previous kick's end
		/// is set to that position. Because the kick info is a struct copy, it is written back by
		/// replacing the last list entry.
		/// </summary>
		public void AnalyzeKickEvent(MatchReplayAnalysis_TemporaryData data, MatchEventKick Event)
		{
			S_MatchReplayKickInfo sNewKickInfo;
			
			int iNewTeamIndex = Event.m_cTeamIndex;
			int iNewPlayerIndex = Event.m_cPlayerOriginalIndex;
			S_MatchReplayKickInfo sLastKickInfo = data.GetLastKick(0);

			sNewKickInfo.m_eKickIntention = (E_MatchKickIntentionType)Event.m_cKickIntention;
			sNewKickInfo.m_iKickerTeamIndex = Event.m_cTeamIndex;
			sNewKickInfo.m_iKickerPlayerIndex = Event.m_cPlayerOriginalIndex;
			sNewKickInfo.m_vLocKickStart = data.m_vLocBall;
			sNewKickInfo.m_vLocKickEnd = data.m_vLocBall;
			sNewKickInfo.m_fTime = data.m_fCurTime;
			sLastKickInfo.m_vLocKickEnd = data.m_vLocBall;
			
			if (data.m_listKick.Count > 0)
			{
				data.m_listKick.RemoveAt(data.m_listKick.Count - 1);
				data.m_listKick.Add(sLastKickInfo);
			}
			
			// A Pass or LongPass followed by a kick from the other team is counted as a Miss here;
			// successful passes come only from PassSuccess records.
			if (sLastKickInfo.m_eKickIntention != E_MatchKickIntentionType.None)
			{
				switch (sLastKickInfo.m_eKickIntention)
				{
				case E_MatchKickIntentionType.Pass:
				case E_MatchKickIntentionType.LongPass:
					if (!sNewKickInfo.IsSameTeam(ref sLastKickInfo))
						SetPassResult(data, eReplay_PassType.Miss, ref sLastKickInfo);
					break;
				}
			}

			{
				// Consecutive dribble touches by the same player stay one list entry.
				bool bIsSameDribble =
					sLastKickInfo.IsSamePlayer(ref sNewKickInfo)
						&& sNewKickInfo.m_eKickIntention == E_MatchKickIntentionType.Dribble
							&& sLastKickInfo.m_eKickIntention == E_MatchKickIntentionType.Dribble;

				if (bIsSameDribble == false)
				{
					data.m_listKick.Add(sNewKickInfo);
					// The history is capped: at 201 entries the first 101 are removed, leaving the
					// newest 100.
					if (data.m_listKick.Count > 200)
						data.m_listKick.RemoveRange(0, data.m_listKick.Count - 100);
				}
			}

			// Block, Tackle and GKHold touches never become the last possible shooter.
			switch (sNewKickInfo.m_eKickIntention)
			{
			case E_MatchKickIntentionType.Block:
			case E_MatchKickIntentionType.Tackle:
			case E_MatchKickIntentionType.GKHold:
				break;
			default:
				data.m_sLastPossibleShooter = sNewKickInfo;
				break;
			}
			
			// A touch with the ball above height 1.0 by a player whose formation value is non-zero
			// counts as a header; it is Key inside |x| > 36 and |y| < 20 in raw coordinates.
			if (data.m_vLocBall.z > 1.0f && data.m_arrFormationLocation[iNewTeamIndex, data.GetStadiumIndex(iNewTeamIndex, iNewPlayerIndex)] != 0)
			{
				if (Math.Abs(data.m_vLocBall.x) > 36.0f && Math.Abs(data.m_vLocBall.y) < 20.0f)
					SetHeadingResult(data, eReplay_HeadingType.Key, iNewTeamIndex, iNewPlayerIndex);
				else
					SetHeadingResult(data, eReplay_HeadingType.Success, iNewTeamIndex, iNewPlayerIndex);
			}

			switch (sNewKickInfo.m_eKickIntention)
			{
			// A hold or punch right after a shot is credited through sNewKickInfo, that is, to the
			// player who made this touch.
			case E_MatchKickIntentionType.GKHold:
				if (sLastKickInfo.m_eKickIntention == E_MatchKickIntentionType.Shoot)
					SetShootDefenceResult(data, eReplay_GKType.Catch, ref sNewKickInfo);
				break;
			case E_MatchKickIntentionType.Punch:
				if (sLastKickInfo.m_eKickIntention == E_MatchKickIntentionType.Shoot)
					SetShootDefenceResult(data, eReplay_GKType.Punch, ref sNewKickInfo);
				break;
			case E_MatchKickIntentionType.Shoot:
				{
					// For a shot, the latest kick by any other player is found; if it was a
					// teammate's and lies within the last three list entries, that player's pass
					// in the same turn is replaced by a Key pass.
					S_MatchReplayKickInfo aLastKick = data.m_listKick.FindLast(_o => !_o.IsSamePlayer(ref sNewKickInfo));
					int iLastKickIndex = data.m_listKick.FindLastIndex(_o => !_o.IsSamePlayer(ref sNewKickInfo));
					
					if (aLastKick.m_iKickerTeamIndex == iNewTeamIndex && data.m_listKick.Count - iLastKickIndex <= 3)
					{
						m_Result[iNewTeamIndex].m_arrPlayerResult[aLastKick.m_iKickerPlayerIndex].m_listPassResult
							.RemoveAll(_o => IsSameTurn(_o.m_fTime, aLastKick.m_fTime));
						SetPassResult(data, eReplay_PassType.Key, ref aLastKick);
					}
					
					// Shot zones are judged after applying the team's reverse factor. Ball (-40,
					// 5) with factor -1 becomes (40, -5), which falls in the 18-yard box; x > 47
					// with |y| < 9.16 is the 6-yard box.
					S_MatchBallPosition pos = data.m_vLocBall;
					pos.x *= data.m_fReverseFactor[iNewTeamIndex];
					pos.y *= data.m_fReverseFactor[iNewTeamIndex];

					if ( pos.x > 47.0f && Math.Abs(pos.y) < 9.16f )
					{
						m_Result[iNewTeamIndex].m_iShotZone[(int)eReplay_ShotZoneType.a6YardBox]++;
					}
					else if ( pos.x > 36.0f && Math.Abs(pos.y) < 20.0f )
					{
						m_Result[iNewTeamIndex].m_iShotZone[(int)eReplay_ShotZoneType.a18YardBox]++;
					}
					else
					{
						m_Result[iNewTeamIndex].m_iShotZone[(int)eReplay_ShotZoneType.OutOfBox]++;
					}
				}
				break;
			}
		} // end func AnalyzeKickEvent

		public void AnalyzeMatchStateEvent(MatchReplayAnalysis_TemporaryData data, MatchEventCurrentState Event)
		{
			// The state is stored first so later location events know whether play is on.
			data.m_eCurState = Event.m_MatchState;
			S_MatchReplayKickInfo pLastKickInfo = data.GetLastKick(0);
			
			switch (Event.m_MatchState)
			{
			// A restart ends the last kick: a pass becomes a Miss, and a shot becomes a missed
			// shot plus a goalkeeper Try.
			case E_MatchState.CornerKick:
			case E_MatchState.Throwing:
			case E_MatchState.GoalKick:
				switch (pLastKickInfo.m_eKickIntention)
				{
				case E_MatchKickIntentionType.Pass:
				case E_MatchKickIntentionType.LongPass:
					SetPassResult(data, eReplay_PassType.Miss, ref pLastKickInfo);
					break;
				case E_MatchKickIntentionType.Shoot:
					if (Event.m_MatchState == E_MatchState.CornerKick)
					{
						appLog.LogError("이제 두개임 코너킥뿐이래?이러면 안되자나");
					}
					SetShootResult(data, eReplay_ShootType.Miss, ref pLastKickInfo);
					SetShootDefenceResult(data, eReplay_GKType.Try, ref pLastKickInfo);
					break;
				}
				break;
				case E_MatchState.HalfTime:
				case E_MatchState.FinishRegularTime:
				case E_MatchState.HalfTimeOT:
				// At each break both factors flip sign, e.g. 1 becomes -1, so coordinates after
				// the break are mirrored back into each team's fixed direction.
				data.m_fReverseFactor[0] *= -1f;
				data.m_fReverseFactor[1] *= -1f;
				break;
			}
		} // end f AnalyzeMatchStateEvent 
		
		/// <summary>
		/// Multiplies x and y by the team's reverse factor; the extra factor is 1.0 and changes
		/// nothing, and z is left as it is.
		/// </summary>
		private void CheckRerverseForAnalysis(MatchReplayAnalysis_TemporaryData data, ref S_MatchBallPosition vLoc, int iTeam)
		{
			//2014.11.25 : 팀에 상관없이 정방향으로 누워있다.
			float fExtraFactor = 1.0f;
			
			vLoc.x = vLoc.x * data.m_fReverseFactor[iTeam] * fExtraFactor;
			vLoc.y = vLoc.y * data.m_fReverseFactor[iTeam] * fExtraFactor;
		}
		
		/// <summary>
		/// For Assist, no entry or pass total is added, only type counts change; removedPassType
		/// defaults to End, meaning nothing is subtracted. Example: a Success pass turned Assist
		/// gives Success -1, Assist +1.
		/// </summary>
		public void SetPassResult(MatchReplayAnalysis_TemporaryData data, eReplay_PassType passType, ref S_MatchReplayKickInfo aKick, eReplay_PassType removedPassType = eReplay_PassType.End)
		{
			int iTeamIndex = aKick.m_iKickerTeamIndex;
			int iPlayerIndex = aKick.m_iKickerPlayerIndex;
			
			if (m_const_bDebugLogForEveryResult)
				appLog.Log("[REP_PASS/" + data.m_fCurTime + "] (" + iTeamIndex + ":" + iPlayerIndex + ")" + passType.ToString());
			
			if (passType != eReplay_PassType.Assist)
			{
				S_MatchReplayAnalysis_PlayerOnePassResult aPlayerPassResult;
				{
					aPlayerPassResult.m_ePasstype = passType;
					aPlayerPassResult.m_vLocStart = aKick.m_vLocKickStart;
					aPlayerPassResult.m_vLocEnd = data.m_vLocBall;
					// Pass entries use the kick's time, not the current time, which lets Assist
					// and Key lookups match them with IsSameTurn against the kick time.
					aPlayerPassResult.m_fTime = aKick.m_fTime;
					CheckRerverseForAnalysis(data, ref aPlayerPassResult.m_vLocStart, iTeamIndex);
					CheckRerverseForAnalysis(data, ref aPlayerPassResult.m_vLocEnd, iTeamIndex);
				}
				
				m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listPassResult.Add(aPlayerPassResult);
				m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumPass += 1;
				m_Result[iTeamIndex].m_iSumPass += 1;
			}
			
			if (removedPassType != eReplay_PassType.End)
			{
				m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumPassResult[(int)removedPassType] -= 1;
				m_Result[iTeamIndex].m_iPassType[(int)removedPassType] -= 1;
			}
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumPassResult[(int)passType] += 1;
			m_Result[iTeamIndex].m_iPassType[(int)passType] += 1;
		} // end func SetPassResult


		public void SetShootResult(MatchReplayAnalysis_TemporaryData data, eReplay_ShootType ShootType, ref S_MatchReplayKickInfo aKick)
		{
			int iTeamIndex = aKick.m_iKickerTeamIndex;
			int iPlayerIndex = aKick.m_iKickerPlayerIndex;
			
			if (m_const_bDebugLogForEveryResult)
				appLog.Log("[REP_SHOOT/" + data.m_fCurTime + "] (" + iTeamIndex + ":" + iPlayerIndex + ")" + ShootType.ToString());
			
			S_MatchReplayAnalysis_PlayerOneShootResult aPlayerShootResult;
			{
				aPlayerShootResult.m_eShootType = ShootType;
				aPlayerShootResult.m_vLocStart = aKick.m_vLocKickStart;
				aPlayerShootResult.m_vLocEnd = data.m_vLocBall;
				// Shot entries are stamped with the current event time, while their start point is
				// where the kick began.
				aPlayerShootResult.m_fTime = data.m_fCurTime;
				CheckRerverseForAnalysis(data, ref aPlayerShootResult.m_vLocStart, iTeamIndex);
				CheckRerverseForAnalysis(data, ref aPlayerShootResult.m_vLocEnd, iTeamIndex);
			}
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listShootResult.Add(aPlayerShootResult);
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumShootResult[(int)ShootType] += 1;
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumShoot += 1;
			m_Result[iTeamIndex].m_iShootType[(int)ShootType] += 1;
			m_Result[iTeamIndex].m_iSumShot += 1;
		} // end f SetShootResult 
		
		public void SetHeadingResult(MatchReplayAnalysis_TemporaryData data, eReplay_HeadingType HeadingType, int iTeamIndex, int iPlayerIndex)
		{
			if (m_const_bDebugLogForEveryResult)
				appLog.Log("[REP_HEADING/" + data.m_fCurTime + "] (" + iTeamIndex + ":" + iPlayerIndex + ")" + HeadingType.ToString());
			
			S_MatchReplayAnalysis_PlayerOneHeadingResult aPlayerHeadingResult;
			{
				aPlayerHeadingResult.m_eHeadingType = HeadingType;
				aPlayerHeadingResult.m_fTime = data.m_fCurTime;
				aPlayerHeadingResult.m_vLoc = data.m_vLocBall;
				CheckRerverseForAnalysis(data, ref aPlayerHeadingResult.m_vLoc, iTeamIndex);
			}
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listHeadingResult.Add(aPlayerHeadingResult);
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumHeadingResult[(int)HeadingType] += 1;
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumHeading += 1;
			m_Result[iTeamIndex].m_iHeadingType[(int)HeadingType] += 1;
			m_Result[iTeamIndex].m_iSumHeading += 1;
		} // end f SetHeadingResult 
		
		public void SetTackleResult(MatchReplayAnalysis_TemporaryData data, eReplay_TackleType aType, int iTeamIndex, int iPlayerIndex)
		{
			if (m_const_bDebugLogForEveryResult)
				appLog.Log("[REP_TACKLE/" + data.m_fCurTime + "] (" + iTeamIndex + ":" + iPlayerIndex + ")" + aType.ToString());
			
			S_MatchReplayAnalysis_PlayerOneTackleResult aPlayerTackleResult;
			{
				aPlayerTackleResult.m_eTackleType = aType;
				aPlayerTackleResult.m_fTime = data.m_fCurTime;
				aPlayerTackleResult.m_vLoc = data.m_vLocBall;
				CheckRerverseForAnalysis(data, ref aPlayerTackleResult.m_vLoc, iTeamIndex);
			}
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listTackleResult.Add(aPlayerTackleResult);
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumTackleResult[(int)aType]++;
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumTackle++;
			m_Result[iTeamIndex].m_iTackleType[(int)aType]++;
			m_Result[iTeamIndex].m_iSumTackle++;
		} // end f SetTackleResult 

		/// <summary>
		/// For a catch or punch, the ball's path is extrapolated to the goal line at x = ±52.5.
		/// Last ball (40, 2) and current (45, 3) give slope 0.2, length 0.2 × 7.5 = 1.5 and an exit
		/// point of (52.5, 4.5).
		/// </summary>
		public void SetShootDefenceResult(MatchReplayAnalysis_TemporaryData data, eReplay_GKType ShootDefenceType, ref S_MatchReplayKickInfo aKick)
		{
			S_MatchReplayAnalysis_PlayerOneShootDefenceResult aPlayerShootDefenceResult;
			{
				aPlayerShootDefenceResult.m_ShootDefenceType = ShootDefenceType;
				aPlayerShootDefenceResult.m_vLocOut = data.m_vLocBall;
				aPlayerShootDefenceResult.m_fTime = data.m_fCurTime;

				if ( eReplay_GKType.Catch == ShootDefenceType || eReplay_GKType.Punch == ShootDefenceType )
				{
					float fX = data.m_vLocBall.x > 0.0f ? 52.5f : -52.5f;
					
					float fRatio =
						(data.m_vLocBall.y - data.m_vLocBallLast.y) /
							(data.m_vLocBall.x - data.m_vLocBallLast.x);
					float fLength =  fRatio * (fX - data.m_vLocBall.x);
					
					aPlayerShootDefenceResult.m_vLocOut.x = fX;
					aPlayerShootDefenceResult.m_vLocOut.y = data.m_vLocBall.y + fLength;
				}
			}
			
			int iTeamIndex;
			int iPlayerIndex;
			
			//2014.11.25 : 왼쪽 팀의 왼쪽 골대와, 오른쪽 팀의 오른쪽 골대가 일치
			if ( eReplay_GKType.Catch == ShootDefenceType || eReplay_GKType.Punch == ShootDefenceType )
			{
				iTeamIndex = aKick.m_iKickerTeamIndex;
				iPlayerIndex = aKick.m_iKickerPlayerIndex;
			}
			else
			{
				// Other types credit the defending goalkeeper: if x times team 0's factor is
				// positive, team 1 is chosen, otherwise team 0. The first starter slot whose
				// formation value is 0 is taken; if none is found, an error is logged and nothing
				// is recorded.
				iTeamIndex = data.m_vLocBall.x * data.m_fReverseFactor[0] > 0.0f ? 1 : 0;
				iPlayerIndex = 0;
				
				bool bIsFoundGK = false;
				for (int i = 0 ; i < MatchDefine.con_iStarterPlayers ; ++i )
				{
					if ( data.m_arrFormationLocation[iTeamIndex, data.GetStadiumIndex(iTeamIndex, i)] == 0 )
					{
						iPlayerIndex = i;
						bIsFoundGK = true;
						break;
					}
				}
				
				if ( false == bIsFoundGK )
				{
					appLog.LogError(string.Format("[REP_SHOOTDEFENCE/{0:F2}] 막는 사람 없는데, {1} 타입에서 {2}팀에 GK는 못찾음", data.m_fCurTime, ShootDefenceType.ToString(), iTeamIndex));
					return;
				}
			}

			if (m_const_bDebugLogForEveryResult)
				appLog.Log("[REP_SHOOTDEFENCE/" + data.m_fCurTime + "] (" + iTeamIndex + ":" + iPlayerIndex + ")" + ShootDefenceType.ToString());
			
			CheckRerverseForAnalysis(data, ref aPlayerShootDefenceResult.m_vLocOut, iTeamIndex);
			
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_listShootDefenceResult.Add(aPlayerShootDefenceResult);
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_SumGKResult[(int)ShootDefenceType] += 1;
			m_Result[iTeamIndex].m_arrPlayerResult[iPlayerIndex].m_iSumGK += 1;
			m_Result[iTeamIndex].m_iShootDefenceType[(int)ShootDefenceType] += 1;
			m_Result[iTeamIndex].m_iSumGK += 1;
		} // end f SetShootDefenceResult 
		
		/// <summary>
		/// Two times belong to the same turn when they differ by strictly less than 0.08 s: 10.00
		/// and 10.05 match, 10.00 and 10.10 do not.
		/// </summary>
		public static bool IsSameTurn(float fTime1, float fTime2)
		{
			return Math.Abs(fTime1 - fTime2) < 0.08f;
		}


    } // end class
} // end namespace
