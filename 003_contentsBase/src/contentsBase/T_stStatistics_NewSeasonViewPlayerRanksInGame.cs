/*
 * Adds a player's rank within one category for a single game to the inherited T_stPlayerInfo
 * fields, together with team, season, game and competition identifiers. EncodeDecode writes or
 * reads the base fields first and then its own fields in a fixed order.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stStatistics_NewSeasonViewPlayerRanksInGame : T_stPlayerInfo
	{
		public const string m_constStructName = "T_stStatistics_NewSeasonViewPlayerRanksInGame";

		public eCategoryPlayerRank m_eCategoryPlayerRank;

		public int m_nRankInCatergory;

		public float m_fRankValue;

		public string m_strTeamName = string.Empty;

		public ushort m_indexTeamEmblem;

		public int m_serialSeason;

		public long m_serialGame;

		public byte m_protoCompetition;

		public static object Allocator()
		{
			return new T_stStatistics_NewSeasonViewPlayerRanksInGame();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// Calling the base first puts the inherited player data ahead of the rank data. Moving
			// this call would shift every field after it.
			base.EncodeDecode(eType, ref sendBuffer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref this.m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_nRankInCatergory);
			sendBuffer.EncodeDecode<float>(eType, ref this.m_fRankValue);
			sendBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexTeamEmblem);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_serialSeason);
			sendBuffer.EncodeDecode<long>(eType, ref this.m_serialGame);
			// The competition value is a single byte here, so it holds 0 to 255, unlike the ushort
			// field of the same name in T_stNewSeasonTeamInfo.
			sendBuffer.EncodeDecode<byte>(eType, ref this.m_protoCompetition);
		}
	}
}
