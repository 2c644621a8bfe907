/*
 * Declares three pairs of packet classes for worldcup coach betting: 9200/9201 to bet on a nation,
 * 9202/9203 for totals by nation, and 9204/9205 for a single nation. Each first class of a pair
 * names its target by m_keyRoute and, where needed, m_serialTeam or a ushort m_indexNation. Each
 * second class adds m_eErrorCode followed by a packetVector of result structs. Serialization is
 * one EncodeDecode per class, so its call order is the layout for both encoding and decoding, and
 * Allocator supplies a blank instance.
 */
using dataCommon;
using utilCommon;
using netCommon;

namespace contentsBase
{
	// worldcup coach betting(월드컵 우승 베팅)
	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING : netPacketBase
	{
		public long			m_keyRoute;
		public long			m_serialTeam;
		public ushort		m_indexNation;
		/// <summary>
		/// A 64-bit fund, unlike the int fund in the match betting packets, so amounts beyond the
		/// int range fit.
		/// </summary>
		public long			m_n64BettingFund;

		public override int GetPacketType()
		{
			return 9200;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RQ_COACH_BETTING();
		}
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
		public long				m_keyRoute;
		public long				m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// The element name is T_stWorldcupCoachBetting, the same one the 9205 class uses, so both
		/// vectors hold the same struct.
		/// </summary>
		public packetVector		m_vecBettingCoach = new packetVector("T_stWorldcupCoachBetting");

		public override int GetPacketType()
		{
			return 9201;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RS_COACH_BETTING();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecBettingCoach);
		}
	}

	// worldcup coach betting nations Info (국가별 총 배팅정보)
	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO : netPacketBase
	{
		/// <summary>
		/// Carries only the route key; no team serial or nation index is sent with this one.
		/// </summary>
		public long				m_keyRoute;

		public override int GetPacketType()
		{
			return 9202;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATIONS_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// With a single field, the encoded body is just the route key.
			netBuffer.EncodeDecode(type, ref m_keyRoute);
		}
	}

	public class CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO : netPacketBase
	{
		public long				m_keyRoute;
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector		m_vecWorldcupCoachBettingSummary = new packetVector("T_stWorldcupCoachBettingNationSummary");


		public override int GetPacketType()
		{
			return 9203;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RS_COACH_BETTING_NATIONS_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecWorldcupCoachBettingSummary);
		}
	}

	// worldcup coach betting nation Info (특정 국가 배팅정보)
	public class CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO : netPacketBase
	{
		public long				m_keyRoute;
		/// <summary>
		/// Same ushort nation index as in the 9200 bet, so the two can share values.
		/// </summary>
		public ushort			m_indexNation;


		public override int GetPacketType()
		{
			return 9204;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RQ_COACH_BETTING_NATION_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_indexNation);
		}
	}

	public class CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO : netPacketBase
	{
		public long				m_keyRoute;
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector		m_vecBettingInfo = new packetVector("T_stWorldcupCoachBetting");

		public override int GetPacketType()
		{
			return 9205;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_WORLDCUP_UB_RS_COACH_BETTING_NATION_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			// The error code precedes the vector, as in 9201 and 9203. Only 9201 also places
			// m_serialTeam after the route key.
			netBuffer.EncodeDecode(type, ref m_vecBettingInfo);
		}
	}
}
