/*
 * Stores a team serial and two integer training options, encoded in declaration order through one
 * EncodeDecode.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stTrainingOption : netCustomBase
	{
		public const string	m_constStructName = "T_stTrainingOption";

		public long			m_serialTeam;

		/// <summary>
		/// Two plain ints; the code sets no range for either.
		/// </summary>
		public int			m_optionStarting;
		public int			m_optionSub;


		public static object Allocator()
		{
			return new T_stTrainingOption();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialTeam);
			netBuffer.EncodeDecode(eType, ref m_optionStarting);
			netBuffer.EncodeDecode(eType, ref m_optionSub);
		}

		public T_stTrainingOption()
		{

		}
	}

}
