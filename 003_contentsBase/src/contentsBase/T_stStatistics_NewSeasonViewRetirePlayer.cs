/*
 * Has the same fields and the same wire order as T_stStatistics_NewSeasonViewPlayerRanksInGame,
 * but it is a separate class with its own struct name constant. EncodeDecode handles the inherited
 * T_stPlayerInfo fields first and then appends the rank, team, season, game and competition
 * values.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stStatistics_NewSeasonViewRetirePlayer : T_stPlayerInfo
	{
		public const string m_constStructName = "T_stStatistics_NewSeasonViewRetirePlayer";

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
			return new T_stStatistics_NewSeasonViewRetirePlayer();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The base fields must go out first; the eight fields below follow them in exactly
			// this order.
			base.EncodeDecode(eType, ref sendBuffer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref this.m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_nRankInCatergory);
			sendBuffer.EncodeDecode<float>(eType, ref this.m_fRankValue);
			sendBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
			sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexTeamEmblem);
			sendBuffer.EncodeDecode<int>(eType, ref this.m_serialSeason);
			sendBuffer.EncodeDecode<long>(eType, ref this.m_serialGame);
			sendBuffer.EncodeDecode<byte>(eType, ref this.m_protoCompetition);
		}
	}
}
