/*
 * Combines a team's basic profile, the T_stPlayerAvgCategory values and a vector of skill entries
 * into a single detailed team record. The constructor creates all three parts, so a decode always
 * fills existing objects. T_stTeamInfoDetailMy and T_stTeamInfoDetailOther extend this class and
 * encode these parts before their own.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTeamInfoDetail : netCustomBase
	{
		public const string m_constStructName = "T_stTeamInfoDetail";

		public T_stTeamInfoBasic m_stTeamInfoBasic;

		public T_stPlayerAvgCategory m_stPlayerAvgCategory;

		public packetVector m_vecSkill;

		public T_stTeamInfoDetail() : base()
		{
			this.m_stTeamInfoBasic = new T_stTeamInfoBasic();
			this.m_stPlayerAvgCategory = new T_stPlayerAvgCategory();
			// The element name given here is the same as the class name T_stSkill_Info.
			this.m_vecSkill = new packetVector("T_stSkill_Info");
		}

		public static object Allocator()
		{
			return new T_stTeamInfoDetail();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<T_stTeamInfoBasic>(type, ref this.m_stTeamInfoBasic);
			sendBuffer.EncodeDecode<T_stPlayerAvgCategory>(type, ref this.m_stPlayerAvgCategory);
			// The skill vector comes after the two nested blocks; this order is the layout that
			// the derived classes build on.
			sendBuffer.EncodeDecode<packetVector>(type, ref this.m_vecSkill);
		}
	}
}
