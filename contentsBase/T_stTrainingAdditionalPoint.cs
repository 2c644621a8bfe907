/*
 * Wraps one T_stTrainingResult together with an enum giving its additional result type.
 * EncodeDecode sends the enum first, then hands the nested result to the buffer as one unit.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stTrainingAdditionalPoint : netCustomBase
	{
		public const string	m_constStructName = "T_stTrainingAdditionalPoint";
		/// <summary>
		/// 추가 독립 보너스 포인트
		/// </summary>
		public eTrainingResultAdditionalType m_eTrainingResultAdditionalType;
		/// <summary>
		/// 훈련 결과
		/// </summary>
		public T_stTrainingResult m_stTrainingResult = new T_stTrainingResult();

		public static object Allocator()
		{
			return new T_stTrainingAdditionalPoint();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_eTrainingResultAdditionalType);
			// The nested struct is created in its initializer, so it is never null when decoding
			// fills it.
			netBuffer.EncodeDecode(eType, ref m_stTrainingResult);
		}

		public T_stTrainingAdditionalPoint()
		{

		}
	}

}
