/*
 * Shows the fame ranking list around the player's team in a scroll view that reuses row objects.
 * Rows held in RankHistoryMgr.m_sdtnFameRankMyRank are merged into a sorted dictionary, and the
 * ReusableItemList calls SetReusableItem with an index for each row object it needs filled.
 * SetScroll sets up the list and picks the index to start at, and AddScroll merges the rows held
 * now and redraws. More rows are requested from the lobby server when a filled index nears the
 * edge of the loaded rows, or when a drag ends past the top or bottom edge.
 * RankHistoryMgr.bSendPacketCheck blocks any further request while it is set.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using appCommon;
using contentsBase;
using netCommon;
using utilCommon;

public class RankFameMyRank : MonoReusableItemSetter
{
	public UIGrid m_gd;

	public UIPanel m_pnlScroll;
	public UIDraggablePanel m_dbpScroll;
	public UIDragPanelContents m_dbcScrollItem;
	/// <summary>
	/// Row components filled by SetReusableItem, kept so ClearScroll can destroy them; null after
	/// ClearScroll until SetScroll makes a new list.
	/// </summary>
	private List<RankFameMyRankItem> m_pScrollItem;
	/// <summary>
	/// Set while a drag at the top or bottom edge is loading rows, so OnDragFinished ignores
	/// further drags; SetScroll and AddScroll clear it.
	/// </summary>
	private bool m_bInfoLoad = false;
	/// <summary>
	/// Row range of the last drag request; AddScroll sets both back to zero.
	/// </summary>
	private int m_nSendStartIdx = 0;
	private int m_nSendEndIdx = 0;
	private bool m_bTopBottomCheck = false;
	private Vector3 m_vScrollInitPos = Vector3.zero;
	private Vector4 m_vScrollClipPos = Vector4.zero;

	public UILabel m_lblMyRank;
	public UILabel m_lblNotInfo;

	/// <summary>
	/// Row number of the player's team among the loaded rows; stays 0 when no loaded row matches,
	/// and SetScroll reads 0 as "team not loaded".
	/// </summary>
	private int m_nMyTeam = 0;
	private bool bScrollCheck = false;
	/// <summary>
	/// Loaded rows under the same keys as in RankHistoryMgr; the list's item indexes are looked up
	/// here, and keys stay in ascending order.
	/// </summary>
	private SortedDictionary<int, T_stRankTeamRank> m_sortedDicForReusableScroll = new SortedDictionary<int, T_stRankTeamRank>();

	/// <summary>
	/// Row numbers of the entries with the lowest and highest key; -1 until AddItemsToSortedDic
	/// runs.
	/// </summary>
	private int m_iFirstIndexOfSortedDic = -1;
	private int m_iLastIndexOfSortedDic = -1;


	//******************************************************************************
	private void Awake()
	{
		appLog.Log("RankFameMyRank::Awake()");
		// hide UI.
		m_dbcScrollItem.gameObject.SetActive(false);
		m_dbpScroll.onDragFinished = OnDragFinished;			// callback of un-updating scroll 
	}

	//******************************************************************************
	private void Start()
	{
		appLog.Log("RankFameMyRank::Start()");
	}

	/// <summary>
	/// Adds the ReusableItemList component the first time it is asked for, so every caller works on
	/// the same instance.
	/// </summary>
	public ReusableItemList GetReusableScroll()
	{
		ReusableItemList pList = gameObject.GetComponent<ReusableItemList>();

		if (null == pList)
		{
			pList = gameObject.AddComponent<ReusableItemList>();
		}

		return pList;
	}

	/// <summary>
	/// Moves the list's start back to the first loaded row.
	/// </summary>
	public override void InitializeFinished()
	{
		ReusableItemList pList = GetReusableScroll();

		appLog.Log(string.Format("InitializeFinished : set start index {0}", m_iFirstIndexOfSortedDic));
		pList.SetStartItemIndex(m_iFirstIndexOfSortedDic);
	}

	/// <summary>
	/// Fills a recycled row object from the loaded row under iIndex. It returns false when that row
	/// is not loaded yet, and it may ask for more rows first.
	/// </summary>
	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		//check min & max index
		int iLastIndexInSortedDic = m_iLastIndexOfSortedDic;
		int iFirstIndexInSortedDic = m_iFirstIndexOfSortedDic;
		const int REQUEST_RANK_COUNT = 7;
		const int REQUEST_TEAM_DATA_COUNT = 20;

		// Near the top edge: with rows 21..40 loaded and iIndex 27, key 20 is missing and key 21
		// exists, so rows 0..20 are requested.
		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex - REQUEST_RANK_COUNT) && m_sortedDicForReusableScroll.ContainsKey(iIndex - REQUEST_RANK_COUNT + 1))
		{
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}"
				, iIndex, iIndex - REQUEST_RANK_COUNT - REQUEST_TEAM_DATA_COUNT, iIndex - REQUEST_RANK_COUNT));

			SendFameRankTapData(iIndex - REQUEST_RANK_COUNT - REQUEST_TEAM_DATA_COUNT, iIndex - REQUEST_RANK_COUNT);
		}
		else if (!m_sortedDicForReusableScroll.ContainsKey(iIndex + REQUEST_RANK_COUNT) && m_sortedDicForReusableScroll.ContainsKey(iIndex + REQUEST_RANK_COUNT - 1))
		{
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}"
				, iIndex, iIndex + REQUEST_RANK_COUNT, iIndex + REQUEST_RANK_COUNT + REQUEST_TEAM_DATA_COUNT));

			SendFameRankTapData(iIndex + REQUEST_RANK_COUNT, iIndex + REQUEST_RANK_COUNT + REQUEST_TEAM_DATA_COUNT);
		}

		// A missing row leaves the slot unfilled.
		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex))
		{
			appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} FAIL : start data {2}, end data {3}"
				, gobItem, iIndex, iFirstIndexInSortedDic, iLastIndexInSortedDic));

			return false;
		}

		appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} SUCCESS : start data {2}, end data {3}"
			, gobItem, iIndex, iFirstIndexInSortedDic, iLastIndexInSortedDic));

		T_stRankTeamRank pInfo = m_sortedDicForReusableScroll[iIndex];
		RankFameMyRankItem pSetItem = gobItem.GetComponent<RankFameMyRankItem>();

		m_pScrollItem.Add(pSetItem);
		pSetItem.gameObject.layer = m_dbcScrollItem.gameObject.layer;
		// Zero-padded to ten digits, so row 42 becomes "item_0000000042" and name order follows
		// row order.
		pSetItem.name = string.Format("item_{0:D10}", pInfo.m_nRowNumber);

		// With its own UIPanel removed, the row's widgets are drawn by the scroll's panel.
		if (null != pSetItem.GetComponent<UIPanel>())
		{
			UnityEngine.Object.Destroy(pSetItem.GetComponent<UIPanel>());
		}

		pSetItem.m_lblRank.text = pInfo.m_nRankInCategory.ToString();

		pSetItem.m_sprDotIcon.gameObject.SetActive(false);
		pSetItem.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pInfo.m_indexEmblem));
		pSetItem.m_lblTeamName.text = pInfo.m_strTeamName;
		pSetItem.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pInfo.m_indexNation));
		pSetItem.m_lblClubLevel.text = pInfo.m_byTeamLevel.ToString();
		pSetItem.m_lblScore.text = pInfo.m_fRankValue.ToString();

		// Marks the player's own row; m_nMyTeam 0 matches no row.
		pSetItem.m_sprMyTeamCheck.gameObject.SetActive(m_nMyTeam == pInfo.m_nRowNumber);

		pSetItem.m_pDataInfo = pInfo;

		return true;
	}

	/// <summary>
	/// Copies rows from RankHistoryMgr that are not already loaded, and keeps existing entries as
	/// they are. It then finds the player's team and recomputes the first and last row numbers.
	/// </summary>
	private void AddItemsToSortedDic()
	{
		appDataTeamBasic pTeam = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);

		foreach (var pairRank in RankHistoryMgr.Instance.m_sdtnFameRankMyRank)
		{
			if (!m_sortedDicForReusableScroll.ContainsKey(pairRank.Key))
			{
				appLog.Log(
					string.Format("AddItemsToSortedDic : key {0}, Team {1} (SerialTeam {2}, myTeam{3}) , rownNum(ranking) {4}({5})"
					, pairRank.Key, pairRank.Value.m_strTeamName, pairRank.Value.m_serialTeam, pTeam.m_stTeamBasic.m_serialTeam, pairRank.Value.m_nRowNumber, pairRank.Value.m_nRankInCategory));

				m_sortedDicForReusableScroll.Add(pairRank.Key, pairRank.Value);
			}

			// This is checked for every row, including rows that were loaded before.
			if (pairRank.Value.m_serialTeam == pTeam.m_stTeamBasic.m_serialTeam)
			{
				m_nMyTeam = pairRank.Value.m_nRowNumber;
			}
		}

		ReusableItemList pList = GetReusableScroll();
		// Walks keys in ascending order, so the first entry gives m_iFirstIndexOfSortedDic and the
		// last one m_iLastIndexOfSortedDic.
		SortedDictionary<int, T_stRankTeamRank>.Enumerator e = m_sortedDicForReusableScroll.GetEnumerator();

		m_iFirstIndexOfSortedDic = -1;
		int iCurIndex = 0;

		while (e.MoveNext())
		{
			m_iLastIndexOfSortedDic = e.Current.Value.m_nRowNumber;
			if (-1 == m_iFirstIndexOfSortedDic)
				m_iFirstIndexOfSortedDic = e.Current.Value.m_nRowNumber;
			iCurIndex++;

		}

		appLog.Log(string.Format("AddItemsToSortedDic : first {0}, last {1}, count {2}"
			, m_iFirstIndexOfSortedDic, m_iLastIndexOfSortedDic, m_sortedDicForReusableScroll.Count));
	}


	/// <summary>
	/// Rebuilds the list from scratch. The list is wired up, the rows are loaded, and only then is
	/// the start index chosen, because the choice reads m_nMyTeam and the first and last rows.
	/// </summary>
	public void SetScroll()
	{
		appLog.Log("RankFameMyRank::SetScroll()");

		m_bInfoLoad = false;
	    
		ClearScroll();

		// With no rows, only the "no info" label is shown and the list is left empty.
		if (null == RankHistoryMgr.Instance.m_sdtnFameRankMyRank ||  0 == RankHistoryMgr.Instance.m_sdtnFameRankMyRank.Count)
		{
			m_lblNotInfo.gameObject.SetActive(true);
			return;
		}

		// A rank of 0 shows "-" and builds no list.
		if (0 != RankHistoryMgr.Instance.m_nFameMyRank)
		{
			m_lblNotInfo.gameObject.SetActive(false);
			m_lblMyRank.text = RankHistoryMgr.Instance.m_nFameMyRank.ToString();
		}
		else
		{
			m_lblNotInfo.gameObject.SetActive(true);
			m_lblMyRank.text = "-";
			return;
		}

		m_pScrollItem = new List<RankFameMyRankItem>();

		ReusableItemList pList = GetReusableScroll();

		pList.Clear();
		pList.m_draggablePanel = m_dbpScroll;
		pList.m_gobBasicItem = m_dbcScrollItem.gameObject;
		pList.m_gobListRoot = m_gd.gameObject;
		pList.m_MonoReusableItemSetter = this;

		pList.m_Grid_CellSize = new Vector3(m_gd.cellWidth, m_gd.cellHeight, 1.0f);
		pList.m_Grid_InitialPosition = new Vector3(0, 0, 0);
		pList.m_Grid_Scroll = UIGrid.Arrangement.Vertical;

		AddItemsToSortedDic();

		// For ranks 1 and 2 the list starts at row 1.
		if (1 == RankHistoryMgr.Instance.m_nFameMyRank || 2 == RankHistoryMgr.Instance.m_nFameMyRank)
		{
			pList.SetStartItemIndex(1);
		}
		else
		{
			if (0 == m_nMyTeam)
			{
				pList.SetStartItemIndex(m_iFirstIndexOfSortedDic);
			}
			else
			{
				// Team near the end: with max 100, team row 97 and last row 100, the start is
				// max(91, first row).
				if (m_nMyTeam <= RankHistoryMgr.Instance.m_nMaxFameRankMyRank && m_nMyTeam > RankHistoryMgr.Instance.m_nMaxFameRankMyRank - 6)
				{
					pList.SetStartItemIndex(System.Math.Max((m_iLastIndexOfSortedDic - 9), m_iFirstIndexOfSortedDic));
				}
				else
				{
					// Otherwise the list starts two rows above the team: team row 50 gives max(48,
					// 0) = 48.
					pList.SetStartItemIndex(System.Math.Max(m_nMyTeam - 3 + 1, 0));			// 3 : empty line, 1 : offset of list start index
				}
			}
		}

		appLog.Log(string.Format("SetScroll::from {0} to {1}, my Team {2}", pList.m_iStartItemIndex, pList.m_iFinalItemIndex, m_nMyTeam));
	}

	//******************************************************************************
	public void AddScroll()
	{
		appLog.Log("RankFameMyRank::AddScroll() : m_nSendStartIdx : " + m_nSendStartIdx + ", m_nSendEndIdx : " + m_nSendEndIdx);

		m_bInfoLoad = false;

		if (0 != RankHistoryMgr.Instance.m_nFameMyRank)
		{
			m_lblMyRank.text = RankHistoryMgr.Instance.m_nFameMyRank.ToString();
		}
		else
		{
			m_lblMyRank.text = "-";
		}

		AddItemsToSortedDic();

		ReusableItemList pList = GetReusableScroll();

		pList.SetStartItemIndex(m_iFirstIndexOfSortedDic);
		pList.Invalidate();

		m_nSendStartIdx = 0;
		m_nSendEndIdx = 0;
	}

	/// <summary>
	/// Destroys every recorded row object from last to first, then drops the list.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RankFameMyRank::ClearScroll()");

		if (null != m_pScrollItem && m_pScrollItem.Count > 0)
		{
			for (int i = m_pScrollItem.Count - 1; i >= 0; i--)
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
		appLog.Log("RankFameMyRank::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
	}

	/// <summary>
	/// Same request as the ranged overload, with both rows set to 0.
	/// </summary>
	public void SendFameRankTapData()
	{
		// A request is already pending.
		if(RankHistoryMgr.Instance.bSendPacketCheck == true)
		{
			return;
		}

		appDataLogin pAppDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		CPT_RANK_UB_RQ_TEAM_RANK pPacket = new CPT_RANK_UB_RQ_TEAM_RANK();
		pPacket.m_keyRoute = pAppDataLogin.m_serialUser;
		pPacket.m_serialTeam = pAppDataLogin.m_serialTeam;
		pPacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Fame;
		pPacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Current;
		pPacket.m_nBeginRow = 0;

		pPacket.m_nEndRow = 0;

		theAppMain.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby);
		appLog.Log("RankFameMyRank::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK ????....            m_keyRoute : " + pPacket.m_keyRoute
				+ ", m_serialTeam : " + pPacket.m_serialTeam + ", m_eCategoryRankTeam : " + pPacket.m_eCategoryRankTeam
				+ ", m_eCategoryRankClass : " + pPacket.m_eCategoryRankClass + ", m_nBeginRow : " + pPacket.m_nBeginRow + ", m_nEndRow : " + pPacket.m_nEndRow);

		RankHistoryMgr.Instance.bSendPacketCheck = true;
	}

	/// <summary>
	/// Asks the lobby server for fame rows nStart..nEnd of the current class, then sets the pending
	/// flag so later calls send nothing.
	/// </summary>
	public void SendFameRankTapData(int nStart, int nEnd)
	{
		appDataLogin pAppDataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		if (RankHistoryMgr.Instance.bSendPacketCheck == true)
		{
			return;
		}

		CPT_RANK_UB_RQ_TEAM_RANK pPacket = new CPT_RANK_UB_RQ_TEAM_RANK();
		pPacket.m_keyRoute = pAppDataLogin.m_serialUser;
		pPacket.m_serialTeam = pAppDataLogin.m_serialTeam;
		pPacket.m_eCategoryRankTeam = eCategoryRankTeam.eCategoryRankTeam_Fame;
		pPacket.m_eCategoryRankClass = eCategoryRankClass.eCategoryRankClass_Current;
		pPacket.m_nBeginRow = nStart;
		pPacket.m_nEndRow = nEnd;

		theAppMain.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby);
		appLog.Log("RankFameMyRank::SendFameRankTapData   -   CPT_RANK_UB_RQ_TEAM_RANK ????....            m_keyRoute : " + pPacket.m_keyRoute
				+ ", m_serialTeam : " + pPacket.m_serialTeam + ", m_eCategoryRankTeam : " + pPacket.m_eCategoryRankTeam
				+ ", m_eCategoryRankClass : " + pPacket.m_eCategoryRankClass + ", m_nBeginRow : " + pPacket.m_nBeginRow + ", m_nEndRow : " + pPacket.m_nEndRow);

		RankHistoryMgr.Instance.bSendPacketCheck = true;
	}

	public int GetScrollItemCount()
	{
		if (null == m_pScrollItem)
			return 0;

		return m_pScrollItem.Count;
	}

    /// <summary>
    /// After a drag, checks whether the content was pulled past an edge and then requests or merges
    /// the rows beyond it.
    /// </summary>
    private void OnDragFinished()
    {
		if (m_bInfoLoad)
		{
			return;
		}

		// Row numbers in RankHistoryMgr's enumeration order; the first and last of them are used
		// as the loaded range.
		List<int> lstIndex = new List<int>();
		foreach (var pairRank in RankHistoryMgr.Instance.m_sdtnFameRankMyRank)
		{
			lstIndex.Add(pairRank.Value.m_nRowNumber);
		}

		int nStartIdx = lstIndex[0];
		int nEndIdx = lstIndex[lstIndex.Count - 1];

		// A positive y is handled as the top edge (rows before the first one), and a negative y as
		// the bottom edge.
		Vector3 vDrag = m_dbpScroll.panel.CalculateConstrainOffset(m_dbpScroll.bounds.min, m_dbpScroll.bounds.max);

		if (vDrag.y > 0f)
		{
			appLog.Log("????");

			bool bCheck = false;
			
			m_bInfoLoad = true;
			m_bTopBottomCheck = true;

			// Row 1 is already loaded, so there is nothing above it.
			if (1 == nStartIdx)
			{
				appLog.Log("?? ?̻? ?????Ͱ? ???ǿ?~~");
				m_bInfoLoad = false;
				return;
			}

			bScrollCheck = true;

			// First row 41 requests rows 21..40; first row 15 gives -5, which is clamped to 1, so
			// rows 1..14 are requested.
			int nSendStartIdx = nStartIdx - 20;
			int nSendEndIdx = nStartIdx - 1;

			if (nSendStartIdx <= 1)
			{
				nSendStartIdx = 1;
			}

			m_nSendStartIdx = nSendStartIdx;
			m_nSendEndIdx = nSendEndIdx;

			// If either end of the range is already held, no request is sent and the held rows are
			// merged instead.
			foreach (var pairRank in RankHistoryMgr.Instance.m_sdtnFameRankMyRank)
			{
				if (m_nSendStartIdx == pairRank.Value.m_nRowNumber || m_nSendEndIdx == pairRank.Value.m_nRowNumber)
				{
					bCheck = true;
				}
			}

			if(bCheck == false)
			{
				appLog.Log("nSendStartIdx : " + nSendStartIdx + ", nSendEndIdx : " + nSendEndIdx);
				
				SendFameRankTapData(nSendStartIdx, nSendEndIdx);
			}
			else
			{
				AddScroll();
			}
		}
		else if (vDrag.y < 0f)
		{
			appLog.Log("?ϴ?");

			bool bCheck = false;

			m_bTopBottomCheck = false;

			// The last row is the maximum, so there is nothing below it.
			if (RankHistoryMgr.Instance.m_nMaxFameRankMyRank == nEndIdx)
			{
				appLog.Log("?? ?̻? ?????Ͱ? ???ǿ?~~");
				m_bInfoLoad = false;
				return;
			}
			else if (RankHistoryMgr.Instance.m_nMaxFameRankMyRank > nEndIdx)
			{
				m_bInfoLoad = true;

				// Last row 60 with max 75 requests 61..80, clamped to 61..75.
				int nSendStartIdx = nEndIdx + 1;
				int nSendEndIdx = nEndIdx + 20;
				if (nSendEndIdx >= RankHistoryMgr.Instance.m_nMaxFameRankMyRank)
				{
					nSendEndIdx = RankHistoryMgr.Instance.m_nMaxFameRankMyRank;
				}

				m_nSendStartIdx = nSendStartIdx;
				m_nSendEndIdx = nSendEndIdx;

				foreach (var pairRank in RankHistoryMgr.Instance.m_sdtnFameRankMyRank)
				{
					if (m_nSendStartIdx == pairRank.Value.m_nRowNumber || m_nSendEndIdx == pairRank.Value.m_nRowNumber)
					{
						bCheck = true;
					}
				}

				if (bCheck == false)
				{
					appLog.Log("nSendStartIdx : " + nSendStartIdx + ", nSendEndIdx : " + nSendEndIdx);
				
					SendFameRankTapData(nSendStartIdx, nSendEndIdx);
				}
				else
				{
					AddScroll();
				}
			}
			else
			{
				appLog.Log("RankHistoryMgr.Instance.m_nMaxFameRankMyRank : " + RankHistoryMgr.Instance.m_nMaxFameRankMyRank + ", nEndIdx : " + nEndIdx);
			}
		}
    }

	/// <summary>
	/// Springs the panel so that row nIndex sits at the top: nIndex 5 becomes 4, so the target y is
	/// 4 × cellHeight; an index of 1 or less goes to 0.
	/// </summary>
	private void SetSpringPanel(int nIndex)
	{
		SpringPanel pSetSpring = m_pnlScroll.gameObject.GetComponent<SpringPanel>();

		nIndex--;

		if (nIndex <= 0)
		{
			nIndex = 0;
		}

		if (null == pSetSpring)
		{
			pSetSpring = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
		}

		pSetSpring.strength = 8f;
		
		float fHeight = nIndex*m_gd.cellHeight;
		pSetSpring.target = new Vector3(0, fHeight, m_pnlScroll.transform.localPosition.z);

		pSetSpring.enabled = true;
	}
}
