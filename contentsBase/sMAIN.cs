/*
 * Serializable structures that packets nest for scouting, scout auctions, free agent offers and a
 * trade market with its list filter and sort choices. Each class writes or reads its fields
 * through one EncodeDecode method, so the call order in it, not the declaration order, is the
 * layout. Most classes pair a name constant with a static Allocator, and packetVector fields are
 * built with the name string of their element class. T_stScout_PlayerAbil and
 * T_stTradeMarket_PlayerList_MyReg extend a base structure by calling base.EncodeDecode before
 * appending their own fields, so the base layout stays a prefix of theirs.
 */
using utilCommon;

namespace contentsBase
{
	/// <summary>
	/// Pairs a scout region group index with a found player count, both ushort, so each value lies
	/// in 0..65535.
	/// </summary>
	public class T_stScout_RegionGroupInfo : netCustomBase
	{
		/// <summary>
		/// Holds the class name itself; packetVector fields in this file name their element classes
		/// by such strings, so renaming a class means changing the matching string too.
		/// </summary>
		public const string		m_constStructName			= "T_stScout_RegionGroupInfo";

		public ushort			m_indexScoutRegionGroup		= 0;
		public ushort			m_usFoundPlayerCount		= 0;

		/// <summary>
		/// Takes no arguments and returns a new instance typed as object, with every field at its
		/// initializer.
		/// </summary>
		public static object Allocator()
		{
			return new T_stScout_RegionGroupInfo();
		}

		/// <summary>
		/// eType decides whether each call writes the field into netBuffer or reads it back, so
		/// these two calls serve both directions in one fixed order.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_indexScoutRegionGroup );
			netBuffer.EncodeDecode( eType, ref m_usFoundPlayerCount );
		}
	};

	public class T_stScout_RegionInfo : netCustomBase
	{
		public const string		m_constStructName			= "T_stScout_RegionInfo";

		public ushort			m_indexScoutRegion			= 0;
		public ushort			m_usCurrentInformation		= 0;
		public ushort			m_usFoundPlayerCount		= 0;

		public static object Allocator()
		{
			return new T_stScout_RegionInfo();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_indexScoutRegion );
			netBuffer.EncodeDecode( eType, ref m_usCurrentInformation );
			netBuffer.EncodeDecode( eType, ref m_usFoundPlayerCount );
		}
	};

	/// <summary>
	/// One team's bet on a scout auction item. T_stTrade_BettingTeam below has the same fields in
	/// the same encode order, minus the leading m_serialGoods.
	/// </summary>
	public class T_stScout_AuctionBettingTeam : netCustomBase
	{
		public const string		m_constStructName			= "T_stScout_AuctionBettingTeam";

		public long				m_serialGoods				= 0;
		public long				m_serialBettingTeam			= 0;
		public string			m_strBettingTeamName		= "";
		public byte				m_byTeamLevel				= 0;
		public ushort			m_indexNation				= 0;
		public ushort			m_indexEmblem				= 0;
		public long				m_n64BettingMoney			= 0;
		public string			m_strManagerName			= "";
		/// <summary>
		/// Starts as eSns_Invalid, with m_strSnsUnique starting empty.
		/// </summary>
		public eSnsVender		m_eSnsVender				= eSnsVender.eSns_Invalid;
		public string			m_strSnsUnique				= "";

		public static object Allocator()
		{
			return new T_stScout_AuctionBettingTeam();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialGoods );
			netBuffer.EncodeDecode( eType, ref m_serialBettingTeam );
			netBuffer.EncodeDecode( eType, ref m_strBettingTeamName );
			netBuffer.EncodeDecode( eType, ref m_byTeamLevel );
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_indexEmblem );
			netBuffer.EncodeDecode( eType, ref m_n64BettingMoney );
			netBuffer.EncodeDecode( eType, ref m_strManagerName );
			netBuffer.EncodeDecode( eType, ref m_eSnsVender );			
			netBuffer.EncodeDecode( eType, ref m_strSnsUnique );
		}
	};

	/// <summary>
	/// One auction item with its betting state and the list of teams that bet on it, which is
	/// encoded last.
	/// </summary>
	public class T_stScout_GoodsInfo : netCustomBase
	{
		public const string		m_constStructName		= "T_stScout_GoodsInfo";

		/// <summary>
		/// The auction serial is a uint (32 bits) while m_serialGoods is a long (64 bits), so the
		/// two serials have different ranges.
		/// </summary>
		public uint				m_serialAuction			= 0;
		public long				m_serialGoods			= 0;
		public byte				m_byIsFinishedBetting	= 0;
		public T_MINIDATETIME	m_dateEndBetting		= new T_MINIDATETIME();
		public long				m_n64MaxBettingMoney	= 0;
		/// <summary>
		/// The element string equals T_stScout_AuctionBettingTeam.m_constStructName; the list
		/// starts empty and, as the final field, is read only after every scalar before it.
		/// </summary>
		public packetVector		m_vecBettingTeam		= new packetVector( "T_stScout_AuctionBettingTeam" );

		public static object Allocator()
		{
			return new T_stScout_GoodsInfo();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialAuction );
			netBuffer.EncodeDecode( eType, ref m_serialGoods );
			netBuffer.EncodeDecode( eType, ref m_byIsFinishedBetting );
			netBuffer.EncodeDecode( eType, ref m_dateEndBetting );
			netBuffer.EncodeDecode( eType, ref m_n64MaxBettingMoney );
			netBuffer.EncodeDecode( eType, ref m_vecBettingTeam );
		}
	};

	/// <summary>
	/// Summary of a scouted player: identity, age, nation, cost, scout region, found date, one byte
	/// per field position from GK to WFR, a nested goods record and a skill list. The position
	/// bytes are encoded in declared order, so a new position must go in at the same place in
	/// EncodeDecode.
	/// </summary>
	public class T_stScout_PlayerBasic : netCustomBase
	{
		public const string		m_constStructName			= "T_stScout_PlayerBasic";

		public long				m_serialScoutPlayer			= 0;
		public ushort			m_indexLicensePlayer		= 0;
		public string			m_strPlayerName				= "";
		public ushort			m_indexImg					= 0;
		public byte				m_byAge						= 0;
		public ushort			m_indexNation				= 0;
		public ushort			m_usRequireInfomation		= 0;
		public float			m_fAvgAbil					= 0;
		public long				m_n64CostPrice				= 0;
		public ushort			m_indexScoutRegion			= 0;
		/// <summary>
		/// Built with the instance, as are m_infoGoods and m_vecPlayerSkill, so each nested member
		/// exists before the first EncodeDecode.
		/// </summary>
		public T_MINIDATETIME	m_dateFound					= new T_MINIDATETIME();
		public ushort			m_usYear					= 0;						
		public byte				m_byPos_GK					= 0	;
		public byte				m_byPos_DL					= 0	;
		public byte				m_byPos_DC					= 0	;
		public byte				m_byPos_DR					= 0	;
		public byte				m_byPos_WBL					= 0	;
		public byte				m_byPos_DMC					= 0	;
		public byte				m_byPos_WBR					= 0	;
		public byte				m_byPos_ML					= 0	;
		public byte				m_byPos_MC					= 0	;
		public byte				m_byPos_MR					= 0	;
		public byte				m_byPos_AML					= 0	;
		public byte				m_byPos_AMC					= 0	;
		public byte				m_byPos_AMR					= 0	;
		public byte				m_byPos_WFL					= 0	;
		public byte				m_byPos_ST					= 0	;
		public byte				m_byPos_WFR					= 0	;
		public T_stScout_GoodsInfo	m_infoGoods					= new T_stScout_GoodsInfo();
		public packetVector		m_vecPlayerSkill			= new packetVector( "T_stPlayerSkill" );
		public static object Allocator()
		{
			return new T_stScout_PlayerBasic();
		}

		/// <summary>
		/// Nested members sit inline in the stream: m_dateFound after the region index, then
		/// m_infoGoods with its own betting team list, and m_vecPlayerSkill last, so the skill list
		/// closes this part and a subclass's fields follow it.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialScoutPlayer );
			netBuffer.EncodeDecode( eType, ref m_indexLicensePlayer );
			netBuffer.EncodeDecode( eType, ref m_strPlayerName );
			netBuffer.EncodeDecode( eType, ref m_indexImg );
			netBuffer.EncodeDecode( eType, ref m_byAge );
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_usRequireInfomation );
			netBuffer.EncodeDecode( eType, ref m_fAvgAbil );
			netBuffer.EncodeDecode( eType, ref m_n64CostPrice );
			netBuffer.EncodeDecode( eType, ref m_indexScoutRegion );
			netBuffer.EncodeDecode( eType, ref m_dateFound );
			netBuffer.EncodeDecode( eType, ref m_usYear );
			netBuffer.EncodeDecode( eType, ref m_byPos_GK );
			netBuffer.EncodeDecode( eType, ref m_byPos_DL );
			netBuffer.EncodeDecode( eType, ref m_byPos_DC );
			netBuffer.EncodeDecode( eType, ref m_byPos_DR );
			netBuffer.EncodeDecode( eType, ref m_byPos_WBL );
			netBuffer.EncodeDecode( eType, ref m_byPos_DMC );
			netBuffer.EncodeDecode( eType, ref m_byPos_WBR );
			netBuffer.EncodeDecode( eType, ref m_byPos_ML );
			netBuffer.EncodeDecode( eType, ref m_byPos_MC );
			netBuffer.EncodeDecode( eType, ref m_byPos_MR );
			netBuffer.EncodeDecode( eType, ref m_byPos_AML );
			netBuffer.EncodeDecode( eType, ref m_byPos_AMC );
			netBuffer.EncodeDecode( eType, ref m_byPos_AMR );
			netBuffer.EncodeDecode( eType, ref m_byPos_WFL );
			netBuffer.EncodeDecode( eType, ref m_byPos_ST );
			netBuffer.EncodeDecode( eType, ref m_byPos_WFR );
			netBuffer.EncodeDecode( eType, ref m_infoGoods );
			netBuffer.EncodeDecode( eType, ref m_vecPlayerSkill );
		}
	};

	/// <summary>
	/// Extends the basic scouted player with ability bytes grouped by the prefixes tal, att, def,
	/// phy, men and gk, then best position, weight, height, foot, experience and a club number.
	/// </summary>
	public class T_stScout_PlayerAbil : T_stScout_PlayerBasic
	{
		/// <summary>
		/// new hides the base constant, so code that reads m_constStructName through a
		/// T_stScout_PlayerBasic reference gets the base name.
		/// </summary>
		public new const string		m_constStructName			= "T_stScout_PlayerAbil";
		
		public byte						m_byAb_tal_Adaptable		= 0;
		public byte						m_byAb_tal_Hardworking		= 0;
		public byte						m_byAb_tal_Technical		= 0;
		public byte						m_byAb_tal_Physical			= 0;
		public byte						m_byAb_tal_Mental			= 0;
		public byte						m_byAb_tal_InjuryFrequency	= 0;
		public byte						m_byAb_tal_Genius			= 0;
		public byte						m_byAb_att_Pass				= 0;
		public byte						m_byAb_att_Cross			= 0;
		public byte						m_byAb_att_Shoot			= 0;
		public byte						m_byAb_att_OffTheBall		= 0;
		public byte						m_byAb_att_Dribble			= 0;
		public byte						m_byAb_att_Touch			= 0;
		public byte						m_byAb_def_Pressure			= 0;
		public byte						m_byAb_def_Marking			= 0;
		public byte						m_byAb_def_Positioning		= 0;
		public byte						m_byAb_def_Tackle			= 0;
		public byte						m_byAb_def_Intercept		= 0;
		public byte						m_byAb_def_Concentration	= 0;
		public byte						m_byAb_phy_Speed			= 0;
		public byte						m_byAb_phy_Accel			= 0;
		public byte						m_byAb_phy_Agility			= 0;
		public byte						m_byAb_phy_Balance			= 0;
		public byte						m_byAb_phy_Stamina			= 0;
		public byte						m_byAb_phy_Jump				= 0;
		public byte						m_byAb_men_Creativity		= 0;
		public byte						m_byAb_men_Vision			= 0;
		public byte						m_byAb_men_Determination	= 0;
		public byte						m_byAb_men_Decision			= 0;
		public byte						m_byAb_men_Aggressive		= 0;
		public byte						m_byAb_men_Influence		= 0;
		public byte						m_byAb_gk_Reflex			= 0;
		public byte						m_byAb_gk_Command			= 0;
		public byte						m_byAb_gk_GoalKick			= 0;
		public byte						m_byAb_gk_OneOnOne			= 0;
		public byte						m_byAb_gk_Handling			= 0;
		public byte						m_byAb_gk_ArialAbility		= 0;
		/// <summary>
		/// Both enum fields here, this one and m_eFoot, default to the zero value of their enum
		/// types.
		/// </summary>
		public ePositionPlayer			m_eBestPosition				= 0;
		public byte						m_byWeight					= 0;
		public byte						m_byHeight					= 0;
		public ePlayerFoot				m_eFoot						= 0;
		public byte						m_byExperienceLevel			= 0;
		public int						m_nExp						= 0;
		public int						m_nProtoClub				= 0;

		/// <summary>
		/// Static members cannot be virtual, so this hides the base factory; calling
		/// T_stScout_PlayerBasic.Allocator still returns a basic instance.
		/// </summary>
		public static new object Allocator()
		{
			return new T_stScout_PlayerAbil();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Base fields go first, so the stream holds the whole basic layout, skill list
			// included, before the first ability byte, and the basic layout stays a prefix of this
			// one.
			base.EncodeDecode(eType, ref netBuffer);
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Adaptable );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Hardworking );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Technical );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Physical );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Mental );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_InjuryFrequency );
			netBuffer.EncodeDecode( eType, ref m_byAb_tal_Genius );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_Pass );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_Cross );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_Shoot );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_OffTheBall );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_Dribble );
			netBuffer.EncodeDecode( eType, ref m_byAb_att_Touch );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Pressure );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Marking );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Positioning );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Tackle );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Intercept );
			netBuffer.EncodeDecode( eType, ref m_byAb_def_Concentration );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Speed );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Accel );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Agility );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Balance );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Stamina );
			netBuffer.EncodeDecode( eType, ref m_byAb_phy_Jump );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Creativity );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Vision );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Determination );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Decision );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Aggressive );
			netBuffer.EncodeDecode( eType, ref m_byAb_men_Influence );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_Reflex );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_Command );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_GoalKick );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_OneOnOne );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_Handling );
			netBuffer.EncodeDecode( eType, ref m_byAb_gk_ArialAbility );
			netBuffer.EncodeDecode( eType, ref m_eBestPosition );
			netBuffer.EncodeDecode( eType, ref m_byWeight );
			netBuffer.EncodeDecode( eType, ref m_byHeight );
			netBuffer.EncodeDecode( eType, ref m_eFoot );
			netBuffer.EncodeDecode( eType, ref m_byExperienceLevel );
			netBuffer.EncodeDecode( eType, ref m_nExp );
			netBuffer.EncodeDecode( eType, ref m_nProtoClub );
		}
	};

	/// <summary>
	/// Trade counterpart of T_stScout_AuctionBettingTeam, with no item serial and the remaining
	/// fields in the same encode order.
	/// </summary>
	public class T_stTrade_BettingTeam : netCustomBase
	{
		public const string		m_constStructName			= "T_stTrade_BettingTeam";

		public long				m_serialBettingTeam			= 0;
		public string			m_strBettingTeamName		= "";
		public byte				m_byTeamLevel				= 0;
		public ushort			m_indexNation				= 0;
		public ushort			m_indexEmblem				= 0;
		public long				m_n64BettingMoney			= 0;
		public string			m_strManagerName			= "";
		public eSnsVender		m_eSnsVender				= eSnsVender.eSns_Invalid;
		public string			m_strSnsUnique				= "";

		public static object Allocator()
		{
			return new T_stTrade_BettingTeam();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialBettingTeam );
			netBuffer.EncodeDecode( eType, ref m_strBettingTeamName );
			netBuffer.EncodeDecode( eType, ref m_byTeamLevel );
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_indexEmblem );
			netBuffer.EncodeDecode( eType, ref m_n64BettingMoney );
			netBuffer.EncodeDecode( eType, ref m_strManagerName );
			netBuffer.EncodeDecode( eType, ref m_eSnsVender );			
			netBuffer.EncodeDecode( eType, ref m_strSnsUnique );
		}
	};

	/// <summary>
	/// Period data under m_serialFA: begin and end dates plus a maximum offer count, encoded in
	/// declared order.
	/// </summary>
	public class T_stFA_Info : netCustomBase
	{
		public const string		m_constStructName			= "T_stFA_Info";

		public int				m_serialFA					= 0;
		public T_MINIDATETIME	m_dateBegin					= new T_MINIDATETIME();
		public T_MINIDATETIME	m_dateEnd					= new T_MINIDATETIME();
		public int				m_nMaxOfferCount			= 0;

		public static object Allocator()
		{
			return new T_stFA_Info();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialFA );
			netBuffer.EncodeDecode( eType, ref m_dateBegin );
			netBuffer.EncodeDecode( eType, ref m_dateEnd );
			netBuffer.EncodeDecode( eType, ref m_nMaxOfferCount );
		}
	};

	/// <summary>
	/// Per-player free agent data. The skill list sits mid-layout, between the successful team's
	/// bet money and the nation and emblem indexes, so those two indexes are read only after the
	/// whole list.
	/// </summary>
	public class T_stFA_PlayerInfo : netCustomBase
	{
		public const string		m_constStructName			= "T_stFA_PlayerInfo";

		public int				m_serialFAPlayer			= 0;
		/// <summary>
		/// A ushort, unlike the int serial and counts around it, so its values lie in 0..65535.
		/// </summary>
		public ushort			m_nProtoLicensePlayer		= 0;
		public int				m_nBidders					= 0;
		public long				m_n64MyBettingMoney			= 0;
		public int				m_nPrice					= 0;
		public int				m_nCash						= 0;
		public string			m_strSuccessfulTeamName	= "";
		public long				m_successfulTeamBettingMoney= 0;
		public packetVector		m_vecPlayerSkill			= new packetVector( "T_stPlayerSkill" );
		public ushort			m_indexNation				= 0;
		public ushort			m_indexEmblem				= 0;

		public static object Allocator()
		{
			return new T_stFA_PlayerInfo();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode( eType, ref m_serialFAPlayer );
			netBuffer.EncodeDecode( eType, ref m_nProtoLicensePlayer );
			netBuffer.EncodeDecode( eType, ref m_nBidders );
			netBuffer.EncodeDecode( eType, ref m_n64MyBettingMoney );
			netBuffer.EncodeDecode( eType, ref m_nPrice );
			netBuffer.EncodeDecode( eType, ref m_nCash );
			netBuffer.EncodeDecode( eType, ref m_strSuccessfulTeamName );
			netBuffer.EncodeDecode( eType, ref m_successfulTeamBettingMoney );
			netBuffer.EncodeDecode( eType, ref m_vecPlayerSkill );
			netBuffer.EncodeDecode( eType, ref m_indexNation );
			netBuffer.EncodeDecode( eType, ref m_indexEmblem );
		}
	};

	/// <summary>
	/// Holds a market entry's serial with its bet, buyout price and end date, a subset of the
	/// fields in T_stTradeMarket_PlayerList.
	/// </summary>
	public class T_stTradeMarket_PlayerListSort : netCustomBase
	{
		public const string		m_constStructName			= "T_stTradeMarket_PlayerListSort";

		public long				m_serialMarketPlayer		= 0;
		public long				m_n64BettingMoney			= 0;
		public long				m_n64BuyOutMoney			= 0;
		public T_MINIDATETIME	m_dateEnd					= new T_MINIDATETIME();

		public static object Allocator()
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
	/// One trade market listing. The three fields after the blank line are encoded last, after
	/// m_stPosition.
	/// </summary>
	public class T_stTradeMarket_PlayerList : netCustomBase
	{
		public const string		m_constStructName			= "T_stTradeMarket_PlayerList";

		public long				m_serialMarketPlayer		= 0;
		public long				m_serialPlayer				= 0;
		public long				m_serialTeam				= 0;
		public string			m_playerName				= "";
		public ushort			m_wYear						= 0;
		public int				m_nProtoNation				= 0;
		public byte				m_byAge						= 0;
		public int				m_nSerialSeason				= 0;
		public long				m_n64BettingMoney			= 0;
		public long				m_n64BuyOutMoney			= 0;
		public T_MINIDATETIME	m_dateEnd					= new T_MINIDATETIME();
		public T_stPlayerPosition m_stPosition				= new T_stPlayerPosition();

		/// <summary>
		/// Declared apart from the others but written and read right after m_stPosition, followed
		/// by the decline age and rate bytes.
		/// </summary>
		public float			m_fAvgAbility				= 0.0f;
		public byte				m_byDeclineAge				= 0;
		public byte				m_byDeclineRate				= 0;

		public static object Allocator()
		{
			return new T_stTradeMarket_PlayerList();
		}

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
			netBuffer.EncodeDecode(eType, ref m_stPosition);
			netBuffer.EncodeDecode(eType, ref m_fAvgAbility);
			netBuffer.EncodeDecode(eType, ref m_byDeclineAge);
			netBuffer.EncodeDecode(eType, ref m_byDeclineRate);
		}
	};

	/// <summary>
	/// Adds one int after the inherited listing layout; its name constant and Allocator hide the
	/// base ones and bind by the static type used.
	/// </summary>
	public class T_stTradeMarket_PlayerList_MyReg : T_stTradeMarket_PlayerList
	{
		public new const string		m_constStructName			= "T_stTradeMarket_PlayerList_MyReg";

		public int				m_wIsSuccessfulBid			= 0;

		public static new object Allocator()
		{
			return new T_stTradeMarket_PlayerList_MyReg();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			// The full listing is encoded first, so a reader sees every inherited field before
			// m_wIsSuccessfulBid.
			base.EncodeDecode(eType, ref netBuffer);
			netBuffer.EncodeDecode(eType, ref m_wIsSuccessfulBid);
		}
	};

	/// <summary>
	/// Sort keys numbered from 0. eSortType_MAX is 7, one past eSortType_CURRENTTEAM at 6, so it
	/// equals the count of real keys and works as an exclusive upper bound.
	/// </summary>
	public enum eSortType
	{
		eSortType_ABILITY = 0,
		eSortType_AGE,
		eSortType_DATE,
		eSortType_BETTINGMONEY,
		eSortType_BUYOUTMONEY,
		eSortType_NAME,
		eSortType_CURRENTTEAM,
		eSortType_MAX
	}

	/// <summary>
	/// eSortOption_ASC is 0 and eSortOption_DESC is 1, so eSortOption_MAX is 2, the count of real
	/// options.
	/// </summary>
	public enum eSortOption
	{
		eSortOption_ASC = 0,
		eSortOption_DESC,
		eSortOption_MAX
	}

	/// <summary>
	/// Filter and sort choice for the trade market list, sent as one structure. It declares no name
	/// constant or Allocator, so it is built directly with new.
	/// </summary>
	public class T_stTradeMarket_ListFilter : netCustomBase
	{
		/// <summary>
		/// Both money bounds and both age bounds start at 0; how a zero bound is applied is up to
		/// whoever reads the filter.
		/// </summary>
		public long						m_n64MinBettingMoney	= 0;
		public long						m_n64MaxBettingMoney	= 0;
		public string					m_strPlayerName			= "";
		public byte						m_byMinAge				= 0;
		public byte						m_byMaxAge				= 0;
		public T_stPlayerPosition		m_stPosition			= new T_stPlayerPosition();
		public ushort					m_protoNation			= 0;
		/// <summary>
		/// These three byte flags start at 0 and are encoded in declared order, after the nation
		/// index.
		/// </summary>
		public byte						m_byBuyOutCheck			= 0;
		public byte						m_byEndDateCheck		= 0;
		public byte						m_byFriendOption		= 0;
		public float					m_fMinAbilAvg			= 0.0f;
		/// <summary>
		/// With the minimum at 0.0, a fresh filter's average ability bounds span 0.0 through 100.0.
		/// </summary>
		public float					m_fMaxAbilAvg			= 100.0f;
		/// <summary>
		/// Both defaults are the zero value of their enums: ability order, ascending.
		/// </summary>
		public eSortType				m_eSortType				= eSortType.eSortType_ABILITY;
		public eSortOption				m_eSortOption			= eSortOption.eSortOption_ASC;

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_n64MinBettingMoney);
			netBuffer.EncodeDecode(eType, ref m_n64MaxBettingMoney);
			netBuffer.EncodeDecode(eType, ref m_strPlayerName);
			netBuffer.EncodeDecode(eType, ref m_byMinAge);
			netBuffer.EncodeDecode(eType, ref m_byMaxAge);
			netBuffer.EncodeDecode(eType, ref m_stPosition);
			netBuffer.EncodeDecode(eType, ref m_protoNation);
			netBuffer.EncodeDecode(eType, ref m_byBuyOutCheck);
			netBuffer.EncodeDecode(eType, ref m_byEndDateCheck);
			netBuffer.EncodeDecode(eType, ref m_byFriendOption);
			netBuffer.EncodeDecode(eType, ref m_fMinAbilAvg);
			netBuffer.EncodeDecode(eType, ref m_fMaxAbilAvg);
			// Sort type and option end the layout, after the two float ability bounds.
			netBuffer.EncodeDecode(eType, ref m_eSortType);
			netBuffer.EncodeDecode(eType, ref m_eSortOption);
		}
	};
}
