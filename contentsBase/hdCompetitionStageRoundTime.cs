/*
 * Describes one round's schedule within a competition stage as an IBaseData table row: stage type
 * and index, a round number, and a start and an end, each given as a day number plus a time-of-day
 * string. The constructor clears the strings and tags the row with its table type. EncodeDecode
 * writes the base key first, then the row fields.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	// hdCompetitionStageRoundTime
	public class hdCompetitionStageRoundTime : IBaseData
	{
		// 대회 Stage 종류
		public ushort			m_usStageType;
		// Stage 차수
		public ushort			m_usStageIdx;

		// 몇 라운드인지
		public ushort			m_usRoundNumber;
		// 몇 일차부터 시작할것이지
		public ushort			m_usStartDay;
		// 몇 일차에 끝날것인지
		public ushort			m_usEndDay;

		public static IBaseData Allocator()
		{
			return new hdCompetitionStageRoundTime();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_Stage_RoundTime;
		}

		// 그날 몇시에 시작할것인지
		public string			m_strStartTime;
		// 그날 몇시에 끝날것인지
		public string			m_strEndTime;

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitionStageRoundTime()
		{
			m_strStartTime	= "";
			m_strEndTime	= "";

			// The enum is widened to int and then narrowed to ushort to fit m_eTable.
			this.m_eTable = (ushort)(int)GetTalbeType();
		}

		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_usStageType);
			buffer.EncodeDecode(type, ref m_usStageIdx);
			buffer.EncodeDecode(type, ref m_usRoundNumber);
			buffer.EncodeDecode(type, ref m_usStartDay);
			// Each time string follows its day on the wire, so the layout is start day, start
			// time, end day, end time, which is not the declaration order.
			buffer.EncodeDecode(type, ref m_strStartTime);
			buffer.EncodeDecode(type, ref m_usEndDay);
			buffer.EncodeDecode(type, ref m_strEndTime);
		}
	}
}
