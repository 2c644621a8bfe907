/*
 * Shows either a friend ranking list or a top ranking list, depending on the selected tab, which
 * starts as TOP. Tab clicks set the tab directly. The left and right arrow messages only step the
 * value, so the list changes only when SetTapList runs again, as ArrowIconClick does before moving
 * the tab strip to match.
 */
using UnityEngine;

public class RankTotal : MonoBehaviour
{
	public	RankTotalFriend	m_pFriend;
	public	RankTotalTop	m_pTop;
	public GameObject		m_goFriendBottom;
	public GameObject		m_goTopBottom;

	public	TapPaging		m_pTappage;

	private	RANKTOTALLISTTYPE	m_eTapType = RANKTOTALLISTTYPE.TOP;		// 처음 셋팅할 타입
	public	RANKTOTALLISTTYPE	TapType
	{
		get
		{
			return m_eTapType;
		}
		set
		{
			m_eTapType	= value;
		}
	}

	public	enum	RANKTOTALLISTTYPE
	{
		NONE					= -1,

		FRIEND,
		TOP,

		LAST,
	}

	public	UILabel			m_lblMyRank;

	// Use this for initialization
	void	Start ()
	{
		appLog.Log("RankTotal::Start()");

		SetTapList();
	}

	private	void	SetTapClick(object val)
	{
		appLog.Log("RankTotal::SetTapClick()");
		// val must be a boxed int holding a tab value; for example, 0 selects FRIEND.
		TapType	= (RANKTOTALLISTTYPE)(int)val;
		appLog.Log("RankTotal::SetTapClick()             TapType : "+TapType);

		SetTapList();
	}

	// 탭 리스트 셋팅
	private	void	SetTapList()
	{
		appLog.Log("RankTotal::SetTapList()");
		// Everything is hidden first, so at most one list shows; NONE or LAST leave all four
		// hidden.
		m_pFriend.gameObject.SetActive(false);
		m_pTop.gameObject.SetActive(false);
		m_goFriendBottom.SetActive(false);
		m_goTopBottom.SetActive(false);

		switch( TapType )
		{
		case RANKTOTALLISTTYPE.FRIEND :
			m_pFriend.gameObject.SetActive(true);
			m_goFriendBottom.SetActive(true);
			m_pFriend.SetList();
			break;
		case RANKTOTALLISTTYPE.TOP :
			m_pTop.gameObject.SetActive(true);
			m_goTopBottom.SetActive(true);
			m_pTop.SetList();
			break;
		}
	}

	#region	Message Method
	// 왼쪽 버튼 메세지    메세지 왼쪽으로 방향으로 푸쉬
	private	void	RecvMessageLeftIcon()
	{
		appLog.Log("RankTotal::RecvMessageLeftIcon()");
		// FRIEND (0) is the left end, so the step stops there; from TOP, 1 - 1 gives FRIEND.
		if(TapType == 0) return;

		TapType = (RANKTOTALLISTTYPE)((int)TapType - 1);
		
		if((int)TapType <= -1)
		{
			appLog.Log("RecvMessageLeftIcon()");
			TapType = RANKTOTALLISTTYPE.FRIEND;
		}
	}
	// 오른쪽 버튼 메세지    메세지 오른쪽 방향으로 푸쉬
	private	void	RecvMessageRightIcon()
	{
		appLog.Log("RankTotal::RecvMessageRightIcon()");
		// TOP is the right end; from FRIEND, 0 + 1 gives TOP.
		if(TapType == RANKTOTALLISTTYPE.TOP) return;

		TapType = (RANKTOTALLISTTYPE)((int)TapType + 1);
		
		if((int)TapType >= (int)RANKTOTALLISTTYPE.LAST)
		{
			appLog.Log("RecvMessageRightIcon()");
			TapType = RANKTOTALLISTTYPE.TOP;
		}
	}

	private	void	ArrowIconClick()
	{
		appLog.Log("RankTotal::ArrowIconClick()");
		SetTapList();
		
		// The tab strip gets the same index, so its highlight matches the shown list.
		m_pTappage.SetDefaultTap((int)TapType);
	}
	#endregion
}
