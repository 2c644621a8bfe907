/*
 * Records one ability and the points it gained; T_stTrainingAdditionalPoint embeds it as its
 * nested result.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stTrainingResult : netCustomBase
	{
		public const string	m_constStructName = "T_stTrainingResult";
		/// <summary>
		/// 증가된 능력.
		/// </summary>
		public eAbilPlayer	m_eAbilPlayer = eAbilPlayer.AB_NONE;
		/// <summary>
		/// 증가된 포인트.
		/// </summary>
		public byte			m_increasePoint;

		public static object Allocator()
		{
			return new T_stTrainingResult();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_eAbilPlayer);
			// The gain is a byte, so one result records 0 to 255 points.
			netBuffer.EncodeDecode(eType, ref m_increasePoint);
		}

		public T_stTrainingResult()
		{

		}
	}

}
