/*
 * Holds a top entry for World Cup coach betting: the nation bet on, the betting team's serial,
 * name and nation, and its emblem. EncodeDecode moves the fields in declaration order, with the
 * name in the third position.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stWorldcupCoachBettingTop : netCustomBase
	{
		public const string m_constStructName = "T_stWorldcupCoachBettingTop";

		public ushort m_indexNationBetting;

		public long m_serialTeam;

		public string m_strTeamName = string.Empty;

		public ushort m_indexNation;

		public ushort m_indexEmblem;

		public static object Allocator()
		{
			return new T_stWorldcupCoachBettingTop();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			// The nation bet on comes first, ahead of the team serial, just as the target nation
			// leads in T_stWorldcupCoachBetting.
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexNationBetting);
			netBuffer.EncodeDecode<long>(eType, ref this.m_serialTeam);
			netBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexNation);
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexEmblem);
		}
	}
}
