using dataCommon;
using utilCommon;

namespace contentsBase
{
	/// <summary>
	/// Competition Division to Competition
	/// </summary>
	public class hdCompetitonDivision2Competition : IBaseData
	{
		// 대회 ID
		public ushort			m_indexCompetition;
		// 요 대회의 차수(Division)
		public ushort			m_usDivision;
		// 0 ~ 1 사이의 값. Level4 환산기준 값
		public float			m_fLevelValue4Competition;	// 대회의 레벨
		/// <summary>
		/// The comment above gives the intended range for both levels as 0 to 1. Nothing here
		/// clamps them.
		/// </summary>
		public float			m_fLevelValue4Match;		// 매치의 레벨
		// 입장료
		public float			m_fAdmission;
		// 이적시장에 선수를 등록할 수 있냐 여부(1:등록가능, 0:등록불가)
		public byte				m_byIsRegistTradeMarket;
		// 이적시장 베팅가능한 대회 여부(1:베팅가능, 0:베팅불가)
		public byte				m_byIsBettingTradeMarket;

		public static IBaseData Allocator()
		{
			return new hdCompetitonDivision2Competition();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition_Division2Competition;
		}

		//////////////////////////////////////////////////////////////////////////
		public hdCompetitonDivision2Competition()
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
			buffer.EncodeDecode(type, ref m_fLevelValue4Competition);
			buffer.EncodeDecode(type, ref m_fLevelValue4Match);
			// The admission fee is a float and is not checked for a sign or a range here.
			buffer.EncodeDecode(type, ref m_fAdmission);
			// The two flags are encoded as bytes, where 1 means allowed and 0 means not allowed.
			buffer.EncodeDecode(type, ref m_byIsRegistTradeMarket);
			buffer.EncodeDecode(type, ref m_byIsBettingTradeMarket);
		}
	}
}
