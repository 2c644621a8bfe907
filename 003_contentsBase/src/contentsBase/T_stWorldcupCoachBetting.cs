/*
 * Records one team's World Cup coach bet: the target nation, the team's serial, name, level, coach
 * nation and emblem, and the fund placed. EncodeDecode moves these fields in declaration order
 * through the shared buffer.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stWorldcupCoachBetting : netCustomBase
	{
		public const string m_constStructName = "T_stWorldcupCoachBetting";

		public ushort m_indexTargetNation;

		public long m_serialTeam;

		public string m_strTeamName = string.Empty;

		public byte m_byTeamLevel;

		public ushort m_indexCoachNation;

		public ushort m_indexEmblem;

		/// <summary>
		/// The betting fund is a 64-bit value, matching the long fund fields in T_stTeamInfoBasic.
		/// </summary>
		public long m_64BettingFund;

		public static object Allocator()
		{
			return new T_stWorldcupCoachBetting();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexTargetNation);
			netBuffer.EncodeDecode<long>(eType, ref this.m_serialTeam);
			// The team name starts as string.Empty and sits third in the layout, between the
			// serial and the level.
			netBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
			netBuffer.EncodeDecode<byte>(eType, ref this.m_byTeamLevel);
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexCoachNation);
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexEmblem);
			netBuffer.EncodeDecode<long>(eType, ref this.m_64BettingFund);
		}
	}
}
