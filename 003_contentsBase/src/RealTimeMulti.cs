/*
 * Runs the panel for one multi-speaker real-time event. Start slides the root in from x=960 to 0
 * over one second. SetData logs the event's talkers, appends the event name to the title and
 * passes the event to the RealTimeMultiTalk on gobTalk. Closing slides the root out, refreshes the
 * EventItem on gobParent with the same event so the list row reflects any answer given here, and
 * destroys the panel a second later.
 */
using UnityEngine;

using utilCommon;
using contentsBase;
using appMgr;
using netCommon;
using appCommon;
using System.Collections.Generic;

public class RealTimeMulti : MonoBehaviour {

	public GameObject gobRoot;				//전체 루트
	public UILabel comEventName;			//이벤트 제목
	public GameObject gobTalk;
	public GameObject gobParent;			//한번 닫았다가 다시들어갈때 뿌려줄 부모
	
	private RealTimeEventState m_eState;	//현재 이벤트의 상태
	
	private CRealEventEvent	m_pRealEventData = null;	// 리얼이벤트 데이터
	
	void Start () 
	{
		SetAnimation();
	}
	
	private void SetAnimation()
	{
		appLog.Log("RealTimeSingle :: State :: Animate");
		m_eState = RealTimeEventState.Animate;
		Vector3 vPos = new Vector3();
		vPos = gobRoot.transform.localPosition;
		vPos.x = 960;
		gobRoot.transform.localPosition = vPos;
		iTween.MoveTo(gobRoot, iTween.Hash("isLocal", true, "time", 1, "x", 0));
	}
	
	private void EndAnimation()
	{
		appLog.Log("RealTimeSingle :: State :: Done");
		m_eState = RealTimeEventState.Done;
	}
	
	void Update ()
	{
	}
	
	public void SetData(CRealEventEvent realEventData)
	{	
		m_pRealEventData = realEventData;
		appLog.Log("RealTimeMulti 초기화중");
		appLog.Log("토커 : " + realEventData.m_dicTalker.Count);
		appLog.Log("스탭 : " + realEventData.m_listStep.Count);
		
		
		foreach (KeyValuePair<int, CRealEventTalker> kvp in realEventData.m_dicTalker)
		{
			appLog.Log("key : " + kvp.Key + 
			"   m_indexRealEvent : " + kvp.Value.m_hdData.m_indexRealEvent + 
			"   m_indexTalker    : " + kvp.Value.m_hdData.m_indexTalker + 
			"   m_nTalkerType    : " + kvp.Value.m_hdData.m_nTalkerType + 
			"   m_nTalkerParam1  : " + kvp.Value.m_hdData.m_nTalkerParam1 + 
			"   m_nTalkerParam2  : " + kvp.Value.m_hdData.m_nTalkerParam2 + 
			"   m_nTalkerParam3  : " + kvp.Value.m_hdData.m_nTalkerParam3 );

			appLog.LogWarning("m_byTalkerIdx : " + kvp.Value.m_talker.m_byTalkerIdx +
			"   m_byTalkerType    : " + kvp.Value.m_talker.m_byTalkerType + 
			"   m_serialRealEvent  : " + kvp.Value.m_talker.m_serialRealEvent + 
			"   m_n64TalkerParam1    : " + kvp.Value.m_talker.m_n64TalkerParam1 + 
			"   m_n64TalkerParam2  : " + kvp.Value.m_talker.m_n64TalkerParam2 + 
			"   m_strTalkerParam3  : " + kvp.Value.m_talker.m_strTalkerParam3 );
		}		

		// Appends to the label's existing text instead of replacing it.
		comEventName.text += realEventData.m_hdData.m_strRealEventName;
		bool bIsAnswered = realEventData.m_info.m_byAnswerNumber == 0 ? false : true;
		gobTalk.GetComponent<RealTimeMultiTalk>().SetData(m_pRealEventData);
	}
	
	void OnDestroy()
	{
		if(null == gobParent)
		{
			appLog.LogError("부모를 찾을수없어유");
			return;
		}
	}
	
	void BackButtonEvent()
	{
		// Both calls go to the RealTimeEvent screen's component, which must exist when the back
		// button fires.
		appUIMgr.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().AniEventList(false);
		appUIMgr.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().SetBottomMenu(true);
		m_eState = RealTimeEventState.Done;
		DestroyEvent();
	}
	
	/// <summary>
	/// Order matters: the slide-out tween starts and the parent row is refreshed before Destroy.
	/// Its 1-second delay keeps the panel alive while it moves off toward the screen width.
	/// gobParent must hold an EventItem.
	/// </summary>
	public void DestroyEvent()
	{
		appLog.Log("RealTimeMulti :: State :: Destroy");
		m_eState = RealTimeEventState.Destroy;
		iTween.MoveTo(gobRoot, iTween.Hash("isLocal", true, "x", appConfig.GetAppliedScreen().x));
		gobParent.GetComponent<EventItem>().SetData(m_pRealEventData);
		Destroy(this.gameObject, 1);
	}
	
	private enum RealTimeEventState
	{
		None,
		Animate,
		Done,
		Destroy,
	}
}
