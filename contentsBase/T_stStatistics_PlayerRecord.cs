/*
 * Serializable per-player statistics record: a season serial, a player serial, a competition
 * index, a set of ushort counters, a float rating and a play time in seconds. EncodeDecode writes
 * and reads all fifteen fields in declaration order, so a new field must go in at the same
 * position on every side that shares this layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stStatistics_PlayerRecord : netCustomBase
    {
        public const string m_constStructName = "T_stStatistics_PlayerRecord";

		/// <summary>
		/// The season serial is a four-byte int, while the player serial is an eight-byte long.
		/// </summary>
		public int m_serialSeason;
		public long m_serialPlayer;
		public ushort m_indexCompetition;
		public ushort m_usMatchs;
		public ushort m_usGoals;
		public ushort m_usAssists;
		public float m_fRatings;
		public ushort m_usYellowCards;
		public ushort m_usRedCards;
		/// <summary>
		/// A ushort would stop at 65535 seconds, about 18.2 hours, while this signed int reaches
		/// 2147483647.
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
			sendBuffer.EncodeDecode<int>(eType, ref m_serialSeason);
			sendBuffer.EncodeDecode<long>(eType, ref m_serialPlayer);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usMatchs);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usGoals);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usAssists);
			// The rating is a float placed between the assist and yellow card counters, so the
			// field widths on the wire run 2, 4 and then 2 bytes here.
			sendBuffer.EncodeDecode<float>(eType, ref m_fRatings);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usYellowCards);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usRedCards);
			sendBuffer.EncodeDecode<int>(eType, ref m_nPlaySeconds);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usIntercepts);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usGoodDefences);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usSubstitution_Ins);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usManOfMatchs);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_usGKConceed);
    	}
	}
}
