/*
 * Declares paired request (RQ) and response (RS) packet classes for scouting, player auctions and
 * trials. Every class derives from netCommon.netPacketBase and follows one pattern: GetPacketType
 * returns its PACKET_TYPE member cast to int, a static Allocator returns a fresh instance, and
 * EncodeDecode writes or reads the fields in a fixed order chosen by type. Every response puts
 * m_eErrorCode first. Every request, and every scouting response, carries m_keyRoute; the two
 * trial responses do not. Lists travel as utilCommon.packetVector objects labelled with an element
 * type name, and nested structs and dates are created at declaration, so they exist before the
 * first EncodeDecode passes them by ref.
 */
using System;

namespace contentsBase
{
    // CPT_SCOUT_UB : 클라이언트와 UserBase간 선수 스카우팅 관련
    public class CPT_SCOUT_UB_RQ_REGIONGROUP_INFO : netCommon.netPacketBase
	{
		/// <summary>
		/// m_keyRoute is the first field encoded in every request in this file; in the scouting
		/// responses it comes right after the error code.
		/// </summary>
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public UInt16		m_indexScoutRegionGroup;
		/// <summary>
		/// Ties this class to one PACKET_TYPE member; each class in this file returns a different
		/// member.
		/// </summary>
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_REGIONGROUP_INFO;
		}
		/// <summary>
		/// Returns an empty packet typed as netPacketBase; its fields keep their defaults until
		/// EncodeDecode fills them.
		/// </summary>
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_REGIONGROUP_INFO();
		}
		/// <summary>
		/// Writes or reads the three fields in this order. The matching response returns the
		/// region-group index but not the team serial.
		/// </summary>
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegionGroup);
		}
	}
    public class CPT_SCOUT_UB_RS_REGIONGROUP_INFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public UInt16		m_indexScoutRegionGroup;
		/// <summary>
		/// Vector of elements labelled "T_stScout_RegionInfo"; it is encoded last, after all the
		/// scalar fields.
		/// </summary>
		public utilCommon.packetVector		m_vecRegionInfo=new utilCommon.packetVector("T_stScout_RegionInfo");
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_REGIONGROUP_INFO;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_REGIONGROUP_INFO();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			// The error code comes first in every response, ahead of m_keyRoute.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegionGroup);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecRegionInfo);
		}
	}

	public class CPT_SCOUT_UB_RQ_LOBBY_INFO : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_LOBBY_INFO;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_LOBBY_INFO();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
		}
	}
    public class CPT_SCOUT_UB_RS_LOBBY_INFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		// 경매 주기 0이면 경매 없는 상태
		public UInt32		m_serialAuction;
		// 경매의 순서 0부터 n
		public UInt16		m_indexAuction;
		public eAuctionType		m_eAuctionType;
		public Int32		m_nNodeAuction;
		/// <summary>
		/// The auction begin and end dates, like m_dateLastFind, are created at declaration so all
		/// three exist before decoding writes into them by ref.
		/// </summary>
		public T_MINIDATETIME		m_dateAuctionBegin=new T_MINIDATETIME();
		public T_MINIDATETIME		m_dateAuctionEnd=new T_MINIDATETIME();
		public Int32		m_serialSeason;
		/// <summary>
		/// Held in a Byte, so the season sequence ranges 0 to 255, and so does m_byMaxBettingCount.
		/// </summary>
		public Byte		m_bySeqSeason;
		public T_MINIDATETIME		m_dateLastFind=new T_MINIDATETIME();
		public Byte		m_byMaxBettingCount;
		public utilCommon.packetVector		m_vecRegionGroupInfo=new utilCommon.packetVector("T_stScout_RegionGroupInfo");
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_LOBBY_INFO;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_LOBBY_INFO();
		}
		/// <summary>
		/// Thirteen fields in declaration order, with the region-group vector last.
		/// </summary>
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<UInt32>(type, ref this.m_serialAuction);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexAuction);
			netBuffer.EncodeDecode<eAuctionType>(type, ref this.m_eAuctionType);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nNodeAuction);
			netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_dateAuctionBegin);
			netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_dateAuctionEnd);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_serialSeason);
			netBuffer.EncodeDecode<Byte>(type, ref this.m_bySeqSeason);
			netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref this.m_dateLastFind);
			netBuffer.EncodeDecode<Byte>(type, ref this.m_byMaxBettingCount);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecRegionGroupInfo);
		}
	}

	// 스카우팅 & 경매 관련
	public class CPT_SCOUT_UB_RQ_PLAYER_FIND : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public UInt16		m_indexScoutRegion;
		/// <summary>
		/// Skill uses and item uses travel as two separate vectors. The trial create request
		/// carries the same pair, followed by the same m_isOneMore byte.
		/// </summary>
		public utilCommon.packetVector		m_vecSkill=new utilCommon.packetVector("T_stSkill_Use");
		public utilCommon.packetVector		m_vecItem=new utilCommon.packetVector("T_stItem_Use");
		/// <summary>
		/// Sent as a single Byte rather than a bool; this class puts no limit on its value.
		/// </summary>
		public Byte		m_isOneMore;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_FIND;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_PLAYER_FIND();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegion);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecSkill);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecItem);
			netBuffer.EncodeDecode<Byte>(type, ref this.m_isOneMore);
		}
	}
    public class CPT_SCOUT_UB_RS_PLAYER_FIND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public UInt16		m_indexScoutRegion;
		public Int32		m_nCurrentInformation;
		/// <summary>
		/// Money is Int64 here and in the auction-regist response, while m_nCurrentInformation and
		/// m_nUseCash are Int32.
		/// </summary>
		public Int64		m_n64CurrentMoney;
		public utilCommon.packetVector		m_vecPlayer=new utilCommon.packetVector("T_stScout_PlayerAbil");
		/// <summary>
		/// Starts as the XML text "&lt;root/&gt;", an empty root element, whereas the trial create
		/// response starts its m_xmlSkill as an empty string.
		/// </summary>
		public String		m_xmlSkill="<root/>";
		public Int32		m_nDeltaSkillCount;
		public Int32		m_nUseCash;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_FIND;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_PLAYER_FIND();
		}
		/// <summary>
		/// The player list is encoded before the skill XML and the two counts, so the decoding side
		/// reads the whole vector first.
		/// </summary>
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegion);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nCurrentInformation);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_n64CurrentMoney);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecPlayer);
			netBuffer.EncodeDecode<String>(type, ref this.m_xmlSkill);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nDeltaSkillCount);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nUseCash);
		}
	}

	public class CPT_SCOUT_UB_RQ_PLAYER_FOUND : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public UInt16		m_indexScoutRegion;
		/// <summary>
		/// Both row bounds are ushort, so a requested range can reach at most row 65535.
		/// </summary>
		public UInt16		m_usRowBegin;
		public UInt16		m_usRowEnd;
		public ePlayerSortType		m_ePlayerSortType;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_FOUND;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_PLAYER_FOUND();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegion);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_usRowBegin);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_usRowEnd);
			netBuffer.EncodeDecode<ePlayerSortType>(type, ref this.m_ePlayerSortType);
		}
	}
    public class CPT_SCOUT_UB_RS_PLAYER_FOUND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public UInt16		m_indexScoutRegion;
		/// <summary>
		/// Carries a begin row and a total row count instead of the end row the request sent. Its
		/// list holds "T_stScout_PlayerBasic" elements, not the "T_stScout_PlayerAbil" elements of
		/// the find response.
		/// </summary>
		public UInt16		m_usRowBegin;
		public UInt16		m_usTotalRows;
		public utilCommon.packetVector		m_vecPlayer=new utilCommon.packetVector("T_stScout_PlayerBasic");
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_FOUND;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_PLAYER_FOUND();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexScoutRegion);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_usRowBegin);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_usTotalRows);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecPlayer);
		}
	}

	public class CPT_SCOUT_UB_RQ_PLAYER_INFO : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		/// <summary>
		/// Identifies the player by m_serialScoutPlayer alone, with no team serial, unlike the find
		/// and found requests.
		/// </summary>
		public Int64		m_serialScoutPlayer;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_INFO;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_PLAYER_INFO();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
		}
	}
	public class CPT_SCOUT_UB_RS_PLAYER_INFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		/// <summary>
		/// A single nested T_stScout_PlayerAbil, the same element type the find response lists. It
		/// is created at declaration so decoding can fill it by ref.
		/// </summary>
		public T_stScout_PlayerAbil		m_infoPlayer=new T_stScout_PlayerAbil();
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_INFO;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_PLAYER_INFO();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<T_stScout_PlayerAbil>(type, ref this.m_infoPlayer);
		}
	}

	public class CPT_SCOUT_UB_RQ_AUCTION_REGIST : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public Int64		m_serialScoutPlayer;
		/// <summary>
		/// The bid is Int64, matching the Int64 money balance that the response returns.
		/// </summary>
		public Int64		m_n64BettingMoney;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REGIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_AUCTION_REGIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_n64BettingMoney);
		}
	}
	public class CPT_SCOUT_UB_RS_AUCTION_REGIST : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public Int64		m_serialScoutPlayer;
		/// <summary>
		/// Declared before m_n64CurrentMoney but encoded after it: the wire order is error code,
		/// route key, player serial, money, then goods info, as the calls below list them.
		/// </summary>
		public T_stScout_GoodsInfo		m_infoGoods=new T_stScout_GoodsInfo();
		public Int64		m_n64CurrentMoney;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REGIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_AUCTION_REGIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_n64CurrentMoney);
			netBuffer.EncodeDecode<T_stScout_GoodsInfo>(type, ref this.m_infoGoods);
		}
	}

	public class CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		/// <summary>
		/// Labelled "INT64" rather than with a struct name like the other vectors in this file.
		/// </summary>
		public utilCommon.packetVector		m_vecPlayer=new utilCommon.packetVector("INT64");
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecPlayer);
		}
	}
	public class CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST : netCommon.netPacketBase
	{
		/// <summary>
		/// The response has only the error code and the route key; no list or player data comes
		/// back.
		/// </summary>
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
		}
	}

	public class CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialScoutPlayer;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
		}
	}
	public class CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public Int64		m_serialScoutPlayer;
		/// <summary>
		/// The same goods struct as the regist response, without the money balance.
		/// </summary>
		public T_stScout_GoodsInfo		m_infoGoods=new T_stScout_GoodsInfo();
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
			netBuffer.EncodeDecode<T_stScout_GoodsInfo>(type, ref this.m_infoGoods);
		}
	}

	public class CPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY : netCommon.netPacketBase
	{
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public Int64		m_serialScoutPlayer;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
		}
	}
	public class CPT_SCOUT_UB_RS_AUCTION_DIRECTBUY : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		public Int64		m_keyRoute;
		public Int64		m_serialTeam;
		public Int64		m_serialScoutPlayer;
		/// <summary>
		/// Remaining cash comes back in this field, not in the m_n64CurrentMoney field used by the
		/// find and regist responses.
		/// </summary>
		public Int64		m_64RemainCash;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_DIRECTBUY;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_SCOUT_UB_RS_AUCTION_DIRECTBUY();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialTeam);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_serialScoutPlayer);
			netBuffer.EncodeDecode<Int64>(type, ref this.m_64RemainCash);
		}
	}


    // Trial
	public class CPT_TRIAL_UB_RQ_CREATE : netCommon.netPacketBase
	{
		/// <summary>
		/// Has no team serial, unlike the scouting requests. After the route key comes
		/// m_indexAdvertisement, then the same skill vector, item vector and m_isOneMore as the
		/// find request.
		/// </summary>
		public Int64		m_keyRoute;
		public UInt16		m_indexAdvertisement;
		public utilCommon.packetVector		m_vecSkill=new utilCommon.packetVector("T_stSkill_Use");
		public utilCommon.packetVector		m_vecItem=new utilCommon.packetVector("T_stItem_Use");
		public Byte		m_isOneMore;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_CREATE;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_CREATE();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
			netBuffer.EncodeDecode<UInt16>(type, ref this.m_indexAdvertisement);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecSkill);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecItem);
			netBuffer.EncodeDecode<Byte>(type, ref this.m_isOneMore);
		}
	}
	public class CPT_TRIAL_UB_RS_CREATE : netCommon.netPacketBase
	{
		/// <summary>
		/// Has no m_keyRoute, unlike every scouting response; the error code is followed directly
		/// by the skill XML and the two counts.
		/// </summary>
		public ERRORCODE_PACKET		m_eErrorCode;
		/// <summary>
		/// Starts as an empty string, not "&lt;root/&gt;" as in the find response.
		/// </summary>
		public String		m_xmlSkill="";
		public Int32		m_nDeltaSkillCount;
		public Int32		m_nUseCash;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_CREATE;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_CREATE();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<String>(type, ref this.m_xmlSkill);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nDeltaSkillCount);
			netBuffer.EncodeDecode<Int32>(type, ref this.m_nUseCash);
		}
	}

	public class CPT_TRIAL_UB_RQ_LIST : netCommon.netPacketBase
	{
		/// <summary>
		/// The route key is the only field in this request.
		/// </summary>
		public Int64		m_keyRoute;
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RQ_LIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RQ_LIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<Int64>(type, ref this.m_keyRoute);
		}
	}
    public class CPT_TRIAL_UB_RS_LIST : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET		m_eErrorCode;
		/// <summary>
		/// Two vectors, team trials then player trials, encoded in that order right after the error
		/// code, with no route key.
		/// </summary>
		public utilCommon.packetVector		m_vecTeamTrial=new utilCommon.packetVector("T_stTeamTrial");
		public utilCommon.packetVector		m_vecPlayerTrial=new utilCommon.packetVector("T_stPlayerTrial");
		public override int GetPacketType()
		{
			return (int)PACKET_TYPE.EPT_TRIAL_UB_RS_LIST;
		}
		static public netCommon.netPacketBase Allocator()
		{
			return new CPT_TRIAL_UB_RS_LIST();
		}
		public  override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref this.m_eErrorCode);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecTeamTrial);
			netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref this.m_vecPlayerTrial);
		}
	}
}
