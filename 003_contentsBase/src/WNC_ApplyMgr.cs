
using appMgr;
using appCommon;

using contentsBase;

using UnityEngine;
using netCommon;

#region 입찰 정보
/// <summary>
/// Current highest bid for one nation and up to three bidders.
/// </summary>
public class WncBidInfo
{
	public ushort wNation; // 국가 번호
	public long m_lMoney; // 현재 입찰 금액

	public WncBidUserInfo m_pBidUserInfo1; // 입찰자 1
	public WncBidUserInfo m_pBidUserInfo2; // 입찰자 2
	public WncBidUserInfo m_pBidUserInfo3; // 입찰자 3
}
#endregion

#region 입찰자 정보
public class WncBidUserInfo
{
	public string m_szName; // 이름
	public int m_nLevel; // 레벨
	public int m_nNation; // 엠블렘 국적
	public int m_nEmblem; // 엠블렘
	/// <summary>
	/// Amount this bidder put on the nation, separate from the nation's current bid total.
	/// </summary>
	public long m_lBidMoney; // 입찰 금앨
	public string m_szFacebookID; // 페이스북 ID
	public bool m_flagMe; // 입찰자가 나인가?
}

#endregion
