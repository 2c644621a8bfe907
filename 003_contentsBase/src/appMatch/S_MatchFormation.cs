namespace appMatch
{
	/// <summary>
	/// The starting eleven of a team in a match: for each of the 11 slots, the player (index in the
	/// team's list) and his place on the pitch. Built from 22 bytes of (player, place) pairs, or from
	/// 11 bytes of places where slot i is player i.
	/// </summary>
	public class S_MatchFormation
	{
		public const int con_iSlotCount = MatchDefine.con_iStarterPlayers;

		private S_Position[] m_arrPosition = new S_Position[con_iSlotCount];

		public S_MatchFormation()
		{
			for (int i = 0; i < con_iSlotCount; ++i)
				m_arrPosition[i] = new S_Position(i, 0);
		}

		public S_MatchFormation(byte[] arrData) : this()
		{
			if (null == arrData)
				return;

			if (arrData.Length >= con_iSlotCount * 2)
			{
				for (int i = 0; i < con_iSlotCount; ++i)
					m_arrPosition[i] = new S_Position(arrData[i * 2], arrData[i * 2 + 1]);
			}
			else
			{
				for (int i = 0; i < con_iSlotCount && i < arrData.Length; ++i)
					m_arrPosition[i] = new S_Position(i, arrData[i]);
			}
		}

		public S_Position GetLocaction(byte bySlot)
		{
			if (bySlot >= con_iSlotCount)
				return new S_Position(bySlot, 0);
			return m_arrPosition[bySlot];
		}

		/// <summary>
		/// (player, place) pairs, 22 bytes, as the tactics change packet carries them.
		/// </summary>
		public byte[] GetArryByte()
		{
			byte[] arrData = new byte[con_iSlotCount * 2];
			for (int i = 0; i < con_iSlotCount; ++i)
			{
				arrData[i * 2]		= m_arrPosition[i].OriginalIdx;
				arrData[i * 2 + 1]	= m_arrPosition[i].Location;
			}
			return arrData;
		}
	}
}
