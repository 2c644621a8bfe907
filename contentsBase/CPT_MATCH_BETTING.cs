/*
 * Declares two pairs of packet classes for match betting, types 7017/7018 and 7019/7020. Every
 * class carries m_keyRoute and m_serialTeam and creates itself through a static Allocator. Each
 * class moves its fields in and out of a utilEncodeDecodeBuffer with one EncodeDecode method,
 * whose call sequence fixes the wire layout. The 7020 class returns its entries as a packetVector
 * of T_stMatchBettingInfo structs, after an error code.
 */
using dataCommon;
using utilCommon;
using netCommon;

namespace contentsBase
{
	// match betting(경기 베팅)
	public class CPT_MATCH_UB_RQ_MATCH_BETTING : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		/// <summary>
		/// Created in the initializer, so decoding always has an instance to fill.
		/// </summary>
		public T_MATCHKEY		m_keyMatch = new T_MATCHKEY();
		public long				m_serialTeamWin;
		public int				m_nBettingFund;

		public override int GetPacketType()
		{
			return 7017;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RQ_MATCH_BETTING();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			// The match key goes on the wire before m_serialTeam, unlike the declaration order.
			// The layout follows these calls, not the field list.
			netBuffer.EncodeDecode(type, ref m_keyMatch);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamWin);
			netBuffer.EncodeDecode(type, ref m_nBettingFund);
		}
	}

	public class CPT_MATCH_UB_RS_MATCH_BETTING : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		/// <summary>
		/// An int fund here, whereas the worldcup coach bet uses a long fund.
		/// </summary>
		public int				m_nBettingFund;
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType()
		{
			return 7018;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RS_MATCH_BETTING();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_nBettingFund);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	}

	// match betting Info(경기 베팅 정보)
	public class CPT_MATCH_UB_RQ_MATCH_BETTING_INFO : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		/// <summary>
		/// Starts as an empty XML root element, so an unfilled instance still encodes a well-formed
		/// document.
		/// </summary>
		public string			m_xmlBettingMatchs = "<root/>";


		public override int GetPacketType()
		{
			return 7019;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RQ_MATCH_BETTING_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_xmlBettingMatchs);
		}
	}

	public class CPT_MATCH_UB_RS_MATCH_BETTING_INFO : netPacketBase
	{
		public long				m_keyRoute;
		public long				m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// The vector is built with a struct name string in the same form as the m_constStructName
		/// constants of the T_st classes.
		/// </summary>
		public packetVector		m_vecBettingInfo = new packetVector("T_stMatchBettingInfo");


		public override int GetPacketType()
		{
			return 7020;
		}
		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RS_MATCH_BETTING_INFO();
		}
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			// The vector is encoded last, after the error code.
			netBuffer.EncodeDecode(type, ref m_vecBettingInfo);
		}
	}

}
