using dataCommon;
using utilCommon;

namespace contentsBase
{
	// Competition
	public class hdCompetiton : IBaseData
	{
		// 경기방식
		public eGameType		m_eGameType;
		// 대회 Stage 정보
		//   fk dbStage.StageTypeID
		public ushort			m_usStageType;

		// 차수별 최소/최대 공개될 팀 개수
		public ushort			m_usMinTeamCount;
		/// <summary>
		/// Both counts are unsigned 16-bit values, so they range from 0 to 65535. Keep the minimum
		/// at or below the maximum.
		/// </summary>
		public ushort			m_usMaxTeamCount;
		// 컴퓨터 팀이 참가할 수 있냐?(0:참여불가,1:참여가능)
		public byte				m_byIsComputerTeamJoin;
		// 새 시즌용 대회가 개최 가능한지 여부
		public byte				m_byIsCreatableSeasonBegin;
		// 현재도 서비스 되는 대회인지 여부
		public byte				m_byIsService;
		// 랭커 저장 여부
		public byte				m_byIsRankSave;
		// 팀 레벨 경험치 적용 여부
		public byte				m_byIsTeamLevelExp;
		// 코치 업데이트 하는지 여부
		public byte				m_byIsUpdatePlayer;
		// 리그전 스테미너 제거 유무
		public byte				m_byIsFullStamina;
		// 토너먼트에서 어떤 차수(tn~t1)로 그룹팀을 만들어 낼지 결정(b33)
		public byte				m_byNextMatchGroupNumber;

		/// <summary>
		/// This is the factory for this table type. It always returns a fresh row whose table id is
		/// already set by the constructor.
		/// </summary>
		public static IBaseData Allocator()
		{
			return new hdCompetiton();
		}

		/// <summary>
		/// The enum value is cast to ushort and stored in m_eTable. Every enum value used here must
		/// fit in 16 bits.
		/// </summary>
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Competition;
		}

		/// <summary>
		/// 현재 대회를 표시하는 문자열
		/// </summary>
		public string			m_strCompetitionName;

		//////////////////////////////////////////////////////////////////////////
		public hdCompetiton()
		{
			// The name starts as an empty string rather than null, so encoding a new row never
			// meets a null string.
			m_strCompetitionName = "";

			this.m_eTable = (ushort)(int)GetTalbeType();
		}

		//////////////////////////////////////////////////////////////////////////
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// PK 인코딩
			base.EncodeDecode(type, ref buffer);

			// The wire order is the base key, then the name, then the fields in the order listed
			// below. The decode side reads in the same order, so reordering or inserting a field
			// here breaks every stored or sent row.
			buffer.EncodeDecode(type, ref m_strCompetitionName);

			buffer.EncodeDecode(type, ref m_eGameType);
			buffer.EncodeDecode(type, ref m_usStageType);
			buffer.EncodeDecode(type, ref m_usMinTeamCount);
			buffer.EncodeDecode(type, ref m_usMaxTeamCount);
			buffer.EncodeDecode(type, ref m_byIsComputerTeamJoin);
			buffer.EncodeDecode(type, ref m_byIsCreatableSeasonBegin);
			buffer.EncodeDecode(type, ref m_byIsService);
			buffer.EncodeDecode(type, ref m_byIsRankSave);
			buffer.EncodeDecode(type, ref m_byIsTeamLevelExp);
			buffer.EncodeDecode(type, ref m_byIsUpdatePlayer);
			buffer.EncodeDecode(type, ref m_byIsFullStamina);
			// This must stay the last field. Any new field goes after it on both sides together.
			buffer.EncodeDecode(type, ref m_byNextMatchGroupNumber);
		}
	}
}
