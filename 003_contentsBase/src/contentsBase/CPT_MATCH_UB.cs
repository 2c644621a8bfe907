/*
 * Defines request and response message classes for the MATCH packet types, arranged as RQ/RS
 * pairs. Each class derives from netPacketBase and returns its PACKET_TYPE through GetPacketType.
 * Each also exposes a static Allocator that builds a new instance, and implements one EncodeDecode
 * that writes or reads according to the eEncodeDecode argument. Every class here encodes
 * m_keyRoute as its first field. The remaining fields follow the call order inside EncodeDecode,
 * which in several classes differs from declaration order. Several responses repeat their
 * request's identifying fields in the same order.
 */
using netCommon;
using utilCommon;


namespace contentsBase
{
    public class CPT_MATCH_UB_RQ_NEXTMATCH : netPacketBase
	{
		public long m_keyRoute;

        public long		    m_serialTeam;
        /// <summary>
        /// Defaults to 100, so a sender that never sets this field encodes 100. On decode, the
        /// value read from the buffer replaces the default.
        /// </summary>
        public int          m_competition = 100;
		//---
		public override int GetPacketType()	        { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_NEXTMATCH; }
		public static netPacketBase Allocator() 	{ return new CPT_MATCH_UB_RQ_NEXTMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            // Encodes the team serial and then the competition. The reply,
            // CPT_MATCH_UB_RS_NEXTMATCH, also ends with an int competition field that defaults to
            // 100.
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<int>(type, ref m_competition);
		}
	}

	//-------------------------------------------------------------
	
	public class CPT_MATCH_UB_RS_NEXTMATCH : netPacketBase
	{
		//---
		public long m_keyRoute;

        public ERRORCODE_PACKET		m_eErrorCode;
        /// <summary>
        /// The two lists are encoded back to back. Nothing in this class ties their element counts
        /// to each other.
        /// </summary>
        public packetVector			m_vecNextMatch	= new packetVector("T_stMatchInfo_Next");
        public packetVector			m_vecNextMatchTeam	= new packetVector("T_stMatchInfoTeam_Next");

        /// <summary>
        /// Has the same default of 100 as in the request, and is encoded last, after both vectors.
        /// </summary>
        public int          m_competition   = 100;
		//---
		public override int GetPacketType()	        { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_NEXTMATCH; }
		public static netPacketBase Allocator() 	{ return new CPT_MATCH_UB_RS_NEXTMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecNextMatch);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecNextMatchTeam);
            netBuffer.EncodeDecode<int>(type, ref m_competition);
		}
	}

	//-------------------------------------------------------------

    public class CPT_MATCH_UB_RQ_GAME_LIST : netPacketBase
    {
        public long m_keyRoute;

        /// <summary>
        /// The season serial is encoded before the team serial here, whereas
        /// CPT_MATCH_UB_RQ_SCHEDULE encodes the team before the season.
        /// </summary>
        public int  m_serialSeason;
        public long m_serialTeam;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_GAME_LIST; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_GAME_LIST(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<int>(type, ref m_serialSeason);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
        }
    }

    //-------------------------------------------------------------
    
    public class CPT_MATCH_UB_RS_GAME_LIST : netPacketBase
	{
		//---
		public long m_keyRoute;

        /// <summary>
        /// Repeats the request's season serial and team serial in the same order, followed by the
        /// game list vector.
        /// </summary>
        public int    m_serialSeason;
        public long   m_serialTeam;
        public packetVector			m_vecGameList	= new packetVector("T_stGameInfoSmall");
		//---
		public override int GetPacketType()	        { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_GAME_LIST; }
		public static netPacketBase Allocator() 	{ return new CPT_MATCH_UB_RS_GAME_LIST(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
			netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<int>(type, ref m_serialSeason);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecGameList);
		}
	}

	//-------------------------------------------------------------

    public class CPT_MATCH_UM_RQ_GAME_RANK : netPacketBase
    {
        public long  m_keyRoute;
        public long  m_serialGame;
        /// <summary>
        /// The three ushort values m_usStageIdx, m_usRowMore and m_usGroupNumber follow the game
        /// serial in declaration order.
        /// </summary>
        public ushort m_usStageIdx;
        public ushort m_usRowMore;
        public ushort m_usGroupNumber;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RQ_GAME_RANK; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RQ_GAME_RANK(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialGame);
            netBuffer.EncodeDecode<ushort>(type, ref m_usStageIdx);
            netBuffer.EncodeDecode<ushort>(type, ref m_usRowMore);
            netBuffer.EncodeDecode<ushort>(type, ref m_usGroupNumber);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UM_RS_GAME_RANK : netPacketBase
    {
        //---
        public long     m_keyRoute;
        /// <summary>
        /// A single byte, encoded right after the route key and before the row maximum.
        /// </summary>
        public byte     m_byIsLeague;
        public ushort   m_usRowMax;
        /// <summary>
        /// The error code sits fourth on the wire, after the route key, the flag byte and the row
        /// maximum, rather than right after the route key.
        /// </summary>
        public ERRORCODE_PACKET     m_eErrorCode;
        public ushort               m_indexCompetition;
        public ushort   m_usDivision;
        public ushort   m_usDivisionNode;
        /// <summary>
        /// The four vectors are encoded in declaration order: team, LeagueStyle, TornSchedule,
        /// TornResult. All four are encoded unconditionally, whatever value m_byIsLeague holds.
        /// </summary>
        public packetVector			m_vecTeam		        = new packetVector("T_stMatchInfoRank_Team");
        public packetVector			m_vecLeagueStyle	    = new packetVector("T_stMatchInfoRank_LeagueStyle");
        public packetVector			m_vecTornSchedule	    = new packetVector("T_stMatchInfoRank_TornStyleSchedule");
        public packetVector			m_vecTornResult	        = new packetVector("T_stMatchInfoRank_TornStyleResult");
        //---
        public override int GetPacketType()         { return (int)PACKET_TYPE.EPT_MATCH_UM_RS_GAME_RANK; }
        public static netPacketBase Allocator()     { return new CPT_MATCH_UM_RS_GAME_RANK(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<byte>(type, ref m_byIsLeague);
            netBuffer.EncodeDecode<ushort>(type, ref m_usRowMax);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<ushort>(type, ref m_indexCompetition);
            netBuffer.EncodeDecode<ushort>(type, ref m_usDivision);
            netBuffer.EncodeDecode<ushort>(type, ref m_usDivisionNode);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecTeam);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecLeagueStyle);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecTornSchedule);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecTornResult);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UM_RQ_GAME_SPEC_GROUP : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The request carries the game serial and the team serial. The reply,
        /// CPT_MATCH_UM_RS_GAME_SPEC_GROUP, returns only the route key and one vector, without
        /// repeating either serial.
        /// </summary>
        public long  m_serialGame;
        public long  m_serialTeam;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RQ_GAME_SPEC_GROUP; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RQ_GAME_SPEC_GROUP(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialGame);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UM_RS_GAME_SPEC_GROUP : netPacketBase
    {
        public long     m_keyRoute;
        public packetVector     m_vecGameSpecNjoinGroup	= new packetVector("T_stGameSpecNjoinGroup");
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RS_GAME_SPEC_GROUP; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RS_GAME_SPEC_GROUP(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecGameSpecNjoinGroup);
        }
    }
    
    //-------------------------------------------------------------
    
    public class CPT_MATCH_UB_RQ_SCHEDULE : netPacketBase
    {
        public long m_keyRoute;

        public long m_serialTeam;
        public int  m_serialSeason;
        /// <summary>
        /// Encoded last in the request. CPT_MATCH_UB_RS_SCHEDULE encodes its own begin date in the
        /// same position, just before its schedule vector.
        /// </summary>
        public T_MINIDATETIME m_beginDate   = new T_MINIDATETIME();
        //---
        public override int GetPacketType()         { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_SCHEDULE; }
        public static netPacketBase Allocator()     { return new CPT_MATCH_UB_RQ_SCHEDULE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<int>(type, ref m_serialSeason);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_beginDate);
        }
    }
    //-------------------------------------------------------------
    
    public class CPT_MATCH_UB_RS_SCHEDULE : netPacketBase
    {
        public long m_keyRoute;

        /// <summary>
        /// Follows the same team, season and begin-date sequence as the request, with the schedule
        /// vector encoded after them.
        /// </summary>
        public long     m_serialTeam;
        public int      m_serialSeason;
        public T_MINIDATETIME   m_beginDate         = new T_MINIDATETIME();
        public packetVector     m_vecMatchSchedule	= new packetVector("T_stMatchInfoSchedule");
        //---
        public override int GetPacketType()         { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_SCHEDULE; }
        public static netPacketBase Allocator()     { return new CPT_MATCH_UB_RS_SCHEDULE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            netBuffer.EncodeDecode<int>(type, ref m_serialSeason);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_beginDate);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecMatchSchedule);
        }
    }
    
    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RQ_LIVEMATCH : netPacketBase
    {
        //---
        public long m_keyRoute;

        /// <summary>
        /// The reply, CPT_MATCH_UE_RS_LIVEMATCH, encodes a match key in this same position, right
        /// after the route key.
        /// </summary>
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_LIVEMATCH; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_LIVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RS_LIVEMATCH : netPacketBase
    {
        //---
        public long m_keyRoute;

        /// <summary>
        /// Declared before the key but encoded after it, so the wire order is route, match key,
        /// status.
        /// </summary>
        public eStatusMatch	    m_eStatusMatch;
        public T_MATCHKEY       m_keyMatch      = new T_MATCHKEY();
        //---
        public override int GetPacketType()         { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_LIVEMATCH; }
        public static netPacketBase Allocator()     { return new CPT_MATCH_UE_RS_LIVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<eStatusMatch>(type, ref m_eStatusMatch);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RQ_BROAD : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// A float encoded after the match key. The reply carries its own pair of float start and
        /// end seconds.
        /// </summary>
        public float m_fBroadBeginSecond;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<float>(type, ref m_fBroadBeginSecond);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RS_BROAD : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// A byte payload held in a packetVector, with a separate int size encoded right after it.
        /// Nothing in this class keeps m_nBuffSize equal to the vector's contents, so whoever fills
        /// the packet sets both.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");
        public int m_nBuffSize;
        //---
        public ERRORCODE_PACKET m_eErrorCode;
        //---
        public float m_secondStart;
        public float m_secondEnd;
        //---
        public override int GetPacketType()         { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD; }
        public static netPacketBase Allocator()     { return new CPT_MATCH_UE_RS_BROAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<packetVector>(type, ref m_buffer);
            netBuffer.EncodeDecode<int>(type, ref m_nBuffSize);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<float>(type, ref m_secondStart);
            netBuffer.EncodeDecode<float>(type, ref m_secondEnd);
        }
    }
    //------------------------------------------------------------
    public class CPT_MATCH_UE_RQ_BROAD_INFO : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Three ints follow the match key, in order: the info type and then the two parameters.
        /// This class gives the parameters no further meaning.
        /// </summary>
        public int m_nInfoType;
        public int m_iParam1;
        public int m_iParam2;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD_INFO; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD_INFO(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<int>(type, ref m_nInfoType);
            netBuffer.EncodeDecode<int>(type, ref m_iParam1);
            netBuffer.EncodeDecode<int>(type, ref m_iParam2);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RS_BROAD_INFO : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Uses the same buffer-plus-size pair as CPT_MATCH_UE_RS_BROAD, followed by the error code
        /// but without the start and end seconds.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");
        public int m_nBuffSize;
        //---
        public ERRORCODE_PACKET m_eErrorCode;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD_INFO; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_BROAD_INFO(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<packetVector>(type, ref m_buffer);
            netBuffer.EncodeDecode<int>(type, ref m_nBuffSize);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// The request carries its payload as bytes in this buffer, with the size encoded
        /// separately after it, as in the broadcast replies.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");
        public int m_nBuffSize;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<packetVector>(type, ref m_buffer);
            netBuffer.EncodeDecode<int>(type, ref m_nBuffSize);
        }
    }

    //-------------------------------------------------------------

    public class CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS : netPacketBase
    {
        //---
        public long m_keyRoute;

        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// An int code kept separate from m_eErrorCode. It is encoded before the ERRORCODE_PACKET
        /// value.
        /// </summary>
        public int m_iChangeFormaitonErrorCode;
        //---
        public ERRORCODE_PACKET m_eErrorCode;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<int>(type, ref m_iChangeFormaitonErrorCode);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
}
    //-------------------------------------------------------------
    public class CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The game, match and team serials are encoded after the route key, in declaration order.
        /// </summary>
        public long	 m_serialGame;
        public long	 m_serialMatch;
        public long	 m_serialTeam;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_MATCH_RESULT_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<long>(type, ref m_serialGame);
            netBuffer.EncodeDecode<long>(type, ref m_serialMatch);
            netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
        }
    }
    //-------------------------------------------------------------
    public class CPT_MATCH_UB_RS_MATCH_RESULT_REWARD : netPacketBase
    {
        //---
        public long m_keyRoute;
        /// <summary>
        /// Declared before the reward structure but encoded after it, so the wire order is route,
        /// reward, error code.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;

        public T_stMatchReward m_stMatchReward = new T_stMatchReward();
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_MATCH_RESULT_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_MATCH_RESULT_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_stMatchReward>(type, ref m_stMatchReward);
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }
    //-------------------------------------------------------------
    public class CPT_MATCH_UB_RQ_IS_MATCH_REWARD : netPacketBase
    {
        /// <summary>
        /// The whole request body is the route key; no other field is encoded.
        /// </summary>
        public long m_keyRoute;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_IS_MATCH_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_IS_MATCH_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
        }
    }
    //-------------------------------------------------------------
    public class CPT_MATCH_UB_RS_IS_MATCH_REWARD : netPacketBase
    {
        //---
        public long m_keyRoute;
        /// <summary>
        /// The whole reply is the route key followed by this single byte.
        /// </summary>
        public byte m_byIsRewarded;
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_IS_MATCH_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_IS_MATCH_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<byte>(type, ref m_byIsRewarded);
        }
    }
}
