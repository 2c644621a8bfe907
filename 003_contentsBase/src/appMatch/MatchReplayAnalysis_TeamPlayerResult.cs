namespace appMatch
{
	/// <summary>
	/// One team's replay analysis: a result per squad player (18), the team totals of every result
	/// type, the shot zones, and where the ball was while the match was playing.
	/// </summary>
	public class MatchReplayAnalysis_TeamPlayerResult
	{
		/// <summary>
		/// Pitch length is 105, so each third is 35 long and the thirds meet at x = ±17.5; the
		/// middle lane is the central third of the 68 wide pitch.
		/// </summary>
		const float const_fThirdBorderX		= 17.5f;
		const float const_fSideBorderY		= 68.0f / 6.0f;

		public readonly MatchReplayAnalysis_PlayerResult[] m_arrPlayerResult = new MatchReplayAnalysis_PlayerResult[MatchDefine.con_iMatchPlayers];

		public int[] m_iPassType			= new int[(int)eReplay_PassType.End];
		public int[] m_iShootType			= new int[(int)eReplay_ShootType.End];
		public int[] m_iHeadingType			= new int[(int)eReplay_HeadingType.End];
		public int[] m_iTackleType			= new int[(int)eReplay_TackleType.End];
		public int[] m_iShootDefenceType	= new int[(int)eReplay_GKType.End];
		public int[] m_iShotZone			= new int[(int)eReplay_ShotZoneType.End];

		public int m_iSumPass		= 0;
		public int m_iSumShot		= 0;
		public int m_iSumHeading	= 0;
		public int m_iSumTackle		= 0;
		public int m_iSumGK			= 0;

		/// <summary>
		/// Ball samples per third of the pitch seen from this team (defence, middle, attack) and the
		/// same as percentages.
		/// </summary>
		public int[] m_iThird				= new int[(int)eReplay_ActionZoneType.End];
		public int[] m_iThirdPercent		= new int[(int)eReplay_ActionZoneType.End];
		public int m_iSumThird				= 0;

		/// <summary>
		/// Ball samples per lane (left, middle, right) while this team had the last kick, and the
		/// same as percentages.
		/// </summary>
		public int[] m_iAttackSide			= new int[(int)eReplay_AttackSideType.End];
		public int[] m_iAttackSidePercent	= new int[(int)eReplay_AttackSideType.End];
		public int m_iSumAttackSide			= 0;

		public MatchReplayAnalysis_TeamPlayerResult()
		{
			for (int i = 0; i < m_arrPlayerResult.Length; ++i)
				m_arrPlayerResult[i] = new MatchReplayAnalysis_PlayerResult();
		}

		public void SetBallPosition(S_MatchBallPosition vLoc, float fReverseFactor, bool bAttacking)
		{
			float fX = vLoc.x * fReverseFactor;
			float fY = vLoc.y * fReverseFactor;

			m_iThird[(int)GetThird(fX)]++;
			m_iSumThird++;
			m_iThirdPercent = ToPercent(m_iThird, m_iSumThird);

			if (bAttacking)
			{
				// Facing +x the left touchline is +y.
				eReplay_AttackSideType eSide = eReplay_AttackSideType.Middle;
				if (fY > const_fSideBorderY)
					eSide = eReplay_AttackSideType.Left;
				else if (fY < -const_fSideBorderY)
					eSide = eReplay_AttackSideType.Right;

				m_iAttackSide[(int)eSide]++;
				m_iSumAttackSide++;
				m_iAttackSidePercent = ToPercent(m_iAttackSide, m_iSumAttackSide);
			}
		}

		public static eReplay_ActionZoneType GetThird(float fX)
		{
			if (fX < -const_fThirdBorderX)
				return eReplay_ActionZoneType.Defence;
			if (fX > const_fThirdBorderX)
				return eReplay_ActionZoneType.Attack;
			return eReplay_ActionZoneType.Middle;
		}

		/// <summary>
		/// Rounded percentages; the last slot takes the rounding rest so a non-empty set sums to 100.
		/// </summary>
		public static int[] ToPercent(int[] arrCount, int iSum)
		{
			int[] arrPercent = new int[arrCount.Length];
			if (iSum <= 0)
				return arrPercent;

			int iRest = 100;
			for (int i = 0; i < arrCount.Length - 1; ++i)
			{
				arrPercent[i] = (int)(100f * arrCount[i] / iSum + 0.5f);
				iRest -= arrPercent[i];
			}
			arrPercent[arrCount.Length - 1] = iRest < 0 ? 0 : iRest;
			return arrPercent;
		}
	}
}
