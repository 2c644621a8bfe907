namespace appMatch
{
	/// <summary>
	/// A player of a match as the match engine knows him: id, name (UTF-16 bytes), back number,
	/// age, level and health, the 16 position abilities (position order of ePositionPlayer), the 30
	/// abilities (order of T_stPlayerAbility) and the 7 talents (order of T_stPlayerTalent).
	/// A license number of 0 is a virtual player.
	/// </summary>
	public class S_MatchPlayerInfo
	{
		public const int con_iPositionCount	= 16;
		public const int con_iAbilityCount	= 30;
		public const int con_iTalentCount	= 7;

		public long		m_lPlayerID				= 0;
		public byte[]	m_szPlayerName			= new byte[0];
		public byte		m_byBackNumber			= 0;
		public int		m_iLicenseNumber		= 0;
		public int		m_iAge					= 0;
		public ushort	m_usExperienceLevel		= 0;
		public ushort	m_usHealth				= 0;

		public float[]	m_afPositionAbility		= new float[con_iPositionCount];
		public ushort[]	m_ausAbility			= new ushort[con_iAbilityCount];
		public ushort[]	m_ausTalent				= new ushort[con_iTalentCount];
	}
}
