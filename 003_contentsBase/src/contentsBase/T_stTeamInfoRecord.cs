/*
 * Holds a team's overall tallies as six ushort counters: matches, wins, draws, losses, goals
 * scored and goals conceded. EncodeDecode moves them in declaration order. T_stTeamInfoHistory
 * inherits this layout, and T_stTeamInfoDetailOther embeds it.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoRecord : netCustomBase
	{
		public const string m_constStructName = "T_stTeamInfoRecord";

		/// <summary>
		/// Each counter is a ushort, so it can count up to 65535.
		/// </summary>
		public ushort m_usTotalMatchs;

		public ushort m_usTotalWin;

		public ushort m_usTotalDraw;

		public ushort m_usTotalLose;

		public ushort m_usGoals;

		public ushort m_usConcs;

		public static object Allocator()
		{
			return new T_stTeamInfoRecord();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usTotalMatchs);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usTotalWin);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usTotalDraw);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usTotalLose);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usGoals);
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_usConcs);
		}
	}
}
