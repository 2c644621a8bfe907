namespace appCommon
{
	/// <summary>
	/// Constants of the client's own data.
	/// </summary>
	public class appDefine
	{
		/// <summary>
		/// Manager attribute of a coach (hdSkillManagerAttribute index): scout, finance, doctor,
		/// coach.
		/// </summary>
		public enum eCOACH
		{
			None = 0,
			Evaluate = 1,
			FinancialExpert = 2,
			Doctor = 3,
			Coach = 4,
		}
	}
}
