using dataCommon;
using utilCommon;

namespace contentsBase
{
	// CompetitionStage(s)
	public class hdCompetitonStage : IBaseData
	{
		// 대회 Stage 종류
		public ushort			m_usStageType;
		// Stage 차수
		public ushort			m_usStageIdx;

		// Stage안에 있는 그룹의 수(0이면 토너먼트 방식)
		public ushort			m_usGroupCount;
		// 한 그룹안에 있는 팀의 수
		public ushort			m_usTeamsPerGroup;
		// 리그전인지 여부(0:토너먼트, 1:리그전)
		public byte				m_byIsLeague;
		/// <summary>
		/// Match count is a byte, so at most 255.
		/// </summary>
		public byte				m_byMatchCount;
		// Stage battle 경기장
		public ushort			m_indexStadium;

		public static IBaseData Allocator()
		{
			return new hdCompetitonStage();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_Stage;
		}

		public string			m_strDesc;	// Stage 차수 세부 명칭

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonStage()
		{
			m_strDesc = "";

			// This tags the row with its table type before any decode happens.
			this.m_eTable = (ushort)(int)GetTalbeType();
		}

		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_usStageType);
			buffer.EncodeDecode(type, ref m_usStageIdx);
			// The stage comments treat 0 here as tournament format. Check this field together with
			// m_byIsLeague when changing either one.
			buffer.EncodeDecode(type, ref m_usGroupCount);
			buffer.EncodeDecode(type, ref m_usTeamsPerGroup);
			buffer.EncodeDecode(type, ref m_byIsLeague);
			buffer.EncodeDecode(type, ref m_byMatchCount);
			// The description sits between the match count and the stadium on the wire, not at the
			// end. Keep this position when adding fields.
			buffer.EncodeDecode(type, ref m_strDesc);
			buffer.EncodeDecode(type, ref m_indexStadium);
		}
	}
}
