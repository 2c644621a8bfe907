using System.Collections.Generic;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;

namespace appMatch
{
	/// <summary>
	/// The match being watched: which match and teams (from the schedule), which side is ours, the
	/// two teams with their players, formations and tactics, the records, the broadcast data the
	/// match engine server sends (m_ringBuffer, read from m_fPacketLastReceiveTime on), the
	/// positions snapshots played back from it, and the tactics changes waiting for the server's
	/// answer.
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
			for (int i = 0; i < MatchDefine.con_iTeams; ++i)
				m_MatchTeam[i] = new S_MatchTeam((byte)i);

			m_RecordHistory			= new S_RecordHistory();
			m_replayAnalysis		= null;
			m_ringBuffer			= new utilRingBuffer();
			m_fPacketLastReceiveTime = 0.0f;
			m_listCoordination.Clear();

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
		/// snapshots around it. False when no snapshot has been played back yet.
		/// </summary>
		public bool GetCoordination(float fTime, ref S_Coordination stCoordination, E_Interpolation eInterpolation)
		{
			if (0 == m_listCoordination.Count)
				return false;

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

			if (null == pBefore)
			{
				stCoordination = new S_Coordination(pAfter);
				return null != pAfter;
			}

			if (E_Interpolation.ON == eInterpolation && null != pAfter)
				S_Coordination.MixTwoCoord(ref stCoordination, fTime, pBefore, pAfter);
			else
				stCoordination = new S_Coordination(pBefore);
			return true;
		}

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
