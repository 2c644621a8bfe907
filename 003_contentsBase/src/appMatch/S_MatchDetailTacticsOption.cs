namespace appMatch
{
	/// <summary>
	/// One tactic value of the match engine: which option (UIDefineInfo.eTeamTactics_MatcEngine
	/// for the team, ePersonalStrategy_MatchEngine for a player) and its value (0 to 100).
	/// </summary>
	public class S_MatchDetailTacticsOption
	{
		public byte m_byOptionIndex	= 0;
		public byte m_byValue		= 0;

		public S_MatchDetailTacticsOption(byte byOptionIndex, byte byValue)
		{
			m_byOptionIndex	= byOptionIndex;
			m_byValue		= byValue;
		}
	}
}
