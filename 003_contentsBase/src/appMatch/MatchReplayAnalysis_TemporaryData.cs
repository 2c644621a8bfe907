using System.Collections.Generic;

namespace appMatch
{
	/// <summary>
	/// Running state of one replay analysis pass: current time and match state, ball and player
	/// positions, the kick history, the formation lines and the slot of every squad player.
	/// </summary>
	public class MatchReplayAnalysis_TemporaryData
	{
		public float						m_fCurTime				= 0f;
		public E_MatchState					m_eCurState				= E_MatchState.Waiting;

		public S_MatchBallPosition			m_vLocBall;
		public S_MatchBallPosition			m_vLocBallLast;
		public S_MatchPlayerPosition[,]		m_vLocPlayer			= new S_MatchPlayerPosition[MatchDefine.con_iTeams, MatchDefine.con_iStarterPlayers];

		/// <summary>
		/// +1 for the team attacking toward +x, -1 for the other; both flip at every change of ends.
		/// </summary>
		public float[]						m_fReverseFactor		= new float[MatchDefine.con_iTeams] { 1f, -1f };

		public List<S_MatchReplayKickInfo>	m_listKick				= new List<S_MatchReplayKickInfo>();
		public S_MatchReplayKickInfo		m_sLastPossibleShooter;
		public float						m_fLastWoodworkTime		= -1000f;

		public bool							m_bFormationReceived	= false;
		/// <summary>
		/// Formation line value per stadium slot; 0 is the goalkeeper. Bench slots read 255 until a
		/// formation says otherwise.
		/// </summary>
		public byte[,]						m_arrFormationLocation	= new byte[MatchDefine.con_iTeams, MatchDefine.con_iMatchPlayers];

		// stadium slot -> original squad index, and original squad index -> stadium slot.
		int[,]								m_arrOriginalIndex		= new int[MatchDefine.con_iTeams, MatchDefine.con_iMatchPlayers];
		int[,]								m_arrStadiumIndex		= new int[MatchDefine.con_iTeams, MatchDefine.con_iMatchPlayers];

		/// <summary>
		/// Every squad player starts in the slot of his own index: 0 to 10 on the pitch, 11 to 17 on
		/// the bench.
		/// </summary>
		public void InitializeStadiumIndex()
		{
			for (int iTeam = 0; iTeam < MatchDefine.con_iTeams; ++iTeam)
			{
				for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
				{
					m_arrOriginalIndex[iTeam, i] = i;
					m_arrStadiumIndex[iTeam, i] = i;
					m_arrFormationLocation[iTeam, i] = byte.MaxValue;
				}
			}
		}

		public int GetOriginalIndex(int iTeam, int iStadiumIndex)
		{
			return m_arrOriginalIndex[iTeam, iStadiumIndex];
		}

		public int GetStadiumIndex(int iTeam, int iOriginalIndex)
		{
			return m_arrStadiumIndex[iTeam, iOriginalIndex];
		}

		/// <summary>
		/// The incoming player takes the slot of the outgoing one, who goes to the slot the incoming
		/// player left.
		/// </summary>
		public void SetSubstitution(int iTeam, int iOriginalIndexIn, int iOriginalIndexOut)
		{
			int iSlotIn = m_arrStadiumIndex[iTeam, iOriginalIndexIn];
			int iSlotOut = m_arrStadiumIndex[iTeam, iOriginalIndexOut];

			m_arrStadiumIndex[iTeam, iOriginalIndexIn] = iSlotOut;
			m_arrStadiumIndex[iTeam, iOriginalIndexOut] = iSlotIn;
			m_arrOriginalIndex[iTeam, iSlotOut] = iOriginalIndexIn;
			m_arrOriginalIndex[iTeam, iSlotIn] = iOriginalIndexOut;
		}

		/// <summary>
		/// 0 is the latest kick, 1 the one before it. Past the start of the history the default kick
		/// (no intention) comes back.
		/// </summary>
		public S_MatchReplayKickInfo GetLastKick(int iBack)
		{
			int iIndex = m_listKick.Count - 1 - iBack;
			if (iIndex < 0 || iIndex >= m_listKick.Count)
				return new S_MatchReplayKickInfo();

			return m_listKick[iIndex];
		}

		/// <summary>
		/// The latest kick of that player still in the history, or the default kick.
		/// </summary>
		public S_MatchReplayKickInfo GetLastKickOfPlayer(int iTeam, int iOriginalIndex)
		{
			for (int i = m_listKick.Count - 1; i >= 0; --i)
			{
				if (m_listKick[i].m_iKickerTeamIndex == iTeam && m_listKick[i].m_iKickerPlayerIndex == iOriginalIndex)
					return m_listKick[i];
			}

			return new S_MatchReplayKickInfo();
		}
	}
}
