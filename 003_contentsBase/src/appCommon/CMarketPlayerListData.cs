using contentsBase;

namespace appCommon
{
	/// <summary>
	/// A player of the transfer-market lists. For the team's own registered players
	/// m_wIsSuccessfulBid tells how the sale ended (0 sold, 1 not sold, -1 still on sale).
	/// </summary>
	public class CMarketPlayerListData
	{
		public T_stTradeMarket_PlayerList	pTradeMarketPlayerList	= null;
		public int							m_wIsSuccessfulBid		= -1;

		public CMarketPlayerListData()
		{
		}

		public CMarketPlayerListData(T_stTradeMarket_PlayerList pPlayer)
		{
			pTradeMarketPlayerList = pPlayer;

			T_stTradeMarket_PlayerList_MyReg pMyReg = pPlayer as T_stTradeMarket_PlayerList_MyReg;
			if (null != pMyReg)
				m_wIsSuccessfulBid = pMyReg.m_wIsSuccessfulBid;
		}
	}
}
