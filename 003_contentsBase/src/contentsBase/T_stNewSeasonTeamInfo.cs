/*
 * Holds one team's standing for a new season: its identity, league position, fame, match tallies
 * and display details. EncodeDecode both writes and reads these fields through one shared buffer,
 * so the order of its calls is the byte layout that both ends must agree on.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stNewSeasonTeamInfo : netCustomBase
	{
		public const string m_constStructName = "T_stNewSeasonTeamInfo";

		public long m_serialTeam;

		public ushort m_protoCompetition;

		public byte m_LeagueRankNo;

		public ushort m_fame;

		public int m_matchs;

		public int m_wins;

		public int m_draws;

		public int m_loses;

		public string m_teamName = string.Empty;

		public byte m_protoNation;

		public ushort m_protoEmblem;

		public byte m_lastStageIndex;

		public int m_rankInLastStageIndex;

		/// <summary>
		/// Returns a new instance with default values, typed as object rather than as the concrete
		/// class.
		/// </summary>
		public static object Allocator()
		{
			return new T_stNewSeasonTeamInfo();
		}

		/// <summary>
		/// The eEncodeDecode value picks the direction, and each field is passed by ref so that a
		/// decode can fill it in place. Moving, adding or retyping any line shifts every later
		/// field for the peer.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_protoCompetition);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_LeagueRankNo);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_fame);
			sendBuffer.EncodeDecode<int>(type, ref this.m_matchs);
			sendBuffer.EncodeDecode<int>(type, ref this.m_wins);
			sendBuffer.EncodeDecode<int>(type, ref this.m_draws);
			sendBuffer.EncodeDecode<int>(type, ref this.m_loses);
			// The team name starts as string.Empty rather than null, so a freshly allocated
			// instance still has a string to encode.
			sendBuffer.EncodeDecode<string>(type, ref this.m_teamName);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_protoNation);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_protoEmblem);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_lastStageIndex);
			sendBuffer.EncodeDecode<int>(type, ref this.m_rankInLastStageIndex);
		}
	}
}
