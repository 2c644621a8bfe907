/*
 * Defines five network packets for match exchange, numbered 6001 to 6005, one per class. Each
 * packet has a static Allocator that returns a blank instance typed as netPacketBase. Each also
 * has an EncodeDecode method that moves its fields through one utilEncodeDecodeBuffer, and the
 * eEncodeDecode argument selects the direction. Because the same method both writes and reads, the
 * order of calls inside EncodeDecode is the wire layout. That order differs from the declaration
 * order in several classes, so a field must be added, moved or removed identically on both ends.
 */
using netCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

using dataCommon;

namespace contentsBase
{
	/// <summary>
	/// Carries a unit key and a free-match count. On the wire the key comes first, even though the
	/// count is declared first.
	/// </summary>
	public class CPT_LBMATCH_EM_REP_FREEMATCH : netPacketBase
	{
		public int m_nFreeMatchCount;

		public CPT_LBMATCH_EM_REP_FREEMATCH( )
		{
		}

		public T_UNITKEY m_keyUnit = new T_UNITKEY();

		public override int GetPacketType( ) 
		{
			// The value returned here is the packet's type code. Codes 6001 to 6005 are each used
			// by exactly one class in this file.
			return 6001;
		}

		/// <summary>
		/// Returns a new instance whose fields hold their declared initial values, ready to be
		/// filled by EncodeDecode in the decode direction.
		/// </summary>
		public static netPacketBase Allocator( ) 
		{
			return new CPT_LBMATCH_EM_REP_FREEMATCH( );
		}

		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer ) 
		{
			// Layout: unit key, then the int count. Swapping these two calls changes the layout
			// for every peer.
			netBuffer.EncodeDecode( type, ref m_keyUnit );
			netBuffer.EncodeDecode( type, ref m_nFreeMatchCount );
		}
	}

	public class CPT_LBMATCH_EM_NT_NEWMATCH : netPacketBase
	{
		/// <summary>
		/// Encoded first, ahead of the unit key, although it is declared separately from the other
		/// keys.
		/// </summary>
		public long m_keyRoute;
		public ushort m_usScheduleServerId;

		public CPT_LBMATCH_EM_NT_NEWMATCH()
		{
		}

		public T_UNITKEY m_keyUnit = new T_UNITKEY();
		public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
		public T_MINIDATETIME m_dateDistributed = new T_MINIDATETIME();
		public T_stLoadMatch_PrevMatchs m_stLoadMatch_PrevMatchs = new T_stLoadMatch_PrevMatchs();
		public T_stLoadMatch_Matchs m_stLoadMatch_Matchs = new T_stLoadMatch_Matchs();
		/// <summary>
		/// Each packetVector is built with a string naming its element type, the same name the
		/// element structures carry.
		/// </summary>
		public packetVector m_vecLoadMatch_Teams = new packetVector("T_stLoadMatch_Teams");
		public packetVector m_vecLoadMatch_Players = new packetVector("T_stLoadMatch_Players");
		public packetVector m_vectLoadMatch_Tactics_Low = new packetVector("T_stLoadMatch_Tactics");

		public override int GetPacketType() 
		{
			return 6002;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_LBMATCH_EM_NT_NEWMATCH();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Layout: route key, unit key, match key, schedule server id, previous-match block,
			// match block, teams, players, tactics, and lastly the distribution date. The date is
			// declared early but travels last, so moving its call would shift every field after
			// it.
			netBuffer.EncodeDecode(type, ref m_keyRoute);

			netBuffer.EncodeDecode(type, ref m_keyUnit);
			netBuffer.EncodeDecode(type, ref m_keyMatch);
			netBuffer.EncodeDecode(type, ref m_usScheduleServerId);
			netBuffer.EncodeDecode(type, ref m_stLoadMatch_PrevMatchs);
            netBuffer.EncodeDecode(type, ref m_stLoadMatch_Matchs);
            netBuffer.EncodeDecode(type, ref m_vecLoadMatch_Teams);
			netBuffer.EncodeDecode(type, ref m_vecLoadMatch_Players);
			netBuffer.EncodeDecode(type, ref m_vectLoadMatch_Tactics_Low);
			netBuffer.EncodeDecode( type, ref m_dateDistributed );

		}
	}

	public class CPT_LBMATCH_EM_RS_NEWMATCH : netPacketBase
	{
		public CPT_LBMATCH_EM_RS_NEWMATCH()
		{
		}

		/// <summary>
		/// The error code is the first field on the wire, so a reader sees it before the keys and
		/// the count.
		/// </summary>
		public ERRORCODE_PACKET m_eErrorcode;
		public T_UNITKEY m_keyUnit;
		public T_MATCHKEY m_keyMatch;
		/// <summary>
		/// This count is a ushort, while the count in CPT_LBMATCH_EM_REP_FREEMATCH is an int, so
		/// the two packets encode it with different widths.
		/// </summary>
		public ushort m_usFreeMatchCount;
		/// <summary>
		/// Sent last, after the free-match count.
		/// </summary>
		public T_MINIDATETIME m_dateDistributed = new T_MINIDATETIME();

		public override int GetPacketType() 
		{
			return 6003;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_LBMATCH_EM_RS_NEWMATCH();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorcode);

			netBuffer.EncodeDecode(type, ref m_keyUnit);
			netBuffer.EncodeDecode(type, ref m_keyMatch);
			netBuffer.EncodeDecode(type, ref m_usFreeMatchCount);
			netBuffer.EncodeDecode( type, ref m_dateDistributed );
		}
	}

	public class CPT_LBMATCH_EM_RQ_SAVEMATCH : netPacketBase
	{
		public CPT_LBMATCH_EM_RQ_SAVEMATCH()
		{
		}

		/// <summary>
		/// The wire order starts with this route key and then the unit and match keys, not the
		/// declaration order.
		/// </summary>
		public long m_keyRoute;
		public ushort m_usScheduleServerId;
		public T_UNITKEY m_keyUnit = new T_UNITKEY();
		public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
		public packetVector m_vecLoadMatch_Teams = new packetVector("T_stLoadMatch_Teams");
		public packetVector m_vecLoadMatch_Players = new packetVector("T_stLoadMatch_Players");
		public eMatchResultType m_eMatchResultType;
		public T_stSaveMatch_Matchs m_stSaveMatch_Matchs = new T_stSaveMatch_Matchs();
		public packetVector m_vecSaveMatch_Teams = new packetVector("T_stSaveMatch_Teams");
		public packetVector m_vecSaveMatch_Players = new packetVector("T_stSaveMatch_Players");
		public packetVector m_vecSaveMatch_Goals = new packetVector("T_stSaveMatch_Goals");

		public override int GetPacketType() 
		{
			return 6004;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_LBMATCH_EM_RQ_SAVEMATCH();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Layout: route, unit key, match key, schedule server id, the load-side team and
			// player vectors, result type, the save-side match block, then the save-side team,
			// player and goal vectors.
			netBuffer.EncodeDecode(type, ref m_keyRoute);

			netBuffer.EncodeDecode(type, ref m_keyUnit);
			netBuffer.EncodeDecode(type, ref m_keyMatch);
			netBuffer.EncodeDecode(type, ref m_usScheduleServerId);
			netBuffer.EncodeDecode(type, ref m_vecLoadMatch_Teams);
			netBuffer.EncodeDecode(type, ref m_vecLoadMatch_Players);
			// The result enum sits between the load-side and save-side sections.
			netBuffer.EncodeDecode(type, ref m_eMatchResultType);
			netBuffer.EncodeDecode(type, ref m_stSaveMatch_Matchs);
			netBuffer.EncodeDecode(type, ref m_vecSaveMatch_Teams);
			netBuffer.EncodeDecode(type, ref m_vecSaveMatch_Players);
			netBuffer.EncodeDecode(type, ref m_vecSaveMatch_Goals);
		}
	}

	public class CPT_LBMATCH_EM_RS_SAVEMATCH : netPacketBase
	{
		public CPT_LBMATCH_EM_RS_SAVEMATCH()
		{
		}

		public long m_keyRoute;
		public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

		public override int GetPacketType() 
		{
			return 6005;
		}

		public static netPacketBase Allocator()
		{
			return new CPT_LBMATCH_EM_RS_SAVEMATCH();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Only the route key and the match key travel, in that order.
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_keyMatch);
		}
	}
}
