/*
 * Holds one player's totals for a season and competition: appearances, goals, assists, rating,
 * cards, playing time, defensive counts, substitutions, man-of-the-match awards and goals conceded
 * as keeper. EncodeDecode moves each field through the buffer in declaration order, and that
 * sequence is the wire format.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stStatistics_PlayerRecord : netCustomBase
	{
		public const string m_constStructName = "T_stStatistics_PlayerRecord";

		public int m_serialSeason;

		public long m_serialPlayer;

		public ushort m_indexCompetition;

		/// <summary>
		/// Most counters are ushort, so each one can hold at most 65535.
		/// </summary>
		public ushort m_usMatchs;

		public ushort m_usGoals;

		public ushort m_usAssists;

		/// <summary>
		/// The rating is a float, unlike the whole-number counters around it.
		/// </summary>
		public float m_fRatings;

		public ushort m_usYellowCards;

		public ushort m_usRedCards;

		/// <summary>
		/// Playing time is an int, not a ushort, so it can go well past 65535 seconds.
		/// </summary>
		public int m_nPlaySeconds;

		public ushort m_usIntercepts;

		public ushort m_usGoodDefences;

		public ushort m_usSubstitution_Ins;

		public ushort m_usManOfMatchs;

		public ushort m_usGKConceed;

		public static object Allocator()
		{
			return new T_stStatistics_PlayerRecord();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// This order matches the declarations; keep the two in step when adding a field,
			// because the peer reads the fields in this sequence.
			sendBuffer.EncodeDecode<int>(eType, ref this.m_serialSeason);
			sendBuffer.EncodeDecode<long>(eType, ref this.m_serialPlayer);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexCompetition);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usMatchs);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usGoals);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usAssists);
			sendBuffer.EncodeDecode<float>(eType, ref this.m_fRatings);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usYellowCards);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usRedCards);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_nPlaySeconds);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usIntercepts);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usGoodDefences);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usSubstitution_Ins);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usManOfMatchs);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usGKConceed);
		}
	}
}
