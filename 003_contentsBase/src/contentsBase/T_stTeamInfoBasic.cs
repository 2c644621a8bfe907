/*
 * Holds a team's core profile: identity, type and status, fund and cash, fame, league placement,
 * level and experience, manager name and image, supporters, nation, emblem, uniforms, capacity
 * limits, skill and friend points, and a trade-market flag. EncodeDecode sends these in its own
 * order, which differs from the declaration order, so the method alone defines the layout.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoBasic : netCustomBase
	{
		public const string m_constStructName = "T_stTeamInfoBasic";

		public long m_serialTeam;

		public eTeamType m_eTeamType;

		public eStatusTeam m_eStatusTeam;

		/// <summary>
		/// Fund and cash are 64-bit values, unlike the int and byte fields around them.
		/// </summary>
		public long m_n64Fund;

		public long m_n64Cash;

		public int m_nFame;

		/// <summary>
		/// League level, team level and skill points are bytes, so each one holds at most 255.
		/// </summary>
		public byte m_byRegularLeagueLevel;

		public int m_nRegularLeagueNode;

		public byte m_byTeamLevel;

		public int m_nTeamLevelExp;

		public ushort m_indexManagerImg;

		public int m_nSupporterCount;

		public ushort m_indexNation;

		public ushort m_indexEmblem;

		public ushort m_indexUniformHome;

		public ushort m_indexUniformAway;

		public int m_nPlayerMaxCount;

		public int m_nInvenMaxCount;

		public int m_nTrainingSlotMaxCount;

		public byte m_bySkillPoint;

		public int m_nFriendPoint;

		/// <summary>
		/// A one-byte value is used here where a bool might otherwise be expected.
		/// </summary>
		public byte m_isUseTradeMarket;

		/// <summary>
		/// Both names start as string.Empty rather than null.
		/// </summary>
		public string m_strTeamName = string.Empty;

		public string m_strManagerName = string.Empty;

		public static object Allocator()
		{
			return new T_stTeamInfoBasic();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
			// The team name goes second, right after the serial, even though it is declared near
			// the end.
			sendBuffer.EncodeDecode<string>(type, ref this.m_strTeamName);
			sendBuffer.EncodeDecode<eTeamType>(type, ref this.m_eTeamType);
			sendBuffer.EncodeDecode<eStatusTeam>(type, ref this.m_eStatusTeam);
			sendBuffer.EncodeDecode<long>(type, ref this.m_n64Fund);
			sendBuffer.EncodeDecode<long>(type, ref this.m_n64Cash);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nFame);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_byRegularLeagueLevel);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nRegularLeagueNode);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_byTeamLevel);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nTeamLevelExp);
			// The manager name is placed between the level experience and the manager image. A
			// reader must take it from this position.
			sendBuffer.EncodeDecode<string>(type, ref this.m_strManagerName);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexManagerImg);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nSupporterCount);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexNation);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexEmblem);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexUniformHome);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexUniformAway);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nPlayerMaxCount);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nInvenMaxCount);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nTrainingSlotMaxCount);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_bySkillPoint);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nFriendPoint);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_isUseTradeMarket);
		}
	}
}
