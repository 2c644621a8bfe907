/*
 * Declares request and response packets for the wishlist, single-player lookups and list lookups.
 * Each is a netPacketBase subclass with a PACKET_TYPE id, a static Allocator and one EncodeDecode
 * that serves both directions. Requests identify themselves with m_keyRoute and, where one player
 * is targeted, m_serialMarketPlayer. Every response starts with the error code. Results come back
 * either as packetVector lists built with a named element type or as fixed structs. In each class,
 * the sequence of EncodeDecode calls fixes the wire layout.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    /// Carries only the error code, so the receiver learns success or failure but gets no other
    /// data.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST; }

        public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
    };

    /// <summary>
    /// The request holds nothing but the route key; no filter or paging fields are sent.
    /// </summary>
    public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST : netPacketBase
    {
        public long m_keyRoute;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST; }

        public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_LIST(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
		}
    }

    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Uses the same element type name as m_vecPlayerList in the list info response, so both
        /// responses share one player-list layout.
        /// </summary>
        public packetVector m_vecPlayerList = new packetVector ("T_stTradeMarket_PlayerList");


        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_LIST; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			// The error code precedes the list. A reader that takes the vector first would read
			// misaligned data.
			netBuffer.EncodeDecode(type, ref m_vecPlayerList);
		}
    }

	public class CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Identifies one market player. The wishlist cancel request and the real-time info request
        /// use the same pair of fields.
        /// </summary>
        public long m_serialMarketPlayer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_PLAYER_INFO; }

        public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialMarketPlayer);
		}
    }
    
    public class CPT_TRADE_MARKET_UB_RS_PLAYER_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecBettingTeam = new packetVector("T_stTrade_BettingTeam");
        /// <summary>
        /// A byte flag rather than a bool. It is encoded after the betting team list and before the
        /// end date.
        /// </summary>
        public byte m_isWish;
        /// <summary>
        /// Created up front so that a freshly allocated packet already holds an instance to pass by
        /// ref during encoding.
        /// </summary>
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();
        public byte m_isFinished;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_PLAYER_INFO; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RS_PLAYER_INFO(); }

		/// <summary>
		/// The order is error code, team list, wish flag, end date, then finished flag. Changing it
		/// on only one side breaks decoding on the other.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecBettingTeam);
			netBuffer.EncodeDecode(type, ref m_isWish);
			netBuffer.EncodeDecode(type, ref m_dateEnd);
			netBuffer.EncodeDecode(type, ref m_isFinished);
		}
    };


	public class CPT_TRADE_MARKET_UB_RQ_LIST_INFO : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// The player list is sent as XML text. It defaults to an empty string rather than an empty
        /// root element.
        /// </summary>
        public string m_XmlPlayerList = string.Empty;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_LIST_INFO; }

        public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RQ_LIST_INFO(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_XmlPlayerList);
		}
    };

    public class CPT_TRADE_MARKET_UB_RS_LIST_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public packetVector m_vecPlayerList = new packetVector ("T_stTradeMarket_PlayerList");

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_LIST_INFO; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RS_LIST_INFO(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecPlayerList);
		}
    };

    public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialMarketPlayer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_CANCEL(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialMarketPlayer);
		}
    }

    public class CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
    }

    /// <summary>
    /// Has the same field layout as CPT_TRADE_MARKET_UB_RQ_PLAYER_INFO but its own PACKET_TYPE id.
    /// The two are told apart only by that id.
    /// </summary>
    public class CPT_TRADE_MARKET_UA_RQ_PLAYER_INFO_RT : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialMarketPlayer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UA_RQ_PLAYER_INFO_RT; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UA_RQ_PLAYER_INFO_RT(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialMarketPlayer);
		}
    }

    public class CPT_TRADE_MARKET_UA_RS_PLAYER_INFO_RT : netPacketBase
    {
        /// <summary>
        /// Unlike the other trade market responses here, this one carries m_keyRoute and
        /// m_serialMarketPlayer alongside the error code. It returns a single goods struct instead
        /// of a list.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialMarketPlayer;
        /// <summary>
        /// Instantiated at construction so that encoding a new packet has an object to pass by ref.
        /// </summary>
        public T_stTradeMarket_GoodsInfo m_infoGoods = new T_stTradeMarket_GoodsInfo();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRADE_MARKET_UA_RS_PLAYER_INFO_RT; }

		public static netPacketBase Allocator() { return new CPT_TRADE_MARKET_UA_RS_PLAYER_INFO_RT(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialMarketPlayer);
			netBuffer.EncodeDecode(type, ref m_infoGoods);
		}
    }
}
