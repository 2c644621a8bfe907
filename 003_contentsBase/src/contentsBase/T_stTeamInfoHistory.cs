/*
 * Extends the team record counters with the competition, player rating, final-stage rank and
 * index, and season for one past entry. EncodeDecode runs the six inherited ushort counters first
 * and then these five fields. T_stTeamInfoDetailMy collects these entries in its history vector.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoHistory : T_stTeamInfoRecord
	{
		public const string m_constStructName = "T_stTeamInfoHistory";

		public ushort m_indexCompetition;

		public float m_fPlayerRating;

		public int m_nRankInfinalStage;

		public byte m_byFinalStageIdx;

		public int m_serialSeason;

		public static object Allocator()
		{
			return new T_stTeamInfoHistory();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The inherited counters come before the competition and season data on the wire.
			base.EncodeDecode(type, ref sendBuffer);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexCompetition);
			sendBuffer.EncodeDecode<float>(type, ref this.m_fPlayerRating);
			sendBuffer.EncodeDecode<int>(type, ref this.m_nRankInfinalStage);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_byFinalStageIdx);
			sendBuffer.EncodeDecode<int>(type, ref this.m_serialSeason);
		}
	}
}
