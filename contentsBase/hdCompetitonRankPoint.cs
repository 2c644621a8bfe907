/*
 * Maps a competition, a division, a final stage index and a finishing rank in that stage to the
 * rank points awarded. It is an IBaseData row tagged in its constructor with
 * TTYPE.eData_Competition_RankPoint. EncodeDecode writes the base key and then the five ushort
 * fields in declaration order.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	// CompetitionRankPoint
	public class hdCompetitonRankPoint : IBaseData
	{
		// 참여 대회
		public ushort			m_indexCompetition;
		// 대회 별 구분 차수
		public ushort			m_usDivision;
		// 최종 차수
		public ushort			m_usFinalStageIdx;
		// 최종 차수에서의 등수
		public ushort			m_usRankInFinalStage;
		// 부여될 Rank 포인트
		public ushort			m_usRankerPoint;

		public static IBaseData Allocator()
		{
			return new hdCompetitonRankPoint();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_RankPoint;
		}

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonRankPoint()
		{
			this.m_eTable = (ushort)(int)GetTalbeType();
		}
		
		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_indexCompetition);
			buffer.EncodeDecode(type, ref m_usDivision);
			buffer.EncodeDecode(type, ref m_usFinalStageIdx);
			buffer.EncodeDecode(type, ref m_usRankInFinalStage);
			// All five fields are ushort, so ranks and points range from 0 to 65535.
			buffer.EncodeDecode(type, ref m_usRankerPoint);
		}
	}
}
