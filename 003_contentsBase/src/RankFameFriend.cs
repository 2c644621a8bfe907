/*
 * Shows the friend fame ranking in a recycling scroll list. SetScroll reads RankHistoryMgr's
 * cached friend ranking and copies it into a sorted dictionary. It then sets up a ReusableItemList
 * with this object as the item setter. The list calls SetReusableItem for each visible slot and
 * InitializeFinished once setup ends. SetReusableItem fills a row from the dictionary, and when
 * scrolling nears either end of the loaded keys, it sends another friend-rank request to the lobby
 * server.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;
using netCommon;

public class RankFameFriend : MonoReusableItemSetter
{
	public UIGrid				m_gd;							
	public UIPanel				m_pnlScroll;
    public UIDraggablePanel     m_dbpScroll;

	public UIDragPanelContents 		m_dbcScrollItem;
	private List<RankFameFriendItem> m_pScrollItem;
	
	public UILabel 				m_lblMyRank;						
	
	public UILabel              m_lblNotInfo;
    
    private Vector3             m_vScrollInitPos     = Vector3.zero;
	private Vector4 			m_vScrollClipPos     = Vector4.zero;
	/// <summary>
	/// Row number of the player's own team, found while copying data. It stays 0 until a match is
	/// seen.
	/// </summary>
	private int					m_nMyTeam			= 0;

	// 리사이클 스크롤에 적용하기 위해서는 기존에 Key값으로 순서 판단하던  것을 array형식의 컨테이너스타입으로 변경해 주어야 한다.
	private SortedDictionary<int,T_stRankTeamRank> m_sortedDicForReusableScroll		= new SortedDictionary<int,T_stRankTeamRank>();
	/// <summary>
	/// Both hold row numbers, not positions, and stay -1 until data is copied in.
	/// </summary>
	private int m_iFirstIndexOfSortedDic = -1; // sorted dictionary 첫번째 index
	private int m_iLastIndexOfSortedDic = -1; // sorted dictionary 마지막 index

    /// <summary>
    /// The template row stays hidden; the recycling list clones it as m_gobBasicItem.
    /// </summary>
    void Awake()
    {
		m_dbcScrollItem.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Reuses the ReusableItemList already on this object, or adds one on the first call.
    /// </summary>
    public ReusableItemList GetReusableScroll()
	{
		ReusableItemList pScroll = this.gameObject.GetComponent<ReusableItemList>();
		
		if(null == pScroll)
		{
			pScroll = this.gameObject.AddComponent<ReusableItemList>();
		}
		
		return pScroll;
	}

	/// <summary>
	/// After setup, the list is moved to start at the first loaded row number rather than the 1
	/// passed in SetScroll.
	/// </summary>
	public override void InitializeFinished() // 리스트 아이템들의 Setting이 끝난후 호출(Monobehavior)
	{
		ReusableItemList reusableScroll = GetReusableScroll();
		appLog.Log ( string.Format ("InitializeFinished : set start index {0}",m_iFirstIndexOfSortedDic));
		reusableScroll.SetStartItemIndex (m_iFirstIndexOfSortedDic);	
	}

	// 리스트 내용 재구성
	public override bool SetReusableItem ( GameObject gobItem, int iIndex ) // iIndex : sorted dictionary(member : m_sortedDicForReusableScroll) 인덱스 기준임 
	{
		int iEndIndex = m_iLastIndexOfSortedDic;
		int iStartIndex = m_iFirstIndexOfSortedDic;
		// A request fires when the slot is five rows from a loaded edge. With keys 1 to 20: index
		// 6 sees 0 missing and 1 present; index 15 sees 21 missing and 20 present. The request
		// always asks rows 0 to 0; the start and end values are only logged.
		int iCntToReq = 6;
		int iCntToResponse = 20;
		// 리스트 하단 도달하여 다음 리스트 요청해야 함
		if ( false == m_sortedDicForReusableScroll.ContainsKey ( (iIndex-iCntToReq) ) &&
			true ==  m_sortedDicForReusableScroll.ContainsKey ( (iIndex-iCntToReq)+1 ) ) {
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}",iIndex, (iIndex-iCntToReq-iCntToResponse),(iIndex-iCntToReq)));
			SendFameRankTapData ();
		}
		else if ( false == m_sortedDicForReusableScroll.ContainsKey ( (iIndex+iCntToReq) ) &&
			true ==  m_sortedDicForReusableScroll.ContainsKey ( (iIndex+iCntToReq)-1 ) ) { 
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}",iIndex, (iIndex+iCntToReq),(iIndex+iCntToReq+iCntToResponse)));
			SendFameRankTapData (); 
		}
		
		// sorted dictionary에 단체 정보가 존재하지 않으면
		if ( false == m_sortedDicForReusableScroll.ContainsKey ( iIndex ) ) {
			// Returning false tells the list this slot has no data yet.
			appLog.Log ( string.Format ("SetReusableItem : gob {0} iIndex {1} FAIL : start data {2}, end data {3}",
			            gobItem,iIndex,iStartIndex,iEndIndex));
			return false;
		}
		appLog.Log ( string.Format ("SetReusableItem : gob {0} iIndex {1} SUCCESS : start data {2}, end data {3}", 
			            gobItem,iIndex,iStartIndex,iEndIndex));
		
		// 여기서는 컨텐츠의 사용자 데이타 T_stRankTeamRank 형식을 받아서 화면에 뿌려야 함
		T_stRankTeamRank stCurItemTeamRank = m_sortedDicForReusableScroll [ iIndex ];
		
		RankFameFriendItem pScrollItem = gobItem.GetComponent<RankFameFriendItem>();
		// Precondition: m_pScrollItem is created in SetScroll and set to null in ClearScroll, so
		// this needs SetScroll to have run first.
		m_pScrollItem.Add(pScrollItem);

		pScrollItem.gameObject.layer = m_dbcScrollItem.gameObject.layer;
		// Row numbers are zero-padded to ten digits; row 7 becomes item_0000000007, so names sort
		// in row order.
		pScrollItem.name = string.Format("item_{0:D10}", stCurItemTeamRank.m_nRowNumber);
		
		if(null != pScrollItem.GetComponent<UIPanel>())
		{
			GameObject.Destroy(pScrollItem.GetComponent<UIPanel>());
		}
		
		pScrollItem.m_lblRank.text 		= stCurItemTeamRank.m_nRankInCategory.ToString();
		pScrollItem.m_sprDotIcon.gameObject.SetActive(false);
		pScrollItem.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(stCurItemTeamRank.m_indexEmblem));
		pScrollItem.m_lblTeamName.text 	= stCurItemTeamRank.m_strTeamName;
		pScrollItem.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(stCurItemTeamRank.m_indexNation));
		pScrollItem.m_lblClubLevel.text = stCurItemTeamRank.m_byTeamLevel.ToString();
		pScrollItem.m_lblScore.text		= stCurItemTeamRank.m_fRankValue.ToString();
		// The check mark shows only on the row whose number matches the player's team.
		pScrollItem.m_sprMyTeamCheck.gameObject.SetActive(m_nMyTeam == stCurItemTeamRank.m_nRowNumber);
		pScrollItem.m_pDataInfo = stCurItemTeamRank;
		
		return true;
	}

	// 리스트 컨테이너 구성
	private void AddItemsToSortedDic()
	{
		// Copies the cached friend ranking into the sorted dictionary and then records the first
		// and last row numbers.
		appDataTeamBasic pTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
		
		foreach(KeyValuePair<int,T_stRankTeamRank> item in RankHistoryMgr.Instance.m_sdtnFameRankFriend)
		{
			// The dictionary is not emptied here, so entries build up across calls. An existing
			// key keeps its earlier value.
			if ( false == m_sortedDicForReusableScroll.ContainsKey ( item.Key ) ) {
				appLog.Log ( string.Format ("AddItemsToSortedDic : key {0}, Team {1} (SerialTeam {2}, myTeam{3}) , rownNum(ranking) {4}({5})",
				            item.Key,item.Value.m_strTeamName,item.Value.m_serialTeam,pTeamBasic.m_stTeamBasic.m_serialTeam,item.Value.m_nRowNumber,item.Value.m_nRankInCategory));
				m_sortedDicForReusableScroll.Add(item.Key,item.Value);
			}
			if(item.Value.m_serialTeam == pTeamBasic.m_stTeamBasic.m_serialTeam)
				m_nMyTeam = item.Value.m_nRowNumber;
		}		
		
		// 리스트 첫번째, 마지막 아이템 업데이트
		ReusableItemList reusableScroll = GetReusableScroll();
		
		m_iFirstIndexOfSortedDic = -1;
		int iIdx = 0;

		// SortedDictionary iterates keys in ascending order, so the first entry gives the first
		// row number and the final entry the last. With an empty dictionary, first stays -1 and
		// last keeps its old value.
		foreach(KeyValuePair<int,T_stRankTeamRank> item in m_sortedDicForReusableScroll)
		{
			// 리스트 아이템 마지막 인덱스(item.Key)
			m_iLastIndexOfSortedDic = item.Value.m_nRowNumber; // last key value

			// 리스트 아이템 처음 인덱스
			if ( -1 == m_iFirstIndexOfSortedDic ) {
				m_iFirstIndexOfSortedDic = item.Value.m_nRowNumber;
			}
			++iIdx;
		}
		appLog.Log ( string.Format ("AddItemsToSortedDic : first {0}, last {1}, count {2}",
		            m_iFirstIndexOfSortedDic,m_iLastIndexOfSortedDic,m_sortedDicForReusableScroll.Count));
	}
	
	/// <summary>
	/// Order matters: old rows are destroyed, the list is configured, the data is copied, and then
	/// the start index is set. SetStartItemIndex leads to InitializeFinished, which needs the first
	/// index computed by AddItemsToSortedDic.
	/// </summary>
	public void SetScroll()
	{
		appLog.Log("RankFameFriend::SetScroll()");
		ClearScroll();
		
		if(RankHistoryMgr.Instance.m_sdtnFameRankFriend == null || RankHistoryMgr.Instance.m_sdtnFameRankFriend.Count == 0)
		{
			m_lblNotInfo.gameObject.SetActive(true);
			return;
		}

		// A rank of 0 is displayed as "-".
		if(RankHistoryMgr.Instance.m_nFameMyRankFriend != 0)
		{
			m_lblNotInfo.gameObject.SetActive(false);		
			m_lblMyRank.text = RankHistoryMgr.Instance.m_nFameMyRankFriend.ToString();		
		}
		else
			m_lblMyRank.text = "-";

		m_pScrollItem = new List<RankFameFriendItem>();

		ReusableItemList reusableScroll = GetReusableScroll();
		reusableScroll.Clear();
		
		reusableScroll.m_draggablePanel		= m_dbpScroll;
		reusableScroll.m_gobBasicItem		= m_dbcScrollItem.gameObject;
		reusableScroll.m_gobListRoot		= m_gd.gameObject;
		reusableScroll.m_MonoReusableItemSetter = this;
		reusableScroll.m_Grid_CellSize		= new Vector3(m_gd.cellWidth, m_gd.cellHeight, 1.0f);
		reusableScroll.m_Grid_InitialPosition = new Vector3(0.0f, 0.0f, 0.0f);
		reusableScroll.m_Grid_Scroll		= UIGrid.Arrangement.Vertical;

		// 팀 리스트를 순서대로 리스트 컨테이너에 삽입(SortedDictionary)
		AddItemsToSortedDic();
		
		// 첫번째 아이템 보여주도록 설정(리사이클 리스트 초기화) -> 이벤트 InitializeFinished로 넘어감
		reusableScroll.SetStartItemIndex (1);
		appLog.Log(string.Format("SetScroll::from {0} to {1}, my Team {2}",
		            reusableScroll.m_iStartItemIndex,reusableScroll.m_iFinalItemIndex,m_nMyTeam));
	}
	
	/// <summary>
	/// Destroys every row game object that SetReusableItem recorded, then drops the list.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RankFameFriend::ClearScroll()");
		if( m_pScrollItem != null && m_pScrollItem.Count > 0)
		{
			// Walking backwards keeps each removal from shifting entries not yet visited.
			for(int i = m_pScrollItem.Count - 1; i >= 0; i--)
			{
				if(null != m_pScrollItem[i])
				{
					NGUITools.Destroy(m_pScrollItem[i].gameObject);
					m_pScrollItem.Remove(m_pScrollItem[i]);
				}			
				
			}
			m_pScrollItem.Clear();	
		}	
		m_pScrollItem = null;
	}

	/// <summary>
	/// Puts the panel back at the stored start position and clip range.
	/// </summary>
	private void ResetScrollPos()
	{
		appLog.Log("RankFameFriend::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}

	/// <summary>
	/// Asks the lobby server for the friend fame ranking for this user and team, then sets
	/// RankHistoryMgr's sent flag.
	/// </summary>
	public void SendFameRankTapData()
	{
		appLog.Log("SendFameRankTapData()        RankHistoryMgr.Instance.bSendPacketCheck : " + RankHistoryMgr.Instance.bSendPacketCheck);
		appDataLogin pDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		
		CPT_RANK_UB_RQ_TEAM_RANK data = new CPT_RANK_UB_RQ_TEAM_RANK();	
		data.m_keyRoute			= pDataLogin.m_serialUser;
		data.m_serialTeam		= pDataLogin.m_serialTeam;
		data.m_eCategoryRankTeam= eCategoryRankTeam.eCategoryRankTeam_Fame;	
		data.m_eCategoryRankClass= eCategoryRankClass.eCategoryRankClass_Friend;
		data.m_nBeginRow		= 0;
		data.m_nEndRow			= 0;
		
		theAppMain.Instance.m_client.Send2Server(data, netCommon.SERVER_TYPE.SERVER_Lobby);
		appLog.Log ( "RankFameFriend::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK 보냄....            m_keyRoute : " + data.m_keyRoute +
		            ", m_serialTeam : " + data.m_serialTeam + ", m_eCategoryRankTeam : " + data.m_eCategoryRankTeam + ", m_eCategoryRankClass : " + data.m_eCategoryRankClass + ", m_nBeginRow : " +
		            data.m_nBeginRow + ", m_nEndRow : " + data.m_nEndRow);
		
		RankHistoryMgr.Instance.bSendPacketCheck = true;
	}

	/// <summary>
	/// Returns 0 when no scroll has been built or it was cleared.
	/// </summary>
	public int GetScrollItemCount()
	{
		if(null == m_pScrollItem)
			return 0;
		return m_pScrollItem.Count;
	}
}
