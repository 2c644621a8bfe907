using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stPlayerTrainingResult : netCustomBase
	{
		public const string	m_constStructName = "T_stPlayerTrainingResult";
		/// <summary>
		/// 훈련 주체(선수)
		/// </summary>
		public long			m_serialPlayer;
		/// <summary>
		/// 훈련 결과 배열은 T_stTrainingResult 임.
		/// </summary>
		public packetVector	m_vecTrainingResult = new packetVector("T_stTrainingResult");
		/// <summary>
		/// 사용한 기력
		/// </summary>
		public byte			m_useStamina;
		/// <summary>
		/// 훈련결과 유형
		/// </summary>
		public eTrainingResultType m_eTrainingResultType = eTrainingResultType.eTrainingResultType_Injury;

		/// <summary>
		/// 상처 유형
		/// </summary>
		public ushort		m_indexInjury;
		/// <summary>
		/// 부상일
		/// </summary>
		public byte			m_byInjuryDay;
		/// <summary>
		/// 훈련후 기력 변화치(±)
		/// </summary>
		public byte			m_byStamina;
		/// <summary>
		/// 추가 포인트 배열
		/// </summary>
		public packetVector m_vecTrainingAdditionalPoint = new packetVector("T_stTrainingAdditionalPoint");

		public static object Allocator()
		{
			return new T_stPlayerTrainingResult();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialPlayer);
			netBuffer.EncodeDecode(eType, ref m_vecTrainingResult);
			netBuffer.EncodeDecode(eType, ref m_useStamina);
			// The result type comes after the result vector and stamina, and before the injury
			// fields.
			netBuffer.EncodeDecode(eType, ref m_eTrainingResultType);

			netBuffer.EncodeDecode(eType, ref m_indexInjury);
			netBuffer.EncodeDecode(eType, ref m_byInjuryDay);
			netBuffer.EncodeDecode(eType, ref m_byStamina);
			netBuffer.EncodeDecode(eType, ref m_vecTrainingAdditionalPoint);
		}

		public T_stPlayerTrainingResult()
		{
		}
	}
}
