/*
 * Runs the tab bar of a fame ranking screen that has four sub-lists: friend, my rank, top 20 and
 * previous. The current tab is held in TapType. A tab click, or a left or right arrow message,
 * changes TapType and then calls SetTapList. SetTapList hides every list and shows the selected
 * one. The shown list either rebuilds from data cached in RankHistoryMgr or asks the server again.
 * After an arrow step, the paging control is also moved to the new tab.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;

public class RankFame : MonoBehaviour
{
	/// <summary>
	/// FRIEND through PREVIOUS (0 to 3) also serve as the tab index passed to SetDefaultTap. NONE
	/// and LAST are only the bounds that the arrow handlers clamp against.
	/// </summary>
	public enum RANKFAMELISTTYPE
	{
		NONE			= -1,
		FRIEND			= 0,
		MYRANK			= 1,
		TOP20			= 2,
		PREVIOUS     	= 3,
		LAST
	}

	RANKFAMELISTTYPE				m_eTapType				= RANKFAMELISTTYPE.NONE;
	public RANKFAMELISTTYPE TapType
	{
		get	{ return m_eTapType; }
		set	{ m_eTapType = value; }
	}
	
	public RankFameFriend 			m_pFriend;
	public RankFameMyRank 			m_pMyRank;
	public RankFameTop20 			m_pTop20;
	public RankFamePrevious 		m_pPrevious;
	public TapPaging 				m_pTappage;
	
	public UILabel m_lblMyRank = null;

	/// <summary>
	/// Selecting the tab that is already current returns early, so no list is rebuilt and no
	/// request is sent again.
	/// </summary>
	void SetTapClick(object val)
    {        
        appLog.Log("RankFame::SetTapClick()           nTap : " + TapType );

        if(TapType == (RANKFAMELISTTYPE)val)
        {
            appLog.Log("같은 탭과 같은 값을 요청한다.");
            return;
        }
        
        
        TapType = (RANKFAMELISTTYPE)val;
        SetTapList();
    }
	
	/// <summary>
	/// Every list is hidden before one is shown, so at most one is active. With TapType NONE, no
	/// case matches and all four stay hidden.
	/// </summary>
	public void SetTapList()
	{
		appLog.Log("RankFame::SetTapList()       TapType : " + TapType );
		m_pFriend.gameObject.SetActive(false);
		m_pMyRank.gameObject.SetActive(false);
		m_pTop20.gameObject.SetActive(false);
		m_pPrevious.gameObject.SetActive(false);

		switch(TapType)
		{
		// The friend and previous tabs reuse cached data when it exists. The my-rank and top-20
		// tabs below always discard their cache and request fresh data.
		case RANKFAMELISTTYPE.FRIEND:
			m_pFriend.gameObject.SetActive(true);
			if( RankHistoryMgr.Instance.m_sdtnFameRankFriend == null )
			{
				m_pFriend.SendFameRankTapData();
			}
			else
			{
				m_pFriend.SetScroll();
			}
			break;
		case RANKFAMELISTTYPE.MYRANK:
			m_pMyRank.gameObject.SetActive(true);
			if( RankHistoryMgr.Instance.m_sdtnFameRankMyRank == null )
			{
				m_pMyRank.SendFameRankTapData();
			}
			else
			{
				RankHistoryMgr.Instance.m_sdtnFameRankMyRank.Clear();
				RankHistoryMgr.Instance.m_sdtnFameRankMyRank = null;
				m_pMyRank.SendFameRankTapData();
			}
			break;
		case RANKFAMELISTTYPE.TOP20:
			m_pTop20.gameObject.SetActive(true);
			if( RankHistoryMgr.Instance.m_sdtnFameRankTop20 == null )
			{
				// Top 20 is requested as rows 1 through 20.
				m_pTop20.SendFameRankTapData(1, 20);
			}
			else
			{
				RankHistoryMgr.Instance.m_sdtnFameRankTop20.Clear();
				RankHistoryMgr.Instance.m_sdtnFameRankTop20 = null;				
				m_pTop20.SendFameRankTapData(1, 20);
			}
	
			break;
		case RANKFAMELISTTYPE.PREVIOUS:
			m_pPrevious.gameObject.SetActive(true);
			if( RankHistoryMgr.Instance.m_sdtnFameRankPrivious == null)
			{
				m_pPrevious.SendFameRankTapData(1, 20);
			}
			else
			{
				m_pPrevious.SetScroll();
			}
			break;			
		}
	}

    /// <summary>
    /// Steps one tab left and stops at FRIEND. From NONE (-1), the step gives -2, which the check
    /// below clamps to FRIEND.
    /// </summary>
    void RecvMessageLeftIcon()
    {
        appLog.Log("RankFame::RecvMessageLeftIcon()  TapType : " + TapType );
        if(TapType == (int)RANKFAMELISTTYPE.FRIEND)
        {
            return;
        }
        
        TapType = (RANKFAMELISTTYPE)((int)TapType - 1);
        
        if((int)TapType <= (int)RANKFAMELISTTYPE.NONE)
        {
            appLog.Log("RecvMessageLeftIcon()");
            TapType = RANKFAMELISTTYPE.FRIEND;
        }
        
		ArrowIconClick();
    }
    
    /// <summary>
    /// Steps one tab right and stops at PREVIOUS. From NONE, the step lands on FRIEND (0).
    /// </summary>
    void RecvMessageRightIcon()
    {
        appLog.Log("RankFame::RecvMessageRightIcon() TapType : " + TapType );
        if((int)TapType == (int)RANKFAMELISTTYPE.PREVIOUS)
        {
            return;
        }
        
        TapType = (RANKFAMELISTTYPE)((int)TapType + 1);
        
        if((int)TapType >= (int)RANKFAMELISTTYPE.LAST)
        {
            appLog.Log("RecvMessageRightIcon()");
            TapType = RANKFAMELISTTYPE.PREVIOUS;
        }
        
		ArrowIconClick();
    }

    /// <summary>
    /// The list is refreshed first, and then the tab highlight is moved so it matches TapType.
    /// </summary>
    void ArrowIconClick()
	{
        appLog.Log("RankFame::ArrowIconClick()");
        SetTapList();
        m_pTappage.SetDefaultTap((int)TapType);
	}
}
