using dataCommon;
using utilCommon;

namespace contentsBase
{
	// CompetitionStage Time
	public class hdCompetitonStageTime : IBaseData
	{
		// 대회 Stage 종류
		public ushort			m_usStageType;
		// Stage 차수
		public ushort			m_usStageIdx;

		public static IBaseData Allocator()
		{
			return new hdCompetitonStageTime();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_Stage_Time;
		}

		// 대회 Stage 차수
		public string			m_strDesc;	// Stage 차수 세부 명칭
		// 몇 일차부터 시작할것이지
		public ushort			m_usStartDay;
		// 그날 몇시에 시작할것인지
		public string			m_strStartTime;
		// 몇 일차에 끝날것인지
		public ushort			m_usEndDay;
		// 그날 몇시에 끝날것인지
		public string			m_strEndTime;

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonStageTime()
		{
			// All three strings start empty so that encoding a new row never meets a null.
			m_strDesc		= "";
			m_strStartTime	= "";
			m_strEndTime	= "";

			this.m_eTable = (ushort)(int)GetTalbeType();
		}

		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_usStageType);
			buffer.EncodeDecode(type, ref m_usStageIdx);
			// The wire order interleaves day and time: description, start day, start time, end
			// day, end time. This differs from the declaration order.
			buffer.EncodeDecode(type, ref m_strDesc);
			buffer.EncodeDecode(type, ref m_usStartDay);
			buffer.EncodeDecode(type, ref m_strStartTime);
			buffer.EncodeDecode(type, ref m_usEndDay);
			buffer.EncodeDecode(type, ref m_strEndTime);
		}
	}
}
