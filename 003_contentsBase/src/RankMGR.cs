/*
 * Drives the fame team-ranking screens built on NGUI. RankFamePrevious shows the previous-class
 * ranking in a recycling ReusableItemList. It copies rows from the shared RankHistoryMgr singleton
 * into its own sorted dictionary, fills row objects on demand, and asks the lobby server for more
 * row ranges as the user nears either end or drags past the bottom. RankFameTop20 instead clones
 * one row object per entry of the manager's top-20 data in a single pass. Both send the same
 * CPT_RANK_UB_RQ_TEAM_RANK request, gated by the manager's bSendPacketCheck flag, while the hall
 * classes set the hall page and lay out ten unfilled friend rows.
 */
using System; 
using System.Collections.Generic;

using UnityEngine;

using utilCommon;
using contentsBase;

/// <summary>
/// Acts as the setter the ReusableItemList calls back into. SetScroll configures the list and picks
/// the start row, SetReusableItem fills each recycled object from m_sortedDicForReusableScroll, and
/// AddScroll merges newly arrived rows and invalidates the list so visible rows are refilled.
/// </summary>
public class RankFamePrevious : MonoReusableItemSetter//MonoBehaviour
{
	//----------------------------------------------------------
	// 스크롤 뷰.
	//----------------------------------------------------------
	public UIGrid					m_gd;
	public UIPanel					m_pnlScroll;
	public UIDraggablePanel			m_dbpScroll;
	public UIDragPanelContents 		m_dbcScrollItem;
	/// <summary>
	/// Every row object SetReusableItem fills is appended here. OnDragFinished reads row numbers
	/// from the names of its first and last entries, and ClearScroll destroys them all. It is null
	/// until SetScroll creates it.
	/// </summary>
	private List<RankFamePreviousItem>	m_pScrollItem = null;
	private Vector3	m_vScrollInitPos = Vector3.zero; // 스크롤 뷰 초기 위치.
	private Vector4 m_vScrollClipPos = Vector4.zero; // 스크롤 뷰 clip위치.
	/// <summary>
	/// Local copy of the rows received so far, keyed by the same int key as the manager's
	/// dictionary. SetReusableItem treats that key as the list index, so a missing key means that
	/// row has not been fetched yet. Entries are only added, never replaced.
	/// </summary>
	private SortedDictionary< int, T_stRankTeamRank > m_sortedDicForReusableScroll = new SortedDictionary< int, T_stRankTeamRank>();

	//------------------------------------------------------
	private bool m_bInfoLoad = false;
	/// <summary>
	/// Row range of the last bottom-drag request made in OnDragFinished; AddScroll sets both back
	/// to zero.
	/// </summary>
	private int m_nSendStartIdx = 0;
	private int m_nSendEndIdx = 0;

	/// <summary>
	/// Row numbers of the first and last entries in m_sortedDicForReusableScroll after the latest
	/// AddItemsToSortedDic; -1 until that runs. InitializeFinished and SetScroll use the first one
	/// as a start index.
	/// </summary>
	private int m_iFirstIndexOfSortedDic = -1;
	private int m_iLastIndexOfSortedDic = -1;
	public UILabel m_lblMyRank;
	public UILabel m_lblNotInfo;

	/// <summary>
	/// Row number of the player's own team, found by matching team serials in AddItemsToSortedDic;
	/// 0 means it has not been seen among the loaded rows.
	/// </summary>
	private int m_nMyTeam = 0;

	/////////////////////////////////////////////////////////////////
	void Awake() 
	{ 
		appLog.Log( "RankFamePrevious::Awake()" );
		// Clears the shared send gate so this screen can issue its first range request;
		// SendFameRankTapData returns early while the flag is true.
		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = false;
		// Hooks the bottom-of-list paging in OnDragFinished to the end of each drag.
		m_dbpScroll.onDragFinished = OnDragFinished;
	}

	/////////////////////////////////////////////////////////////////
	void Start() 
	{
		appLog.Log( "RankFamePrevious::Start()" );
	}

	/////////////////////////////////////////////////////////////////
	/// <summary>
	/// 스크롤 오브젝트를 얻는다.
	/// </summary>
	/// <returns> 스크롤 오브젝트.</returns>
	public ReusableItemList GetReusableScroll()
	{
		// Reuses the list component already on this object and adds one only when none exists, so
		// every caller configures and drives the same instance.
		ReusableItemList reusableScroll = gameObject.GetComponent<ReusableItemList>();
		
		if( null == reusableScroll )
		{
			reusableScroll = gameObject.AddComponent< ReusableItemList >();
		}

		return reusableScroll;
	}
	
	/////////////////////////////////////////////////////////////////
	override public void InitializeFinished()
	{
		ReusableItemList scroll = GetReusableScroll();
		appLog.Log( string.Format("InitializeFinished : set start index {0}", m_iFirstIndexOfSortedDic) );
		// Moves the list's start back to the first loaded row, which can differ from the index
		// SetScroll chose around the player's team.
		scroll.SetStartItemIndex( m_iFirstIndexOfSortedDic );
	}

	/////////////////////////////////////////////////////////////////
	/// <summary>
	/// 스크롤 리스트에 표시할 내용 및 외양 세팅
	/// </summary>
	/// <param name="gobItem">긁어 올 외양이 담긴 오브젝트(Basic Item)</param>
	/// <param name="index">리스트 인덱스</param>
	/// <returns> 데이터가 있을 경우 true / 데이터가 없을 경우 false를 리턴한다. </returns>
	override public bool SetReusableItem( GameObject gobItem, int iIndex )
	{	
		int iLastIndexOfScrollItem = m_iLastIndexOfSortedDic;
		int iStartIndexOfScrollItem = m_iFirstIndexOfSortedDic;

		// iInUse is the distance from the row being filled at which a missing neighbour triggers a
		// fetch, and iSendingRows is the size of that fetch.
		int iInUse = 7;
		int iSendingRows = 20;

		//add items 
		if( false == m_sortedDicForReusableScroll.ContainsKey(iIndex - iInUse)
			&& true == m_sortedDicForReusableScroll.ContainsKey(iIndex - iInUse+1)
			)
		{
			// Reached when the row 7 above is missing but the row 6 above is loaded, which means
			// the top edge of the loaded block is 6 rows up. Example: iIndex 30 with key 23 absent
			// and 24 present requests rows 3 to 23.
			appLog.Log( string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}",iIndex, (iIndex - iInUse - iSendingRows), iIndex - iInUse) );
			SendFameRankTapData( iIndex - iInUse - iSendingRows, iIndex - iInUse );
		}
		else if( false == m_sortedDicForReusableScroll.ContainsKey(iIndex + iInUse)
			&& true == m_sortedDicForReusableScroll.ContainsKey(iIndex + iInUse-1)
			)
		{
			// Mirror case for the bottom edge. Example: iIndex 14 with key 21 absent and 20
			// present requests rows 21 to 41. SendFameRankTapData drops the request while the send
			// flag from an earlier one is still set.
			appLog.Log( string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}",iIndex, iIndex + iInUse, iIndex + iInUse + iSendingRows) );
			SendFameRankTapData( iIndex + iInUse, iIndex + iInUse + iSendingRows );
		}

		// Returning false tells the list there is no data for this index yet. The fetch above may
		// supply it later, and AddScroll then invalidates the list so this runs again.
		if( false == m_sortedDicForReusableScroll.ContainsKey(iIndex) )
		{
			appLog.Log( string.Format("SetReusableItem : gob {0} iIndex {1} FAIL : start data {2}, end data {3}",gobItem,iIndex, iStartIndexOfScrollItem, iLastIndexOfScrollItem) );
			return false;
		}

		appLog.Log( string.Format("SetReusableItem : gob {0} iIndex {1} SUCCESS : start data {2}, end data {3}",gobItem,iIndex, iStartIndexOfScrollItem, iLastIndexOfScrollItem) );
		T_stRankTeamRank kRankTeamData = m_sortedDicForReusableScroll[iIndex];

		// The object must carry a RankFamePreviousItem. It is also recorded in m_pScrollItem so
		// ClearScroll can destroy it and OnDragFinished can read its name.
		RankFamePreviousItem kScrollItem = gobItem.GetComponent<RankFamePreviousItem>();
		//Item 관리에 추가.
		m_pScrollItem.Add(kScrollItem);
		//Layer 조정. 이로인해 Scroll View를 타게 된다.
		kScrollItem.gameObject.layer = m_dbcScrollItem.gameObject.layer;
		//Item 이름 설정.
		kScrollItem.name = string.Format( "item_{0:D10}", kRankTeamData.m_nRowNumber ); // 10자리로 셋팅함. 20자리까지 가변적이게 되면 꼬일 수 있으니...

		//DPScrollViewContent는 Panel이 필요없으니까, 붙어있으면 제거해야 성능향상이 된다.
		if( null != kScrollItem.GetComponent<UIPanel>() )
		{
			Destroy(kScrollItem.GetComponent<UIPanel>());
		}

		kScrollItem.m_lblRank.text = kRankTeamData.m_nRankInCategory.ToString();
		kScrollItem.m_sprDotIcon.gameObject.SetActive( false );
		kScrollItem.m_sprEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(kRankTeamData.m_indexEmblem) );
		kScrollItem.m_lblTeamName.text = kRankTeamData.m_strTeamName;
		kScrollItem.m_sprNation.SetTextureRuntime( UIDefineInfo.GetNation(kRankTeamData.m_indexNation) );
		kScrollItem.m_lblClubLevel.text = kRankTeamData.m_byTeamLevel.ToString();
		kScrollItem.m_lblScore.text = kRankTeamData.m_fRankValue.ToString();									
		// The check mark shows only on the row whose row number equals m_nMyTeam, so while
		// m_nMyTeam is 0 no row with a nonzero number is marked.
		kScrollItem.m_sprMyTeamCheck.gameObject.SetActive( ( m_nMyTeam == kRankTeamData.m_nRowNumber ) );
	
		// Kept on the row so its OnClick can open that team's info.
		kScrollItem.m_pDataInfo = kRankTeamData;

		return true;
	}


	/////////////////////////////////////////////////////////////////
	private void AddItemsToSortedDic()
	{
		// The player's team record supplies the serial used below to find the player's own row.
		appCommon.appDataTeamBasic appData = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		
		foreach( KeyValuePair< int, T_stRankTeamRank > kScrollItemSc in utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankPrivious ) 
		{
			// Keys already present are skipped, so repeated calls after each new batch add only
			// rows not seen before. The my-team check below still runs for every manager entry.
			if( false == m_sortedDicForReusableScroll.ContainsKey(kScrollItemSc.Key) )
			{
				appLog.Log( string.Format("AddItemsToSortedDic : key {0}, Team {1} (SerialTeam {2}, myTeam{3}) , rownNum(ranking) {4}({5})", kScrollItemSc.Key, kScrollItemSc.Value.m_strTeamName, kScrollItemSc.Value.m_serialTeam, appData.m_stTeamBasic.m_serialTeam,kScrollItemSc.Value.m_nRowNumber ,kScrollItemSc.Value.m_nRankInCategory) );
				m_sortedDicForReusableScroll.Add(kScrollItemSc.Key, kScrollItemSc.Value);
			}

			if( kScrollItemSc.Value.m_serialTeam == appData.m_stTeamBasic.m_serialTeam )
			{
				m_nMyTeam = kScrollItemSc.Value.m_nRowNumber;
			}
		}



		ReusableItemList scroll = GetReusableScroll();

		// SortedDictionary enumerates in ascending key order, so the first value seen gives
		// m_iFirstIndexOfSortedDic and the last one overwrites m_iLastIndexOfSortedDic. Both hold
		// row numbers, not keys. With an empty dictionary the first stays -1 and the last keeps
		// its previous value.
		SortedDictionary< int, T_stRankTeamRank >.Enumerator iterator = m_sortedDicForReusableScroll.GetEnumerator();
		m_iFirstIndexOfSortedDic = -1;
		int iLoopCnt = 0;
		while( iterator.MoveNext() )
		{
			m_iLastIndexOfSortedDic = iterator.Current.Value.m_nRowNumber;

			if( -1 == m_iFirstIndexOfSortedDic )
			{
				m_iFirstIndexOfSortedDic = iterator.Current.Value.m_nRowNumber;
			}
			++iLoopCnt;
		}
		appLog.Log( string.Format("AddItemsToSortedDic : first {0}, last {1}, count {2}",m_iFirstIndexOfSortedDic, m_iLastIndexOfSortedDic, m_sortedDicForReusableScroll.Count) );
	}

	/////////////////////////////////////////////////////////////////
	public void SetScroll()
	{
		appLog.Log( "RankFamePrevious::SetScroll()" );
		
		// 스크롤뷰 초기화.
		ClearScroll();

		// With no rows at all, the no-data label is shown and the list is left unconfigured;
		// m_pScrollItem stays null after ClearScroll.
		if( null == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankPrivious
			|| 0 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankPrivious.Count )
		{
			m_lblNotInfo.gameObject.SetActive(true);
			return;
		}

		// A rank of 0 is shown as a dash; any other value hides the no-data label and is shown as
		// is.
		if( 0 != utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious )
		{
			m_lblNotInfo.gameObject.SetActive(false);
			m_lblMyRank.text = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious.ToString();
		}
		else 
		{
			m_lblMyRank.text = "-";
		}

		//////////////////////////////
		m_pScrollItem = new List<RankFamePreviousItem>();

		ReusableItemList scroll = GetReusableScroll();
		// The list is cleared and wired to this panel's grid, template row and drag panel before
		// any data is added. The cell size comes from the grid so recycled rows line up with its
		// layout.
		scroll.Clear();
		scroll.m_draggablePanel = m_dbpScroll;
		scroll.m_gobBasicItem = m_dbcScrollItem.gameObject;
		scroll.m_gobListRoot = m_gd.gameObject;
		scroll.m_MonoReusableItemSetter = this;
		scroll.m_Grid_CellSize = new Vector3( m_gd.cellWidth, m_gd.cellHeight, 1 );
		scroll.m_Grid_InitialPosition = new Vector3( 0, 0, 0 );
		scroll.m_Grid_Scroll = UIGrid.Arrangement.Vertical;
		
		// This must run before SetStartItemIndex because it fills m_iFirstIndexOfSortedDic and
		// m_nMyTeam.
		AddItemsToSortedDic();
		
		// Start index choice: an own rank of 1 or 2 starts at row 1. Otherwise, if the player's
		// row is not among the loaded rows, the list starts at the first loaded row. Otherwise it
		// starts two rows above the player's row, clamped at 0. Example: own row 15 gives start
		// 13.
		if( 1 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious 
			|| 2 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious )
		{
			scroll.SetStartItemIndex(1);
		}
		else if( 0 == m_nMyTeam )
		{
			scroll.SetStartItemIndex(m_iFirstIndexOfSortedDic);			
		}
		else
		{
			scroll.SetStartItemIndex( Math.Max(m_nMyTeam - 2, 0) );			
		}		
		appLog.Log( string.Format("SetScroll::from {0} to {1}, my Team {2}", scroll.m_iStartItemIndex, scroll.m_iFinalItemIndex, m_nMyTeam) );
	}

	/////////////////////////////////////////////////////////////////
	public void AddScroll()
	{
		appLog.Log( "RankFamePrevious::AddScroll()" );
		appLog.Log( "m_nSendStartIdx : " + m_nSendStartIdx + ", m_nSendEndIdx : " + m_nSendEndIdx );

		// Refreshes the own-rank label, merges any rows newly present in the manager, then
		// invalidates the list so it refills its visible objects through SetReusableItem.
		if( 0 != utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious )
		{
			m_lblNotInfo.gameObject.SetActive(false);
			m_lblMyRank.text = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRankPrevious.ToString();
		}
		else 
		{
			m_lblMyRank.text = "-";
		}

		AddItemsToSortedDic();
		GetReusableScroll().Invalidate();

		//------------------------------------------------------
		m_nSendStartIdx = 0;
		m_nSendEndIdx = 0;
	}


	/////////////////////////////////////////////////////////////////
	public void ClearScroll()
	{
		appLog.Log( "RankFamePrevious::ClearScroll()" );
		// Destroys every tracked row object, walking backwards so removals do not shift indexes
		// still to be visited, then drops the list. A new list must be created before rows are
		// added again.
		if( null != m_pScrollItem && 0 < m_pScrollItem.Count )
		{
			for( int i=m_pScrollItem.Count-1; i>=0; --i )
			{
				if( null != m_pScrollItem[i] )
				{
					NGUITools.Destroy( m_pScrollItem[i].gameObject );
					m_pScrollItem.Remove( m_pScrollItem[i] );
				}
			}
			m_pScrollItem.Clear();
		}
		m_pScrollItem = null;
	}
	
	/////////////////////////////////////////////////////////////////
	private void ResetScrollPos()
	{
		appLog.Log( "RankFamePrevious::ResetScrollPos()" );
		// Restores the drag panel position and clip range held in the two fields.
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos; 
	}

	/////////////////////////////////////////////////////////////////
	public void SendFameRankTapData( int nStart, int nEnd )
	{
		// The logged-in user and team serials route and identify the request.
		appCommon.appDataLogin appData = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);							
		// Only one range request goes out while bSendPacketCheck is true. A skipped call is not
		// queued, so that range is asked for again only when a later scroll or drag needs it.
		if( true == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck )
		{
			return;
		}
		CPT_RANK_UB_RQ_TEAM_RANK cptFamePacket = new CPT_RANK_UB_RQ_TEAM_RANK();
		cptFamePacket.m_keyRoute = appData.m_serialUser;
		cptFamePacket.m_serialTeam = appData.m_serialTeam;
		cptFamePacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Fame;
		// The Previous class separates this request from the Current one that RankFameTop20 sends.
		cptFamePacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Previous;
		cptFamePacket.m_nBeginRow = nStart;
		cptFamePacket.m_nEndRow = nEnd;

		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cptFamePacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0); 
		appLog.Log( "RankFamePrevious::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK 전송....            " +
		            "m_keyRoute : " + cptFamePacket.m_keyRoute +
		            ", m_serialTeam : " + cptFamePacket.m_serialTeam +
		            ", m_eCategoryRankTeam : " + cptFamePacket.m_eCategoryRankTeam +
		            ", m_eCategoryRankClass : " + cptFamePacket.m_eCategoryRankClass +
		            ", m_nBeginRow : " + cptFamePacket.m_nBeginRow +
		            ", m_nEndRow : " + cptFamePacket.m_nEndRow );

		// The flag is set only after the send call returns, and nothing in this class clears it
		// again apart from Awake.
		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = true;
	}

	/////////////////////////////////////////////////////////////////
	public int GetScrollItemCount()
	{
		// Returns 0 rather than failing when the list has been cleared or never built.
		if( null == m_pScrollItem ) 
			return 0;

		return m_pScrollItem.Count;
	}

	/////////////////////////////////////////////////////////////////
	void OnDragFinished()
	{
		// m_bInfoLoad is set on the first bottom-edge drag and nothing in this class clears it, so
		// later drags return here.
		if( true == m_bInfoLoad )
		{
			return;
		}

		if( null == m_pScrollItem || 0 == m_pScrollItem.Count )
		{
			return;
		}

		string strPrefix = "item_";
		// Row names are item_ plus ten digits, set in SetReusableItem, so the digits after the
		// prefix parse back to the row number; renaming rows would break this parse. Example:
		// item_0000000041 gives 41. The first and last entries of m_pScrollItem are used in the
		// order they were filled.
		int iStartIdx = System.Convert.ToInt32(m_pScrollItem[0].name.Substring(strPrefix.Length,m_pScrollItem[0].name.Length - strPrefix.Length));
		int iEndIdx = System.Convert.ToInt32(m_pScrollItem[m_pScrollItem.Count-1].name.Substring(strPrefix.Length,m_pScrollItem[m_pScrollItem.Count-1].name.Length - strPrefix.Length));

		// The offset needed to bring the content back inside the panel. Its y sign tells which
		// edge was overshot, and the log text names positive as the top and negative as the
		// bottom.
		Vector3 vPos = m_dbpScroll.panel.CalculateConstrainOffset( m_dbpScroll.bounds.min, m_dbpScroll.bounds.max );
					
		if( 0 < vPos.y )
		{
			appLog.Log( "위쪽" );
		}
		else if( 0 > vPos.y )
		{
			appLog.Log( "하단" );

			bool bAlreadySend = false;
			// Set before any early return, so even the no-more-data case blocks later drag loads.
			m_bInfoLoad = true;
			
			// When the last filled row equals the manager's maximum row there is nothing further
			// to load.
			if( utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious == iEndIdx )
			{
				appLog.Log( "더 이상 데이터가 없져요~~" );
				return;
			}
			else if( utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious > iEndIdx )
			{
				// Requests the next 20 rows after the last filled one, clamped to the maximum.
				// Example: last 40 and maximum 50 gives 41 to 50; last 20 and maximum 100 gives 21
				// to 40.
				int iStart =  iEndIdx + 1;
				int iEnd = (iEndIdx + 20);
				if( iEnd >= utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious )
				{
					iEnd = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious;
				}
				m_nSendStartIdx = iStart;
				m_nSendEndIdx = iEnd;

				// If either end of that range already sits in the manager's data, the rows are
				// merged locally through AddScroll instead of asking the server again.
				foreach( KeyValuePair< int, T_stRankTeamRank > kFameData in utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankPrivious ) 
				{
					if( m_nSendStartIdx == kFameData.Value.m_nRowNumber || m_nSendEndIdx == kFameData.Value.m_nRowNumber )
					{
						bAlreadySend = true;
					}
				}				

				if( false == bAlreadySend )
				{
					SendFameRankTapData(iStart, iEnd);
				}
				else
				{
					AddScroll();
				}
			}
			else
			{
				// A last row beyond the maximum is only logged.
				appLog.Log( "RankHistoryMgr.Instance.m_nMaxFameRankPrivious : " + utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nMaxFameRankPrivious + ", nEndIdx : " + iEndIdx);

			}
		}
	}
}

/////////////////////////////////////////////////////////////////
/// <summary>
/// 가문 랭크 스크롤뷰 Item
/// </summary>

public class RankFamePreviousItem : MonoBehaviour
{	
	public UISprite 		m_sprBG;
	public UISprite 		m_sprDotIcon;
	public UILabel 			m_lblRank;
	public UISprite 		m_sprLine1;
	public UISprite 		m_sprFluctuation;
	public UISprite 		m_sprFluctuation2;
	public UILabel			m_lblFluctuation;
	public UISprite 		m_sprLine2;
	public TextureFromBundle m_sprEmblem;
	public UILabel 			m_lblTeamName;
	public TextureFromBundle m_sprNation;
	public UILabel 			m_lblClubLevel;
	public UILabel 			m_lblScore;
	public UISprite 		m_sprMyTeamCheck;

	/// <summary>
	/// Set by SetReusableItem on each fill. It stays null until the row is first filled, and clicks
	/// do nothing until then.
	/// </summary>
	public T_stRankTeamRank m_pDataInfo = null;

	/////////////////////////////////////////////////////////////////
	private void OnClick()
	{
		appLog.Log("RankFamePreviousItem::OnClick()");
		if( null != m_pDataInfo )
		{
			// Opens team info for the clicked row's team serial.
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_pDataInfo.m_serialTeam, null, false);
		}
	}
}



/// <summary>
/// Builds a fixed list: one cloned row per entry of the manager's top-20 data, all created at once
/// and laid out by the grid, with no recycling or drag paging.
/// </summary>
public class RankFameTop20 : MonoBehaviour
{
	public UIGrid					m_gd;
	public UIPanel					m_pnlScroll;
	public UIDraggablePanel			m_dbpScroll;
	public UIDragPanelContents 		m_dbcScrollItem;
	private List<RankFameTop20Item>	m_pScrollItem = null;
	public UILabel					m_lblMyRank;
	public UILabel					m_lblNotInfo;

	private Vector3	m_vScrollInitPos = Vector3.zero; // 스크롤 뷰 초기 위치.
	private Vector4 m_vScrollClipPos = Vector4.zero; // 스크롤 뷰 clip위치.
	/////////////////////////////////////////////////////////////////
	void Awake() 
	{ 
		appLog.Log( "RankFameTop20::Awake()" );
		// The template row is hidden so it never shows as a row itself; SetScroll activates it
		// only while cloning.
		m_dbcScrollItem.gameObject.SetActive(false);
	}

	/////////////////////////////////////////////////////////////////
	void Start() 
	{
		appLog.Log( "RankFameTop20::Start()" );
	}
	
	/////////////////////////////////////////////////////////////////
	public void SetScroll()
	{
		appLog.Log( "RankFameTop20::SetScroll()" );	
		// 스크롤뷰 초기화.
		ClearScroll();

		// Shows the current-class own rank, m_nFameMyRank, or a dash for 0. Unlike the
		// previous-class list, this is set before the no-data checks, so it updates even when
		// there are no rows.
		if( 0 != utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank )
		{
			m_lblMyRank.text = utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nFameMyRank.ToString();
		}
		else 
		{
			m_lblMyRank.text = "-";
		}
		
		// A null or empty top-20 set shows the no-data label and builds no rows.
		if( null == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankTop20 )
		{
			m_lblNotInfo.gameObject.SetActive(true);
			return;
		}
		
		if( 0 == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankTop20.Count )
		{			
			m_lblNotInfo.gameObject.SetActive(true);
			return;
		}

		m_lblNotInfo.gameObject.SetActive(false);
		// AddChild clones the template, so it is activated first so the clones start active, then
		// deactivated again after the loop.
		m_dbcScrollItem.gameObject.SetActive(true);

		//////////////////////////////
		m_pScrollItem = new List<RankFameTop20Item>();
		foreach( KeyValuePair< int, T_stRankTeamRank > kTeamData in utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_sdtnFameRankTop20 )
		{					
			m_pScrollItem.Add( NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RankFameTop20Item>() );
			//Layer 조정. 이로인해 Scroll View를 타게 된다.
			m_pScrollItem[m_pScrollItem.Count-1].gameObject.layer = m_dbcScrollItem.gameObject.layer;
			//Item 이름 설정.
			m_pScrollItem[m_pScrollItem.Count-1].name = string.Format( "item_{0:D4}", kTeamData.Value.m_nRowNumber );
			//DPScrollViewContent는 Panel이 필요없으니까, 붙어있으면 제거해야 성능향상이 된다.
			if( null != m_pScrollItem[m_pScrollItem.Count-1].GetComponent<UIPanel>() )
			{
				Destroy(m_pScrollItem[m_pScrollItem.Count-1].GetComponent<UIPanel>());
			}
			m_pScrollItem[m_pScrollItem.Count-1].m_lblRank.text = kTeamData.Value.m_nRankInCategory.ToString();
			m_pScrollItem[m_pScrollItem.Count-1].m_sprDotIcon.gameObject.SetActive( false );
			m_pScrollItem[m_pScrollItem.Count-1].m_sprEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage(kTeamData.Value.m_indexEmblem) );
			m_pScrollItem[m_pScrollItem.Count-1].m_lblTeamName.text = kTeamData.Value.m_strTeamName;
			m_pScrollItem[m_pScrollItem.Count-1].m_sprNation.SetTextureRuntime( UIDefineInfo.GetNation(kTeamData.Value.m_indexNation) );
			m_pScrollItem[m_pScrollItem.Count-1].m_lblClubLevel.text = kTeamData.Value.m_byTeamLevel.ToString();
			m_pScrollItem[m_pScrollItem.Count-1].m_lblScore.text = kTeamData.Value.m_fRankValue.ToString();									

			// The player's team serial is re-read for each row, and a matching serial turns on
			// that row's check mark.
			appCommon.appDataTeamBasic appData = (appCommon.appDataTeamBasic)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
			if( appData.m_stTeamBasic.m_serialTeam  == kTeamData.Value.m_serialTeam )
			{
				m_pScrollItem[m_pScrollItem.Count-1].m_sprMyTeamCheck.gameObject.SetActive(true);
			}
			else
			{
				m_pScrollItem[m_pScrollItem.Count-1].m_sprMyTeamCheck.gameObject.SetActive(false);
			}	
	
			m_pScrollItem[m_pScrollItem.Count-1].m_pDataInfo = kTeamData.Value;
		} 

		m_dbcScrollItem.gameObject.SetActive(false);
		// Lays the new rows out in the grid once all have been added.
		m_gd.Reposition();
	}
	
	/////////////////////////////////////////////////////////////////
	public void ClearScroll()
	{
		appLog.Log( "RankFameTop20::ClearScroll()" );
		// Same teardown as the previous-class list: tracked rows are destroyed back to front, then
		// the list is dropped.
		if( null != m_pScrollItem && 0 < m_pScrollItem.Count )
		{
			for( int i=m_pScrollItem.Count-1; i>=0; --i )
			{
				if( null != m_pScrollItem[i] )
				{
					NGUITools.Destroy( m_pScrollItem[i].gameObject );
					m_pScrollItem.Remove( m_pScrollItem[i] );
				}
			}
			m_pScrollItem.Clear();
		}
		m_pScrollItem = null;
	}
	
	/////////////////////////////////////////////////////////////////
	private void ResetScrollPos()
	{
		appLog.Log( "RankFameTop20::ResetScrollPos()" );
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos; 
	}

	/////////////////////////////////////////////////////////////////
	public void SendFameRankTapData( int nStart, int nEnd )
	{
		appCommon.appDataLogin appData = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);							
		// Same request as the previous-class list sends, but for the Current class. It shares the
		// manager's bSendPacketCheck gate, so a set flag from either screen blocks the other.
		if( true == utilCommon.utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck )
		{
			return;
		}
		CPT_RANK_UB_RQ_TEAM_RANK cptFamePacket = new CPT_RANK_UB_RQ_TEAM_RANK();
		cptFamePacket.m_keyRoute = appData.m_serialUser;
		cptFamePacket.m_serialTeam = appData.m_serialTeam;
		cptFamePacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Fame;
		cptFamePacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Current;
		cptFamePacket.m_nBeginRow = nStart;
		cptFamePacket.m_nEndRow = nEnd;
		
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cptFamePacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0); 
		appLog.Log( "RankFameTop20::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK 전송....            " +
			"m_keyRoute : " + cptFamePacket.m_keyRoute +
			", m_serialTeam : " + cptFamePacket.m_serialTeam +
			", m_eCategoryRankTeam : " + cptFamePacket.m_eCategoryRankTeam +
			", m_eCategoryRankClass : " + cptFamePacket.m_eCategoryRankClass +
			", m_nBeginRow : " + cptFamePacket.m_nBeginRow +
			", m_nEndRow : " + cptFamePacket.m_nEndRow );

		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.bSendPacketCheck = true;
	}

	/////////////////////////////////////////////////////////////////
	public int GetScrollItemCount()
	{
		if( null == m_pScrollItem ) 
			return 0;

		return m_pScrollItem.Count;
	}	
}



/////////////////////////////////////////////////////////////////
/// <summary>
/// 가문 랭크 스크롤뷰 Item
/// </summary>
public class RankFameTop20Item : MonoBehaviour
{	
	public UISprite 		m_sprBG;
	public UISprite 		m_sprDotIcon;
	public UILabel 			m_lblRank;
	public UISprite 		m_sprLine1;
	public UISprite 		m_sprFluctuation;
	public UISprite 		m_sprFluctuation2;
	public UILabel			m_lblFluctuation;
	public UISprite 		m_sprLine2;
	public TextureFromBundle m_sprEmblem;
	public UILabel 			m_lblTeamName;
	public TextureFromBundle m_sprNation;
	public UILabel 			m_lblClubLevel;
	public UILabel 			m_lblScore;
	public UISprite 		m_sprMyTeamCheck;

	/// <summary>
	/// Filled by RankFameTop20.SetScroll, and read by OnClick to open that team's info.
	/// </summary>
	public T_stRankTeamRank m_pDataInfo = null;

	/////////////////////////////////////////////////////////////////
	private void OnClick()
	{
		appLog.Log("RankFameTop20Item::OnClick()");
		if( null != m_pDataInfo )
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_pDataInfo.m_serialTeam, null, false);
		}
	}
}



/// <summary>
/// Only resets the manager's hall page to 1 when the hall screen starts; m_pTop is not used in this
/// class.
/// </summary>
public class RankFameHall : MonoBehaviour
{
	public RankFameHallTop		m_pTop;
	/////////////////////////////////////////////////////////////////
	void Start() 
	{
		appLog.Log( "RankFameHall::Start()" );

		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_byFameHallPage = 1;
	}
}



/// <summary>
/// Lays out ten empty placeholder rows; no ranking data is read or assigned.
/// </summary>
public class RankFameHallFriend : MonoBehaviour
{
	public UIGrid					m_gd;
	public UIPanel					m_pnlScroll;
	public UIDraggablePanel			m_dbpScroll;
	public UIDragPanelContents 		m_dbcScrollItem;
	private List<RankFameHallFriendItem>	m_pScrollItem = null;

	private Vector3	m_vScrollInitPos = Vector3.zero; // 스크롤 뷰 초기 위치.
	private Vector4 m_vScrollClipPos = Vector4.zero; // 스크롤 뷰 clip위치.

	void Start() 
	{
		appLog.Log( "RankFameHallFriend::Start()" );

		// The starting position and clip range are captured before the first SetScroll so
		// ResetScrollPos can return to them.
		m_vScrollInitPos = m_dbpScroll.transform.localPosition;
		m_vScrollClipPos = m_pnlScroll.clipRange;

		SetScroll();
	}
	
	/////////////////////////////////////////////////////////////////
	public void SetScroll()
	{
		// 스크롤뷰 초기화.
		ClearScroll();
		
		m_dbcScrollItem.gameObject.SetActive(true);
		
		//////////////////////////////
		m_pScrollItem = new List<RankFameHallFriendItem>();
		// Rows are named item_0000 to item_0009 by loop index, not by any row number.
		for( int i=0; i<10; ++i )
		{
			m_pScrollItem.Add( NGUITools.AddChild(m_gd.gameObject, m_dbcScrollItem.gameObject).GetComponent<RankFameHallFriendItem>() );
			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
			m_pScrollItem[i].name = string.Format( "item_{0:D4}", i );
		} 
		
		m_dbcScrollItem.gameObject.SetActive(false);
		m_gd.Reposition();
	}
	
	/////////////////////////////////////////////////////////////////
	public void ClearScroll()
	{
		appLog.Log( "RankFameHallFriend::ClearScroll()" );
		// Destroys the ten rows back to front, then drops the list.
		if( null != m_pScrollItem && 0 < m_pScrollItem.Count )
		{
			for( int i=m_pScrollItem.Count-1; i>=0; --i )
			{
				NGUITools.Destroy( m_pScrollItem[i].gameObject );
				m_pScrollItem.Remove( m_pScrollItem[i] );
			}
			m_pScrollItem.Clear();
		}
		m_pScrollItem = null;
	}
	
	/////////////////////////////////////////////////////////////////
	private void ResetScrollPos()
	{
		appLog.Log( "RankFameHallFriend::ResetScrollPos()" );
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos; 
	}
}

/// <summary>
/// Row layout for friend hall entries. It holds no ranking data, and OnClick only logs the object's
/// name.
/// </summary>
public class RankFameHallFriendItem : MonoBehaviour
{
	public UISprite 		m_sprBG;
	public UISprite 		m_sprDot;
	public UILabel 			m_lblRank;
	public UISprite 		m_sprLine1;
	public UISprite 		m_sprfluctuation;
	public UILabel			m_lblfluctuation;
	public UISprite 		m_sprLine2;
	public UISprite 		m_sprEmblem;
	public UILabel 			m_lblTeamname;
	public UISprite 		m_sprNation;
	public UILabel 			m_lblCL;
	public UILabel 			m_lblRL;
	public UILabel 			m_lblFA;
	public UILabel 			m_lblScore;
	public UISprite 		m_sprMyTeamCheck;
	private void OnClick()
	{
		appLog.Log("RankFameHallFriendItem::OnClick() : " + gameObject.name );
	}
}
