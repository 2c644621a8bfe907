/*
 * Defines, for a stage type, which teams move into the current stage index and group: those ranked
 * within a range in a previous stage index and group. It is an IBaseData row whose constructor
 * sets m_eTable and an empty recruit name. EncodeDecode writes the base key, then the seven ushort
 * fields, then the name string last.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	// CompetitionStage Next T
	public class hdCompetitonStageNextT : IBaseData
	{
		// 대회 Stage 종류
		public ushort			m_usStageType;
		// 현재 Stage 차수
		public ushort			m_usCurrentStageIdx;
		// 현재 참여그룹(Round Number)
		public ushort			m_usCurrentGroupNumber;
		// 이전 Stage 차수
		public ushort			m_usPrevStageIdx;
		// 이전 참여그룹(Round Number)
		public ushort			m_usPrevGroupNumber;
		// 이전 대회에서 몇 등까지 끌어 올릴것이지 범위
		public ushort			m_usPrevBeginRank;
		/// <summary>
		/// Other bound of the rank range that m_usPrevBeginRank opens.
		/// </summary>
		public ushort			m_usPrevEndRank;

		public static IBaseData Allocator()
		{
			return new hdCompetitonStageNextT();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_Stage_NextT;
		}

		public string			m_strRecruitName;		// 모집자 명칭

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonStageNextT()
		{
			m_strRecruitName		= "";

			this.m_eTable = (ushort)(int)GetTalbeType();
		}
		
		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_usStageType);
			buffer.EncodeDecode(type, ref m_usCurrentStageIdx);
			buffer.EncodeDecode(type, ref m_usCurrentGroupNumber);
			buffer.EncodeDecode(type, ref m_usPrevStageIdx);
			buffer.EncodeDecode(type, ref m_usPrevGroupNumber);
			buffer.EncodeDecode(type, ref m_usPrevBeginRank);
			buffer.EncodeDecode(type, ref m_usPrevEndRank);
			// The name goes last on the wire, even though it is declared after Allocator rather
			// than with the ushort fields.
			buffer.EncodeDecode(type, ref m_strRecruitName);
		}
	}
}
