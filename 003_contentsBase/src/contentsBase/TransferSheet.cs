/*
 * Defines the wire records for scouting auctions, free-agent bidding, the trade market, skills and
 * sponsor missions. Each is a netCustomBase subclass whose EncodeDecode override hands its fields,
 * one call at a time, to a utilEncodeDecodeBuffer, with eType selecting the direction of the pass.
 * Nested records go through the same buffer call, either as a child object or a packetVector. A
 * goods record carries its betting teams, and a scout player carries its goods record and skills.
 * Two classes extend others by running the base pass first and then appending their own fields.
 * Static Allocator methods return a fresh default instance typed as object, and a packetVector is
 * built with its element class's m_constStructName.
 */
using System;
using utilCommon;
using contentsBase;

namespace contentsBase
{
    /// <summary>
    /// One bidding team's entry in a scout auction. Apart from the leading m_serialGoods, it has
    /// the same fields in the same order as T_stTrade_BettingTeam.
    /// </summary>
    public class T_stScout_AuctionBettingTeam : netCustomBase
    {
        /// <summary>
        /// Name text that T_stScout_GoodsInfo passes when it constructs m_vecBettingTeam. Changing
        /// this string changes what that vector is built with.
        /// </summary>
        public const string m_constStructName = "T_stScout_AuctionBettingTeam";

        /// <summary>
        /// Goes first on the wire and links the team to a goods item. long is the same type as the
        /// Int64 used for T_stScout_GoodsInfo.m_serialGoods.
        /// </summary>
        public long m_serialGoods = 0;
        public long m_serialBettingTeam = 0;
        public string m_strBettingTeamName = string.Empty;
        public byte m_byTeamLevel = 0;
        public UInt16 m_indexNation = 0;
        public UInt16 m_indexEmblem = 0;
        public long	m_n64BettingMoney = 0;
        public string m_strManagerName = string.Empty;
        /// <summary>
        /// Starts at eSns_Invalid, so an instance from Allocator that is never decoded carries that
        /// value.
        /// </summary>
        public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
        public string m_strSnsUnique = string.Empty;

        /// <summary>
        /// Returns a new default instance as object. Every field keeps its initializer until
        /// EncodeDecode fills it.
        /// </summary>
        static public object Allocator()
        {
            return new T_stScout_AuctionBettingTeam();
        }

        /// <summary>
        /// Passes the ten fields in declaration order. The sequence of calls is the layout, so
        /// inserting, removing or retyping a field moves every later field, and both ends must
        /// change together.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialGoods);
            netBuffer.EncodeDecode(eType, ref m_serialBettingTeam);
            netBuffer.EncodeDecode(eType, ref m_strBettingTeamName);
            netBuffer.EncodeDecode(eType, ref m_byTeamLevel);
            netBuffer.EncodeDecode(eType, ref m_indexNation);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode(eType, ref m_n64BettingMoney);
            netBuffer.EncodeDecode(eType, ref m_strManagerName);
            netBuffer.EncodeDecode(eType, ref m_eSnsVender);
            netBuffer.EncodeDecode(eType, ref m_strSnsUnique);
        }
    };

    /// <summary>
    /// Auction state for one scouted player's goods: auction and goods serials, betting end time,
    /// finished flag, top bid and the list of bidding teams.
    /// </summary>
    public class T_stScout_GoodsInfo : netCustomBase
    {
        public const string m_constStructName = "T_stScout_GoodsInfo";

        /// <summary>
        /// Declared UInt32, narrower than the Int64 goods serial. Overload resolution sends each
        /// field to the buffer overload for its declared type.
        /// </summary>
        public UInt32			m_serialAuction = 0;
        public Int64			m_serialGoods = 0;
        public T_MINIDATETIME	m_dateEndBetting = new T_MINIDATETIME();
        public byte				m_byIsFinishedBetting = 0;
        public Int64			m_n64MaxBettingMoney = 0;
        /// <summary>
        /// Element type is T_stScout_AuctionBettingTeam, named through that class's constant.
        /// </summary>
        public packetVector		m_vecBettingTeam = new packetVector(T_stScout_AuctionBettingTeam.m_constStructName);

        static public object Allocator()
        {
            return new T_stScout_GoodsInfo();
        }

        /// <summary>
        /// Wire order differs from declaration order here: the finished flag is encoded before the
        /// end date. Reordering these calls to match the field list would change the layout.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialAuction);
            netBuffer.EncodeDecode(eType, ref m_serialGoods);
            netBuffer.EncodeDecode(eType, ref m_byIsFinishedBetting);
            netBuffer.EncodeDecode(eType, ref m_dateEndBetting);
            netBuffer.EncodeDecode(eType, ref m_n64MaxBettingMoney);        
            // The betting-team vector goes last, so its entries follow all the fixed-size fields
            // and the date.
            netBuffer.EncodeDecode(eType, ref m_vecBettingTeam);
        }
    }

    /// <summary>
    /// Basic view of a scouted player: identity, age, nation, average ability, cost, where and when
    /// found, one byte per pitch position, the auction goods record and the skill list.
    /// T_stScout_PlayerAbil extends it.
    /// </summary>
    public class T_stScout_PlayerBasic : netCustomBase
    {
        public const string m_constStructName = "T_stScout_PlayerBasic";
        
        public Int64					m_serialScoutPlayer				= 0;
        public UInt16					m_indexLicensePlayer			= 0;
        public string					m_strPlayerName					= string.Empty;
        public UInt16					m_indexImg						= 0;
        public byte						m_byAge							= 0;
        public UInt16					m_indexNation					= 0;
        public UInt16					m_usRequireInfomation			= 0;
        public float					m_fAvgAbil						= 0.0f;
		/// <summary>
		/// Fields from m_n64CostPrice through m_usYear are encoded straight after the average
		/// ability, in declaration order.
		/// </summary>
		public Int64					m_n64CostPrice					= 0;
		public UInt16					m_indexScoutRegion				= 0;
		public T_MINIDATETIME			m_dateFound						= new T_MINIDATETIME();
		public UInt16					m_usYear						= 0;
        /// <summary>
        /// T_stPlayerSkill list, declared before the position bytes but encoded at the very end of
        /// this class's pass.
        /// </summary>
        public packetVector			    m_vecPlayerSkill				= new packetVector(T_stPlayerSkill.m_constStructName);
        /// <summary>
        /// Sixteen position bytes, encoded in this declaration order from GK through WFR.
        /// </summary>
        public byte						m_byPos_GK						= 0;
        public byte						m_byPos_DL						= 0;
        public byte						m_byPos_DC						= 0;
        public byte						m_byPos_DR						= 0;
        public byte						m_byPos_WBL						= 0;
        public byte						m_byPos_DMC						= 0;
        public byte						m_byPos_WBR						= 0;
        public byte						m_byPos_ML						= 0;
        public byte						m_byPos_MC						= 0;
        public byte						m_byPos_MR						= 0;
        public byte						m_byPos_AML						= 0;
        public byte						m_byPos_AMC						= 0;
        public byte						m_byPos_AMR						= 0;
        public byte						m_byPos_WFL						= 0;
        public byte						m_byPos_ST						= 0;
        public byte						m_byPos_WFR						= 0;
		/// <summary>
		/// Created in the initializer, so a fresh instance already has a goods object to hand to
		/// the buffer by ref.
		/// </summary>
		public T_stScout_GoodsInfo		m_infoGoods						= new T_stScout_GoodsInfo();

        static public object Allocator()
        {
            return new T_stScout_PlayerBasic();
        }

        /// <summary>
        /// Wire order is scalar identity fields, found date and year, the sixteen position bytes,
        /// the nested goods record, and the skill vector last. T_stScout_PlayerAbil calls this
        /// first, so any change here also moves where its ability bytes sit.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(eType, ref m_indexLicensePlayer);
            netBuffer.EncodeDecode(eType, ref m_strPlayerName);
            netBuffer.EncodeDecode(eType, ref m_indexImg);            
            netBuffer.EncodeDecode(eType, ref m_byAge);            
            netBuffer.EncodeDecode(eType, ref m_indexNation);            
            netBuffer.EncodeDecode(eType, ref m_usRequireInfomation);            
            netBuffer.EncodeDecode(eType, ref m_fAvgAbil);            
            netBuffer.EncodeDecode(eType, ref m_n64CostPrice);
			netBuffer.EncodeDecode(eType, ref m_indexScoutRegion);
			netBuffer.EncodeDecode(eType, ref m_dateFound);
			netBuffer.EncodeDecode(eType, ref m_usYear);
            netBuffer.EncodeDecode(eType, ref m_byPos_GK);
            netBuffer.EncodeDecode(eType, ref m_byPos_DL);
            netBuffer.EncodeDecode(eType, ref m_byPos_DC);
            netBuffer.EncodeDecode(eType, ref m_byPos_DR);
            netBuffer.EncodeDecode(eType, ref m_byPos_WBL);
            netBuffer.EncodeDecode(eType, ref m_byPos_DMC);
            netBuffer.EncodeDecode(eType, ref m_byPos_WBR);
            netBuffer.EncodeDecode(eType, ref m_byPos_ML);
            netBuffer.EncodeDecode(eType, ref m_byPos_MC);
            netBuffer.EncodeDecode(eType, ref m_byPos_MR);
            netBuffer.EncodeDecode(eType, ref m_byPos_AML);
            netBuffer.EncodeDecode(eType, ref m_byPos_AMC);
            netBuffer.EncodeDecode(eType, ref m_byPos_AMR);
            netBuffer.EncodeDecode(eType, ref m_byPos_WFL);
            netBuffer.EncodeDecode(eType, ref m_byPos_ST);
            netBuffer.EncodeDecode(eType, ref m_byPos_WFR);
            // The goods record's whole pass, including its own betting-team vector, is nested
            // inside this player's data before the skill list.
            netBuffer.EncodeDecode(eType, ref m_infoGoods);
            netBuffer.EncodeDecode(eType, ref m_vecPlayerSkill);
        }
    };

    /// <summary>
    /// Scout player with full detail. It carries everything in T_stScout_PlayerBasic plus talent,
    /// attack, defence, physical, mental and goalkeeper ratings, best position, size, foot and
    /// experience.
    /// </summary>
    public class T_stScout_PlayerAbil : T_stScout_PlayerBasic
    {
        /// <summary>
        /// new hides the base constant. T_stScout_PlayerAbil.m_constStructName yields this text,
        /// while T_stScout_PlayerBasic keeps its own.
        /// </summary>
        public new const string m_constStructName = "T_stScout_PlayerAbil";

        public byte						m_byAb_tal_Adaptable			= 0;
        public byte						m_byAb_tal_Hardworking			= 0;
        public byte						m_byAb_tal_Technical			= 0;
        public byte						m_byAb_tal_Physical				= 0;
        public byte						m_byAb_tal_Mental				= 0;
        public byte						m_byAb_tal_InjuryFrequency		= 0;
        public byte						m_byAb_tal_Genius				= 0;

        public byte						m_byAb_att_Pass					= 0;
        public byte						m_byAb_att_Cross				= 0;
        public byte						m_byAb_att_Shoot				= 0;
        public byte						m_byAb_att_OffTheBall			= 0;
        public byte						m_byAb_att_Dribble				= 0;
        public byte						m_byAb_att_Touch				= 0;

        public byte						m_byAb_def_Pressure				= 0;
        public byte						m_byAb_def_Marking				= 0;
        public byte						m_byAb_def_Positioning			= 0;
        public byte						m_byAb_def_Tackle				= 0;
        public byte						m_byAb_def_Intercept			= 0;
        public byte						m_byAb_def_Concentration		= 0;

        public byte						m_byAb_phy_Speed				= 0;
        public byte						m_byAb_phy_Accel				= 0;
        public byte						m_byAb_phy_Agility				= 0;
        public byte						m_byAb_phy_Balance				= 0;
        public byte						m_byAb_phy_Stamina				= 0;
        public byte						m_byAb_phy_Jump					= 0;

        public byte						m_byAb_men_Creativity			= 0;
        public byte						m_byAb_men_Vision				= 0;
        public byte						m_byAb_men_Determination		= 0;
        public byte						m_byAb_men_Decision				= 0;
        public byte						m_byAb_men_Aggressive			= 0;
        public byte						m_byAb_men_Influence			= 0;

        public byte						m_byAb_gk_Reflex				= 0;
        public byte						m_byAb_gk_Command				= 0;
        public byte						m_byAb_gk_GoalKick				= 0;
        public byte						m_byAb_gk_OneOnOne				= 0;
        public byte						m_byAb_gk_Handling				= 0;
        public byte						m_byAb_gk_ArialAbility			= 0;
        /// <summary>
        /// Has no initializer, so a fresh instance holds the enum's zero value. m_eFoot behaves the
        /// same way.
        /// </summary>
        public ePositionPlayer			m_eBestPosition;
        public byte						m_byWeight						= 0;
        public byte						m_byHeight						= 0;
        public ePlayerFoot				m_eFoot;
        public byte						m_byExperienceLevel				= 0;
        public int						m_nExp							= 0;
        public int						m_nProtoClub					= 0;

        /// <summary>
        /// new hides the base Allocator, and T_stScout_PlayerBasic.Allocator still returns a basic
        /// instance. Callers get this subclass only by calling it through T_stScout_PlayerAbil.
        /// </summary>
        static public new object Allocator()
        {
            return new T_stScout_PlayerAbil();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The base pass runs first, including its goods record and skill vector. Decoding this
            // type therefore consumes the whole basic layout before reaching the first talent
            // byte.
            base.EncodeDecode(eType, ref netBuffer);

            // Ability bytes follow in declaration order: seven talent bytes, then six each for
            // attack, defence, physical, mental and goalkeeper.
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Adaptable);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Hardworking);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Technical);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Physical);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Mental);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_InjuryFrequency);
            netBuffer.EncodeDecode(eType, ref m_byAb_tal_Genius);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_Pass);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_Cross);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_Shoot);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_OffTheBall);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_Dribble);
            netBuffer.EncodeDecode(eType, ref m_byAb_att_Touch);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Pressure);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Marking);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Positioning);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Tackle);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Intercept);
            netBuffer.EncodeDecode(eType, ref m_byAb_def_Concentration);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Speed);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Accel);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Agility);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Balance);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Stamina);
            netBuffer.EncodeDecode(eType, ref m_byAb_phy_Jump);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Creativity);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Vision);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Determination);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Decision);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Aggressive);
            netBuffer.EncodeDecode(eType, ref m_byAb_men_Influence);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_Reflex);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_Command);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_GoalKick);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_OneOnOne);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_Handling);
            netBuffer.EncodeDecode(eType, ref m_byAb_gk_ArialAbility);
            // Fields after the goalkeeper group are best position, weight, height, foot,
            // experience level, then the two int fields.
            netBuffer.EncodeDecode(eType, ref m_eBestPosition);
            netBuffer.EncodeDecode(eType, ref m_byWeight);
            netBuffer.EncodeDecode(eType, ref m_byHeight);
            netBuffer.EncodeDecode(eType, ref m_eFoot);
            netBuffer.EncodeDecode(eType, ref m_byExperienceLevel);
            netBuffer.EncodeDecode(eType, ref m_nExp);
            netBuffer.EncodeDecode(eType, ref m_nProtoClub);
        }
    };

	/// <summary>
	/// Trade-market bidding team, used as the element type of
	/// T_stTradeMarket_GoodsInfo.m_vecBettingTeam. Its fields and order match
	/// T_stScout_AuctionBettingTeam without the leading goods serial.
	/// </summary>
	public class T_stTrade_BettingTeam : netCustomBase
	{
		public const string m_constStructName = "T_stTrade_BettingTeam";

		public Int64	m_serialBettingTeam = 0;
		public string	m_strBettingTeamName = string.Empty;
		public byte		m_byTeamLevel = 0;
		public UInt16	m_indexNation = 0;
		public UInt16	m_indexEmblem = 0;
		public Int64	m_n64BettingMoney = 0;
		public string	m_strManagerName = string.Empty;
		public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
		public string	m_strSnsUnique = string.Empty;

		static public object Allocator()
		{
			return new T_stTrade_BettingTeam();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialBettingTeam);
			netBuffer.EncodeDecode(eType, ref m_strBettingTeamName);
			netBuffer.EncodeDecode(eType, ref m_byTeamLevel);
			netBuffer.EncodeDecode(eType, ref m_indexNation);
			netBuffer.EncodeDecode(eType, ref m_indexEmblem);
			netBuffer.EncodeDecode(eType, ref m_n64BettingMoney);
			netBuffer.EncodeDecode(eType, ref m_strManagerName);
			netBuffer.EncodeDecode(eType, ref m_eSnsVender);
			netBuffer.EncodeDecode(eType, ref m_strSnsUnique);
		}
	};

	/// <summary>
	/// Free-agent round record: int serial, begin and end dates, and an int maximum offer count,
	/// encoded in declaration order.
	/// </summary>
	public class T_stFA_Info : netCustomBase
	{
		public const string m_constStructName = "T_stFA_Info";

		public int              m_serialFA = 0;
		public T_MINIDATETIME   m_dateBegin = new T_MINIDATETIME();
		public T_MINIDATETIME   m_dateEnd = new T_MINIDATETIME();
		public int              m_nMaxOfferCount = 0;

		static public object Allocator() 
		{
			return new T_stFA_Info();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer) 
		{   
            netBuffer.EncodeDecode(eType, ref m_serialFA );
            netBuffer.EncodeDecode(eType, ref m_dateBegin);
            netBuffer.EncodeDecode(eType, ref m_dateEnd);
            netBuffer.EncodeDecode(eType, ref m_nMaxOfferCount);
		}
	}

    /// <summary>
    /// One free-agent player's bidding record: licence prototype, bidder count, bid and price
    /// values, winning team name and bid, skills, nation, emblem and experience values.
    /// </summary>
    public class T_stFA_PlayerInfo : netCustomBase
    {
        public const string m_constStructName = "T_stFA_PlayerInfo";

        public int m_serialFAPlayer = 0;
        public UInt16 m_nProtoLicensePlayer = 0;
        public string m_strSuccessfulTeamName = string.Empty;
        public int m_nBidders = 0;
        /// <summary>
        /// Same T_stPlayerSkill element type as the scout player's skill list.
        /// </summary>
        public packetVector m_vecPlayerSkill = new packetVector(T_stPlayerSkill.m_constStructName);
        public long m_n64MyBettingMoney = 0;
        public int m_nPrice = 0;
        public int m_nCash = 0;
        public long m_successfulTeamBettingMoney = 0;
        public UInt16 m_indexNation = 0;
        public UInt16 m_indexEmblem = 0;
        public int m_experienceLevel = 0;
        public int m_exp = 0;

        static public object Allocator()
        {
            return new T_stFA_PlayerInfo();
        }

        /// <summary>
        /// Encoding order departs from declaration order. The bidder count and the three money
        /// fields come before the winning team name, and the skill vector sits between the winning
        /// bid and the nation index. Following the field list instead would change the layout.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialFAPlayer);
            netBuffer.EncodeDecode( eType, ref m_nProtoLicensePlayer );
            netBuffer.EncodeDecode( eType, ref m_nBidders );
            netBuffer.EncodeDecode( eType, ref m_n64MyBettingMoney );
            netBuffer.EncodeDecode( eType, ref m_nPrice );
            netBuffer.EncodeDecode( eType, ref m_nCash );
            netBuffer.EncodeDecode( eType, ref m_strSuccessfulTeamName );
            netBuffer.EncodeDecode( eType, ref m_successfulTeamBettingMoney );
            netBuffer.EncodeDecode( eType, ref m_vecPlayerSkill );
            netBuffer.EncodeDecode(eType, ref m_indexNation);
            netBuffer.EncodeDecode(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode(eType, ref m_experienceLevel);
            netBuffer.EncodeDecode(eType, ref m_exp);
        }
    }


    /// <summary>
    /// Trade-market counterpart of T_stScout_GoodsInfo, keyed by player and team serials instead of
    /// auction and goods serials. It carries T_stTrade_BettingTeam entries.
    /// </summary>
    public class T_stTradeMarket_GoodsInfo : netCustomBase
    {
        public const string m_constStructName = "T_stTradeMarket_GoodsInfo";

        public Int64 m_serialPlayer = 0;
        public Int64 m_serialTeam = 0;
        public T_MINIDATETIME m_dateEndBetting = new T_MINIDATETIME();
        public byte m_byIsFinishedBetting = 0;
        public Int64 m_n64MaxBettingMoney = 0;
        public packetVector m_vecBettingTeam = new packetVector(T_stTrade_BettingTeam.m_constStructName);

        static public object Allocator()
        {
            return new T_stTradeMarket_GoodsInfo();
        }

        /// <summary>
        /// As in T_stScout_GoodsInfo, the finished flag is encoded before the end date, and the
        /// betting-team vector comes last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode( eType, ref m_serialPlayer );
            netBuffer.EncodeDecode( eType, ref m_serialTeam );
            netBuffer.EncodeDecode( eType, ref m_byIsFinishedBetting );
            netBuffer.EncodeDecode( eType, ref m_dateEndBetting );
            netBuffer.EncodeDecode( eType, ref m_n64MaxBettingMoney );
            netBuffer.EncodeDecode( eType, ref m_vecBettingTeam );
        }
    };

	/// <summary>
	/// Compact market entry: listing serial, current bid, buy-out price and end time, encoded in
	/// declaration order.
	/// </summary>
	public class T_stTradeMarket_PlayerListSort : netCustomBase
	{
		public const string m_constStructName = "T_stTradeMarket_PlayerListSort";

		public Int64 m_serialMarketPlayer = 0;
		public Int64 m_n64BettingMoney = 0;
		public Int64 m_n64BuyOutMoney = 0;
		public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();

		static public object Allocator()
		{
			return new T_stTradeMarket_PlayerListSort();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialMarketPlayer);
			netBuffer.EncodeDecode(eType, ref m_n64BettingMoney);
			netBuffer.EncodeDecode(eType, ref m_n64BuyOutMoney);
			netBuffer.EncodeDecode(eType, ref m_dateEnd);
		}
	};

    /// <summary>
    /// Full trade-market listing row: listing, player and team serials, name, year, nation, age,
    /// season, bid and buy-out prices, end time, average ability, decline values, position block
    /// and licence index.
    /// </summary>
    public class T_stTradeMarket_PlayerList : netCustomBase
    {
        public const string m_constStructName = "T_stTradeMarket_PlayerList";

        public Int64				m_serialMarketPlayer				= 0;
		public Int64				m_serialPlayer						= 0;
		public Int64				m_serialTeam						= 0;
        public string				m_playerName						= string.Empty;
		public UInt16               m_wYear								= 0;
        public int                  m_nProtoNation						= 0;
		public byte					m_byAge								= 0;
		public int                  m_nSerialSeason						= 0;
		public Int64				m_n64BettingMoney					= 0;
		public Int64				m_n64BuyOutMoney					= 0;
		public T_MINIDATETIME		m_dateEnd							= new T_MINIDATETIME();
        public float                m_fAvgAbility						= 0.0f;
        public byte                 m_byDeclineAge						= 0;
        public byte                 m_byDeclineRate						= 0;
        /// <summary>
        /// Handed to the buffer as one nested value, so the bytes it takes depend on
        /// T_stPlayerPosition rather than on this class.
        /// </summary>
        public T_stPlayerPosition   m_stPosition						= new T_stPlayerPosition();
		public UInt16				m_indexLicensePlayer				= 0;
	

        static public object Allocator()
        {
            return new T_stTradeMarket_PlayerList();
        }

        /// <summary>
        /// All sixteen fields go in declaration order. T_stTradeMarket_PlayerList_MyReg appends to
        /// this pass, so a field added here lands before its m_wIsSuccessfulBid.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_serialMarketPlayer);
            netBuffer.EncodeDecode(eType, ref m_serialPlayer);
            netBuffer.EncodeDecode(eType, ref m_serialTeam);
            netBuffer.EncodeDecode(eType, ref m_playerName);
            netBuffer.EncodeDecode(eType, ref m_wYear);
            netBuffer.EncodeDecode(eType, ref m_nProtoNation);
            netBuffer.EncodeDecode(eType, ref m_byAge);
            netBuffer.EncodeDecode(eType, ref m_nSerialSeason);
            netBuffer.EncodeDecode(eType, ref m_n64BettingMoney);
            netBuffer.EncodeDecode(eType, ref m_n64BuyOutMoney);
            netBuffer.EncodeDecode(eType, ref m_dateEnd);
            netBuffer.EncodeDecode(eType, ref m_fAvgAbility);
            netBuffer.EncodeDecode(eType, ref m_byDeclineAge);
            netBuffer.EncodeDecode(eType, ref m_byDeclineRate);
            netBuffer.EncodeDecode(eType, ref m_stPosition);
            netBuffer.EncodeDecode(eType, ref m_indexLicensePlayer);
        }
    };

    /// <summary>
    /// Listing row with one extra int field written after the complete base row.
    /// </summary>
    public class T_stTradeMarket_PlayerList_MyReg : T_stTradeMarket_PlayerList
    {
        public new const string m_constStructName = "T_stTradeMarket_PlayerList_MyReg";
        /// <summary>
        /// Goes to the buffer as an int, after every base field including m_indexLicensePlayer.
        /// </summary>
        public int m_wIsSuccessfulBid = 0;

        /// <summary>
        /// Hides the base Allocator in the same way as T_stScout_PlayerAbil. Calling it through
        /// this class yields the subclass instance.
        /// </summary>
        static public new object Allocator()
        {
            return new T_stTradeMarket_PlayerList_MyReg();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            base.EncodeDecode(eType, ref netBuffer);
            netBuffer.EncodeDecode(eType, ref m_wIsSuccessfulBid);
        }
    }

    /// <summary>
    /// Search filter for the trade-market list: bid range, name, age range, position, nation,
    /// buy-out and end-date flags, friend option, average-ability range and sort settings.
    /// </summary>
    public class T_stTradeMarket_ListFilter : netCustomBase
    {
        // 입찰 금액
        public Int64    m_n64MinBettingMoney    = 0;
        public Int64    m_n64MaxBettingMoney    = 0;

        // 선수명
        public string   m_strPlayerName = string.Empty;

        // 연령대
        public byte     m_byMinAge              = 0;
        public byte     m_byMaxAge              = 0;

        // 포지션
        public T_stPlayerPosition m_stPosition  = new T_stPlayerPosition();

        // 국가
        public UInt16	m_protoNation           = 0;

        // 즉시 구매
        public byte     m_byBuyOutCheck         = 0;
        public byte     m_byEndDateCheck        = 0;

        // 친구 등록 선수
        public byte     m_byFriendOption        = 0;

        // 추가 검색 조건
        // - 평균 능력
        public float    m_fMinAbilAvg           = 0;
        /// <summary>
        /// Default ability window is 0 to 100, so a filter whose ability fields are left untouched
        /// sends that whole range.
        /// </summary>
        public float    m_fMaxAbilAvg		    = 100;

        // 정렬 방식
        public eSortType    m_eSortType;
        /// <summary>
        /// Neither sort field has an initializer, so both start at their enum's zero value unless
        /// set.
        /// </summary>
        public eSortOption  m_eSortOption;

        /// <summary>
        /// Encoded in declaration order, min before max for each range, with the two sort values
        /// last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_n64MinBettingMoney);
            netBuffer.EncodeDecode(eType, ref m_n64MaxBettingMoney);

            netBuffer.EncodeDecode(eType, ref m_strPlayerName);

            netBuffer.EncodeDecode(eType, ref  m_byMinAge);
            netBuffer.EncodeDecode(eType, ref m_byMaxAge);

            netBuffer.EncodeDecode(eType, ref m_stPosition);

            netBuffer.EncodeDecode(eType, ref m_protoNation);

            netBuffer.EncodeDecode(eType, ref m_byBuyOutCheck);
            netBuffer.EncodeDecode(eType, ref m_byEndDateCheck);

            netBuffer.EncodeDecode(eType, ref m_byFriendOption);

            netBuffer.EncodeDecode(eType, ref m_fMinAbilAvg);
            netBuffer.EncodeDecode(eType, ref m_fMaxAbilAvg);
	
            netBuffer.EncodeDecode(eType, ref m_eSortType);
            netBuffer.EncodeDecode(eType, ref m_eSortOption);
        }
    };

	/// <summary>
	/// Per-player market entry. It holds the values of T_stTradeMarket_PlayerListSort plus a player
	/// serial, which is encoded second, between the listing serial and the bid.
	/// </summary>
	public class T_stPlayerMarketInfo : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerMarketInfo";

		public Int64			m_serialMarketPlayer	= 0;
		public Int64			m_serialPlayer			= 0;
		public Int64			m_n64BettingMoney		= 0;
		public Int64			m_n64BuyOutMoney		= 0;
		public T_MINIDATETIME	m_dateEnd				= new T_MINIDATETIME();
			
		static public object Allocator()
		{
			return new T_stPlayerMarketInfo();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialMarketPlayer);
			netBuffer.EncodeDecode(eType, ref m_serialPlayer);
			netBuffer.EncodeDecode(eType, ref m_n64BettingMoney);
			netBuffer.EncodeDecode(eType, ref m_n64BuyOutMoney);
			netBuffer.EncodeDecode(eType, ref m_dateEnd);
		}
	};

    /// <summary>
    /// Skill-use record: slot enum followed by a UInt32 skill serial.
    /// </summary>
    public class T_stSkill_Use : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_Use";

        public eSkillSlot	m_eSlot;								// 슬롯번호
        public UInt32		m_serialSkill	= 0;					// 스킬시리얼

        static public object Allocator()
        {
            return new T_stSkill_Use();
        }

        /// <summary>
        /// Follows the same pattern as the other overrides. The buffer parameter is named
        /// sendBuffer here but receives the same eType for either direction.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode( eType,	ref m_eSlot );
            sendBuffer.EncodeDecode( eType, ref m_serialSkill );
        }
    }

    /// <summary>
    /// Skill level-up record: a UInt16 skill index followed by a one-byte level value.
    /// </summary>
    public class T_stSkill_LevelUp : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_LevelUp";

        public UInt16	m_indexSkill	= 0;
        public byte		m_byIncLevel	= 0;

        static public object Allocator()
        {
            return new T_stSkill_LevelUp();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode( eType, ref m_indexSkill );
            sendBuffer.EncodeDecode( eType, ref m_byIncLevel );
        }
    };

    /// <summary>
    /// Team skill entry: skill serial, owning team serial, skill index, level and a usable flag.
    /// The uint serial is the same type as T_stSkill_Use.m_serialSkill.
    /// </summary>
    public class T_stSkill_Info : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_Info";

        public uint		m_serialSkill	    = 0;
        public Int64	m_serialTeam	    = 0;
        public UInt16	m_indexSkill	    = 0;
        public byte		m_bySkillLevel	    = 0;
        public byte		m_byIsUsable	    = 0;

        static public object Allocator()
        {
            return new T_stSkill_Info();
        }

        /// <summary>
        /// Five fields in declaration order, with the two single bytes last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode( eType,	ref m_serialSkill );
            sendBuffer.EncodeDecode( eType, ref m_serialTeam );
            sendBuffer.EncodeDecode( eType, ref m_indexSkill );
            sendBuffer.EncodeDecode( eType, ref m_bySkillLevel );
            sendBuffer.EncodeDecode( eType, ref m_byIsUsable );
        }
    }

    public class T_stSponsorMission : netCustomBase
    {
        public const string m_constStructName = "T_stSponsorMission";

        public UInt16	m_indexSponsor		= 0;		// 스폰서인덱스
        public UInt16	m_indexMission		= 0;		// 미션인덱스
        public byte		m_isReward			= 0;		// 보상여부
        public int		m_nType				= 0;		// 미션타입
        public int		m_nValues1			= 0;		// 목표1
        public int		m_nValues2			= 0;		// 목표2
        public int		m_nValues3			= 0;		// 목표3
        public int		m_serialSeason		= 0;		// 시즌시리얼
        public byte		m_isComplete		= 0;		// 성공여부

        static public object Allocator()
        {
            return new T_stSponsorMission();
        }

        /// <summary>
        /// All nine fields go on the wire in declaration order. The two flags are single bytes,
        /// while the type, the three targets and the season serial are ints.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_indexSponsor);
            netBuffer.EncodeDecode(eType, ref m_indexMission);
            netBuffer.EncodeDecode(eType, ref m_isReward);
            netBuffer.EncodeDecode(eType, ref m_nType);
            netBuffer.EncodeDecode(eType, ref m_nValues1);
            netBuffer.EncodeDecode(eType, ref m_nValues2);
            netBuffer.EncodeDecode(eType, ref m_nValues3);
            netBuffer.EncodeDecode(eType, ref m_serialSeason);
            netBuffer.EncodeDecode(eType, ref m_isComplete);
        }
    }
}
