/*
 * Adds a player's category rank, rank value, team name and team emblem to the inherited
 * T_stPlayerInfo fields. Its layout is the first five additions of the NewSeason rank classes,
 * without the season, game and competition values. EncodeDecode runs the base class first.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stStatistics_PlayerRanksInGame : T_stPlayerInfo
	{
		public const string m_constStructName = "T_stStatistics_PlayerRanksInGame";

		public eCategoryPlayerRank m_eCategoryPlayerRank;

		public int m_nRankInCatergory;

		public float m_fRankValue;

		public string m_strTeamName = string.Empty;

		public ushort m_indexTeamEmblem;

		public static object Allocator()
		{
			return new T_stStatistics_PlayerRanksInGame();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// Inherited player fields are encoded or decoded before the rank fields.
			base.EncodeDecode(eType, ref sendBuffer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref this.m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_nRankInCatergory);
			sendBuffer.EncodeDecode<float>(eType, ref this.m_fRankValue);
			sendBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexTeamEmblem);
		}
	}
}
