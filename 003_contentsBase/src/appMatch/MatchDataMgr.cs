using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;

namespace appMatch
{
	/// <summary>
	/// The match being watched: which match and teams (from the schedule), which side is ours, the
	/// two teams with their players, formations and tactics, the records, the broadcast data the
	/// match engine server sends (m_ringBuffer, asked for from m_fPacketLastReceiveTime on while the
	/// match runs), its events (or a saved replay's, with their analysis) played up to a second
	/// into the teams, the records and the positions snapshots, and the tactics changes waiting for
	/// the server's answer.
	/// </summary>
	public class MatchDataMgr : utilSingleTon<MatchDataMgr>
	{
		// 경기 정보
		public T_stMatchInfo_Next			m_stMatchBasicInfo			= null;
		public T_stMatchInfoTeam_Next		m_stNextMatchHomeTeamInfo	= null;
		public T_stMatchInfoTeam_Next		m_stNextMatchAwayTeamInfo	= null;
		public S_MatchIdentify				m_stMatchIdentify;
		public E_HometownType				m_eHometownType				= E_HometownType.Home;

		public T_MINIDATETIME				MatchStartTime				= new T_MINIDATETIME();
		public T_MINIDATETIME				MatchPlayDate				= new T_MINIDATETIME();

		public bool							MatchReady					= false;
		public bool							EndDownloadDay				= false;
		public bool							MatchResult_Forfeiture		= false;
		public bool							NonExistentXml				= false;
		public string						m_strReplayTxt				= null;

		// 팀 / 기록
		public S_MatchTeam[]				m_MatchTeam					= new S_MatchTeam[MatchDefine.con_iTeams];
		public S_RecordHistory				m_RecordHistory				= new S_RecordHistory();
		public MatchReplayAnalysis			m_replayAnalysis			= null;

		public hdColorUniform				m_pHomeColorUniform			= null;
		public hdColorUniform				m_pHomeColorUniformGK		= null;
		public hdColorUniform				m_pAwayColorUniform			= null;
		public hdColorUniform				m_pAwayColorUniformGK		= null;

		// 방송 데이터
		public utilRingBuffer				m_ringBuffer				= new utilRingBuffer();
		public float						m_fPacketLastReceiveTime	= 0.0f;
		public List<S_Coordination>			m_listCoordination			= new List<S_Coordination>();

		// 읽은 이벤트 (방송 또는 리플레이), 재생한 개수, 경기 상태
		public List<MatchEventBase>			m_listEvent					= new List<MatchEventBase>();
		int									m_iPlayedEvent				= 0;
		public E_MatchState					m_eMatchState				= E_MatchState.None;
		float								m_fRequestElapsed			= 0.0f;
		string								m_strReplayLoaded			= null;

		const int							con_iEventHeaderSize		= 12;

		// 전술 변경 응답 대기 (true = 응답 받음)
		private Dictionary<E_MatchRequestTacticsType, bool>	m_dicTacticsReceive	= new Dictionary<E_MatchRequestTacticsType, bool>();

		static readonly E_MatchRequestTacticsType[] m_arrTacticsRequest = { E_MatchRequestTacticsType.FormationChange,
																			E_MatchRequestTacticsType.TacticsOptionChange,
																			E_MatchRequestTacticsType.PlayerRollChange };

		public MatchDataMgr()
		{
			ClearData();
		}

		/// <summary>
		/// 새 경기 준비 : 팀, 기록, 방송 데이터를 비운다. The schedule info set before is kept.
		/// </summary>
		public void ClearData()
		{
			StartPlay();

			m_replayAnalysis		= null;
			m_strReplayLoaded		= null;
			m_ringBuffer			= new utilRingBuffer();
			m_fPacketLastReceiveTime = 0.0f;
			m_fRequestElapsed		= 0.0f;
			m_listEvent.Clear();
			m_stMatchIdentify		= new S_MatchIdentify();

			MatchReady				= false;
			EndDownloadDay			= false;
			MatchResult_Forfeiture	= false;
			NonExistentXml			= false;
			m_strReplayTxt			= null;

			SetAllTacticsPacketReceiveOK();
		}

		/// <summary>
		/// 우리 팀의 번호 (0 홈, 1 원정).
		/// </summary>
		public int GetMyTeamIndex()
		{
			return (E_HometownType.Home == m_eHometownType) ? 0 : 1;
		}

		/// <summary>
		/// Gets the match ready: both teams' colours from their uniforms (home team in its home
		/// uniform, away team in its away uniform) and empty broadcast data.
		/// </summary>
		public void OnRequestMatchSetup()
		{
			ClearData();

			if (null != m_stNextMatchHomeTeamInfo)
			{
				m_MatchTeam[0].m_lTeamID	= m_stNextMatchHomeTeamInfo.m_serialTeam;
				m_MatchTeam[0].m_szTeamName	= System.Text.Encoding.Unicode.GetBytes(m_stNextMatchHomeTeamInfo.m_strTeamName);
				SetColorUniform(m_stNextMatchHomeTeamInfo.m_indexUniformHome, out m_pHomeColorUniform, out m_pHomeColorUniformGK);
			}
			if (null != m_stNextMatchAwayTeamInfo)
			{
				m_MatchTeam[1].m_lTeamID	= m_stNextMatchAwayTeamInfo.m_serialTeam;
				m_MatchTeam[1].m_szTeamName	= System.Text.Encoding.Unicode.GetBytes(m_stNextMatchAwayTeamInfo.m_strTeamName);
				SetColorUniform(m_stNextMatchAwayTeamInfo.m_indexUniformAway, out m_pAwayColorUniform, out m_pAwayColorUniformGK);
			}

			MatchReady = true;
		}

		static void SetColorUniform(ushort indexUniform, out hdColorUniform pField, out hdColorUniform pGK)
		{
			pField = null;
			pGK = null;

			hdUniform pUniform = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Uniform, indexUniform) as hdUniform;
			if (null == pUniform)
				return;

			pField	= utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, pUniform.m_nMatchColorIndex) as hdColorUniform;
			pGK		= utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, pUniform.m_indexMatchGK) as hdColorUniform;
		}

		/// <summary>
		/// Asks the match engine server for the match (its reply asks for the broadcast from the
		/// start).
		/// </summary>
		public void OnRequestMatchBroadcast()
		{
			if (null == m_stMatchBasicInfo)
			{
				appLog.LogError("MatchDataMgr - 경기 정보가 없습니다.");
				return;
			}

			appDataLogin pLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
			if (null == pLogin)
			{
				appLog.LogError("MatchDataMgr - 로그인 정보가 없습니다.");
				return;
			}

			CPT_MATCH_UE_RQ_LIVEMATCH packet = new CPT_MATCH_UE_RQ_LIVEMATCH();
			packet.m_keyRoute = pLogin.m_serialUser;
			packet.m_keyMatch = new T_MATCHKEY(m_stMatchBasicInfo.m_serialGames, m_stMatchBasicInfo.m_serialMatch);

			m_fPacketLastReceiveTime = 0.0f;
			utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_MatchEngine, m_stMatchBasicInfo.m_usMatchEngineId);
		}

		/// <summary>
		/// Positions at fTime: the snapshot at or before it, or with interpolation the mix of the
		/// snapshots around it, with the match clock of fTime. False when no snapshot has been played
		/// back yet.
		/// </summary>
		public bool GetCoordination(float fTime, ref S_Coordination stCoordination, E_Interpolation eInterpolation)
		{
			S_Coordination pBefore = null;
			S_Coordination pAfter = null;
			foreach (S_Coordination pCoord in m_listCoordination)
			{
				if (null == pCoord)
					continue;

				if (pCoord.m_fTime <= fTime)
				{
					pBefore = pCoord;
				}
				else
				{
					pAfter = pCoord;
					break;
				}
			}

			if (E_Interpolation.ON == eInterpolation && null != pBefore && null != pAfter)
				S_Coordination.MixTwoCoord(ref stCoordination, fTime, pBefore, pAfter);
			else if (null != pBefore || null != pAfter)
				stCoordination = new S_Coordination(pBefore ?? pAfter);

			stCoordination.m_fTime = fTime;
			stCoordination.m_iMinute = (int)(fTime / 60.0f);
			stCoordination.m_iSecond = (int)(fTime % 60.0f);
			return null != pBefore || null != pAfter;
		}

		#region 방송 읽기와 재생

		/// <summary>
		/// While the match runs (a live match's key, until its full time is read), asks the match
		/// engine for the broadcast from m_fPacketLastReceiveTime every con_fMatchRequestPacketTime
		/// seconds, and plays what has come up to the second the match has reached. True when
		/// anything new is shown.
		/// </summary>
		public bool UpdateBroadcast(float fDeltaTime)
		{
			m_fRequestElapsed += fDeltaTime;
			T_MATCHKEY keyMatch = m_stMatchIdentify.m_keyMatchKey;
			if (m_fRequestElapsed >= MatchDefine.con_fMatchRequestPacketTime && MatchReady && E_MatchState.Finish != m_eMatchState
				&& !ReferenceEquals(null, keyMatch) && (0 != keyMatch.GetGameSerial() || 0 != keyMatch.GetMatchSerial()))
			{
				m_fRequestElapsed = 0.0f;

				CPT_MATCH_UE_RQ_BROAD packet = new CPT_MATCH_UE_RQ_BROAD();
				packet.m_keyRoute = m_stMatchIdentify.m_lMatchRoute;
				packet.m_keyMatch = keyMatch;
				packet.m_fBroadBeginSecond = m_fPacketLastReceiveTime;
				utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_MatchEngine, m_stMatchBasicInfo.m_usMatchEngineId);
			}

			ReadBroadcast();
			return PlayEvents(m_fPacketLastReceiveTime);
		}

		/// <summary>
		/// Takes the whole events the broadcast has stored in m_ringBuffer so far into m_listEvent;
		/// a part of an event waits there for the rest.
		/// </summary>
		public void ReadBroadcast()
		{
			byte[] arrHeader = new byte[con_iEventHeaderSize];
			while (m_ringBuffer.Get(ref arrHeader, arrHeader.Length))
			{
				long lSize = con_iEventHeaderSize + (long)BitConverter.ToUInt32(arrHeader, 0);
				if (lSize > m_ringBuffer.UsedSize())
					break;

				byte[] arrEvent = new byte[lSize];
				m_ringBuffer.Read(ref arrEvent, arrEvent.Length);
				m_listEvent.Add(ReadEvent(new MemoryStream(arrEvent)));
			}
		}

		/// <summary>
		/// The events of a whole broadcast (a replay file), in order; an incomplete last one is left
		/// out.
		/// </summary>
		public static List<MatchEventBase> ReadEvents(byte[] arrData)
		{
			List<MatchEventBase> listEvent = new List<MatchEventBase>();
			long lPos = 0;
			while (lPos + con_iEventHeaderSize <= arrData.Length)
			{
				long lSize = con_iEventHeaderSize + (long)BitConverter.ToUInt32(arrData, (int)lPos);
				if (lPos + lSize > arrData.Length)
					break;

				listEvent.Add(ReadEvent(new MemoryStream(arrData, (int)lPos, (int)lSize)));
				lPos += lSize;
			}
			return listEvent;
		}

		/// <summary>
		/// One event, as the project's MatchEvent class of the type its header names; a type the
		/// client does not read stays its header.
		/// </summary>
		public static MatchEventBase ReadEvent(Stream stream)
		{
			MatchEventHeader pHeader = new MatchEventHeader(stream);
			stream.Position = 0;

			switch (pHeader.GetEventType())
			{
			case E_MatchEventType.SetupGameInfo:	return new MatchEventSetupGameInfo(stream);
			case E_MatchEventType.Location:			return new MatchEventLocation(stream);
			case E_MatchEventType.Record:			return new MatchEventRecord(stream);
			case E_MatchEventType.Substitution:		return new MatchEventSubstitution(stream);
			case E_MatchEventType.MatchState:		return new MatchEventCurrentState(stream);
			case E_MatchEventType.Formation:		return new MatchEventFormation(stream);
			case E_MatchEventType.TacticsOption:	return new MatchEventTacticsOption(stream);
			case E_MatchEventType.Kick:				return new MatchEventKick(stream);
			case E_MatchEventType.LocationVariable:	return new MatchEventLocationVariable(stream);
			}
			return pHeader;
		}

		/// <summary>
		/// Reads the replay saved at m_strReplayTxt into the events to play (once a file; StartPlay
		/// plays them) and builds its analysis from a reading of its own, as the analysis takes the
		/// records it reads.
		/// </summary>
		public void LoadReplay()
		{
			if (null == m_strReplayTxt || m_strReplayTxt == m_strReplayLoaded)
				return;

			byte[] arrReplay = File.ReadAllBytes(m_strReplayTxt);
			m_listEvent = ReadEvents(arrReplay);
			m_replayAnalysis = new MatchReplayAnalysis(ReadEvents(arrReplay));
			m_strReplayLoaded = m_strReplayTxt;
		}

		/// <summary>
		/// New teams and records, into which the events are played from the start.
		/// </summary>
		public void StartPlay()
		{
			m_MatchTeam = new S_MatchTeam[MatchDefine.con_iTeams];
			for (int i = 0; i < MatchDefine.con_iTeams; ++i)
				m_MatchTeam[i] = new S_MatchTeam((byte)i);
			m_RecordHistory = new S_RecordHistory();
			RewindPlay();
		}

		/// <summary>
		/// Back to the start in the same teams and records (the pages keep them): no records,
		/// substitutions, tactics or positions.
		/// </summary>
		void RewindPlay()
		{
			for (int i = 0; i < MatchDefine.con_iTeams; ++i)
			{
				m_RecordHistory.m_Team[i].Clear();
				for (int j = 0; j < MatchDefine.con_iMatchPlayers; ++j)
				{
					m_RecordHistory.m_Player[i, j].Clear();
					m_MatchTeam[i].m_arrOriginalIndexByLiveIndex[j] = (byte)j;
				}
				m_MatchTeam[i].m_stTatics = new S_MatchTactics();
			}
			m_RecordHistory.m_fTime	= 0.0f;
			m_listCoordination.Clear();
			m_eMatchState			= E_MatchState.None;
			m_iPlayedEvent			= 0;
		}

		/// <summary>
		/// Plays the events read so far up to the match second fTime; a time before the one played
		/// starts again from the beginning. True when an event was played or the minute changed.
		/// </summary>
		public bool PlayEvents(float fTime)
		{
			bool bPlayed = (int)(fTime / 60.0f) != (int)(m_RecordHistory.m_fTime / 60.0f);
			if (fTime < m_RecordHistory.m_fTime)
				RewindPlay();

			for (; m_iPlayedEvent < m_listEvent.Count && m_listEvent[m_iPlayedEvent].GetEventRealTime() <= fTime; ++m_iPlayedEvent)
			{
				PlayEvent(m_listEvent[m_iPlayedEvent]);
				bPlayed = true;
			}
			m_RecordHistory.m_fTime = fTime;
			return bPlayed;
		}

		void PlayEvent(MatchEventBase pEvent)
		{
			switch (pEvent.GetEventType())
			{
			case E_MatchEventType.SetupGameInfo:
				MatchEventSetupGameInfo pSetup = (MatchEventSetupGameInfo)pEvent;
				for (int i = 0; i < MatchDefine.con_iTeams; ++i)
				{
					m_MatchTeam[i].m_lTeamID = pSetup.m_Team[i].m_lTeamID;
					m_MatchTeam[i].m_szTeamName = TrimName(pSetup.m_Team[i].m_szTeamName);
					for (int j = 0; j < MatchDefine.con_iMatchPlayers; ++j)
					{
						m_MatchTeam[i].m_stPlayerInfo[j] = pSetup.m_Team[i].m_stPlayerInfo[j];
						m_MatchTeam[i].m_stPlayerInfo[j].m_szPlayerName = TrimName(m_MatchTeam[i].m_stPlayerInfo[j].m_szPlayerName);
					}
				}
				break;

			case E_MatchEventType.Formation:
				// Slot i is the live slot i; its location is the first byte of the slot's pair.
				MatchEventFormation pFormation = (MatchEventFormation)pEvent;
				byte[] arrLocation = new byte[MatchDefine.con_iStarterPlayers];
				for (int i = 0; i < arrLocation.Length; ++i)
					arrLocation[i] = pFormation.arrFormation[i * 2];
				m_MatchTeam[pFormation.m_cTeamIndex].m_stFormation = new S_MatchFormation(arrLocation);
				break;

			case E_MatchEventType.Record:
				// A player's record (or a team's, by an index past the players) holds its value so
				// far; the team's totals follow its players'.
				foreach (S_Record stRecord in ((MatchEventRecord)pEvent).GetRecords())
				{
					if (stRecord.GetOriginalIndex() < MatchDefine.con_iMatchPlayers)
						m_RecordHistory.m_Player[stRecord.GetTeamIndex(), stRecord.GetOriginalIndex()].SetRecordBroad(stRecord);
					else
						m_RecordHistory.m_Team[stRecord.GetTeamIndex()].SetRecordBroad(stRecord);
				}
				for (int i = 0; i < MatchDefine.con_iTeams; ++i)
					SumTeamRecord(i);
				break;

			case E_MatchEventType.MatchState:
				m_eMatchState = ((MatchEventCurrentState)pEvent).m_MatchState;
				break;

			case E_MatchEventType.TacticsOption:
				MatchEventTacticsOption pTactics = (MatchEventTacticsOption)pEvent;
				S_MatchTactics stTactics = m_MatchTeam[pTactics.m_cTeamIndex].m_stTatics;
				foreach (byte[] arrOption in pTactics.m_listOption)
				{
					S_MatchDetailTactics stDetail = ((byte)E_MatchPosition.TEAM_DATA == arrOption[0]) ? stTactics.m_stTeamDetail : stTactics.m_stPlayerDetail[arrOption[0]];
					S_MatchDetailTacticsOption stOption = stDetail.m_listOption.Find(x => x.m_byOptionIndex == arrOption[1]);
					if (null == stOption)
						stDetail.m_listOption.Add(new S_MatchDetailTacticsOption(arrOption[1], arrOption[2]));
					else
						stOption.m_byValue = arrOption[2];
				}
				break;

			case E_MatchEventType.Substitution:
				// The incoming player takes the outgoing one's live slot and the other way round.
				MatchEventSubstitution pSubstitution = (MatchEventSubstitution)pEvent;
				if ((byte)E_MatchSubstitutionType.Change == pSubstitution.m_cMatchSubstitutionType)
				{
					byte[] arrLive = m_MatchTeam[pSubstitution.m_cTeamIndex].m_arrOriginalIndexByLiveIndex;
					int iLiveIn = Array.IndexOf(arrLive, pSubstitution.m_cPlayerOriginalIndex_In);
					int iLiveOut = Array.IndexOf(arrLive, pSubstitution.m_cPlayerOriginalIndex_Out);
					arrLive[iLiveOut] = pSubstitution.m_cPlayerOriginalIndex_In;
					arrLive[iLiveIn] = pSubstitution.m_cPlayerOriginalIndex_Out;
				}
				break;

			case E_MatchEventType.Location:
				MatchEventLocation pLocation = (MatchEventLocation)pEvent;
				S_Coordination stCoordination = new S_Coordination();
				stCoordination.m_fTime = pLocation.GetEventRealTime();
				for (int i = 0; i < MatchDefine.con_iTeams; ++i)
				{
					for (int j = 0; j < MatchDefine.con_iStarterPlayers; ++j)
						stCoordination.m_CoordPlayer[i, j].m_vLocPlayer = new Vector3(pLocation.m_stPlayerPos[i, j].x, pLocation.m_stPlayerPos[i, j].y, 0.0f);
				}
				stCoordination.m_posLocBall = new Vector3(pLocation.m_stBall.x, pLocation.m_stBall.y, pLocation.m_stBall.z);
				m_listCoordination.Add(stCoordination);
				break;
			}
		}

		/// <summary>
		/// A team's totals as the match's records make them (thePacketManager ConvertMatchData): its
		/// players' sums, the rating over the 18 players and the distance in tens of metres; the
		/// possession rates stay the team's own.
		/// </summary>
		void SumTeamRecord(int iTeam)
		{
			S_RecordBroadcast stTeam = m_RecordHistory.m_Team[iTeam];
			S_RecordBroadcast stSum = new S_RecordBroadcast();
			for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
				stSum += m_RecordHistory.m_Player[iTeam, i];

			stSum.m_iRating					/= MatchDefine.con_iMatchPlayers;
			stSum.m_iRunDistance			/= 10;
			stSum.m_iPossessionRateTotal	= stTeam.m_iPossessionRateTotal;
			stSum.m_iPossessionRateAttack	= stTeam.m_iPossessionRateAttack;
			stSum.m_iPossessionRateMiddle	= stTeam.m_iPossessionRateMiddle;
			stSum.m_iPossessionRateDefence	= stTeam.m_iPossessionRateDefence;
			stTeam.SetData(stSum);
		}

		/// <summary>
		/// A name without the zeros that fill its fixed size.
		/// </summary>
		static byte[] TrimName(byte[] szName)
		{
			return System.Text.Encoding.Unicode.GetBytes(System.Text.Encoding.Unicode.GetString(szName).TrimEnd('\0'));
		}

		#endregion

		#region 전술 변경 응답

		/// <summary>
		/// 모든 전술 변경 응답을 받은 상태로.
		/// </summary>
		public void SetAllTacticsPacketReceiveOK()
		{
			foreach (E_MatchRequestTacticsType eType in m_arrTacticsRequest)
				m_dicTacticsReceive[eType] = true;
		}

		public void SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType eType, bool bReceived)
		{
			m_dicTacticsReceive[eType] = bReceived;
		}

		/// <summary>
		/// Marks the first change still waiting as answered and returns it (None when nothing was
		/// waiting).
		/// </summary>
		public E_MatchRequestTacticsType SetTacticsPacketReceiveOK()
		{
			foreach (E_MatchRequestTacticsType eType in m_arrTacticsRequest)
			{
				bool bReceived;
				if (m_dicTacticsReceive.TryGetValue(eType, out bReceived) && !bReceived)
				{
					m_dicTacticsReceive[eType] = true;
					return eType;
				}
			}
			return E_MatchRequestTacticsType.None;
		}

		public bool GetAllTacticsPacketReceiveOK()
		{
			foreach (KeyValuePair<E_MatchRequestTacticsType, bool> kv in m_dicTacticsReceive)
			{
				if (!kv.Value)
					return false;
			}
			return true;
		}

		#endregion
	}
}
