/*
 * Holds one interview record as a netCustomBase struct: an interview index, a chosen answer, two
 * 64-bit parameters, a date and a save flag. Allocator returns it as object, and EncodeDecode
 * moves all six fields through the buffer in declaration order.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
	public class T_stInterview_History : netCustomBase
	{
		public const string	m_constStructName = "T_stInterview_History";
		////////////////////////////////////////////////////////////////////////////
		// 인터뷰 번호
		public ushort		m_indexInterview;
		// 대답 번호
		public byte			m_byAnswerNumber;
		// 파라미터1
		public long			m_n64Param01;
		// 파라미터2
		public long			m_n64Param02;
		// 인터뷰 날짜
		public T_MINIDATETIME m_dateInterview = new T_MINIDATETIME();
		// 저장여부
		public byte			m_byIsSave;
		////////////////////////////////////////////////////////////////////////////

		public static object Allocator()
		{
			return new T_stInterview_History();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(eType, ref m_indexInterview);
			sendBuffer.EncodeDecode(eType, ref m_byAnswerNumber);
			sendBuffer.EncodeDecode(eType, ref m_n64Param01);
			sendBuffer.EncodeDecode(eType, ref m_n64Param02);
			// The date struct is created in its initializer, so decoding has an instance to write
			// into.
			sendBuffer.EncodeDecode(eType, ref m_dateInterview);
			sendBuffer.EncodeDecode(eType, ref m_byIsSave);
		}
	}
}
