/*
 * Pairs a player serial with a training type enum as a netCustomBase struct; EncodeDecode writes
 * or reads the serial first, then the type.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stPlayerTraining : netCustomBase
	{
		public const string	m_constStructName = "T_stPlayerTraining";
		/// <summary>
		/// 훈련 주체(선수)
		/// </summary>
		public long			m_serialPlayer;
		/// <summary>
		/// 선수 훈련 형태
		/// </summary>
		public ePlayerTrainigType m_ePlayerTrainigType;

		public static object Allocator()
		{
			return new T_stPlayerTraining();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialPlayer);
			netBuffer.EncodeDecode(eType, ref m_ePlayerTrainigType);
		}

		/// <summary>
		/// This empty constructor leaves both fields at their defaults: zero and the enum's zero
		/// value.
		/// </summary>
		public T_stPlayerTraining()
		{
		}
	}
}
