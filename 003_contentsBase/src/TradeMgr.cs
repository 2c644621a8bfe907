using utilCommon;

/// <summary>
/// "New" marks of the club-management menu: the coach skill points left to spend, the friend
/// requests waiting, and whether an FA or a scout auction has news. The packet handlers fill the
/// counts; UIMenuSub turns them into the check flags its menu items show.
/// </summary>
public class TradeMgr : utilSingleTon<TradeMgr>
{
	// 남은 감독 스킬 포인트
	public byte		m_byCoachCount		= 0;

	// 받은 친구 요청 수
	public int		m_nFriendCount		= 0;

	public bool		m_bCoachCheck		= false;
	public bool		m_bFriendCheck		= false;

	// 경매 알림 (FA / 스카우트)
	public bool		m_bFAOpenCheck		= false;
	public bool		m_bScoutOpenCheck	= false;
}
