using utilDataHouse;
using utilCommon;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// 거래 (선수 육성 / FA시장 / 스카우트) : the trial list from the server, the FA market and the
	/// players on it, the bids on the FA player looked at, the screens waiting for their answers,
	/// and the money and cash before and after a paid action (for the counting effect).
	/// </summary>
	public class appDataTrade : IObject
	{
		// 선수 육성
		public CPT_TRIAL_UB_RS_LIST_VIP		m_packetTrialList	= null;
		public bool							m_bOneMore			= false;	// 한번 더 (무료 기회)
		public bool							m_bCreate			= false;	// 육성 선수 생성중
		public bool							m_bRefresh			= false;	// 목록 갱신 요청
		public bool							m_bIgnore			= false;	// 응답 무시

		// FA시장
		public T_stFA_Info					m_stFAInfo			= new T_stFA_Info();
		public packetVector					m_vecFAPlayerInfo	= new packetVector("T_stFA_PlayerInfo");
		public packetVector					m_vecBettingTeam	= new packetVector("T_stTrade_BettingTeam");
		public FAMarketUI					m_pFAMarketUI		= null;
		public UIOfferPopup					m_pOfferPopup		= null;

		// 사용 금액과 전후 잔액
		public int							m_iUseCash			= 0;
		public int							m_iUseMoney			= 0;
		public long							m_lBeforeCash		= 0;
		public long							m_lCurrentCash		= 0;
		public long							m_lBeforeMoney		= 0;
		public long							m_lCurrentMoney		= 0;

		public appDataTrade(int nTable, long n64Key) : base(nTable, n64Key)
		{
		}

		public static IObject Allocator(int nTable, long n64Key, object param)
		{
			return new appDataTrade(nTable, n64Key);
		}
	}
}
