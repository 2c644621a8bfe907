/*
 * Builds a multi-speaker event's conversation one step at a time as a stacked list under
 * gobTalkListGrid. SetData stores the event and adds step 0. Each added item animates, then
 * reports back through TalkItemEndAnimation, which sets the state to Done; only in that state does
 * a TalkItemClicked message add the next step. Type 1 steps become one speech line, while a type 2
 * step is paired with the following step into one two-choice answer item. iCurrTalkCount (the step
 * last shown) and currItemPosY (height stacked so far) are shared by all of this. Picking an
 * answer records reward details and sends the answer packet to the lobby server.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appMgr;
using System.Collections.Generic;

using appCommon;
using dataCommon;
using netCommon;

public class RealTimeMultiTalk : MonoBehaviour {
	
	private Vector3 vPanelStartPos = new Vector3();
	
	public GameObject gobTalkListPanel;//패널
	public GameObject gobTalkListGrid;//그리드
	
	public GameObject gobEventTarget;
	
	public string strMethodName = "RecvTalkAniEnd";
	private int iCurrTalkCount = 0;
	/// <summary>
	/// Running height of all items added. Each new item is placed at its negative value, then
	/// raises it by the item's BoxCollider height.
	/// </summary>
	private float currItemPosY = 0.0f;
	
	private CRealEventEvent	m_pRealEventData = null;
	
	
	private RealTimeSingle.RealTimeEventState m_eState;
	
	
	public void SetData(CRealEventEvent realEventData)
	{
		appLog.Log("RealTimeMultiTalk 초기화~~");
		m_pRealEventData = realEventData;
		
		InitializeTalk();
	}

	void InitializeTalk()
	{
		vPanelStartPos = gobTalkListPanel.transform.localPosition;
		
		AddTalkItemAnimation(0);

		RealTimeMultiTalkItem item;

		// GetComponentInChildren returns the first RealTimeMultiTalkItem under the grid. In a new
		// list that is the step-0 line, which gets a 1-second delay instead of the one set while
		// adding it.
		item = gobTalkListGrid.GetComponentInChildren<RealTimeMultiTalkItem>();
		if(null != item)
		{
			item.delayTime = 1f;
		}
	}
	
	/// <summary>
	/// Adds the dialogue line for step iStep; iStep is expected to equal iCurrTalkCount.
	/// </summary>
	private void AddTalkItemAnimation(int iStep)
	{
		appLog.Log(iCurrTalkCount + "번째 대화");
		
		// The bound is checked on iCurrTalkCount, not iStep. Past the last step the counter is
		// stepped back: with 3 steps, a click that raises it to 3 returns it to 2, and every later
		// click repeats the same no-op.
		if(m_pRealEventData.m_listStep.Count <= iCurrTalkCount)//스텝이 토커보다 많으면
		{
			iCurrTalkCount--;
			return;
		}
		
		RealTimeMultiTalkBase pBase;
		
		// Type 1 adds one speech line for iStep. Type 2 builds an answer item from the step at
		// iCurrTalkCount and the one after it, and advances the counter past the second.
		CRealEventStep pStep = m_pRealEventData.m_listStep[iStep];
		if(pStep.m_hdData.m_nStepType == 1)//리얼이벤트 이벤트
			pBase = AddItem(iStep);
		else if(pStep.m_hdData.m_nStepType == 2)//리얼이벤트 응답
		{
			pBase = AddAnswerItem();
		}
		else
		{
			appLog.LogError("hdRealEvent_Step의 m_nStepType이 정의 던젔\u16e5 pStep.m_hdData : " + pStep.m_hdData.m_nStepType);
			return;
		}
		
		if(null == pBase)
		{
			appLog.LogError("RealTimeMultiTalkBase 초기화에 실패했습니다.");
			return;
		}

		// clipRange.w is the panel's visible height. When the stacked height exceeds it, the
		// spring scrolls by the overflow: with height 400 and currItemPosY 520 the target y is
		// start.y + 120. The new item then waits 0.75 s before fading in.
		float fPanelHeight = gobTalkListPanel.GetComponent<UIPanel>().clipRange.w;
		bool bIsOver = currItemPosY - fPanelHeight > 0 ? true : false;
		
		if(bIsOver)
		{
			appLog.Log("진입샹요?");
			SpringPanel spring = gobTalkListPanel.GetComponent<SpringPanel>();
			
			spring.target.y = vPanelStartPos.y - (fPanelHeight - currItemPosY);
			spring.target.x = vPanelStartPos.x;
			spring.target.z = vPanelStartPos.z;
			spring.strength = 5;
			spring.enabled = true;
			
			pBase.delayTime = 0.75f;
		}
		else
		{
			pBase.delayTime = 0;
		}
		
		// Blocks further clicks until the new item reports TalkItemEndAnimation. The early returns
		// above leave the state unchanged.
		m_eState = RealTimeSingle.RealTimeEventState.Animate;
	}
	
	private RealTimeMultiTalkBase AddItem(int iStep)
	{		
		appLog.Log(" m_pRealEventData : " + m_pRealEventData + 
			  "  m_dicTalker.Count " + m_pRealEventData.m_dicTalker.Count + 
			  "  m_listStep.Count " + m_pRealEventData.m_listStep.Count +
			  "  m_info.m_indexRealEvent " + m_pRealEventData.m_info.m_indexRealEvent);
		CRealEventStep pStep = m_pRealEventData.m_listStep[iStep];
		appLog.Log("스텝정보 stepNum : " + iStep + "  m_indexTalker : " + pStep.m_hdData.m_indexTalker);
		CRealEventTalker pTalker;
		if(!m_pRealEventData.m_dicTalker.TryGetValue(pStep.m_hdData.m_indexTalker, out pTalker))
		{
			appLog.LogError("토커를 찾을 수 없습니다. m_indexTalker : " + pStep.m_hdData.m_indexTalker);
			return null;
		}
		//왼쪽오른쪽 정해주기
		GameObject pPrefab = null;
		// Odd event step numbers use the left prefab, even ones the right.
		if((pStep.m_hdData.m_nEventStep % 2) == 1)//왼쪽
		{
			pPrefab = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TalkLeftItem",
											   "Prefabs",
											   appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		}
		else//오른쪽
		{
			pPrefab = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TalkRightItem",
			  								   "Prefabs",
			  								   appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		}
		//실제 대화내용을 넣어주기
		GameObject pTalk = NGUITools.AddChild(gobTalkListGrid, pPrefab);
		RealTimeMultiTalkItem item = pTalk.GetComponent<RealTimeMultiTalkItem>();
		
		//첫째줄에만 적용
		if(0 == iStep)
		{
			AutoRelocator autor = pTalk.GetComponent<AutoRelocator>(); 
			// Only the first line's AutoRelocator rectangle is shifted by 960, the same offset
			// RealTimeMulti starts its slide-in from.
			autor.m_rectClient.x += 960;
		}
		
		string path=string.Empty;
		// A nonzero Param2 supplies a license player index from its LO32 part. Convert.ToUInt16
		// throws OverflowException if that part is outside 0 to 65535, and an unknown index leaves
		// the image path empty.
		if( 0 != pTalker.m_talker.m_n64TalkerParam2 )
		{
			hdLicensePlayer hdplayer=(hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer,System.Convert.ToUInt16(GetLicenseIndex(pTalker.m_talker.m_n64TalkerParam2)));
			
			if( null != hdplayer)
			{
				path = hdplayer.m_strSmallImg;
			}
		}
		
		// Talker type 1 also loads the user's own SNS picture at 72 by 72, with Facebook taking
		// priority over Google. With neither token, the image from path stays.
		if(pTalker.m_talker.m_byTalkerType == 1)
		{
			if(utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken() == true)
			{
				int width = 72;
				int height = 72;
				string id = utilSingleTon<appDataMgr>.Instance.MyFacebookID;

				StartCoroutine(UIDefineInfo.DownLoadTexture(item.comImg.gameObject, item.comImg_sns, id, width,height));
			}
			else if(utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken() == true)
			{
				int width = 72;
				int height = 72;
				string id = utilSingleTon<appDataMgr>.Instance.MyGoogleID;
				
				StartCoroutine(utilSingleTon<appUIMgr>.Instance.GetGooglePlusInfo(item.comImg.gameObject, item.comImg_sns, id, new appUIMgr.OnDelegateGoolgePlusFunc(utilSingleTon<appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo), 72, 72));
			}
		}
		item.SetData(pStep.m_hdData.m_strMessage, path, pStep.m_hdData.m_strEmoticon, pTalker.m_talker.m_strTalkerParam3, false);
		Debug.Log("pTalker.m_talker.m_strTalkerParam3 : "+ pTalker.m_talker.m_strTalkerParam3);
		
		item.gobEventTarget = this.gameObject;
		pTalk.name = "obj_TalkItem" + (iStep.ToString("000"));
		item.transform.localPosition = new Vector3(0, -currItemPosY, 0);
		currItemPosY += pTalk.GetComponent<BoxCollider>().size.y;
		
		return pTalk.GetComponent<RealTimeMultiTalkBase>();
	}
	private RealTimeMultiTalkBase AddAnswerItem()
	{
		// Precondition: an answer step must be followed by a second step holding choice B. The
		// pre-increment leaves iCurrTalkCount on that B step.
		CRealEventStep pStepA = m_pRealEventData.m_listStep[iCurrTalkCount];
		CRealEventStep pStepB = m_pRealEventData.m_listStep[++iCurrTalkCount];
		
		CRealEventTalker pTalker;
		if(!m_pRealEventData.m_dicTalker.TryGetValue(pStepA.m_hdData.m_indexTalker, out pTalker))
		{
			appLog.LogError("토커를 찾을 수 없습니다. m_indexTalker : " + pStepA.m_hdData.m_indexTalker);
			return null;
		}
		
		GameObject pPrefab = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_TalkAnswer",
		  								   "Prefabs",
		  								   appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		GameObject pTalk = NGUITools.AddChild(gobTalkListGrid, pPrefab);
		RealTimeMultiTalkAnswer answer = pTalk.GetComponent<RealTimeMultiTalkAnswer>();

		// Unlike AddItem, the image name comes from GetImageName rather than a license player
		// lookup.
		string path = GetImageName(pTalker.m_talker.m_n64TalkerParam2);
		if(1 == pTalker.m_talker.m_byTalkerType)
		{
			if(utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken() == true)
			{
				int width = 72;
				int height = 72;
				string id = utilSingleTon<appDataMgr>.Instance.MyFacebookID;
				
				StartCoroutine(UIDefineInfo.DownLoadTexture(answer.comImg.gameObject, answer.comImg_sns, id, width,height));
			}
			else if(utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken() == true)
			{
				int width = 72;
				int height = 72;
				string id = utilSingleTon<appDataMgr>.Instance.MyGoogleID;
				
				StartCoroutine(utilSingleTon<appUIMgr>.Instance.GetGooglePlusInfo(answer.comImg.gameObject, answer.comImg_sns, id, new appUIMgr.OnDelegateGoolgePlusFunc(utilSingleTon<appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo), 72, 72));
				
			}
		}
		answer.SetData(pStepA.m_hdData.m_strMessage, pStepB.m_hdData.m_strMessage, path, pStepA.m_hdData.m_strEmoticon, pStepB.m_hdData.m_strEmoticon, pTalker.m_talker.m_strTalkerParam3);
		answer.gobEventTarget = this.gameObject;
		answer.SetAnswerRecv(this.gameObject);
		
		answer.transform.localPosition = new Vector3(0, -currItemPosY, 0);
		currItemPosY += pTalk.GetComponent<BoxCollider>().size.y;
		
		
		// An event answered earlier is shown already decided: answer 1 marks choice A, and any
		// other nonzero value marks B.
		bool bIsAnswered = m_pRealEventData.m_info.m_byAnswerNumber == 0 ? false : true;
		if(bIsAnswered)
		{
			bool isA = m_pRealEventData.m_info.m_byAnswerNumber == 1 ? true : false;
			answer.SetToDone(isA);
		}
		
		return pTalk.GetComponent<RealTimeMultiTalkBase>();
	}


	/// <summary>
	/// Returns the LO32 part as text when it is nonzero, otherwise the HI32 part. When both are
	/// zero the result is "0", never an empty string.
	/// </summary>
	private string GetImageName(long n64TalkerParam2)
	{
		string strImageName = string.Empty;
		
		int nHigh = utilMacro.HI32(n64TalkerParam2);
		int nLow = utilMacro.LO32(n64TalkerParam2);
		
		if(nLow != 0)
		{
			strImageName = nLow.ToString();
		}else
		{
			strImageName = nHigh.ToString();
		}
		
		return strImageName;
	}
	
	private int GetLicenseIndex(long n64TalkerParam2)
	{	
		return utilMacro.LO32(n64TalkerParam2);
	}
	
	/// <summary>
	/// RecvAnswerA and RecvAnswerB are private, so they are reached by name through Unity messaging
	/// from the answer item registered in AddAnswerItem. Index 1 or 2 selects the step, and the
	/// item is marked done even when AnswerWork returns early.
	/// </summary>
	private void RecvAnswerA()
	{
		appLog.Log("A가 선택됬어유");
		AnswerWork(1);
		gobTalkListGrid.GetComponentInChildren<RealTimeMultiTalkAnswer>().SetToDone(true);
	}
	
	private void RecvAnswerB()
	{
		appLog.Log("B가 선택됬어유");
		AnswerWork(2);
		gobTalkListGrid.GetComponentInChildren<RealTimeMultiTalkAnswer>().SetToDone(false);
	}
	
	private void AnswerWork(int index)
	{
		appLog.Log(index.ToString() + " 답변 처리징");
		if(0 != m_pRealEventData.m_info.m_byAnswerNumber)
		{
			appLog.Log("이미 처리됬어요");
			return;
		}
		//실시간이벤트(질문)에 답변을 보낸다! 실패하면 돌아가서 다시 답변해 줄 수 있도록 하기위해 저장해놓쟝
		m_pRealEventData.m_byTempAnswerNumber = (byte)index;
		utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().m_listRealEventData.Add(m_pRealEventData);
		
		appDataLogin loginData = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		
		if(null == loginData)
		{
			appLog.LogError("button1_Click::로그인서버 공용 데이터족 없셈\n");
			return;
		}
		
		foreach(CRealEventStep i in m_pRealEventData.m_listStep)
		{
			appLog.Log(i.m_hdData.m_strMessage);
		}
		appLog.Log(iCurrTalkCount.ToString());
		appLog.Log("m_keyRoute :" + loginData.m_serialUser.ToString());
		appLog.Log("m_serialRealEvent :" + m_pRealEventData.m_info.m_serialRealEvent.ToString());
		appLog.Log("m_serialTeam :" + loginData.m_serialTeam.ToString());
		// iCurrTalkCount + index - 2 picks the chosen step. After AddAnswerItem the counter sits
		// on the B step, so with A at 4 and B at 5, choosing 1 reads step 4 and choosing 2 reads
		// step 5.
		appLog.Log("m_nStepType :" + m_pRealEventData.m_listStep[iCurrTalkCount+index-2].m_hdData.m_nEventStep.ToString());
 		appLog.Log("m_nAnswerNumber :" + m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.m_nAnswerNumber.ToString());
		
		utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIndex = m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.m_indexRealEvent;//저장해놓는다.
		
		utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx = m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.m_indexRewardGroup;
		dataLinkBase pTalkerList = theManagerBaseData.Instance.GetTableData(TTYPE.eData_RealEvent_Talker);
		List<IBaseData> pTalkerL = pTalkerList.GetLinked();

		// Scans the whole talker table. If several rows match the event and reward talker, the
		// last one's type is kept.
		foreach(IBaseData d in pTalkerL)
		{
			hdRealEvent_Talker talker = (hdRealEvent_Talker)d;
			if( m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.m_indexRealEvent == talker.m_indexRealEvent &&
			    m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.m_indexRewardTalker == talker.m_indexTalker)
			{
				utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType = talker.m_nTalkerType;
			}
		}
		appLog.Log(string.Format("m_pRealEventData.m_listStep[iCu9rrTalkCount +index-2].m_hdData : {0}", m_pRealEventData.m_listStep[iCurrTalkCount + index - 2].m_hdData.GetIndex())
		           +", RankHistoryMgr.Instance.m_nRealEventIdx : " + utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx);
		CPT_REALEVENT_UB_RQ_ANSWER cPacket = new CPT_REALEVENT_UB_RQ_ANSWER();
		cPacket.m_keyRoute = loginData.m_serialUser;
		cPacket.m_serialRealEvent = m_pRealEventData.m_info.m_serialRealEvent;
		cPacket.m_serialTeam = loginData.m_serialTeam;
		// Convert.ToByte throws OverflowException for step or answer numbers outside 0 to 255,
		// which stops the send.
		cPacket.m_byEventStep  = System.Convert.ToByte(m_pRealEventData.m_listStep[iCurrTalkCount+index-2].m_hdData.m_nEventStep);
 		cPacket.m_byAnswerNumber = System.Convert.ToByte(m_pRealEventData.m_listStep[iCurrTalkCount+index-2].m_hdData.m_nAnswerNumber);
		
		appLog.LogWarning("리얼이벤트 번호 : " + cPacket.m_serialRealEvent + ", 리얼이벤트 답변 번호 : " + cPacket.m_byAnswerNumber);
		
		UIDefineInfo.AddLoadingPage(5);
		theAppMain.Instance.m_client.Send2Server(cPacket, SERVER_TYPE.SERVER_Lobby, 0);
	}
	
	private void TalkItemClicked()
	{
		appLog.Log("TalkItemClicked 클릭~ :: " + m_eState);
		
		// Clicks while an item is still animating are ignored. When the state is Done, the counter
		// advances and the next step is added.
		if(RealTimeSingle.RealTimeEventState.Done == m_eState)
		{
			appLog.Log("다음단계요");
			AddTalkItemAnimation(++iCurrTalkCount);
		}
	}
	
	private void TalkItemEndAnimation()
	{
		m_eState = RealTimeSingle.RealTimeEventState.Done;
	}
	
}
