/*
 * Holds a worldcup schedule entry as an IBaseData row: a time type enum plus a start and an end,
 * each a day number and a time-of-day string. The constructor tags the row with its table type and
 * sets both strings to empty.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	// hdWorldcupTime
	public class hdWorldcupTime : IBaseData
	{
		// 월드컵 시간 타입
		public eWorldcupTimeType	m_eWorldcupTimeType;
		// 몇 일차부터 시작할것이지
		public ushort			m_usStartDay;
		// 몇 일차에 끝날것인지
		public ushort			m_usEndDay;

		public static IBaseData Allocator()
		{
			return new hdWorldcupTime();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Worldcup_Time;
		}

		// 그날 몇시에 시작할것인지
		public string			m_strStartTime;
		// 그날 몇시에 끝날것인지
		public string			m_strEndTime;

		//////////////////////////////////////////////////////////////////////////
		public hdWorldcupTime()
		{
			m_strStartTime	= "";
			m_strEndTime	= "";

			this.m_eTable = (ushort)(int)GetTalbeType();
		}

		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_eWorldcupTimeType);
			buffer.EncodeDecode(type, ref m_usStartDay);
			// As in the stage round time row, the start time follows the start day on the wire,
			// ahead of the end day.
			buffer.EncodeDecode(type, ref m_strStartTime);
			buffer.EncodeDecode(type, ref m_usEndDay);
			buffer.EncodeDecode(type, ref m_strEndTime);
		}
	}
}
