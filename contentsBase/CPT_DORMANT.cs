/*
 * Defines two pairs of packet classes, types 9100/9101 and 9102/9103, each carrying m_keyRoute and
 * m_serialTeam. Each class returns its fixed type number and has a static Allocator that builds a
 * blank instance. Each class also has a single EncodeDecode that writes or reads depending on the
 * eEncodeDecode argument, so one call sequence sets the wire layout for both directions. The
 * second class of each pair adds m_eErrorCode; 9101 also carries an XML reward string, and 9103
 * carries an integer cash delta.
 */
using dataCommon;
using utilCommon;
using netCommon;

namespace contentsBase
{
	// 휴면 복귀 요청
	public class CPT_DORMANT_UB_RQ_RETURN : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;

		public override int GetPacketType()
		{
			return 9100;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_DORMANT_UB_RQ_RETURN();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Field order here is the wire order. Reading and writing share this one sequence, so
			// a new field has to go in at the same position for both directions.
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	// 휴면 복귀 응답(보상 리턴)
	public class CPT_DORMANT_UB_RS_RETURN : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Defaults to an empty XML root element, so an instance with no reward set still holds a
		/// well-formed document rather than null.
		/// </summary>
		public string			m_xmlReward = "<root/>";

		public override int GetPacketType()
		{
			return 9101;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_DORMANT_UB_RS_RETURN();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_xmlReward);
		}
	}

	// 휴면 복귀 예매(보상비 선지급)
	public class CPT_DORMANT_UB_RQ_RESERVATION : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		/// <summary>
		/// A byte used as a flag; nothing here limits it to 0 or 1.
		/// </summary>
		public byte				m_byIsReservation;

		public override int GetPacketType()
		{
			return 9102;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_DORMANT_UB_RQ_RESERVATION();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_byIsReservation);
		}
	}

	// 휴면 복귀 예매(보상 응답)
	public class CPT_DORMANT_UB_RS_RESERVATION : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		public int				m_nDeltaCash;
		public ERRORCODE_PACKET	m_eErrorCode;


		public override int GetPacketType()
		{
			return 9103;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_DORMANT_UB_RS_RESERVATION();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			// Here the cash delta is encoded before the error code, while 9101 puts its error code
			// before its payload, so each class keeps its own order.
			netBuffer.EncodeDecode(type, ref m_nDeltaCash);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	}
}
