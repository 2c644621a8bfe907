namespace appCommon
{
	/// <summary>
	/// Index of a team's tactic set in the tactic list the server keeps (m_nTacticIdx of the player
	/// requests). 1 is the team's current tactic, the one every other screen asks with.
	/// </summary>
	public enum eTACTIC_IDX
	{
		E442 = 1,
		E444,
	}
}
