/*
 * Declares two request/response packet pairs. Each class is a netPacketBase subclass with three
 * parts: GetPacketType returns its PACKET_TYPE id, a static Allocator returns a blank instance,
 * and one EncodeDecode method moves its fields both when writing and when reading. The same call
 * sequence runs in both directions, so the order of the EncodeDecode calls is the wire layout, and
 * the sender and receiver must keep it identical.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	/// <summary> 휴면 팀 지급 </summary>
	public class CPT_DORMANT_UB_RQ_RETURN : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_DORMANT_UB_RQ_RETURN; }

		public static netPacketBase Allocator() { return new CPT_DORMANT_UB_RQ_RETURN(); }

		/// <summary>
		/// The route key goes first, then the team serial. Reading relies on exactly this order, so
		/// inserting a field anywhere shifts every later value.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	};

	/// <summary> 휴면 팀 지급 결과 </summary>
	public class CPT_DORMANT_UB_RS_RETURN : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Defaults to an empty XML root element, so a result encoded before any reward is set
		/// still carries well-formed XML rather than an empty string.
		/// </summary>
		public string m_xmlReward = "<root/>";

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_DORMANT_UB_RS_RETURN; }

		public static netPacketBase Allocator() { return new CPT_DORMANT_UB_RS_RETURN(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_xmlReward);
		}
	};

	/// <summary> 휴면 팀 예약 요청 </summary>
	public class CPT_DORMANT_UB_RQ_RESERVATION : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		/// <summary>
		/// Sent as a single byte rather than a bool. It is the only field this request carries
		/// besides the route key and team serial.
		/// </summary>
		public byte m_byIsReservation;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_DORMANT_UB_RQ_RESERVATION; }

		public static netPacketBase Allocator() { return new CPT_DORMANT_UB_RQ_RESERVATION(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_byIsReservation);
		}
	};

	/// <summary> 휴면 팀 예약 결과 </summary>
	public class CPT_DORMANT_UB_RS_RESERVATION : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		/// <summary>
		/// A signed 32-bit int, so it can carry negative values.
		/// </summary>
		public int m_nDeltaCash;
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_DORMANT_UB_RS_RESERVATION; }

		public static netPacketBase Allocator() { return new CPT_DORMANT_UB_RS_RESERVATION(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_nDeltaCash);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	};
}
