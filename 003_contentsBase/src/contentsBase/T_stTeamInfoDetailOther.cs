/*
 * Extends the detailed team record with a win/draw/loss record, an SNS vendor and unique string,
 * and a flag for friendly matches. EncodeDecode handles the inherited fields first and then these
 * four fields in order.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoDetailOther : T_stTeamInfoDetail
	{
		public const string m_constStructName = "T_stTeamInfoDetailOther";

		public T_stTeamInfoRecord m_stTeamInfoRecord;

		/// <summary>
		/// Defaults to eSns_Invalid until it is set or decoded.
		/// </summary>
		public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;

		public string m_strSnsUnique = string.Empty;

		public byte m_byIsEnableFriendlyMatch;

		public T_stTeamInfoDetailOther() : base()
		{
			// The record is created here so a decode has an object to fill; the inherited parts
			// are created by the base constructor.
			this.m_stTeamInfoRecord = new T_stTeamInfoRecord();
		}

		public static object Allocator()
		{
			return new T_stTeamInfoDetailOther();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			base.EncodeDecode(type, ref sendBuffer);
			sendBuffer.EncodeDecode<T_stTeamInfoRecord>(type, ref this.m_stTeamInfoRecord);
			sendBuffer.EncodeDecode<eSnsVender>(type, ref this.m_eSnsVender);
			sendBuffer.EncodeDecode<string>(type, ref this.m_strSnsUnique);
			sendBuffer.EncodeDecode<byte>(type, ref this.m_byIsEnableFriendlyMatch);
		}
	}
}
