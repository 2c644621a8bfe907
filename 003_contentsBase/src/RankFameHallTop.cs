/*
 * Shows hall-of-fame team rankings in a recycled vertical list, so only the visible rows have live
 * row objects. SetScroll must run first: it creates the tracking list and configures the
 * ReusableItemList on this object, then copies rows from RankHistoryMgr into a local sorted map.
 * The list then calls SetReusableItem for each slot index it shows, and that index is used as a
 * key into the map. When a row near either edge of the loaded keys is filled, or a drag reaches
 * the end, a page request goes to the lobby server. AddScroll merges newly arrived rows and
 * redraws.
 */
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using appCommon;
using netCommon;
using contentsBase;
using appMgr;

public class RankFameHallTop : MonoReusableItemSetter
{
	#region Member
	public UIGrid					m_gd;
	public UIPanel					m_pnlScroll;
	public UIDraggablePanel			m_dbpScroll;
	public UIDragPanelContents		m_dbcScrollItem;
	/// <summary>
	/// Created by SetScroll and set to null by ClearScroll; SetReusableItem adds to it, so filling
	/// rows before SetScroll would hit a null list.
	/// </summary>
	private List<RankFameHallTopItem>	m_pScrollItem;	
	private Vector3					m_vScrollInitPos = Vector3.zero;
	private Vector4					m_vScrollClipPos = Vector4.zero;
	private bool					m_bInfoLoad;
	public UILabel					m_lblMyRank;
	public UILabel					m_lblNotInfo;
	private int						m_nMyTeam = 0;
	#endregion Menber Func

	#region Unity Func & Reiusable List

	/// <summary>
	/// Local copy of the loaded rows, keyed the same way as RankHistoryMgr's map; the list's slot
	/// indices are looked up here, and only keys not already present are copied in.
	/// </summary>
	private SortedDictionary<int, T_stRankTeamHallOfFame> m_sortedDicForReusableScroll = new SortedDictionary<int, T_stRankTeamHallOfFame>();
	/// <summary>
	/// Recomputed by AddItemsToSortedDic from the rows' m_usRowNumber values in key order; -1 while
	/// the map is empty.
	/// </summary>
	private int m_iFirstIndexOfSortedDic = -1;
	private int m_iLastIndexOfSortedDic = -1;

	private void Awake()
	{
		appLog.Log("RankFameHallTop::Awake()");

		m_dbpScroll.onDragFinished = OnDragFinished;
	}

	/// <summary>
	/// Static, so the count in the send log is shared by every instance and grows across screens.
	/// </summary>
	static int iPacketCount = 0;

	/// <summary>
	/// Returns the list component on this object, adding one on first use, so each call site works
	/// with the same instance.
	/// </summary>
	public ReusableItemList GetReusableScroll()
	{
		ReusableItemList ReusableScroll = gameObject.GetComponent<ReusableItemList>();

		if (null == ReusableScroll)
		{
			ReusableScroll = gameObject.AddComponent<ReusableItemList>();
		}

		return ReusableScroll;
	}

	/// <summary>
	/// Callback from the list once it is set up; it moves the start to the first loaded row, which
	/// AddItemsToSortedDic must have set already.
	/// </summary>
	public override void InitializeFinished()
	{
		ReusableItemList ReusableScroll = GetReusableScroll();

		appLog.Log(string.Format("InitializeFinished : set start index {0}", m_iFirstIndexOfSortedDic));

		ReusableScroll.SetStartItemIndex(m_iFirstIndexOfSortedDic);
	}

	/// <summary>
	/// Returns false when no row is loaded for iIndex, so the slot stays empty; otherwise it fills
	/// the recycled object and records it for ClearScroll.
	/// </summary>
	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		int iLastIndex = m_iLastIndexOfSortedDic;
		int iFirstIndex = m_iFirstIndexOfSortedDic;

		// The fetch check runs before the lookup, so it also runs for slots that have no data yet.
		int iOffset = 7;
		int iNumRequestItems = 20;

		// Backward edge: the key 7 below is missing but the key 6 below exists. With keys 1..20,
		// iIndex 7 matches, because 0 is missing and 1 exists; the current page is requested again
		// without changing the page number.
		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex - iOffset) &&
				m_sortedDicForReusableScroll.ContainsKey(iIndex - iOffset + 1))
		{
			// The start and end values are only logged; the request carries just the page number.
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}", iIndex, iIndex - iOffset - iNumRequestItems, iIndex - iOffset));
			SendFameHallTapData(RankHistoryMgr.Instance.m_byFameHallPage);
		}
		else if (!m_sortedDicForReusableScroll.ContainsKey(iIndex + iOffset) &&
					m_sortedDicForReusableScroll.ContainsKey(iIndex + iOffset - 1))
		{
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}", iIndex, iIndex + iOffset, iIndex + iOffset + iNumRequestItems));
			if (iIndex + iOffset > iIndex + iOffset - 1)
			{
				RankHistoryMgr.Instance.m_byFameHallPage += 1;
			}
			SendFameHallTapData(RankHistoryMgr.Instance.m_byFameHallPage);
		}

		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex))
		{
			appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} FAIL : start data {2}, end data {3}", gobItem, iIndex, iFirstIndex, iLastIndex));
			return false;
		}

		appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} SUCCESS : start data {2}, end data {3}", gobItem, iIndex, iFirstIndex, iLastIndex));

		T_stRankTeamHallOfFame pData = m_sortedDicForReusableScroll[iIndex];
		RankFameHallTopItem comp = gobItem.GetComponent<RankFameHallTopItem>();
		m_pScrollItem.Add(comp);

		comp.gameObject.layer = m_dbcScrollItem.gameObject.layer;
		// D10 pads with zeros, e.g. row 42 becomes "item_0000000042", so names compare in the same
		// order as row numbers.
		comp.name = string.Format("item_{0:D10}", pData.m_usRowNumber);
		// Removes any UIPanel on the item, so it is drawn under the scroll panel's clipping.
		if (null != comp.GetComponent<UIPanel>())
		{
			Destroy(comp.GetComponent<UIPanel>());
		}

		comp.m_lblRank.text = pData.m_usRank.ToString();
		comp.m_sprDot.gameObject.SetActive(false);
		comp.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_indexEmblem));
		comp.m_lblTeamname.text = pData.m_strTeamName;
		comp.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_indexNation));
		comp.m_lblCL.text = pData.m_usTopsChmaps.ToString();
		comp.m_lblRL.text = pData.m_usTopsRegular.ToString();
		comp.m_lblFA.text = pData.m_usTopsFA.ToString();
		comp.m_lblScore.text = pData.m_usRankValue.ToString();
		// m_nMyTeam holds a row number, not a team serial, so the mark shows on the row whose
		// number matches the player's row.
		comp.m_sprMyTeamCheck.gameObject.SetActive(m_nMyTeam == pData.m_usRowNumber);
		comp.m_pData = pData;
		return true;
	}

	private void AddItemsToSortedDic()
	{
		// Row 0 of the team-basic table supplies the player's team serial, which is used to find
		// their row.
		appDataTeamBasic pTeamBasic = (appDataTeamBasic)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0));

		foreach (KeyValuePair<int, T_stRankTeamHallOfFame> pair in RankHistoryMgr.Instance.m_sdtnFameHallRankTop)
		{
			if (!m_sortedDicForReusableScroll.ContainsKey(pair.Key))
			{
				appLog.Log(string.Format("AddItemsToSortedDic : key {0}, Team {1} (SerialTeam {2}, myTeam{3}) , rownNum(ranking) {4}({5})",
					pair.Key, pair.Value.m_strTeamName, pair.Value.m_serialTeam, pTeamBasic.m_stTeamBasic.m_serialTeam, pair.Value.m_usRowNumber, pair.Value.m_usRank));
				m_sortedDicForReusableScroll.Add(pair.Key, pair.Value);
			}				

			// Runs for rows already in the map too, so the player's row is found again on every
			// merge.
			if (pair.Value.m_serialTeam == pTeamBasic.m_stTeamBasic.m_serialTeam)
			{
				m_nMyTeam = pair.Value.m_usRowNumber;
			}
		}

		ReusableItemList ReusableScroll = GetReusableScroll();

		// Sorted enumeration visits keys in ascending order, so the first value seen gives the
		// first index and the last value seen gives the last index.
		SortedDictionary<int, T_stRankTeamHallOfFame>.Enumerator iter = m_sortedDicForReusableScroll.GetEnumerator();
		m_iFirstIndexOfSortedDic = -1;
		int i = 0;

		while (iter.MoveNext())
		{
			m_iLastIndexOfSortedDic = iter.Current.Value.m_usRowNumber;
			if (m_iFirstIndexOfSortedDic == -1)
			{
				m_iFirstIndexOfSortedDic = iter.Current.Value.m_usRowNumber;
			}
			++i;
		}

		appLog.Log(string.Format("AddItemsToSortedDic : first {0}, last {1}, count {2}", m_iFirstIndexOfSortedDic, m_iLastIndexOfSortedDic, m_sortedDicForReusableScroll.Count));
	}

	/// <summary>
	/// Rebuilds the list from scratch: old rows are destroyed, the list component is reset and
	/// given its template, grid root and cell size, and then data is merged.
	/// </summary>
	public void SetScroll()
	{
		appLog.Log("RankFameHallTop::SetScroll()");

		m_lblMyRank.gameObject.SetActive(false);

		// ClearScroll nulls m_pScrollItem, which is recreated below before any row can be filled.
		ClearScroll();

		// With no cached pages the rank label gets "-"; m_lblMyRank was just hidden either way.
		if (RankHistoryMgr.Instance.m_sdtnFameHallRank == null || RankHistoryMgr.Instance.m_sdtnFameHallRank.Count == 0)
		{
			m_lblMyRank.text = "-";
		}
		else
		{
			m_lblNotInfo.gameObject.SetActive(false);

			appDataTeamBasic pTeamBasic = (appDataTeamBasic)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0));

			foreach (KeyValuePair<int, T_stRankTeamHallOfFame> pair in RankHistoryMgr.Instance.m_sdtnFameHallRankTop)
			{
				if (pair.Value.m_serialTeam == pTeamBasic.m_stTeamBasic.m_serialTeam)
				{
					m_nMyTeam = pair.Value.m_usRowNumber;
				}
			}
		}

		m_pScrollItem = new List<RankFameHallTopItem>();

		ReusableItemList ReusableScroll = GetReusableScroll();
		ReusableScroll.Clear();

		ReusableScroll.m_draggablePanel = m_dbpScroll;
		ReusableScroll.m_gobBasicItem = m_dbcScrollItem.gameObject;
		ReusableScroll.m_gobListRoot = m_gd.gameObject;
		ReusableScroll.m_MonoReusableItemSetter = this;
		ReusableScroll.m_Grid_CellSize = new Vector3(m_gd.cellWidth, m_gd.cellHeight, 1.0f);
		ReusableScroll.m_Grid_InitialPosition = new Vector3(0.0f, 0.0f, 0.0f);
		ReusableScroll.m_Grid_Scroll = UIGrid.Arrangement.Vertical;

		AddItemsToSortedDic();

		// Starts at index 1 here, not at m_iFirstIndexOfSortedDic; InitializeFinished can later
		// move it to the first loaded row.
		ReusableScroll.SetStartItemIndex(1);

		appLog.Log(string.Format("SetScroll::from {0} to {1}, my Team {2}", ReusableScroll.m_iStartItemIndex, ReusableScroll.m_iFinalItemIndex, m_nMyTeam));
	}

	/// <summary>
	/// Used after a page arrives or is found cached: merges the new rows and asks the list to
	/// redraw with the same settings.
	/// </summary>
	public void AddScroll()
	{
		appLog.Log("RankNation::AddScroll()");

		AddItemsToSortedDic();

		ReusableItemList ReusableScroll = GetReusableScroll();
		ReusableScroll.Invalidate();

	}

	/// <summary>
	/// Walks backward so removing an entry does not shift the entries still to be visited; Clear
	/// then drops any null entries that were skipped.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RankFameHallTop::ClearScroll()");
		if (null != m_pScrollItem && m_pScrollItem.Count > 0)
		{
			for (int i = m_pScrollItem.Count - 1; i >= 0; --i)
			{
				if (null != m_pScrollItem[i])
				{
					NGUITools.Destroy(m_pScrollItem[i].gameObject);
					m_pScrollItem.Remove(m_pScrollItem[i]);
				}
			}
			m_pScrollItem.Clear();
		}
		m_pScrollItem = null;
	}

	private void ResetScrollPos()
	{
		appLog.Log("RankFameHallTop::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}

	
	/// <summary>
	/// Ignored while m_bInfoLoad is set.
	/// </summary>
	private void OnDragFinished()
	{
		if (m_bInfoLoad)
		{
			return;
		}

		// The y value is how far the content would have to move to fit inside the panel's bounds;
		// only the negative case loads data.
		Vector3 vOffset = m_dbpScroll.panel.CalculateConstrainOffset(m_dbpScroll.bounds.min, m_dbpScroll.bounds.max);

		if (vOffset.y > 0)
		{
			appLog.Log("����");
		}
		else if (vOffset.y < 0)
		{
			appLog.Log("�ϴ�");
			// m_sdtnFameHallRank is keyed by page number, so a page already received is shown from
			// cache instead of being requested again.
			bool bPageLoaded = false;

			m_bInfoLoad = true;
			RankHistoryMgr.Instance.m_byFameHallPage += 1;

			foreach (var p in RankHistoryMgr.Instance.m_sdtnFameHallRank)
			{	
				appLog.Log("p.Key : "+p.Key +"   ,  RankHistoryMgr.Instance.m_byFameHallPage : "+RankHistoryMgr.Instance.m_byFameHallPage);
				if (p.Key == RankHistoryMgr.Instance.m_byFameHallPage)
				{
					bPageLoaded = true;
				}
			}
			if (bPageLoaded)
			{
				AddScroll();
			}
			else
				SendFameHallTapData(RankHistoryMgr.Instance.m_byFameHallPage);
		}
	}

	private void SendFameHallTapData(byte byPage)
	{
		appDataLogin pLoginBasic = (appDataLogin)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0));

		// A request already sent and not yet cleared by the shared flag blocks this one, so only
		// one ranking request is sent at a time.
		if (RankHistoryMgr.Instance.bSendPacketCheck)
		{
			return;
		}

		CPT_RANK_UB_RQ_TEAM_HALLOFFAME sendPacket = new CPT_RANK_UB_RQ_TEAM_HALLOFFAME();

		sendPacket.m_keyRoute = pLoginBasic.m_serialUser;
		sendPacket.m_byPage = byPage;

		theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

		appLog.Log("RankFameHallTop::SendFameHallTapData   -   CPT_RANK_UB_RQ_TEAM_HALLOFFAME ����....            m_keyRoute : " + sendPacket.m_keyRoute + ", m_byPage : " + sendPacket.m_byPage + ", iPacketCount : " + iPacketCount++);

		// Set after sending; this flag is shared with RankNation's requests.
		RankHistoryMgr.Instance.bSendPacketCheck = true;
	}

	#endregion Unity Func

}
