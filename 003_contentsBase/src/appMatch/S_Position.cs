namespace appMatch
{
	/// <summary>
	/// Where a player of a match stands: his index in the team's player list (OriginalIdx) and his
	/// place on the pitch (Location, an eLocationPlayer value; bench places are above 100).
	/// </summary>
	public class S_Position
	{
		public byte OriginalIdx	= 0;
		public byte Location	= 0;

		public S_Position()
		{
		}

		public S_Position(int iOriginalIdx, int iLocation)
		{
			OriginalIdx	= (byte)iOriginalIdx;
			Location	= (byte)iLocation;
		}
	}
}
