/*
 * Shows nation rankings in a recycled vertical list backed by a sorted map copied from
 * RankHistoryMgr. SetScroll must run first to create the tracking list, configure the
 * ReusableItemList and merge data. The list calls SetReusableItem per visible slot index, which is
 * used directly as a map key. Filling rows near the loaded edges, or dragging to the end, requests
 * more pages through a send guard shared with other ranking screens. Rows in the player's team's
 * nation are marked.
 */
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using appCommon;
using netCommon;
using contentsBase;
using appMgr;

public class RankNation : MonoReusableItemSetter
{
	#region Member
	public UIGrid				m_gd;
	public UIPanel				m_pnlScroll;
	public UIDraggablePanel		m_dbpScroll;
	public UIDragPanelContents	m_dbcScrollItem;
	private List<RankNationItem> m_pScrollItem;	
	private Vector3				m_vScrollInitPos = Vector3.zero;
	private Vector4				m_vScrollClipPos = Vector4.zero;
	private bool				m_bInfoLoad;
	public UILabel				m_lblMyRank;
	public UILabel				m_lblNotInfo;
	private int					m_nMyTeam = 0;
	#endregion Menber Func


	#region Unity Func & Reiusable List

	/// <summary>
	/// Keyed the same way as RankHistoryMgr.m_sdtnNationRankTop; unlike the hall-of-fame list,
	/// first and last indexes here are keys, not row fields.
	/// </summary>
	private SortedDictionary<int, T_stRankNation> m_sortedDicForReusableScroll = new SortedDictionary<int, T_stRankNation>();
	private int m_iFirstIndexOfSortedDic = -1;
	public int m_iLastIndexOfSortedDic = -1;

	void Awake()
	{
		appLog.Log("RankNation::Awake()");
		#region DEV6 & 9 Support
		// Hides the template row, which is only cloned by the list and never shown itself.
		m_dbcScrollItem.gameObject.SetActive(false);
		#endregion DEV6 & 9 Support

		m_dbpScroll.onDragFinished = OnDragFinished;
	}

	void Start()
	{
		appLog.Log("RankNation::Start()");
		// Resets the shared page counter each time this component starts, so paging begins from
		// page 1.
		RankHistoryMgr.Instance.m_byNationPage = 1;
	}

	public ReusableItemList GetReusableScroll()
	{
		ReusableItemList ReusableScroll = gameObject.GetComponent<ReusableItemList>();

		if (null == ReusableScroll)
		{
			ReusableScroll = gameObject.AddComponent<ReusableItemList>();
		}

		return ReusableScroll;
	}

	public override void InitializeFinished()
	{
		ReusableItemList ReusableScroll = GetReusableScroll();

		appLog.Log(string.Format("InitializeFinished : set start index {0}", m_iFirstIndexOfSortedDic));

		ReusableScroll.SetStartItemIndex(m_iFirstIndexOfSortedDic);
	}

	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		int iLastIndex = m_iLastIndexOfSortedDic;
		int iFirstIndex = m_iFirstIndexOfSortedDic;

		// With keys 1..20, iIndex 8 meets the forward edge, because 21 is missing and 20 exists,
		// and iIndex 13 meets the backward edge, because 0 is missing and 1 exists.
		int iOffset = 13;
		int iNumRequestItems = 20;

		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex - iOffset) &&
				m_sortedDicForReusableScroll.ContainsKey(iIndex - iOffset + 1))
		{
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}", iIndex, iIndex - iOffset - iNumRequestItems, iIndex - iOffset));
			SendNationRankTapData(RankHistoryMgr.Instance.m_byNationPage);
		}
		else if (!m_sortedDicForReusableScroll.ContainsKey(iIndex + iOffset) &&
					m_sortedDicForReusableScroll.ContainsKey(iIndex + iOffset - 1))
		{
			appLog.Log(string.Format("SetReusableItem : curIdex {0}, sending start {1}, sending end {2}", iIndex, iIndex + iOffset, iIndex + iOffset + iNumRequestItems));

			// Advances the shared page number before the request, so the next page is fetched.
			if (iIndex + iOffset > iIndex + iOffset - 1)
			{
				RankHistoryMgr.Instance.m_byNationPage += 1;
			}

			SendNationRankTapData(RankHistoryMgr.Instance.m_byNationPage);
		}

		if (!m_sortedDicForReusableScroll.ContainsKey(iIndex))
		{
			appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} FAIL : start data {2}, end data {3}", gobItem, iIndex, iFirstIndex, iLastIndex));
			return false;
		}

		appLog.Log(string.Format("SetReusableItem : gob {0} iIndex {1} SUCCESS : start data {2}, end data {3}", gobItem, iIndex, iFirstIndex, iLastIndex));

		T_stRankNation pData = m_sortedDicForReusableScroll[iIndex];
		RankNationItem comp = gobItem.GetComponent<RankNationItem>();
		m_pScrollItem.Add(comp);

		comp.gameObject.layer = m_dbcScrollItem.gameObject.layer;
		// Named by nation rank with ten-digit padding, e.g. rank 3 becomes "item_0000000003".
		comp.name = string.Format("item_{0:D10}", pData.m_nRankNation);
		if (null != comp.GetComponent<UIPanel>())
		{
			Destroy(comp.GetComponent<UIPanel>());
		}

		comp.m_sprDot.gameObject.SetActive(false);
		comp.m_lblRank.text = pData.m_nRankNation.ToString();
		comp.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_indexNation));
		comp.m_lblNation.text = UIDefineInfo.GetNationFullEnglishName(pData.m_indexNation);
		comp.m_lblFluctuation.text = pData.m_nDeltaRank.ToString();
		// The localized texts are format strings that receive the season numbers 1 and 2.
		comp.m_lblSeason1.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_RANK_menu_17"), 1) + " : ";
		comp.m_lblSeason2.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_RANK_menu_18"), 2) + " : ";
		// "###,##0" groups thousands and rounds off decimals: 1234567.4 shows "1,234,567" and 0
		// shows "0".
		comp.m_lblSeason1Score.text = pData.m_fPointNationCurrent.ToString("###,##0");
		comp.m_lblSeason2Score.text = pData.m_fPointNationOld.ToString("###,##0");
		// The total is the sum of both season scores, formatted the same way.
		comp.m_lblScore.text = (pData.m_fPointNationCurrent + pData.m_fPointNationOld).ToString("###,##0");

		appDataTeamBasic pTeamBasic = (appDataTeamBasic)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0));
		// Marks every row whose nation matches the nation of the player's team from row 0 of the
		// team-basic table.
		comp.m_sprMyTeamCheck.gameObject.SetActive(pTeamBasic.m_stTeamBasic.m_indexNation == pData.m_indexNation);

		// A positive rank change gets the green arrow, a negative one the red arrow, and zero gets
		// the dash sprite.
		if (pData.m_nDeltaRank > 0)
		{
			comp.m_sprFluctuation.spriteName = "Ranking_aw_geen";
			comp.m_sprFluctuation.MakePixelPerfect();
		}
		else if (pData.m_nDeltaRank < 0)
		{
			comp.m_sprFluctuation.spriteName = "Ranking_aw_red";
			comp.m_sprFluctuation.MakePixelPerfect();
		}
		else
		{
			comp.m_sprFluctuation.spriteName = "Ranking_aw-";
			comp.m_sprFluctuation.MakePixelPerfect();
			// For zero change the dash is moved to a fixed spot, keeping its z, and the number
			// label is hidden.
			comp.m_sprFluctuation.transform.localPosition = new Vector3(62f, -49f, comp.m_sprFluctuation.transform.localPosition.z);
			comp.m_lblFluctuation.gameObject.SetActive(false);
		}

		return true;
	}

	private void AddItemsToSortedDic()
	{
		appDataTeamBasic pTeamBasic = (appDataTeamBasic)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0));
		foreach (KeyValuePair<int, T_stRankNation> pair in RankHistoryMgr.Instance.m_sdtnNationRankTop)
		{
			if (!m_sortedDicForReusableScroll.ContainsKey(pair.Key))
			{
				appLog.Log(string.Format("AddItemsToSortedDic : key {0}, m_indexNation {1} (m_nRankNation {2}, myTeam{3}) , m_fPointNationOld(m_fPointNationCurrent) {4}({5})",
					pair.Key, pair.Value.m_indexNation, pair.Value.m_nRankNation, pTeamBasic.m_stTeamBasic.m_serialTeam, pair.Value.m_fPointNationOld, pair.Value.m_fPointNationCurrent));
				m_sortedDicForReusableScroll.Add(pair.Key, pair.Value);
			}

			if (pair.Value.m_indexNation == pTeamBasic.m_stTeamBasic.m_indexNation)
			{
				// Stores the map key of the player's nation; m_lblMyRank gets its rank even though
				// SetScroll keeps the label hidden.
				m_nMyTeam = pair.Key;
				m_lblMyRank.text = pair.Value.m_nRankNation.ToString();
			}
		}

		ReusableItemList ReusableScroll = GetReusableScroll();

		SortedDictionary<int, T_stRankNation>.Enumerator iter = m_sortedDicForReusableScroll.GetEnumerator();
		m_iFirstIndexOfSortedDic = -1;
		int i = 0;

		while (iter.MoveNext())
		{
			m_iLastIndexOfSortedDic = iter.Current.Key;
			if (m_iFirstIndexOfSortedDic == -1)
			{
				m_iFirstIndexOfSortedDic = iter.Current.Key;
			}
			++i;
		}

		appLog.Log(string.Format("AddItemsToSortedDic : first {0}, last {1}, count {2}", m_iFirstIndexOfSortedDic, m_iLastIndexOfSortedDic, m_sortedDicForReusableScroll.Count));
	}

	public void SetScroll()
	{
		appLog.Log("RankNation::SetScroll()");

		m_lblMyRank.gameObject.SetActive(false);

		ClearScroll();

		// Empty or null cache: the rank label shows "-"; otherwise the "no info" label is hidden.
		if (RankHistoryMgr.Instance.m_sdtnNationRank == null || RankHistoryMgr.Instance.m_sdtnNationRank.Count == 0)
		{
			m_lblMyRank.text = "-";
		}
		else
		{
			m_lblNotInfo.gameObject.SetActive(false);
		}

		m_pScrollItem = new List<RankNationItem>();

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
		// Unlike the hall-of-fame list, the start index here is the first loaded key, which is -1
		// when nothing has loaded.
		ReusableScroll.SetStartItemIndex(m_iFirstIndexOfSortedDic);

		appLog.Log(string.Format("SetScroll::from {0} to {1}, my Team {2}", ReusableScroll.m_iStartItemIndex, ReusableScroll.m_iFinalItemIndex, m_nMyTeam));
	}

	public void AddScroll()
	{
		appLog.Log("RankNation::AddScroll()");

		AddItemsToSortedDic();

		ReusableItemList ReusableScroll = GetReusableScroll();
		ReusableScroll.Invalidate();
	}

	public void ClearScroll()
	{
		appLog.Log("RankNation::ClearScroll()");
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
		appLog.Log("RankNation::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}

	/// <summary>
	/// Ignored while m_bInfoLoad is set; a negative y offset advances the page and shows it from
	/// cache if m_sdtnNationRank already has that page number, or else requests it.
	/// </summary>
	private void OnDragFinished()			//only check if pulled downward to the end
	{
		if (m_bInfoLoad)
		{
			return;
		}

		Vector3 vOffset = m_dbpScroll.panel.CalculateConstrainOffset(m_dbpScroll.bounds.min, m_dbpScroll.bounds.max);

		if (vOffset.y > 0)
		{
			appLog.Log("����");
		}
		else if (vOffset.y < 0)
		{
			appLog.Log("�ϴ�");
			bool bPageLoaded = false;

			m_bInfoLoad = true;

			RankHistoryMgr.Instance.m_byNationPage += 1;

			foreach(var p in RankHistoryMgr.Instance.m_sdtnNationRank)
			{
				if (p.Key == RankHistoryMgr.Instance.m_byNationPage)
				{
					bPageLoaded = true;
				}
			}
			if (bPageLoaded)
			{
				AddScroll();
			}
			else
				SendNationRankTapData(RankHistoryMgr.Instance.m_byNationPage);
		}
	}

	private void SendNationRankTapData(byte byPage)
	{
		// Returns before building a packet when another ranking request is still marked as sent.
		if (RankHistoryMgr.Instance.bSendPacketCheck)
		{
			return;
		}

		appDataLogin	pLoginBasic = (appDataLogin)(theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0));

		CPT_RANK_UB_RQ_NATION sendPacket = new CPT_RANK_UB_RQ_NATION();

		sendPacket.m_keyRoute = pLoginBasic.m_serialUser;
		sendPacket.m_byPage = byPage;

		theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

		appLog.Log("RankNation::SendNationRankTapData   -   CPT_RANK_UB_RQ_NATION ����....            sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_byPage : " + sendPacket.m_byPage);

		// Blocks further ranking requests from this and the hall-of-fame screen until the shared
		// flag is cleared.
		RankHistoryMgr.Instance.bSendPacketCheck = true;
	}

	/// <summary>
	/// Returns 0 before SetScroll or after ClearScroll, when the list is null; otherwise the number
	/// of row objects recorded since SetScroll.
	/// </summary>
	public int GetScrollCount()
	{
		if( m_pScrollItem == null )
		{
			return 0;
		}
		else
		{
			return m_pScrollItem.Count;
		}
	}

	#endregion Unity Func
}
