using UnityEngine;
using System.Collections.Generic;
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using utilCommon;

/// <summary>
/// 클럽 뉴스 (실시간 이벤트) screen: the list of events the server sent (appDataRealEvent), newest
/// first, and the count of those still waiting for an answer. Tapping an event opens it
/// (EventItemOnClicked): a talk between several people (obj_RealTimeMulti) or a single question
/// with two answers (obj_RealTimeSingle); the list and the bottom menu slide away while it is open.
/// m_listRealEventData holds the events whose answer was sent and is not yet confirmed.
/// </summary>
public class RealTimeEvent : MonoBehaviour
{
	public GameObject				gobEventList		= null;		// 목록 전체 (슬라이드)
	public GameObject				gobEventListGrid	= null;
	public GameObject				gobEventItem		= null;		// 목록 항목 원본
	public GameObject				gobBottomMenu		= null;
	public GameObject				gobDetailParent		= null;

	public GameObject				pfbRealTimeSingle	= null;
	public GameObject				pfbRealTimeMulti	= null;

	public UILabel					comUnReadCount		= null;

	// 목록이 비었을 때 (도움말용 예시 항목)
	public GameObject				m_pListForHelp		= null;
	public UILabel					m_ulListTimeForHelp	= null;
	public bool						m_flagEmptyList		= false;

	// 답변을 보내고 확인을 기다리는 이벤트
	public List<CRealEventEvent>	m_listRealEventData	= new List<CRealEventEvent>();

	private int						m_nUnReadCount		= 0;
	private Vector3					m_vListPosition		= Vector3.zero;

	void Awake()
	{
		utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.RealTimeEvent, gameObject);
		utilSingleTon<appUIMgr>.Instance.m_eCurUIType = eUIType.RealTimeEvent;

		if (null != gobEventList)
			m_vListPosition = gobEventList.transform.localPosition;
		if (null != gobEventItem)
			gobEventItem.SetActive(false);
		if (null != m_pListForHelp)
			m_pListForHelp.SetActive(false);
	}

	void Start()
	{
		MakeEventList();
		SetBottomMenu(true);
	}

	void Update()
	{
		// 뒤로가기 버튼 기본 동작 처리, as the mailbox does
		if (Input.GetKeyDown(KeyCode.Escape))
			BackButtonEvent();
	}

	/// <summary>
	/// 뒤로가기 (btn_Back and the back key): with no event open, back to the lobby.
	/// </summary>
	void BackButtonEvent()
	{
		if (null != gobDetailParent && 0 < gobDetailParent.transform.childCount)
			return;
		if (false == utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
			return;

		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);
		CLoadScene LoadScene = CLoadScene.Allocator(eUIType.MainRobby);
		LoadScene.ChangeScene();
	}

	void MakeEventList()
	{
		appDataRealEvent pData = (appDataRealEvent)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_RealEvent, 0);
		List<CRealEventEvent> listEvent = new List<CRealEventEvent>();
		if (null != pData)
			listEvent.AddRange(pData.m_dicEvent.Values);

		// 최근 이벤트가 위로
		listEvent.Sort(delegate (CRealEventEvent a, CRealEventEvent b)
		{
			return (int)T_MINIDATETIME.DateDiff("s", a.m_info.m_dateNotice, b.m_info.m_dateNotice);
		});

		if (null != gobEventListGrid)
			UIDefineInfo.ClearChild(gobEventListGrid);

		T_MINIDATETIME tmNow = GetServerTime();
		m_nUnReadCount = 0;

		for (int i = 0; i < listEvent.Count; ++i)
		{
			CRealEventEvent pEvent = listEvent[i];

			// 답하지 않았고 마감 전인 이벤트
			if (0 == pEvent.m_info.m_byAnswerNumber && T_MINIDATETIME.DateDiff("s", tmNow, pEvent.m_info.m_dateAnswerFinal) > 0)
				++m_nUnReadCount;

			if (null == gobEventListGrid || null == gobEventItem)
				continue;

			GameObject gobItem = NGUITools.AddChild(gobEventListGrid, gobEventItem);
			gobItem.SetActive(true);
			gobItem.name = string.Format("EventItem_{0:000}", i);

			EventItem comItem = gobItem.GetComponent<EventItem>();
			if (null != comItem)
			{
				comItem.gobOnClickRecv = gameObject;
				comItem.SetData(pEvent);
			}
		}

		if (null != gobEventListGrid)
		{
			UIGrid comGrid = gobEventListGrid.GetComponent<UIGrid>();
			if (null != comGrid)
				comGrid.Reposition();
		}

		m_flagEmptyList = (0 == listEvent.Count);
		UpdateUI_UnReadMailCount(0);
	}

	T_MINIDATETIME GetServerTime()
	{
		appDataMain pMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if (null != pMain)
			return pMain.GetServerMinidate();

		T_MINIDATETIME tmNow;
		System.DateTime dtNow = System.DateTime.Now;
		T_MINIDATETIME.Datetime2Minidate(ref dtNow, out tmNow);
		return tmNow;
	}

	/// <summary>
	/// 이벤트 열기 : 대화형(등장인물이 있으면)이나 질문 하나.
	/// </summary>
	public void EventItemOnClicked(CRealEventEvent pEvent, GameObject gobItem)
	{
		if (null == pEvent)
			return;

		bool bMulti = pEvent.m_dicTalker.Count > 0;
		GameObject pfb = bMulti ? pfbRealTimeMulti : pfbRealTimeSingle;
		if (null == pfb)
			pfb = Resources.Load(bMulti ? "Prefabs/31_RealTimeEvent/obj_RealTimeMulti" : "Prefabs/31_RealTimeEvent/obj_RealTimeSingle") as GameObject;
		if (null == pfb)
		{
			appLog.LogError("RealTimeEvent - 이벤트 화면을 찾을 수 없습니다.");
			return;
		}

		AniEventList(true);
		SetBottomMenu(false);

		GameObject gobParent = (null != gobDetailParent) ? gobDetailParent : gameObject;
		GameObject gobDetail = NGUITools.AddChild(gobParent, pfb);

		if (bMulti)
		{
			RealTimeMulti comMulti = gobDetail.GetComponent<RealTimeMulti>();
			if (null != comMulti)
			{
				comMulti.gobParent = gobItem;
				comMulti.SetData(pEvent);
			}
		}
		else
		{
			RealTimeSingle comSingle = gobDetail.GetComponent<RealTimeSingle>();
			if (null != comSingle)
			{
				comSingle.gobParent = gobItem;
				comSingle.SetData(pEvent);
			}
		}
	}

	/// <summary>
	/// 목록 치우기 (bHide) / 다시 보이기 : slides the list one screen to the left and back.
	/// </summary>
	public void AniEventList(bool bHide)
	{
		if (null == gobEventList)
			return;

		Vector3 vTarget = bHide ? new Vector3(m_vListPosition.x - 960.0f, m_vListPosition.y, m_vListPosition.z) : m_vListPosition;
		TweenPosition.Begin(gobEventList, 0.5f, vTarget);
	}

	public void SetBottomMenu(bool bShow)
	{
		if (null != gobBottomMenu)
			gobBottomMenu.SetActive(bShow);
	}

	/// <summary>
	/// 답하지 않은 이벤트 수 (nDelta 만큼 바뀐다).
	/// </summary>
	public void UpdateUI_UnReadMailCount(int nDelta)
	{
		m_nUnReadCount += nDelta;
		if (m_nUnReadCount < 0)
			m_nUnReadCount = 0;

		if (null != comUnReadCount)
			comUnReadCount.text = m_nUnReadCount.ToString();
	}

	void OnDestroy()
	{
		utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.RealTimeEvent);
	}
}
