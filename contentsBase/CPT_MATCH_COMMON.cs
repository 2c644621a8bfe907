/*
 * Defines the next-match and game-list request and response packets. Every class returns a fixed
 * type number from GetPacketType and has a static Allocator that builds an empty instance. Each
 * class serializes through one EncodeDecode method that writes or reads depending on the
 * eEncodeDecode argument, so the call order in that method is the wire layout for both directions.
 * Every packet leads with the route key, and the responses carry their results in a packetVector.
 */
using netCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

using dataCommon;

namespace contentsBase
{
	public class CPT_MATCH_UB_RQ_NEXTMATCH : netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;

		public CPT_MATCH_UB_RQ_NEXTMATCH()
		{
		}

		public override int GetPacketType() 
		{
			// The request types 7001 and 7003 are each followed by their response type, 7002 and
			// 7004.
			return 7001;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RQ_NEXTMATCH();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Route key first, then the team serial; this order is the wire format.
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	public class CPT_MATCH_UB_RS_NEXTMATCH : netPacketBase
	{
		/// <summary>
		/// The string names the element type held by the vector, and the field initializer makes
		/// sure an instance exists before EncodeDecode passes it by ref.
		/// </summary>
		public packetVector m_vecNextMatch = new packetVector( "T_stMatchInfo_Next" );

		public CPT_MATCH_UB_RS_NEXTMATCH()
		{
		}
		
		public long m_keyRoute;
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() 
		{
			return 7002;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RS_NEXTMATCH();
		}

		/// <summary>
		/// The error code precedes the vector so a failure can be read even when the list is empty.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode( type, ref m_vecNextMatch );
		}
	}

	public class CPT_MATCH_UB_RQ_GAME_LIST : netPacketBase
	{
		public long m_keyRoute;
		public int m_serialSeason;
		public long m_serialTeam;

		public CPT_MATCH_UB_RQ_GAME_LIST()
		{
		}

		public override int GetPacketType() 
		{
			return 7003;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RQ_GAME_LIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			// The season is an int while the team serial is a long, so their encoded widths differ
			// and changing either type changes the layout.
			netBuffer.EncodeDecode(type, ref m_serialSeason);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	public class CPT_MATCH_UB_RS_GAME_LIST : netPacketBase
	{
		public packetVector m_vecGameList = new packetVector( "T_stGameInfoSmall" );

		public CPT_MATCH_UB_RS_GAME_LIST()
		{
		}

		public long m_keyRoute;
		public int m_serialSeason;
		public long m_serialTeam;

		public override int GetPacketType() 
		{
			return 7004;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_MATCH_UB_RS_GAME_LIST();
		}

		/// <summary>
		/// Season and team echo the request fields ahead of the game list.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialSeason);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			// The list is encoded last, after the three fixed-size fields.
			netBuffer.EncodeDecode( type, ref m_vecGameList );
		}
	}
}
