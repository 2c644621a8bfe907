/*
 * Describes a promotion or relegation rule as an IBaseData row. Teams ranked between a minimum and
 * a maximum in one competition and division map to another competition and division. The
 * constructor sets the table type, and EncodeDecode sends the base key and then the six ushort
 * fields in declaration order.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	// CompetitionUpDown
	public class hdCompetitonUpDown : IBaseData
	{
		// 승강 이전 대회
		public ushort			m_indexFromCompetition;
		// 승강 이전 차수
		public ushort			m_usFromDivision;
		// 승강 이전 등수 최소/최대 값
		public ushort			m_usMinRank;
		public ushort			m_usMaxRank;

		// 승강 이후 대회
		public ushort			m_indexToCompetition;
		// 승강 이후 차수
		public ushort			m_usToDivision;

		public static IBaseData Allocator()
		{
			return new hdCompetitonUpDown();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_UpDown;
		}

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonUpDown()
		{
			this.m_eTable = (ushort)(int)GetTalbeType();
		}
		
		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_indexFromCompetition);
			buffer.EncodeDecode(type, ref m_usFromDivision);
			buffer.EncodeDecode(type, ref m_usMinRank);
			buffer.EncodeDecode(type, ref m_usMaxRank);
			// The source pair is encoded before the destination pair, with the rank bounds between
			// them.
			buffer.EncodeDecode(type, ref m_indexToCompetition);
			buffer.EncodeDecode(type, ref m_usToDivision);
		}
	}
}
