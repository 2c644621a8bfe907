using UnityEngine;
using System;
using System.Collections.Generic;

public class ReusableItemList : MonoBehaviour
{
	protected class CircularList
	{
		public int m_iColCount = 1;
		
		private List<CItem> m_listItem = new List<CItem>();
		
		public CircularList() {}
		public void AddItem(GameObject gob, int iDataIndex)
		{
			m_listItem.Add(new CItem(gob, iDataIndex, m_listItem));
		}

		public void AddItemAtTail(GameObject gob)
		{
			m_listItem.Add(new CItem(gob, GetTail().m_iDataIndex + 1, m_listItem));
		}
		
		public void AddItemAtHead(GameObject gob)
		{
			m_listItem.Insert(0, new CItem(gob, GetHead().m_iDataIndex - 1, m_listItem));
		}

		public CItem GetHead() { return m_listItem.Count > 0 ? m_listItem[0] : null;}
		public CItem GetTail() { return m_listItem.Count > 0 ? m_listItem[m_listItem.Count-1] : null;}

		public void
		MoveHeadToTail()
		{
			CItem item = m_listItem[0];
			m_listItem.RemoveAt(0);
			m_listItem.Add(item);
			CItem prev = item.GetPrev();
			item.m_iDataIndex = prev == null ? 0 : prev.m_iDataIndex + 1;
		}
		
		public void
		MoveTailToHead()
		{
			CItem item = m_listItem[m_listItem.Count-1];
			m_listItem.RemoveAt(m_listItem.Count-1);
			m_listItem.Insert(0, item);
			CItem next = item.GetNext();
			item.m_iDataIndex = next == null ? 0 : next.m_iDataIndex - 1;
		}

		public int GetCount()
		{
			return m_listItem.Count;
		}
		
		public void Clear()
		{
			m_listItem.Clear();
		}
		
		public void Rebuild()
		{
			bool bLoopAgain = true;
			while(bLoopAgain)
			{
				bLoopAgain = false;
				foreach(CItem item in m_listItem)
				{
					if(!item.IsValid())
					{
						m_listItem.Remove(item);
						bLoopAgain = true;
						break;
					}
				}
			}
		}
		
		public void DbgPrint()
		{
		}
		
		public class CItem
		{
			public GameObject m_gob;
			public int m_iDataIndex;
			public int m_iColumnNum;
			
			protected List<CItem> m_parentList;
			
			public CItem(GameObject gob, int iDataIndex, List<CItem> parentList)
			{
				m_gob = gob;
				m_iDataIndex = iDataIndex;
				m_parentList = parentList;
			}
			
			public CItem
				GetNext()
			{
				int iNextIndex = m_parentList.IndexOf(this)+1;
				return iNextIndex >= m_parentList.Count ? null : m_parentList[iNextIndex];
			}
			
			public CItem
				GetPrev()
			{
				int iPrevIndex = m_parentList.IndexOf(this)-1;
				return iPrevIndex < 0 ? null : m_parentList[iPrevIndex];
			}
			
			public bool IsValid()
			{
				return m_gob == null || m_iDataIndex < 0 ? false : true;
			}
			
			public void SetInvalid()
			{
				m_gob = null;
				m_iDataIndex = -1;
			}
		}
	}
	
	[SerializeField]public GameObject m_gobBasicItem;
	[SerializeField]public GameObject m_gobListRoot;
	[SerializeField]public UIDraggablePanel m_draggablePanel;
	[SerializeField]public UIGrid.Arrangement m_Grid_Scroll = UIGrid.Arrangement.Vertical;
	[SerializeField]public Vector3 m_Grid_InitialPosition = new Vector2(0, 0);
	[SerializeField]public Vector3 m_Grid_CellSize = new Vector2(0, 0);
	private Vector2 m_Grid_CountItemOnScreen = new Vector2(0, 0);
	public MonoReusableItemSetter m_MonoReusableItemSetter;
	public int   m_iStartItemIndex;
	private bool  m_bFailure;
	public int   m_iFinalItemIndex = -1;
	#if UNITY_EDITOR
	public static bool m_bDetailLog = true;
#else
	public static bool m_bDetailLog = false;
#endif
	private bool m_bInitialized;
	private bool m_bFixed;
	private bool m_bInvalidate;
	private bool m_bAutoTurnOffDrag = true;

	private int m_Grid_CountItemOnScreen_ScrollAxis { get { return (int)(m_Grid_Scroll == UIGrid.Arrangement.Vertical ? m_Grid_CountItemOnScreen.y : m_Grid_CountItemOnScreen.x); } }
	private int m_Grid_CountItemOnScreen_NonScrollAxis { get { return (int)(m_Grid_Scroll == UIGrid.Arrangement.Vertical ? m_Grid_CountItemOnScreen.x : m_Grid_CountItemOnScreen.y); } }
	
	private int m_iMaxItemOnScreen { get { return (m_Grid_CountItemOnScreen_ScrollAxis+2) * m_Grid_CountItemOnScreen_NonScrollAxis; } }
	private int m_iMinItemOnScreenToDrag { get { return (m_Grid_CountItemOnScreen_ScrollAxis - 1) * m_Grid_CountItemOnScreen_NonScrollAxis; } }

	public void SetAutoTurnOffDrag(bool bAutoTurnOff)
	{
		m_bAutoTurnOffDrag = bAutoTurnOff;
	}
	
	public void SetStartItemIndex(int iIndex)
	{
		m_iStartItemIndex = iIndex;
	}
	
	public void SetFinalItemIndex(int iIndex)
	{
		m_iFinalItemIndex = iIndex;
	}

	public Vector2
		GetItemCountOnScreen()
	{
		return m_Grid_CountItemOnScreen;
	}
	
	public Vector2
		GetCellSize()
	{
		return m_Grid_CellSize;
	}

	public void 
	CalculateItemCountOnScreen() 
	{
		if(m_bFailure)
			return;
		
		if(null == m_gobBasicItem || null == m_draggablePanel)
		{
			m_bFailure = true;
			appLog.LogError(string.Format("ReusableItemList : somthing's NULL!! gobBasicItem {0}, draggablePanel (1)", m_gobBasicItem, m_draggablePanel));
			return;
		}
		
		// 아이템 기준 배치 개수 계산..
		GameObject gobPanel = m_draggablePanel.gameObject;
		UIPanel    panel = gobPanel.GetComponent<UIPanel> ();
		if(null == panel)
		{
			appLog.LogError(string.Format("Draggable Panel gob {0} NO PANEL!!", gobPanel));
			m_bFailure = true;
			return;
		}
		
		if(!m_bFirstInitializeToRememberPanelInfo)
		{
			m_bFirstInitializeToRememberPanelInfo = true;
			m_vPanelStartPos = panel.gameObject.transform.localPosition;
		}
		
		
		float fSizeX = panel.clipRange.z;
		float fSizeY = panel.clipRange.w;;
		if(m_Grid_CellSize.x == 0)
			m_Grid_CellSize.x = fSizeX;
		if(m_Grid_CellSize.y == 0)
			m_Grid_CellSize.y = fSizeY;

		
		int iOthoBaseNumExtra = 0;
		if(m_Grid_Scroll == UIGrid.Arrangement.Horizontal)
			iOthoBaseNumExtra = 1;

		int iOthoBaseNum = (int)(fSizeX/m_Grid_CellSize.x) + iOthoBaseNumExtra;
		
		m_Grid_CountItemOnScreen.x = iOthoBaseNum;
		m_Grid_CountItemOnScreen.y = (int)(fSizeY/m_Grid_CellSize.y) + (m_Grid_Scroll == UIGrid.Arrangement.Vertical ? 1 : 0);
		
		if(m_bDetailLog)
			appLog.Log(string.Format("ReusableItemList: Panel Clip Range ({0}, {1}) cellSize {2} => count item {3}", panel.clipRange.z, panel.clipRange.w, m_Grid_CellSize, m_Grid_CountItemOnScreen));
	}
	
	public void
	InitializeUI()
	{
		if(m_bInitialized)
			return;
		
		if(m_bDetailLog)
			appLog.Log("ReusableItemList : Initializing");
		
		if(m_Grid_CellSize.sqrMagnitude < float.Epsilon)
		{
			appLog.LogError("ReusableItemList:: ERROR!! CELL SIZE 0!!!");
			m_bFailure = true;
			return;
		}
		
		if(null == m_MonoReusableItemSetter || null == m_gobListRoot)
		{
			appLog.LogError(string.Format("ReusableItemList: m_ReusableItemSetter or m_gobListRoot NULL!!", new System.Object[] { }));
			m_bFailure = true;
			return;
		}
		
		// 아이템 기준 배치 개수 계산..
		CalculateItemCountOnScreen();
		
		for(int iCnt=0; iCnt<m_iMaxItemOnScreen; iCnt++)
		{
			int iDataIndex = iCnt + m_iStartItemIndex;
			
			// 아이템 추가
			GameObject gob = NGUITools.AddChild(m_gobListRoot, m_gobBasicItem);
			gob.name = string.Format("ReusableItem_{0:00000}" , iDataIndex);
			if(m_MonoReusableItemSetter.SetReusableItem(gob, iDataIndex))
			{
				gob.SetActive(true);
				m_cListItem.AddItem(gob, iDataIndex);
				SetItemLocation(m_cListItem.GetTail());
			}
			else
			{
				GameObject.Destroy(gob);
				break;
			}
		}
		
		if(m_cListItem.GetCount() < m_iMaxItemOnScreen && m_iStartItemIndex == 0)
		{
			if (m_bDetailLog) {
				appLog.Log (string.Format ("Fixed:: cur item {0}, max {1}", m_cListItem.GetCount (), m_iMaxItemOnScreen));
			}
			m_bFixed = true;
		}
		else
			m_bFixed = false;
		
		if(m_bAutoTurnOffDrag)
		{
			if(m_cListItem.GetCount() < m_iMinItemOnScreenToDrag)
			{
				if(m_bDetailLog)
					appLog.Log(string.Format("Drag Disabled:: cur item {0}, min {1}", m_cListItem.GetCount(), m_iMinItemOnScreenToDrag));
				m_draggablePanel.enabled = false;
			}
			else
			{
				m_draggablePanel.enabled = true;
			}
		}
		
		SpringPanel.Begin(m_draggablePanel.gameObject, m_vPanelStartPos, 13f);
		
		m_gobBasicItem.SetActive(false);
		
		m_bInitialized = true;
		m_vPanelLastPos = m_draggablePanel.transform.localPosition;
		
		m_iFinalItemIndex = -1;
		
		UIGrid scroll_grid = m_gobListRoot.GetComponent<UIGrid>();
		if(null != scroll_grid)
			scroll_grid.enabled = false;
		
		m_MonoReusableItemSetter.InitializeFinished();
	}
	
	void Start () 
	{
		InitializeUI();
	}
	private void SetItemLocation(CircularList.CItem item)
	{
		Vector3 pos = item.m_gob.transform.localPosition;
		int iTail = m_cListItem.GetHead().m_iDataIndex;
		int iHead = m_cListItem.GetTail().m_iDataIndex;
		int iIndex = item.m_iDataIndex;
		int cellIndex = item.m_iDataIndex - m_iStartItemIndex;
		
		if (iTail == item.m_iDataIndex && iHead == item.m_iDataIndex) {
			// 기본적으로 단일 아이템일 경우에는 그 기본 코디네이터에...
			pos = m_Grid_InitialPosition;
			item.m_iColumnNum = 0;
		}
		else if (iTail == item.m_iDataIndex)
		{
			Vector3 vNext = item.GetNext().m_gob.transform.localPosition;
			int iNextItemColumnNum = item.GetNext().m_iColumnNum;
			item.m_iColumnNum = iNextItemColumnNum == 0 ? m_Grid_CountItemOnScreen_NonScrollAxis - 1 : iNextItemColumnNum - 1;
			
			bool bNextLine = item.m_iColumnNum == m_Grid_CountItemOnScreen_NonScrollAxis - 1 ? true : false;
			// 세로운 헤드로 작동해야한다.
			if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
				pos.y = vNext.y + (bNextLine ? m_Grid_CellSize.y : 0);
			else
				pos.x = vNext.x - (bNextLine ? m_Grid_CellSize.x : 0);
		}
		else
		{
			Vector3 vPrev = item.GetPrev().m_gob.transform.localPosition;
			item.m_iColumnNum = (item.GetPrev().m_iColumnNum+1) % m_Grid_CountItemOnScreen_NonScrollAxis;
			bool bNextLine = item.m_iColumnNum == 0 ? true : false;
			// 세로운 테일로 작동해야한다.
			if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
				pos.y = vPrev.y - (bNextLine ? m_Grid_CellSize.y : 0);
			else
				pos.x = vPrev.x + (bNextLine ? m_Grid_CellSize.x : 0);
		}
		
		if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
			pos.x = m_Grid_InitialPosition.x + m_Grid_CellSize.x * item.m_iColumnNum;
		else
			pos.y = m_Grid_InitialPosition.y - m_Grid_CellSize.y * item.m_iColumnNum;
		
		item.m_gob.transform.localPosition = pos;
	}
	
	public static bool isClipped(float fGobMin, float fGobMax, float fPanelMin, float fPanelMax)
	{
		bool bClipped =
			((fGobMin-fPanelMin)*(fGobMin-fPanelMax) > 0 && (fGobMax-fPanelMin)*(fGobMax-fPanelMax) > 0) ? true : false;
		bClipped = bClipped && ((fPanelMin-fGobMin)*(fPanelMin-fGobMax) > 0 && (fPanelMax-fGobMin)*(fPanelMax-fGobMax) > 0)  ? true : false;
		return bClipped;
	}

	bool isClipped(GameObject gob)
	{
		float fGobMin, fGobMax;
		Vector3 vDefaultPos = m_gobListRoot == m_draggablePanel.gameObject ? new Vector3(0, 0, 0) : m_gobListRoot.transform.localPosition;
		if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
		{
			fGobMin = vDefaultPos.y + gob.transform.localPosition.y;
			fGobMax = vDefaultPos.y + gob.transform.localPosition.y - m_Grid_CellSize.y;
		}
		else
		{
			fGobMin = vDefaultPos.x + gob.transform.localPosition.x;
			fGobMax = vDefaultPos.x + gob.transform.localPosition.x + m_Grid_CellSize.x;
		}

		return isClipped(fGobMin, fGobMax, m_fPanelMin, m_fPanelMax);
	}

	// 2칸을 더한 것이 클립됐는지...
	bool IsDoubleClipped(GameObject gob)
	{
		// 우선 잘려나간 것을 감지한다.
		float fGobMin, fGobMax;
		Vector3 vDefaultPos = m_gobListRoot == m_draggablePanel.gameObject ? new Vector3(0, 0, 0) : m_gobListRoot.transform.localPosition;
		if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
		{
			fGobMin = vDefaultPos.y + gob.transform.localPosition.y + m_Grid_CellSize.y;
			fGobMax = vDefaultPos.y + gob.transform.localPosition.y - m_Grid_CellSize.y*2;
		}
		else
		{
			fGobMin = vDefaultPos.x + gob.transform.localPosition.x  - m_Grid_CellSize.x;
			fGobMax = vDefaultPos.x + gob.transform.localPosition.x + m_Grid_CellSize.x*2;
		}
		
		bool bClipped = isClipped(fGobMin, fGobMax, m_fPanelMin, m_fPanelMax);
		if(m_bDetailLog && bClipped)
		{
			UIPanel    panel = m_draggablePanel.gameObject.GetComponent<UIPanel> ();
			appLog.Log(string.Format("Double Clip!! gob [{0}] : gobArea[{1}~{2}], panelArea[{3}~{4}], clipRange {5} ", gob.name, fGobMin, fGobMax, m_fPanelMin, m_fPanelMax, panel.clipRange));
		}
		return bClipped;
	}
	
	public void
	Invalidate()
	{
		if(m_bDetailLog)
			appLog.Log("ReusableItemList : Invalidate");
		
		m_bInvalidate = true;
		m_iFinalItemIndex = -1;
		m_iStartItemIndex = 0;
		m_bFailure = false;
	}
	
	public void
	Clear()
	{
		if(m_bDetailLog)
			appLog.Log("Clear");
		
		m_bInitialized = false;
		
		m_cListItem.Clear();
		
		if(null != m_gobListRoot)
		{
			if(m_bDetailLog)
				appLog.Log(string.Format("ReusableItemList : Clear : Destoying {0} children", m_gobListRoot.transform.childCount));
			for (int i =  0; i < m_gobListRoot.transform.childCount; i++)
				GameObject.Destroy(m_gobListRoot.transform.GetChild(i).gameObject);
		}
		else
		{
			if(m_bDetailLog)
				appLog.Log(string.Format("ReusableItemList : Clear"));
		}
		
		m_bFailure = false;
	}
	private void InvalideInternal()
	{
		CircularList.CItem item = m_cListItem.GetHead();
		bool bModInitialized = false;
		if(null == item)
		{
			m_bInvalidate = false;
			Clear();
			return;
		}
		
		// 모든 기존 아이템의 블럭된 처리를 해준다.
		for(; null != item; item = item.GetNext())
		{
			if(item.IsValid())
			{
				if(!m_MonoReusableItemSetter.SetReusableItem(item.m_gob, item.m_iDataIndex))
				{
					if(m_bDetailLog)
						appLog.Log(string.Format("ReusableItemList : iDataIndex {0} Setting Failed", item.m_iDataIndex));
					GameObject.Destroy(item.m_gob);
					item.SetInvalid();
					bModInitialized = true;
				}
			}
			else
			{
				if(m_bDetailLog)
					appLog.Log(string.Format("ReusableItemList : iDataIndex {0} Erased : gob {1}", item.m_iDataIndex, item.m_gob));
				bModInitialized = true;
			}
		}
		
		// 재계산이 필요하면 새로 만들어준다.. 그릴꺼 그릴꺼가 있는지 보려면 새로 만들어 봐야 한다..
		if(bModInitialized)
		{
			m_cListItem.Rebuild();
			
			if(!m_bFixed)
			{
				while(m_cListItem.GetCount() < m_iMaxItemOnScreen && m_cListItem.GetCount() > 0)
				{
					GameObject gob = NGUITools.AddChild(m_gobListRoot, m_gobBasicItem);
					
					// 우선 가장 위에것을 시도..
					bool bAddedToTail = false;
					
					int iTryIndexHead = m_cListItem.GetHead().m_iDataIndex - 1;
					int iTryIndexTail = m_cListItem.GetTail().m_iDataIndex + 1;
					bool bCanTryHead = iTryIndexHead >= 0 ? true : false;
					// head와 tail 중 어디를 시도하냐!!
					bool bSetSuccess = false;
					if(IsDoubleClipped(m_cListItem.GetHead().m_gob))
					{
						if (m_bDetailLog) {
							appLog.Log (string.Format ("InvalideInternal: 헤드 더블클립, 테일 시도. (헤드트라이{0}, 테일트라이{1})", iTryIndexHead, iTryIndexTail));
						}
						bAddedToTail = true;
						bSetSuccess = m_MonoReusableItemSetter.SetReusableItem (gob, iTryIndexTail);
					}
					else
					{
						if (m_bDetailLog) {
							appLog.Log (string.Format ("InvalideInternal: 헤드 더블클립 아님, 헤드 시도. (헤드트라이{0}, 테일트라이{1})", iTryIndexHead, iTryIndexTail));
						}
						bAddedToTail = false;
						bSetSuccess = bCanTryHead && m_MonoReusableItemSetter.SetReusableItem (gob, iTryIndexHead);
					}
					
					// 1차 시도가 실패면 다른 방향을 한번 더 시도...
					if(!bSetSuccess)
					{
						if(!bAddedToTail)
						{
							if (m_bDetailLog) {
								appLog.Log (string.Format ("InvalideInternal: 1차 헤드시도 실패 : 테일 시도", new System.Object[] { }));
							}
							bAddedToTail = true;
							bSetSuccess = m_MonoReusableItemSetter.SetReusableItem(gob, iTryIndexTail);
						}
						else
						{
							if (m_bDetailLog) {
								appLog.Log (string.Format ("InvalideInternal: 1차 테일시도 실패 : 헤드 시도 가능여부 {0}", bCanTryHead));
							}
							bAddedToTail = false;
							bSetSuccess = bCanTryHead && m_MonoReusableItemSetter.SetReusableItem (gob, iTryIndexHead);
						}
					}
					if(!bSetSuccess)
					{
						if (m_bDetailLog) {
							appLog.Log (string.Format ("InvalideInternal: 2차 시도 실패. Fixed 전환", new System.Object[] { }));
						}
						Destroy(gob);
						if(m_iStartItemIndex == 0)
							m_bFixed = true;
						break;
					}
					else
					{
						gob.SetActive(true);
						if(bAddedToTail)
						{
							if (m_bDetailLog) {
								appLog.Log (string.Format ("InvalideInternal: 테일에 아이템 add됨, 데이터 인덱스 {0}, 카운트 {1}", m_cListItem.GetTail().m_iDataIndex, m_cListItem.GetCount()));
							}
							m_cListItem.AddItemAtTail(gob);
							SetItemLocation(m_cListItem.GetTail());
						}
						else
						{
							if (m_bDetailLog) {
								appLog.Log (string.Format ("InvalideInternal: 헤드에 아이템 add됨, 데이터 인덱스 {0}, 카운트 {1}", m_cListItem.GetHead().m_iDataIndex, m_cListItem.GetCount()));
							}
							m_cListItem.AddItemAtHead(gob);
							SetItemLocation(m_cListItem.GetHead());
						}
					}
				}
			}
		}
		
		m_bInvalidate = false;
	}
	
	
	private bool	m_bFirstInitializeToRememberPanelInfo;
	private Vector3	m_vPanelStartPos;
	
	float			m_fPanelMin;
	float			m_fPanelMax;
	Vector3			m_vPanelLastPos;
	
	private CircularList m_cListItem = new CircularList();
	
	enum E_MoveDirection
	{
		Up, Stop, Down
	}
	private bool        m_bUpOnStop, m_bDownOnStop;
	
	
	void
	Update()
	{		
		if(!m_bInitialized)
		{
			InitializeUI();
		}
		if(m_bFailure)
			return ;
		
		// 수량이 변했으면 재 초기화.
		
		for(CircularList.CItem item = m_cListItem.GetHead(); null != item; item = item.GetNext())
		{
			if(null == item.m_gob)
			{
				appLog.Log(string.Format("ReusableItemList : iDataIndex{0} Erased : Need Re-init", item.m_iDataIndex ));
				Clear();
				return;
			}
		}
		
		if(m_bInvalidate)
		{
			InvalideInternal();
		}
		
		// fixed일 경우에는 리스트 갱신 필요없음..~~~
		if(m_bFixed || m_cListItem.GetCount() == 0)
			return;
		
		UIPanel    panel = m_draggablePanel.gameObject.GetComponent<UIPanel> ();
		if(null == panel)
		{
			appLog.LogError("ReusableItemList :: NO PANEL!!");
			m_bFailure = true;
			return ;
		}
		
		if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
		{
			m_fPanelMin = panel.clipRange.y - panel.clipRange.w/2;
			m_fPanelMax = panel.clipRange.y + panel.clipRange.w/2;
		}
		else
		{
			m_fPanelMin = panel.clipRange.x - panel.clipRange.z/2;
			m_fPanelMax = panel.clipRange.x + panel.clipRange.z/2;
		}
		
		Vector3 vCurr = m_draggablePanel.transform.localPosition;
		Vector3 posDiff = vCurr - m_vPanelLastPos;
		E_MoveDirection eDirection = E_MoveDirection.Up;
		if(m_Grid_Scroll == UIGrid.Arrangement.Vertical)
		{
			if(posDiff.y > 0)
				eDirection = E_MoveDirection.Down;
			else if(posDiff.y == 0)
				eDirection = E_MoveDirection.Stop;
		}
		else
			if(posDiff.x > 0)
				eDirection = E_MoveDirection.Down;
		else if(posDiff.x == 0)
			eDirection = E_MoveDirection.Stop;
		
		bool bCanMoveUp = true;
		bool bCanMoveDown = true;
		// A모양 UI의 경우에, A가 걸려서 Down이 됐을 때, 빈자리에 다이렉트로 내려가지 않도록.
		if(eDirection != E_MoveDirection.Stop)
			m_bDownOnStop = m_bUpOnStop = false;
		else
		{
			bCanMoveUp = !m_bUpOnStop;
			bCanMoveDown = !m_bDownOnStop;
		}
		
		// 아래로 이동..
		// 헤드가 더블클립  !=> ((Up에서 총합 한칸크기나 클립됐을 경우에) 또는 (Stop에서 총합 한칸크기에서 클립됐을 경우))
		if(m_iFinalItemIndex < 0 || m_cListItem.GetTail().m_iDataIndex < m_iFinalItemIndex)
		{
			if(bCanMoveUp && eDirection != E_MoveDirection.Up && IsDoubleClipped(m_cListItem.GetHead().m_gob))
			{
				if (m_bDetailLog) {
					appLog.Log (string.Format(
						"헤더 2클립 {0} ==> 테일로 내림 (posDiff {1}, dir {2})",
						m_cListItem.GetHead().m_iDataIndex, posDiff, eDirection));
				}
				if(eDirection == E_MoveDirection.Stop)
					m_bDownOnStop = true;
				for(int iCnt=0; iCnt<m_Grid_CountItemOnScreen_NonScrollAxis; iCnt++)
				{
					m_cListItem.MoveHeadToTail();
					
					if(!m_MonoReusableItemSetter.SetReusableItem(m_cListItem.GetTail().m_gob, m_cListItem.GetTail().m_iDataIndex))
					{
						// Head의 iFinalItemIndex는 이전에 적용한 위치.
						m_iFinalItemIndex = m_cListItem.GetTail().GetPrev().m_iDataIndex;
						if(m_bDetailLog)
							appLog.Log(string.Format("REUSABLEITEMLIST:: Found Last Item Index {0}", m_iFinalItemIndex));
						m_cListItem.MoveTailToHead();
						break;
					}
					
					SetItemLocation(m_cListItem.GetTail());
				}
			}
		}
		
		// 위로 이동..
		if(m_cListItem.GetHead().m_iDataIndex > m_iStartItemIndex && bCanMoveDown && eDirection != E_MoveDirection.Down &&  IsDoubleClipped(m_cListItem.GetTail().m_gob))
		{ 
			if (m_bDetailLog) {
				appLog.Log (string.Format (
					"테일 2클립 {0} ==> 헤더로 올림(posDiff {1}, dir {2})",
					m_cListItem.GetTail ().m_iDataIndex, posDiff, eDirection));
			}
			if(eDirection == E_MoveDirection.Stop)
				m_bUpOnStop = true;
			for(int iCnt=0; iCnt<m_Grid_CountItemOnScreen_NonScrollAxis; iCnt++)
			{
				if (m_cListItem.GetHead().m_iDataIndex == m_iStartItemIndex) {
					break;
				}
				m_cListItem.MoveTailToHead();
				CircularList.CItem item = m_cListItem.GetHead();
				
				if (!m_MonoReusableItemSetter.SetReusableItem (item.m_gob, item.m_iDataIndex)) {
					m_cListItem.MoveHeadToTail();
					if(m_bDetailLog)
						appLog.Log(string.Format("REUSABLEITEMLIST:: Prev-Head Not found, index {0}", item.m_iDataIndex));
					m_iStartItemIndex = m_cListItem.GetHead().m_iDataIndex;
					break;
				}
				
				SetItemLocation(item);
			}
		}
		
		m_vPanelLastPos = vCurr;
	}
}
