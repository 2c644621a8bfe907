/*
 * Records how many times a player reached a top rank in one ranking category. EncodeDecode moves
 * the serial, the category and the count through the buffer in that order.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stStatistics_PlayerRecord_TopRanks : netCustomBase
	{
		public const string m_constStructName = "T_stStatistics_PlayerRecord_TopRanks";

		public long m_serialPlayer;

		public eCategoryPlayerRank m_eCategoryPlayerRank;

		public int m_nTopRankCounts;

		public static object Allocator()
		{
			return new T_stStatistics_PlayerRecord_TopRanks();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<long>(eType, ref this.m_serialPlayer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref this.m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_nTopRankCounts);
		}
	}
}
