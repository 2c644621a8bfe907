/*
 * Defines the network records and data-table rows for a friend's league summary, a player trade
 * market, a real-time ranking event, push device registration, team emblems, items and item
 * inventory categories. Every type has one EncodeDecode method that both writes and reads its
 * fields through a utilEncodeDecodeBuffer, with the direction set by the eEncodeDecode argument.
 * The order of the calls is the wire layout, so sender and receiver must make the same calls in
 * the same order. Each packet class pairs a constant ms_PID from PACKET_TYPE with GetPacketType
 * and a static Allocator. Every request class here encodes m_keyRoute first. Table rows instead
 * report a TTYPE and call the base EncodeDecode before their own fields.
 */
using System;
using System.Collections.Generic;
using netCommon;
using utilCommon;
using dataCommon;

namespace contentsBase
{
	//=============================================================================================
	//	팬 모드 단체친구 공개 정보
	// 	관련 패킷: 없음
	//=============================================================================================
	public class T_stFriend_RegularLeague_Info : netCustomBase
	{		
		/// <summary>
		/// Holds the class's own name as text. It is the same kind of type-name string that the
		/// packetVector fields in this document are built with.
		/// </summary>
		public const string m_constStructName = "T_stFriend_RegularLeague_Info";
		
		
		//----------------------------------
		// 정규 리그 팀 일렬번호
		//----------------------------------
		public Int64 m_serialTeam;
		
		//----------------------------------
		// 팀 문장 인덱스
		//----------------------------------
		public UInt16 m_indexEmblem;
		
		//----------------------------------
		//팀명
		//----------------------------------
		public string m_strTeamName = "";
		
		//----------------------------------
		//리그레벨 (0~8)
		//----------------------------------
		public byte m_byRegularLeagueLevel;
		
		//----------------------------------
		// 득점
		//----------------------------------
		public UInt16 m_usGoals;
		
		//----------------------------------
		// 실점
		//----------------------------------
		public UInt16 m_usConcs;
		
		//----------------------------------
		// 승
		//----------------------------------
		public UInt16 m_usWins;
		
		//----------------------------------
		// 무
		//----------------------------------
		public UInt16 m_usDraws;
		
		//----------------------------------
		// 패
		//----------------------------------
		public UInt16 m_usLoses;
		
		//----------------------------------
		// 국가 인덱스
		//----------------------------------
		public UInt16 m_indexNation;

		/// <summary>
		/// Returns object rather than a packet or data base type, so callers must cast. Each call
		/// gives a new instance with zeroed numbers and an empty team name.
		/// </summary>
		public static object Allocator()
		{
			return new T_stFriend_RegularLeague_Info();
		}

		/// <summary>
		/// The same ten calls write the fields when encoding and overwrite them through ref when
		/// decoding. A field added on one side must be placed at the same point on the other side.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The 64-bit team serial leads the record, followed by the emblem index and then the
			// variable-length team name.
			sendBuffer.EncodeDecode<Int64>(eType, ref m_serialTeam);
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_indexEmblem);
			// The name starts as an empty string, so a freshly allocated instance encodes a string
			// value and not null.
			sendBuffer.EncodeDecode<string>(eType, ref m_strTeamName);
			// The level is a single byte. The 0 to 8 range noted on the field is not checked here,
			// so any decoded value from 0 to 255 passes through unchanged.
			sendBuffer.EncodeDecode<byte>(eType, ref m_byRegularLeagueLevel);
			// Goals, conceded goals, wins, draws and losses are each an unsigned 16-bit value, so
			// each tally tops out at 65535.
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_usGoals);
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_usConcs);
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_usWins);
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_usDraws);
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_usLoses);
			// The nation index is the final field. Reordering any earlier call shifts every later
			// field on the wire.
			sendBuffer.EncodeDecode<UInt16>(eType, ref m_indexNation);
		}
	}
	
	//==================================================================================================
	//	# 이적시장 선수 등록
	//==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_REGIST : netPacketBase
    {
        /// <summary>
        /// The packet id is a compile-time constant cast from PACKET_TYPE, and GetPacketType only
        /// returns it. The class and its enum entry must stay paired.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_REGIST;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        // 라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;

        //----------------------------------
		// 플레이어 아이디
		//----------------------------------
        public Int64 m_serialPlayer;

        //----------------------------------
        // 입찰 시작 금액(BP단위)
        //----------------------------------
        public Int64 m_n64BettingMoney;

        //---------------------------------
        // 즉시 구매 금액(BP단위)
        //---------------------------------
        public Int64 m_n64BuyOutMoney;

        /// <summary>
        /// Static factory with no parameters that returns a default instance as the base packet
        /// type. Every packet class below repeats this shape.
        /// </summary>
        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_REGIST();
        }

        /// <summary>
        /// Four 64-bit values in a fixed order: route key, player serial, starting bid and buy-out
        /// price.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialPlayer);
            // Both prices are encoded as they are. This method does not compare the starting bid
            // with the buy-out price.
            netBuffer.EncodeDecode<Int64>(type, ref m_n64BettingMoney);
            netBuffer.EncodeDecode<Int64>(type, ref m_n64BuyOutMoney);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_REGIST : netPacketBase
    {
        /// <summary>
        /// Response counterpart to the registration request above. It differs from it only by its
        /// PACKET_TYPE entry and its fields.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_REGIST;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;

        //---------------------------------
        //차감된 캐쉬
        //---------------------------------
        public int m_nUseCash;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_REGIST();
        }

        /// <summary>
        /// The error code comes first, then the deducted cash as a 32-bit int, unlike the 64-bit
        /// amounts in the request.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<int>(type, ref m_nUseCash);
        }
    }

    //==================================================================================================
    //	# 역경매 입찰
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_OFFER : netPacketBase
    {
        /// <summary>
        /// Packet id for a bid on a market entry, taken from its own PACKET_TYPE entry.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_OFFER;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;

        //----------------------------------
        //대상 플레이어 아이디
        //----------------------------------
        public Int64 m_serialMarketPlayer;

        //----------------------------------
        //입찰금액(BP단위)
        //----------------------------------
        public Int64 m_n64BettingMoney;

        //---------------------------------
        //즉시 구매 금액(BP단위)
        //---------------------------------
        public Int64 m_n64BuyOutMoney;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_OFFER();
        }

        /// <summary>
        /// Same four-Int64 layout as the registration request. Here the second value is the market
        /// entry serial, not the owned player serial, so the two packets' second fields hold
        /// different kinds of id.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
            netBuffer.EncodeDecode<Int64>(type, ref m_n64BettingMoney);
            // The buy-out amount is the last value, placed exactly as in the registration request.
            netBuffer.EncodeDecode<Int64>(type, ref m_n64BuyOutMoney);
        }
    }

    /// <summary>
    /// Bid result sent back after an offer. It carries the current bidders and the closing time.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RS_OFFER : netPacketBase
    {
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_OFFER;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //----------------------------------
        //입찰한 팀리스트(최대 3팀)
        //---------------------------------
        public packetVector m_vecBettingTeam = new packetVector("T_stTrade_BettingTeam");
        
        //----------------------------------
        //마감일시
        //---------------------------------
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();

        /// <summary>
        /// The vector and the date object are created in field initializers, so neither is null on
        /// a freshly allocated instance before decoding.
        /// </summary>
        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_OFFER();
        }
        
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            // The betting-team vector has variable length and sits between the error code and the
            // end time, so the end time's offset depends on how many teams were encoded.
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecBettingTeam);
            // The end time is a T_MINIDATETIME, which is encoded through its own type as the
            // generic argument.
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateEnd);
        }
    }

    //==================================================================================================
    //	# 이적시장 선수 등록 취소
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL : netPacketBase
    {
        /// <summary>
        /// Packet id for withdrawing a registered player from the market.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //---------------------------------
        //플레이어 아이디
        //---------------------------------
        public Int64 m_serialPlayer;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL();
        }

        /// <summary>
        /// Only the route key and a player serial are sent. The serial field has the same name and
        /// type as in the registration request, not the market serial used by bids.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialPlayer);
        }
    }

    /// <summary>
    /// Response to the cancel request.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL : netPacketBase
    {
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_REGIST_CANCEL;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL();
        }

        /// <summary>
        /// Carries only an error code, so success or failure is the entire result.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }

    //==================================================================================================
    //	# 이적 시장 선수 리스트
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_LIST : netPacketBase
    {
        /// <summary>
        /// Paged market listing request with a filter.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_LIST;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //----------------------------------
        //필터 구조체
        //----------------------------------
        public T_stTradeMarket_ListFilter m_stFilter = new T_stTradeMarket_ListFilter();
        
        //----------------------------------
        //페이지 번호
        //----------------------------------
        public int m_nPageNum;
        
        //----------------------------------
        //페이지 사이즈
        //----------------------------------
        public int m_nPageSize;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_LIST();
        }

        /// <summary>
        /// The filter structure is encoded between the route key and the paging ints. Its own
        /// encoded size decides where the page number and size fall in the buffer.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_stTradeMarket_ListFilter>(type, ref m_stFilter);
            // The page number and size are plain ints, and no bounds are checked here. Zero or
            // negative values travel unchanged.
            netBuffer.EncodeDecode<int>(type, ref m_nPageNum);
            netBuffer.EncodeDecode<int>(type, ref m_nPageSize);
        }
    }

    /// <summary>
    /// Listing response that holds one page of players plus paging counters.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RS_LIST : netPacketBase
    {
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_LIST;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //----------------------------------
        //선수 리스트
        //----------------------------------
        public packetVector m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList");
        
        //----------------------------------
        // 최대 페이지
        //----------------------------------
        public int m_nMaxPageNum;
        
        //----------------------------------
        //패킷단위 토탈 수
        //----------------------------------
        public int m_nTotalPacketCount;
        
        //----------------------------------
        //패킷단위 현재 번호
        //----------------------------------
        public int m_nPacketNum;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_LIST();
        }

        /// <summary>
        /// Error code, then the player vector, then three ints for maximum page, total packet count
        /// and current packet number.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            // The counters come after this variable-length vector, so they are only reached once
            // every element has been decoded.
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
            netBuffer.EncodeDecode<int>(type, ref m_nMaxPageNum);
            netBuffer.EncodeDecode<int>(type, ref m_nTotalPacketCount);
            // The current packet number is the last int, after the total packet count. The two are
            // separate values, and nothing here checks that one is within the other.
            netBuffer.EncodeDecode<int>(type, ref m_nPacketNum);
        }
    }

    //==================================================================================================
    //	# 이적 시장 나의 등록 리스트
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_LIST_REGIST : netPacketBase
    {
        /// <summary>
        /// The request holds only the route key, with no filter or paging fields.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_LIST_REGIST;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_LIST_REGIST();
        }

        /// <summary>
        /// A single Int64 is the whole request body.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_LIST_REGIST : netPacketBase
    {
        /// <summary>
        /// Response listing the sender's own registrations.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_LIST_REGIST;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //----------------------------------
        //선수 구조체 리스르
        //----------------------------------
        public packetVector m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList_MyReg");

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_LIST_REGIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            // Elements are typed T_stTradeMarket_PlayerList_MyReg, not the
            // T_stTradeMarket_PlayerList used by the general listing. The two responses cannot be
            // decoded with each other's element type.
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
        }
    }

    //==================================================================================================
    //	# 이적시장 관심 선수 등록
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST : netPacketBase
    {
        /// <summary>
        /// Packet id for adding a market entry to the wish list.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //----------------------------------
        //대상 플레이어 식별자
        //----------------------------------
        public Int64 m_serialMarketPlayer;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST();
        }

        /// <summary>
        /// Route key, then the market entry serial, the same pair used by the detail and wish-list
        /// cancel requests.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST : netPacketBase
    {
        /// <summary>
        /// Response to adding a wish-list entry.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is the whole response body.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }

    //==================================================================================================
    //	# 이적시장 관심 선수 리스트
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST : netPacketBase
    {
        /// <summary>
        /// Wish-list fetch request, keyed only by the route key.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // A single route key is the entire request.
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST : netPacketBase
    {
        /// <summary>
        /// Wish-list response.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_LIST;
        public override int GetPacketType() { return ms_PID; }
        
        //---------------------------------
        //에러코드
        //----------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //----------------------------------
        //선수리스트
        //----------------------------------
        public packetVector m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList");
      
        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST();
        }
        
        /// <summary>
        /// Reuses the element type T_stTradeMarket_PlayerList, shared with the general listing and
        /// the list-info refresh, so all three decode player entries the same way.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
        }
    }

    //==================================================================================================
    //	# 시장 리스트 상세(버튼으로 리스트 돌릴때 사용)
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO : netPacketBase
    {
        /// <summary>
        /// Detail request for one market entry.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_PLAYER_INFO;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //----------------------------------
        //대상 선수 식별자
        //----------------------------------
        public Int64 m_serialMarketPlayer;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO();
        }

        /// <summary>
        /// Same route-key and market-serial layout as the wish-list registration request.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
        }
    }

    /// <summary>
    /// Detail response: bidders, wish state, closing time and finished state.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RS_PLAYER_INFO : netPacketBase
    {
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_PLAYER_INFO;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //에러코드
        //---------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //----------------------------------
        //입찰 리스트
        //----------------------------------
        public packetVector m_vecBettingTeam = new packetVector("T_stTrade_BettingTeam");
        
        //----------------------------------
        //관심선수 여부
        //---------------------------------
        public byte m_isWish;
        
        //----------------------------------
        //종료일시
        //---------------------------------
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();
        
        //----------------------------------
        //선수 매매 종료여부
        //--------------------------------
        public byte m_isFinished;
        /// <summary>
        /// The factory returns an instance whose vector and date already exist, so decoding has
        /// objects to fill.
        /// </summary>
        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_PLAYER_INFO();
        }
        
        /// <summary>
        /// Five fields in order: error code, betting teams, wish flag, end time, finished flag.
        /// Both flags are single bytes, not bools.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecBettingTeam);
            // The wish byte sits between the variable-length vector and the date, so its offset
            // depends on the vector's length.
            netBuffer.EncodeDecode<byte>(type, ref m_isWish);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateEnd);
            // The finished flag is the final byte of the packet.
            netBuffer.EncodeDecode<byte>(type, ref m_isFinished);
        }
    }

    //==================================================================================================
    //	# 시장 리스트 갱신(입찰 후 긴급 갱신 용도 : 상세리스트용)
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_LIST_INFO : netPacketBase
    {
        /// <summary>
        /// Refresh request for specific entries of the detailed list.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_LIST_INFO;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //---------------------------------
        //마켓 선수 식별자 리스트
        //---------------------------------
        public string m_XmlPlayerList = "";

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_LIST_INFO();
        }

        /// <summary>
        /// The route key is followed by a single string that carries the entry ids.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            // The ids travel as one string, not a packetVector. This class does not parse or check
            // its content.
            netBuffer.EncodeDecode<string>(type, ref m_XmlPlayerList);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_LIST_INFO : netPacketBase
    {
        /// <summary>
        /// Refresh response that returns the same element type as the general listing.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_LIST_INFO;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //-------------------------------
        public ERRORCODE_PACKET m_eErrorCode;
        
        //-------------------------------
        //선수 리스트
        //-------------------------------
        public packetVector m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList");

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_LIST_INFO();
        }

        /// <summary>
        /// Error code, then the player vector, with no paging counters, unlike the general listing
        /// response.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
        }
    }
    
    //==================================================================================================
    //	# 이적시장 관심선수 삭제
    //==================================================================================================
    public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL : netPacketBase
    {
        /// <summary>
        /// Packet id for removing a wish-list entry.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL;
        public override int GetPacketType() { return ms_PID; }
        
        //----------------------------------
        //라우팅 키
        //----------------------------------
        public Int64 m_keyRoute;
        
        //----------------------------------
        //대상 선수 식별자
        //----------------------------------
        public Int64 m_serialMarketPlayer;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL();
        }

        /// <summary>
        /// Same two-field layout as the wish-list registration request. The packet id alone tells
        /// add and remove apart.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
        }
    }

    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL : netPacketBase
    {
        /// <summary>
        /// Response to removing a wish-list entry.
        /// </summary>
        public const int ms_PID = (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL;
        public override int GetPacketType() { return ms_PID; }

        //----------------------------------
        //에러코드
        //-------------------------------
        public ERRORCODE_PACKET m_eErrorCode;

        public static netPacketBase Allocator()
        {
            return new CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is the entire body, as in the add response.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
        }
    }

	//==================================================================================================
	//	# 실시간 랭킹 이벤트 정보
	//==================================================================================================
	public class CPT_REALEVENT_UB_RQ_LIST : netPacketBase
	{
		/// <summary>
		/// Request for the real-time ranking event list.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_REALEVENT_UB_RQ_LIST;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public Int64	m_keyRoute; 
		public Int64	m_serialTeam; 
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_REALEVENT_UB_RQ_LIST(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			// The team serial follows the route key. Both are 64-bit.
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			//=====================================================================
		}
	}

	//==================================================================================================
	//	# 실시간 랭킹 이벤트 정보 리스트 리스폰스
	//==================================================================================================
	public class CPT_REALEVENT_UB_RS_LIST : netPacketBase
	{
		/// <summary>
		/// Event list response.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_REALEVENT_UB_RS_LIST;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public Int64 				m_keyRoute; 
		/// <summary>
		/// Unlike the trade responses, this packet encodes the route key before the error code.
		/// </summary>
		public ERRORCODE_PACKET 	m_eErrorCode; 
		/// <summary>
		/// The team serial is encoded after the error code, so a decoder reads it only after the
		/// route key and the result.
		/// </summary>
		public Int64 				m_serialTeam; 
		/// <summary>
		/// Event information vector, whose elements are typed T_stRealEventInfo.
		/// </summary>
		public packetVector 		m_vecInfo = new packetVector("T_stRealEventInfo"); 
		/// <summary>
		/// Talker vector, whose elements are typed T_stRealEventTalker. It is encoded after the
		/// info vector.
		/// </summary>
		public packetVector 		m_vecTalker = new packetVector("T_stRealEventTalker"); 
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_REALEVENT_UB_RS_LIST(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecInfo);
			// Both vectors have variable length and are back to back, so the talker vector's
			// offset depends on how many info entries came first.
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecTalker);
			//=====================================================================
		}
	}
	
	//==================================================================================================
	//	# 실시간 랭킹 이벤트 정보/질문
	//==================================================================================================
	public class CPT_REALEVENT_UB_RQ_ANSWER : netPacketBase
	{
		/// <summary>
		/// Answer submission for a ranking event.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_REALEVENT_UB_RQ_ANSWER;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public Int64 	m_keyRoute; 
		public Int64 	m_serialRealEvent; 
		public Int64 	m_serialTeam; 
		/// <summary>
		/// The event step and the answer number are single bytes, so each ranges from 0 to 255.
		/// </summary>
		public byte 	m_byEventStep; 
		public byte 	m_byAnswerNumber; 
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_REALEVENT_UB_RQ_ANSWER(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialRealEvent);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<byte>(type, ref m_byEventStep);
			// The answer number closes the request. The response repeats these same four
			// identifying fields after its error code.
			netBuffer.EncodeDecode<byte>(type, ref m_byAnswerNumber);
			//=====================================================================
		}
	}
	//==================================================================================================
	//	# 실시간 랭킹 이벤트 정보/질문
	//==================================================================================================
	public class CPT_REALEVENT_UB_RS_ANSWER : netPacketBase
	{
		/// <summary>
		/// Answer result packet.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_REALEVENT_UB_RS_ANSWER;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public Int64  				m_keyRoute; 
		public ERRORCODE_PACKET 	m_eErrorCode; 
		public Int64 				m_serialRealEvent; 
		public Int64 				m_serialTeam; 
		public byte 				m_byEventStep; 
		public byte 				m_byAnswerNumber; 
		/// <summary>
		/// The remaining fund is a 64-bit value encoded after the echoed step and answer.
		/// </summary>
		public Int64 				m_n64RemainFund; 
		/// <summary>
		/// The reward string defaults to an empty XML root element, so a default response carries a
		/// well-formed document and not an empty string.
		/// </summary>
		public string 				m_xmlReward = "<root/>"; 
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_REALEVENT_UB_RS_ANSWER(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialRealEvent);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<byte>(type, ref m_byEventStep);
			netBuffer.EncodeDecode<byte>(type, ref m_byAnswerNumber);
			netBuffer.EncodeDecode<Int64>(type, ref m_n64RemainFund);
			// The reward string is the last field, after all the fixed-size values.
			netBuffer.EncodeDecode<string>(type, ref m_xmlReward);
			//=====================================================================
		}
	}

	//================================================================
	//	Push 디바이스 ID 등록
	//================================================================
	public class CPT_PUSH_UP_RQ_REG_DIVICEID : netPacketBase
	{
		/// <summary>
		/// Push device registration request.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_PUSH_UP_RQ_REG_DIVICEID;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public Int64  m_keyRoute; 
		public Int64  m_serialTeam; 
		public string m_strDeviceType = ""; 
		/// <summary>
		/// The device type and id are variable-length strings that start empty.
		/// </summary>
		public string m_strDeviceId = ""; 
		/// <summary>
		/// The enable flag is a byte, not a bool.
		/// </summary>
		public byte   m_byIsEnable;
		/// <summary>
		/// The language code is an unsigned 16-bit value encoded last.
		/// </summary>
		public UInt16 m_usLangagueCode;
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_PUSH_UP_RQ_REG_DIVICEID (); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceType);
			netBuffer.EncodeDecode<string>(type, ref m_strDeviceId);
			netBuffer.EncodeDecode<byte>(type, ref m_byIsEnable);
			// Six fields in order: route key, team serial, device type, device id, enable flag,
			// language code.
			netBuffer.EncodeDecode<UInt16>(type, ref m_usLangagueCode);
			//=====================================================================
		}
	}
	
	//================================================================
	//	Push 디바이스 ID 등록
	//================================================================
	public class CPT_PUSH_UP_RS_REG_DIVICEID : netPacketBase
	{
		/// <summary>
		/// Push registration response.
		/// </summary>
		public const int ms_PID = (int)PACKET_TYPE.EPT_PUSH_UP_RS_REG_DIVICEID;
		public override int GetPacketType() { return ms_PID; }
		
		//=========================================================================
		// 변수를 선언하세요.
		//-------------------------------------------------------------------------
		public ERRORCODE_PACKET 	m_eErrorCode; 
		/// <summary>
		/// The route key follows the error code here, the reverse of the ranking event responses,
		/// so the two layouts cannot share a common prefix.
		/// </summary>
		public Int64 				m_keyRoute; 
		/// <summary>
		/// The push status enum is encoded with its own type as the generic argument, as
		/// ERRORCODE_PACKET is.
		/// </summary>
		public eSatatusPushInfo	m_eSatatusPushInfo; 
		//=========================================================================

		public static netPacketBase Allocator() { return new CPT_PUSH_UP_RS_REG_DIVICEID (); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			//=====================================================================
			// 인코딩할 변수를 적으세요.
			//=====================================================================
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<eSatatusPushInfo>(type, ref m_eSatatusPushInfo);
			//=====================================================================
		}
	}
	
	//=============================================================================================
	//	# 팀 문장 
	//	-툴 셀 이름 : TeamColor.xls -> XML시트명 : teamcolor.xml/TeamColor, STbTeamColor
	//=============================================================================================
	public class hdTeamColor : IBaseData
	{
		/// <summary>
		/// Table rows use an IBaseData factory instead of the packet base type.
		/// </summary>
		public static IBaseData Allocator() { return new hdTeamColor(); }
		/// <summary>
		/// Reports which table this row belongs to. The constructor stores the value.
		/// </summary>
		public static TTYPE GetTalbeType() { return TTYPE.eData_TeamColor; }
		//=========================================================================================
		public ushort m_usType;
		public string m_strName = "";
		public string m_strGrade = "";
		public byte m_byNumPlayer;
		public ushort m_wYear;
		/// <summary>
		/// The ability and amount vectors are both built with element type BYTE. They are separate
		/// vectors, and nothing here keeps their lengths equal.
		/// </summary>
		public packetVector m_vecEffectAbil = new packetVector("BYTE");
		public packetVector m_vecEffectAmount = new packetVector("BYTE");
		public string m_strDescription = "";
		public byte m_byIsUsing;
		
		/// <summary>
		/// The four link fields are created in the constructor and are left out of EncodeDecode, so
		/// the buffer does not carry them.
		/// </summary>
		public CLinkData m_linkNation;
		public CLinkData m_linkLicensePlayer;
		public CLinkData m_linkClub;
		public CLinkData m_linkScoutRegionGroup;
        
		/// <summary>
		/// A list of ints that EncodeDecode does not touch, so a decoded row leaves it empty.
		/// </summary>
		public List<int> m_tmpListPlayerOriginalIndex = new List<int>();
		//=========================================================================================

		public hdTeamColor()
		{
			// Stores the table kind, cast from TTYPE to ushort, in the inherited m_eTable field.
			m_eTable = (ushort)GetTalbeType();
						
			// Each link is given this row and a string equal to the field's own name. Renaming the
			// field without changing the string leaves the two different.
			m_linkNation = new CLinkData(this, "m_linkNation");
			m_linkLicensePlayer = new CLinkData(this, "m_linkLicensePlayer");
			m_linkClub= new CLinkData(this, "m_linkClub");
			m_linkScoutRegionGroup = new CLinkData(this, "m_linkScoutRegionGroup");
		}
		
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// The base class fields are processed first, so the row's own fields always follow
			// them in the buffer.
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode<ushort>(type, ref m_usType);
			buffer.EncodeDecode<string>(type, ref m_strName);
			buffer.EncodeDecode<string>(type, ref m_strGrade);
			buffer.EncodeDecode<byte>(type, ref m_byNumPlayer);
			buffer.EncodeDecode<ushort>(type, ref m_wYear);
			// The two BYTE vectors are encoded back to back, ability first, so each one's length
			// decides where the next field begins.
			buffer.EncodeDecode<packetVector>(type, ref m_vecEffectAbil);
			buffer.EncodeDecode<packetVector>(type, ref m_vecEffectAmount);
			buffer.EncodeDecode<string>(type, ref m_strDescription);
			// The usage flag is the row's final byte, after the description string.
			buffer.EncodeDecode<byte>(type, ref m_byIsUsing);
		}
	};
	
	//=============================================================================================
	//	# 아이템 정보 구조체
	// - 툴 셀 이름 : Item.xls -> XML시트명 : item.xml/Item, STbItem
	//=============================================================================================
	public class hdItem : IBaseData
	{
		/// <summary>
		/// Factory for item rows.
		/// </summary>
		public static IBaseData Allocator() { return new hdItem(); }
		public static TTYPE GetTalbeType() { return TTYPE.eData_Item; }
		//=========================================================================================
		public string m_strItemName = "";						// 아이템 명
		public string m_strIcon = "";							// 아이콘 이미지 이름
		public string m_strDesc = "";							// 설명
		public eItemType m_eItemType;					// 아이템 종류 ItemTable.h 참조
		public int m_nParam1;							// 타입별 사용 변수 1
		public int m_nParam2;							// 타입별 사용 변수 2
		public int m_nParam3;							// 타입별 사용 변수 3
		public ushort m_usMaxBundleCount;				// 최대 번들링 갯수
		public int m_nDisplayOrder;						// 표시 순서(스카우팅)
		public ushort m_usLoadingGroup;					// 사전 로딩 그룹(해당 인덱스가 포함되어 있으면 로딩한다.) 보통은 해당 아이템과 같은 그룹의 인덱스
		/// <summary>
		/// The slot vector's elements are typed INT.
		/// </summary>
		public packetVector m_vecSlot = new packetVector("INT");

		/// <summary>
		/// The link fields here are likewise excluded from EncodeDecode.
		/// </summary>
		public CLinkData m_linkInvenCategory;			// Item
		public CLinkData m_linkEffect;					// Effect
		//=========================================================================================

		public hdItem()
		{
			// Stores the item table kind in the inherited table field before the links are built.
			m_eTable = (ushort)GetTalbeType();
			
			m_linkInvenCategory = new CLinkData(this, "m_linkInvenCategory");
			m_linkEffect = new CLinkData(this, "m_linkEffect");
		}
		
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			// The encoding order differs from the declaration order. Name, type, the three params,
			// bundle count and display order come before icon and description, so the wire layout
			// follows this method and not the field list.
			buffer.EncodeDecode<string>(type, ref m_strItemName);
			// The item type enum is encoded directly after the name, using its own type as the
			// generic argument.
			buffer.EncodeDecode<eItemType>(type, ref m_eItemType);
			buffer.EncodeDecode<int>(type, ref m_nParam1);
			buffer.EncodeDecode<int>(type, ref m_nParam2);
			buffer.EncodeDecode<int>(type, ref m_nParam3);
			buffer.EncodeDecode<ushort>(type, ref m_usMaxBundleCount);
			buffer.EncodeDecode<int>(type, ref m_nDisplayOrder);
			// The icon and then the description are read here, after the display order, even
			// though they are declared second and third.
			buffer.EncodeDecode<string>(type, ref m_strIcon);
			buffer.EncodeDecode<string>(type, ref m_strDesc);
			buffer.EncodeDecode<ushort>(type, ref m_usLoadingGroup);
			// The slot vector is the last field of the item row.
			buffer.EncodeDecode<packetVector>(type, ref m_vecSlot);
		}
	};
	
	//=============================================================================================
	//	# 아이템 분류 테이블(인벤토리 혹은 상점 메뉴가 전환될때 필요)
	//	- 툴 셀 이름 : Item.xls -> XML시트명 : item.xml/ItemInvenCateogry, STbItem_InvenCategory
	//=============================================================================================
	public class hdItemInvenCategory : IBaseData
	{
		/// <summary>
		/// Factory for inventory category rows.
		/// </summary>
		public static IBaseData Allocator() { return new hdItemInvenCategory (); }
		
		public static TTYPE GetTalbeType() { return TTYPE.eData_Item_InvenCategory; }
		//=========================================================================================
		public string m_strCategoryName = "";

		/// <summary>
		/// The link to this category's items is built in the constructor and is not encoded.
		/// </summary>
		public CLinkData m_linkItems;
		//=========================================================================================

		
		public hdItemInvenCategory()
		{
			m_eTable = (ushort)GetTalbeType();
			
			// The link receives this row and the field's own name as a string, as in the other
			// table rows.
			m_linkItems = new CLinkData(this, "m_linkItems");
		}
		
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			// Base fields first, as in the other two rows.
			base.EncodeDecode(type, ref buffer);

			// The category name is the only field this row adds to the buffer.
			buffer.EncodeDecode<string>(type, ref m_strCategoryName);
		}
	};
}
