/*
 * Declares two request/response packet pairs. Each is a netPacketBase subclass that returns its
 * PACKET_TYPE id, builds a blank instance through a static Allocator, and serializes with a single
 * EncodeDecode used in both directions. The requests carry XML text, while the info response
 * returns two packetVector lists. In every class the EncodeDecode call order is that packet's wire
 * layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	public class CPT_MATCH_UB_RQ_MATCH_BETTING : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		/// <summary>
		/// Starts as an empty string, unlike the "&lt;root/&gt;" default of m_xmlBettingMatchs. An
		/// unfilled betting request therefore sends empty text rather than an XML root.
		/// </summary>
		public string m_xmlBetting = string.Empty;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_MATCH_BETTING; }

		public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_MATCH_BETTING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_xmlBetting);
		}
	};

	public class CPT_MATCH_UB_RS_MATCH_BETTING : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		/// <summary>
		/// A 32-bit int here, whereas the worldcup coach betting request uses a 64-bit long for its
		/// fund.
		/// </summary>
		public int m_nBettingFund;
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_MATCH_BETTING; }

		public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_MATCH_BETTING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_nBettingFund);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	};

	public class CPT_MATCH_UB_RQ_MATCH_BETTING_INFO : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public string m_xmlBettingMatchs = "<root/>";

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_MATCH_BETTING_INFO; }

		public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_MATCH_BETTING_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_xmlBettingMatchs);
		}
	};

	public class CPT_MATCH_UB_RS_MATCH_BETTING_INFO : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		/// <summary>
		/// Each packetVector is constructed with the name of its element type. Each list is encoded
		/// as one unit through the buffer.
		/// </summary>
		public packetVector m_vecBettingInfo = new packetVector("T_stMatchBettingInfo");
		public packetVector m_vecBettingMatchs = new packetVector("T_stMatchBettingInfoMatchs");
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_MATCH_BETTING_INFO; }

		public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_MATCH_BETTING_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// The error code is written first here, while the betting response puts it after the
			// route key and team serial. A decoder must follow this exact order.
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_vecBettingInfo);
			netBuffer.EncodeDecode(type, ref m_vecBettingMatchs);
		}
	};
}
