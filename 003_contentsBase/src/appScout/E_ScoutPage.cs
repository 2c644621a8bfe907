namespace appScout
{
	/// <summary>
	/// Pages of the scout screen: the scout map itself, or the coach panel for choosing scout
	/// skills.
	/// </summary>
	public enum E_ScoutPage
	{
		Scout = 0,
		CoachSkill,
	}
}
