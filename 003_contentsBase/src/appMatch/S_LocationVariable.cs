namespace appMatch
{
	/// <summary>
	/// One entry of a variable location broadcast. Indicator 100 is the ball; any other value v is
	/// team v / 11, slot v % 11. Coordinates are in hundredths of a metre.
	/// </summary>
	public struct S_LocationVariable
	{
		public byte		m_byIndicator;
		public short	m_sLocationX;
		public short	m_sLocationY;
		public short	m_sLocationZ;
	}
}
