/*
 * Serializable triple of a player serial, a rank category and a count, encoded in that order.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stStatistics_PlayerRecord_TopRanks : netCustomBase
    {
        public const string m_constStructName = "T_stStatistics_PlayerRecord_TopRanks";

		public long m_serialPlayer;
		/// <summary>
		/// T_stStatistics_PlayerRanksInGame uses the same eCategoryPlayerRank enum, so the two
		/// structs share one set of category values.
		/// </summary>
		public eCategoryPlayerRank m_eCategoryPlayerRank;
		/// <summary>
		/// A signed 32-bit int, encoded last.
		/// </summary>
		public int m_nTopRankCounts;

        public static object Allocator()
        {
            return new T_stStatistics_PlayerRecord_TopRanks();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
			sendBuffer.EncodeDecode<long>(eType, ref m_serialPlayer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref m_nTopRankCounts);
    	}
	}
}
