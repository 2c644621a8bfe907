/*
 * Declares coach betting packets for placing a bet, fetching summaries across nations, and
 * fetching one nation's info. Each is a netPacketBase subclass that returns its PACKET_TYPE id,
 * builds a blank instance through a static Allocator, and serializes through one EncodeDecode used
 * in both directions. Nations are addressed by a ushort index and funds are 64-bit longs. The
 * nations info response bundles three packetVector lists with a single nation index and fund. The
 * EncodeDecode call order of each class is its wire layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public ushort m_indexNation;
		/// <summary>
		/// A 64-bit fund, wider than the int fund in the match betting response.
		/// </summary>
		public long m_n64BettingFund;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RQ_COACH_BETTING; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RQ_COACH_BETTING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_indexNation);
			netBuffer.EncodeDecode(type, ref m_n64BettingFund);
		}
	}

	public class CPT_WORLDCUP_UB_RS_COACH_BETTING : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RS_COACH_BETTING; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RS_COACH_BETTING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	}

	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO : netPacketBase
	{
		public long m_keyRoute;
		/// <summary>
		/// Encoded between the route key and the team serial. The other requests in this file that
		/// carry a team serial put it right after the route key, so decoders must not assume that
		/// pattern here.
		/// </summary>
		public ushort m_protoScoutRegin;
		public long m_serialTeam;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_protoScoutRegin);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	public class CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO : netPacketBase
	{
		public long m_keyRoute;
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// The lists are decoded in declaration order: summary, top entries, then the index list.
		/// </summary>
		public packetVector m_vecWorldcupCoachBettingSummary = new packetVector("T_stWorldcupCoachBettingNationSummary");
		public packetVector m_vecBettingTop = new packetVector("T_stWorldcupCoachBettingTop");
		/// <summary>
		/// This packetVector is constructed with "INDEX" rather than a T_st struct name like the
		/// two lists above it.
		/// </summary>
		public packetVector m_vecIndexNationFreeBetting = new packetVector("INDEX");
		public ushort m_indexNationMyBetting;
		/// <summary>
		/// Written last, after the three lists and the single nation index.
		/// </summary>
		public long m_64FundMyBetting;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecWorldcupCoachBettingSummary);
			netBuffer.EncodeDecode(type, ref m_vecBettingTop);
			netBuffer.EncodeDecode(type, ref m_vecIndexNationFreeBetting);
			netBuffer.EncodeDecode(type, ref m_indexNationMyBetting);
			netBuffer.EncodeDecode(type, ref m_64FundMyBetting);
		}
	}

	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO : netPacketBase
	{
		public long m_keyRoute;
		/// <summary>
		/// Only the route key and nation index are sent; there is no team serial in this request.
		/// </summary>
		public ushort m_indexNation;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_indexNation);
		}
	}

	public class CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO : netPacketBase
	{
		/// <summary>
		/// Carries a team serial and an error code but no nation index. The nation index sent in
		/// the request does not come back in this packet.
		/// </summary>
		public long m_keyRoute;
		public long m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;
		
		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO; }

		public static netPacketBase Allocator() { return new CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	}
}
