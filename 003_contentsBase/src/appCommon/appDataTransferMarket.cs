using System;
using System.Collections.Generic;
using utilDataHouse;
using utilCommon;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// 이적시장 : the list filter, the three player lists (market, own registered, wish list, keyed
	/// by market serial), the bids on the player looked at and its closing time, and the full
	/// info of players looked at (keyed by player serial).
	/// </summary>
	public class appDataTransferMarket : IObject
	{
		public T_stTradeMarket_ListFilter						m_pFilter					= new T_stTradeMarket_ListFilter();

		public Dictionary<long, CMarketPlayerListData>			m_dicMarketNormalList		= new Dictionary<long, CMarketPlayerListData>();
		public Dictionary<long, CMarketPlayerListData>			m_dicMarketRegistList		= new Dictionary<long, CMarketPlayerListData>();
		public Dictionary<long, CMarketPlayerListData>			m_dicMarketWishList			= new Dictionary<long, CMarketPlayerListData>();

		// 선택한 매물의 입찰팀 (높은 금액 순)
		public List<T_stTrade_BettingTeam>						m_listTradeBettingTeam		= new List<T_stTrade_BettingTeam>();
		public T_MINIDATETIME									m_dateBettingEnd			= new T_MINIDATETIME();

		// 살펴본 선수 정보
		public Dictionary<long, T_stPlayerInfo>					m_dicPlayerInfo				= new Dictionary<long, T_stPlayerInfo>();
		public Dictionary<long, T_stPlayerAbilityExpand>		m_dicPlayerAbilityInfo		= new Dictionary<long, T_stPlayerAbilityExpand>();

		public bool		m_IsWish				= false;	// 선택한 매물이 관심목록에 있는지
		public bool		m_IsRecvWishPacket		= false;	// 관심목록을 받았는지
		public bool		m_IsPlayerInfoUpdate	= false;	// 매물 정보를 받았는지
		public bool		m_IsInTransferMarket	= false;	// 이적시장 화면 안인지

		public appDataTransferMarket(int nTable, long n64Key) : base(nTable, n64Key)
		{
		}

		public static IObject Allocator(int nTable, long n64Key, object param)
		{
			return new appDataTransferMarket(nTable, n64Key);
		}

		static void AddPlayers(Dictionary<long, CMarketPlayerListData> dic, packetVector vecPlayer)
		{
			if (null == vecPlayer)
				return;

			for (int i = 0; i < vecPlayer.Length(); ++i)
			{
				T_stTradeMarket_PlayerList pPlayer = vecPlayer[i] as T_stTradeMarket_PlayerList;
				if (null == pPlayer)
					continue;

				dic[pPlayer.m_serialMarketPlayer] = new CMarketPlayerListData(pPlayer);
			}
		}

		void AddBettingTeams(packetVector vecBettingTeam)
		{
			if (null == vecBettingTeam)
				return;

			for (int i = 0; i < vecBettingTeam.Length(); ++i)
			{
				T_stTrade_BettingTeam pTeam = vecBettingTeam[i] as T_stTrade_BettingTeam;
				if (null != pTeam)
					m_listTradeBettingTeam.Add(pTeam);
			}

			// 최고 입찰가가 맨 앞
			m_listTradeBettingTeam.Sort(delegate (T_stTrade_BettingTeam a, T_stTrade_BettingTeam b)
			{
				return b.m_n64BettingMoney.CompareTo(a.m_n64BettingMoney);
			});
		}

		/// <summary>
		/// 이적시장 목록 (여러 패킷으로 나눠 올 수 있어 더한다).
		/// </summary>
		public void InitializeData(CPT_TRADE_MARKET_UB_RS_LIST packet)
		{
			AddPlayers(m_dicMarketNormalList, packet.m_vecPlayerList);
		}

		/// <summary>
		/// 내가 등록한 선수 목록.
		/// </summary>
		public void InitializeData(CPT_TRADE_MARKET_UB_RS_LIST_REGIST packet)
		{
			AddPlayers(m_dicMarketRegistList, packet.m_vecPlayerList);
		}

		/// <summary>
		/// 관심 목록.
		/// </summary>
		public void InitializeData(CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST packet)
		{
			AddPlayers(m_dicMarketWishList, packet.m_vecPlayerList);
		}

		/// <summary>
		/// 매물 정보 : 입찰팀과 관심목록 여부.
		/// </summary>
		public void InitializeData(CPT_TRADE_MARKET_UB_RS_PLAYER_INFO packet)
		{
			m_IsWish = (0 != packet.m_isWish);
			AddBettingTeams(packet.m_vecBettingTeam);
		}

		/// <summary>
		/// 입찰 결과 : 새 입찰팀 목록.
		/// </summary>
		public void InitializeData(CPT_TRADE_MARKET_UB_RS_OFFER packet)
		{
			m_listTradeBettingTeam.Clear();
			AddBettingTeams(packet.m_vecBettingTeam);
		}

		public void ClearNormalData()
		{
			m_dicMarketNormalList.Clear();
		}

		public void ClearRegistData()
		{
			m_dicMarketRegistList.Clear();
		}

		public void ClearWishData()
		{
			m_dicMarketWishList.Clear();
		}

		public void ClearAll()
		{
			ClearNormalData();
			ClearRegistData();
			ClearWishData();

			m_listTradeBettingTeam.Clear();
			m_dicPlayerInfo.Clear();
			m_dicPlayerAbilityInfo.Clear();

			m_IsWish				= false;
			m_IsRecvWishPacket		= false;
			m_IsPlayerInfoUpdate	= false;
		}
	}
}
