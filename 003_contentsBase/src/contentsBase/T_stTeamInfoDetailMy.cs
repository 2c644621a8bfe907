/*
 * Extends the detailed team record with a history vector of T_stTeamInfoHistory entries and a
 * creation date. EncodeDecode runs the base layout first and then appends these two fields, so
 * they always come after the skill vector.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoDetailMy : T_stTeamInfoDetail
	{
		public const string m_constStructName = "T_stTeamInfoDetailMy";

		public packetVector m_vecTeamInfoHistory;

		public T_MINIDATETIME m_dateCreateDate;

		public T_stTeamInfoDetailMy() : base()
		{
			this.m_vecTeamInfoHistory = new packetVector("T_stTeamInfoHistory");
			this.m_dateCreateDate = new T_MINIDATETIME();
		}

		public static object Allocator()
		{
			return new T_stTeamInfoDetailMy();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The base must run first so that the history and the date follow the inherited
			// fields.
			base.EncodeDecode(type, ref sendBuffer);
			sendBuffer.EncodeDecode<packetVector>(type, ref this.m_vecTeamInfoHistory);
			sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_dateCreateDate);
		}
	}
}
