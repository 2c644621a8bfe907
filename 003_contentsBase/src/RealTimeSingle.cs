/*
 * Shows one real-time event as a question with two answers. SetData fills the name, the image and
 * three step messages (index 0 is the question, 1 is answer A, 2 is answer B), replacing [$...$]
 * tags with localized talker names. Start slides the panel in from the screen edge, then rotates
 * and scales it, and EndAnimation makes the answer buttons clickable. A click on either answer
 * goes through AnswerWork, which records the pending choice, fills reward fields on the rank
 * history manager and sends the answer packet to the lobby server; SetToDone then highlights the
 * choice and disables both buttons. m_eState moves through None, Animate, Done and Destroy so that
 * DestroyEvent can skip the animation and the back button can slide the panel out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using appCommon;
using contentsBase;
using netCommon;
using dataCommon;
using appMgr;

public class RealTimeSingle : MonoBehaviour {

	public UILabel	comEventName;
	public UISprite comEventImage;
	public UILabel 	comEventMessage;

	public GameObject gobRoot;
	public GameObject gobMainPanel;
	public GameObject gobMainRoot;

	public GameObject gobAnswerA;
	public UILabel 	comAnswerALabel;
	public UISprite comAnswerA_BG;
	public UISprite comAnswerA_Icon;
	public GameObject gobAnswerB;
	public UILabel 	comAnswerBLabel;
	public UISprite comAnswerB_BG;
	public UISprite comAnswerB_Icon;

	public GameObject gobParent;

	public GameObject m_pItemForHelp = null;

	/// <summary>
	/// Event set by SetData. Its m_info.m_byAnswerNumber is 0 when unanswered and 1 for answer A;
	/// any other value is shown as answer B.
	/// </summary>
	CRealEventEvent m_pRealEventData;

	/// <summary>
	/// Animate is set when the entrance starts, Done once the answers are clickable, and Destroy
	/// when the back button starts the exit.
	/// </summary>
	public enum RealTimeEventState
	{
		None,
		Animate,
		Done,
		Destroy,
	}

	public RealTimeEventState m_eState = RealTimeEventState.None;

	void Start () {
		SetAnimation();
	}

	void SetAnimation()
	{
		appLog.Log("RealTimeSingle :: State :: Animate");
		m_eState = RealTimeEventState.Animate;

		Vector3 vcRootPos = new Vector3();
		vcRootPos = gobRoot.transform.localPosition;
		// Places the root one applied-screen width to the right, so the MoveTo to x 0 slides it in
		// over 1 second.
		vcRootPos.x = appConfig.GetAppliedScreen().x;
		gobRoot.transform.localPosition = vcRootPos;

		iTween.MoveTo(gobRoot, iTween.Hash("isLocal", true, "time", 1, "x", 0));
		// Rotation and scale start after the slide, with a 1-second delay, and when the rotation
		// completes iTween calls EndAnimation on this object.
		iTween.RotateBy(gobMainRoot, iTween.Hash("delay", 1,"time", 1 , "isLocal" , true , "z", 5 , "easetype", iTween.EaseType.easeInOutCubic , "oncompletetarget" , gameObject , "oncomplete" , "EndAnimation"));
		iTween.ScaleTo(gobMainRoot, iTween.Hash("delay", 1, "time", 1, "isLocal", true, "x", 1, "y", 1));
		// The answers stay unclickable until EndAnimation or DestroyEvent turns their colliders
		// back on.
		gobAnswerA.GetComponent<BoxCollider>().enabled = false;
		gobAnswerB.GetComponent<BoxCollider>().enabled = false;
	}

	void EndAnimation()
	{
		UITopStateIcon.UIHelpType = eUIHelpType.Help_ClubNewsDetail;
		appLog.Log("RealTimeSingle :: State :: Done");
		gobMainPanel.transform.parent.GetComponent<BoxCollider>().enabled = false;
		// A back press during the animation sets Destroy, and this check keeps the answers
		// disabled while the panel slides out.
		if( m_eState != RealTimeEventState.Destroy)
		{
			m_eState = RealTimeEventState.Done;
			gobAnswerA.GetComponent<BoxCollider>().enabled = true;
			gobAnswerB.GetComponent<BoxCollider>().enabled = true;
			
			// An event that is already answered is marked again, because the colliders were just
			// re-enabled above.
			bool bCheck = m_pRealEventData.m_info.m_byAnswerNumber == 0 ? false : true;
			if(bCheck)
			{
				bool bIsAnswerA = m_pRealEventData.m_info.m_byAnswerNumber == 1 ? true:false;
				
				SetToDone(bIsAnswerA);
			}
		}
	}

	void Update()
	{
	}

	/// <summary>
	/// Returns the name of the talker whose index matches the number in a [$talker:N$] tag. It
	/// returns "Null" if no talker matches, and the input unchanged if either marker is absent. The
	/// 9 added below is the length of "[$talker:". Example: "[$talker:2$]" yields the substring "2"
	/// and then talker 2's name. Convert.ToInt32 throws if the text between the markers is not a
	/// number.
	/// </summary>
	string ParseStepValue(string strMessage , CRealEventEvent realEventData)
	{
		int iStartIndex = strMessage.IndexOf("[$talker:");
		int iEndIndex = strMessage.IndexOf("$]");
		
		if(iStartIndex == -1 || iEndIndex == -1)
		{
			appLog.LogError("iStartIndex Or iEndIndex를 문자열에서 찾을수 없어요");
			return strMessage;
		}
		
		iStartIndex += 9;
		
		string strParse = strMessage.Substring(iStartIndex , iEndIndex - iStartIndex);
		int iValue = Convert.ToInt32(strParse);
		
		string result = "Null";
 
		Dictionary<int, CRealEventTalker>.Enumerator it = realEventData.m_dicTalker.GetEnumerator();
		// 순회를 한다.
		while (it.MoveNext())
		{
			KeyValuePair<int,CRealEventTalker> element = it.Current;
			int iTalkerKey = element.Key;
			CRealEventTalker talker = element.Value;
			if(iValue == talker.GetTalkerIdx())
			{
				result = talker.GetTalkerName();
				break;
			}
		}

		return result;
	}
	
	/// <summary>
	/// Splits the message at each [$...$] tag, keeps the text around the tag, replaces the tag with
	/// the localized talker name from ParseStepValue, and joins the pieces. Example: "Hi
	/// [$talker:1$]!" becomes "Hi ", then the name, then "!". The loop ends when the remaining text
	/// lacks a start or an end marker.
	/// </summary>
	string ParseStepString(string strMessage , CRealEventEvent realEventData)
	{
		string originalMessage = strMessage;
		string result = string.Empty;
		
		List<string> listResult = new List<string>();
		
		appDataMain dataMain = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		while(true)
		{
			int iStartIndex = 0;
			int iEndIndex = 0;
			
			iStartIndex = originalMessage.IndexOf("[$");
			iEndIndex = originalMessage.IndexOf("$]");
			if(iStartIndex==-1 || iEndIndex==-1)
			{
				listResult.Add(originalMessage);
				break;
			}
			
			
			// Moves the end index past the two-character "$]", so the tag substring includes it
			// and the remaining text starts after it.
			iEndIndex += 2;
			string strFront = originalMessage.Substring(0, iStartIndex);
			listResult.Add(strFront);
			
			
			string strParse = originalMessage.Substring(iStartIndex , iEndIndex - iStartIndex);
			

			string strValue = ParseStepValue(strParse , realEventData);
			strValue = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(strValue);
			
			// Each replaced name is also written to the shared main data, so the last tag in the
			// message decides the stored value.
			dataMain.m_sRealEventPlayerName = strValue;
			listResult.Add(strValue);
			
			string strBack = originalMessage.Substring(iEndIndex , originalMessage.Length - iEndIndex);
			originalMessage = strBack;
		}
		
		foreach(string str in listResult)
		{
			result += str;
		}
		
		return result;
	}
	
	public void SetData(CRealEventEvent realEventData)
	{
		m_pRealEventData = realEventData;
		appLog.Log("RealTimeSingle 초기화용");
		appLog.Log("파람1 : " + m_pRealEventData.m_hdData.m_nConditionParam1);
		appLog.Log("파람2 : " + m_pRealEventData.m_hdData.m_nConditionParam2);
		appLog.Log("파람3 : " + m_pRealEventData.m_hdData.m_nConditionParam3);
		foreach(KeyValuePair<int, CRealEventTalker> it in m_pRealEventData.m_dicTalker)
		{
			appLog.Log(it.Value.m_talker.m_serialRealEvent);
			appLog.Log(it.Value.m_talker.m_byTalkerIdx);
			appLog.Log(it.Value.m_talker.m_n64TalkerParam1);
			appLog.Log(it.Value.m_talker.m_n64TalkerParam2);
			appLog.Log(it.Value.m_talker.m_strTalkerParam3);
		}
		
		comEventName.text = realEventData.m_hdData.m_strRealEventName;
		// Step 0 holds the question and its image, and steps 1 and 2 hold the two answers, so the
		// list needs at least three entries.
		hdRealEvent_Step hdQuestionStep = realEventData.m_listStep[0].m_hdData;
		appLog.LogWarning(hdQuestionStep.m_strResource);
		comEventImage.spriteName = hdQuestionStep.m_strResource;
		comEventMessage.text = ParseStepString(utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(hdQuestionStep.m_strMessage) , realEventData);
		comAnswerALabel.text = ParseStepString(utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(realEventData.m_listStep[1].m_hdData.m_strMessage) , realEventData);
		comAnswerBLabel.text = ParseStepString(utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(realEventData.m_listStep[2].m_hdData.m_strMessage) , realEventData);

		// An event that was answered earlier opens already marked, with both buttons disabled.
		bool bCheck = m_pRealEventData.m_info.m_byAnswerNumber == 0 ? false : true;
		if(bCheck)
		{
			bool bIsAnswerA = m_pRealEventData.m_info.m_byAnswerNumber == 1 ? true:false;

			SetToDone(bIsAnswerA);
		}
	}

	void OnDestroy()
	{
		if(null == gobParent)
		{
			appLog.LogError("부모를 찾을수없어요");
			return;
		}
	}

	/// <summary>
	/// Reopens the event list and bottom menu, slides this panel back off to the right, passes the
	/// event to the parent's EventItem.SetData, and destroys this object after 1 second.
	/// </summary>
	void BackButtonEvent()
	{
		utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().AniEventList(false);
		utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().SetBottomMenu(true);
		appLog.Log("RealTimeSingle :: State :: Destroy");
		m_eState = RealTimeEventState.Destroy;
		iTween.MoveTo(gobRoot, iTween.Hash("isLocal", true, "x", appConfig.GetAppliedScreen().x) );
		gobParent.GetComponent<EventItem>().SetData(m_pRealEventData);
		Destroy(gameObject , 1f);
	}
	
	/// <summary>
	/// Skips the entrance animation. While still animating, it removes the running iTween and
	/// TweenAlpha components, snaps position, rotation, scale and panel alpha to fixed values,
	/// enables the answers and marks any stored answer, as EndAnimation does. In Done or Destroy it
	/// only logs.
	/// </summary>
	public void DestroyEvent()
	{
		UITopStateIcon.UIHelpType = eUIHelpType.Help_ClubNewsDetail;
		gobMainPanel.transform.parent.GetComponent<BoxCollider>().enabled = false;
		if( RealTimeEventState.Animate == m_eState)
		{
			appLog.Log("RealTimeSingle :: State :: Done");
			m_eState = RealTimeEventState.Done;
			gobAnswerA.GetComponent<BoxCollider>().enabled = true;
			gobAnswerB.GetComponent<BoxCollider>().enabled = true;

			iTween twRoot =  gobRoot.GetComponent<iTween>();
			if(null != twRoot)
			{
				Destroy (twRoot);
			}

			Vector3 vcRootPos = new Vector3();
			vcRootPos = gobRoot.transform.localPosition;
			vcRootPos.x = 0f;
			gobRoot.transform.localPosition = vcRootPos;

			iTween[] arrTween = gobMainRoot.GetComponents<iTween>(); 
			foreach(iTween tw in arrTween)  
			{  
				Destroy(tw);
			}  
			gobMainRoot.transform.localRotation = new Quaternion(0,0,0,0);
			gobMainRoot.transform.localScale = new Vector3(1,1,1);
			
			TweenAlpha tweenAlpha = gobMainPanel.GetComponent<TweenAlpha>();
			if(null != tweenAlpha)
			{
				Destroy(tweenAlpha);
			}
			gobMainPanel.GetComponent<UIPanel>().alpha = 1f;

			bool bCheck = m_pRealEventData.m_info.m_byAnswerNumber == 0 ? false : true;
			if(bCheck)
			{
				bool bIsAnswerA = m_pRealEventData.m_info.m_byAnswerNumber == 1 ? true:false;
				
				SetToDone(bIsAnswerA);
			}
		}
		else if( RealTimeEventState.Done == m_eState)
		{
			appLog.Log("Done 상태 입니다.");
		}
		else if( RealTimeEventState.Destroy == m_eState)
		{
			appLog.Log("Destroy 중입니다.");
		}
		else
		{
			appLog.LogError("뭔가 잘못됬어..");
		}
	}
	
	void RecvAnswerA()
	{
		appLog.Log("A가 선택됬어요");

		// The clicked answer is highlighted here even when AnswerWork finds the event already
		// answered and returns early.
		AnswerWork(1);
		SetToDone(true);
	}
	
	void RecvAnswerB()
	{
		appLog.Log("B가 선택됬어요");
		
		AnswerWork(2);
		SetToDone(false);
	}
	
	/// <summary>
	/// index is 1 for answer A and 2 for answer B, and it also indexes m_listStep, whose entry
	/// holds the event step and answer number sent to the server.
	/// </summary>
	void AnswerWork(int index)
	{
		appLog.Log(index.ToString() + " 답변 처리중");

		// A stored answer means one was already recorded, so the panel is only settled through
		// DestroyEvent and nothing is sent.
		if(m_pRealEventData.m_info.m_byAnswerNumber != 0)
		{
			appLog.Log("이미 처리됬어요");
			DestroyEvent();
			return;
		}

		// The choice is kept as a temporary answer, the event is queued in the RealTimeEvent
		// screen's list, and a loading page is added before the request is built.
		m_pRealEventData.m_byTempAnswerNumber = (byte)index;
		utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.RealTimeEvent).GetComponent<RealTimeEvent>().m_listRealEventData.Add(m_pRealEventData);
		UIDefineInfo.AddLoadingPage();

		appDataLogin dataLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

		if(dataLogin == null)
		{
			appLog.LogError("button1_Click::로그인서버 정보 얻어오기 실패\n");
			return;
		}

		foreach(CRealEventStep p in m_pRealEventData.m_listStep)
		{
			appLog.LogError(p.m_hdData.m_strMessage);
		}

		appLog.LogError("m_keyRoute :" + dataLogin.m_serialUser.ToString());
		appLog.LogError("m_serialRealEvent :" + m_pRealEventData.m_info.m_serialRealEvent.ToString());
		appLog.LogError("m_serialTeam :" + dataLogin.m_serialTeam.ToString());
		appLog.LogError("m_nStepType :" + m_pRealEventData.m_listStep[index].m_hdData.m_nEventStep.ToString());
		appLog.LogError("m_nAnswerNumber :" + m_pRealEventData.m_listStep[index].m_hdData.m_nAnswerNumber.ToString());

		// Reward indices for the chosen step go to the rank history manager. The talker table is
		// then searched for entries with the same event index and reward talker index, and each
		// match sets the talker type, so the last match wins; with no match the type is left
		// unchanged.
		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIndex = m_pRealEventData.m_listStep[index].m_hdData.m_indexRealEvent;
		utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx = m_pRealEventData.m_listStep[index].m_hdData.m_indexRewardGroup;
		dataLinkBase pData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_RealEvent_Talker);
		List<IBaseData> listBaseData = pData.GetLinked();
		foreach(IBaseData p in listBaseData)
		{
			hdRealEvent_Talker outPoint = (hdRealEvent_Talker)p;
			if(m_pRealEventData.m_listStep[index].m_hdData.m_indexRealEvent == outPoint.m_indexRealEvent &&
			   m_pRealEventData.m_listStep[index].m_hdData.m_indexRewardTalker == outPoint.m_indexTalker)
			{	
				utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventType = outPoint.m_nTalkerType;
			}
		}

		// The event step and answer number are narrowed to bytes with Convert.ToByte, which throws
		// for values outside 0 to 255.
		CPT_REALEVENT_UB_RQ_ANSWER sendPacket = new CPT_REALEVENT_UB_RQ_ANSWER();
		sendPacket.m_keyRoute = dataLogin.m_serialUser;
		sendPacket.m_serialRealEvent = m_pRealEventData.m_info.m_serialRealEvent;
		sendPacket.m_serialTeam = dataLogin.m_serialTeam;
		sendPacket.m_byEventStep = Convert.ToByte(m_pRealEventData.m_listStep[index].m_hdData.m_nEventStep);
		sendPacket.m_byAnswerNumber = Convert.ToByte(m_pRealEventData.m_listStep[index].m_hdData.m_nAnswerNumber);

		appLog.LogWarning("리얼이벤트 번호 : " + sendPacket.m_serialRealEvent + 
			", 리얼이벤트 답변 번호 : " + sendPacket.m_byAnswerNumber + 
			", 보상 번호 :" + utilCommon.utilSingleTon<RankHistoryMgr>.Instance.m_nRealEventIdx); 
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket , SERVER_TYPE.SERVER_Lobby , 0);
	}
	
	/// <summary>
	/// Highlights the chosen answer with full alpha on its icon and label, dims the other answer to
	/// 0.3, and disables both colliders so no second answer can be sent from this panel.
	/// </summary>
	public void SetToDone(bool IsAnswerA)
	{		
		if(IsAnswerA)
		{		
			comAnswerA_BG.spriteName = "Answer_Bg_Over";
			comAnswerB_BG.spriteName = "Answer_Bg_None";
			
			comAnswerA_Icon.alpha = 1f;
			comAnswerB_Icon.alpha = 0.3f;
			comAnswerALabel.alpha = 1f;
			comAnswerBLabel.alpha = 0.3f;
		}
		else
		{
			comAnswerA_BG.spriteName = "Answer_Bg_None";
			comAnswerB_BG.spriteName = "Answer_Bg_Over";
			
			comAnswerA_Icon.alpha = 0.3f;
			comAnswerB_Icon.alpha = 1f;
			comAnswerALabel.alpha = 0.3f;
			comAnswerBLabel.alpha = 1f;
		}

		gobAnswerA.GetComponent<BoxCollider>().enabled = false;
		gobAnswerB.GetComponent<BoxCollider>().enabled = false;
	}
	
	/// <summary>
	/// Uses the same sizing as the answer bubble: a sprite height of (lines + 1) times the label
	/// scale, or 2 lines' worth at or below minLine, with the collider matched to it and centred
	/// half its height below the top.
	/// </summary>
	public void resizeFontWithImg(GameObject gobCollider, GameObject gobSprite, UILabel comLabel ,int minLine)
	{
		Vector3 vcSpriteScale = new Vector3();
		vcSpriteScale = gobSprite.transform.localScale;
		if(comLabel.relativeSize.y <= minLine)
		{
			vcSpriteScale.y = 2f * comLabel.transform.localScale.y;
		}
		else
		{
			vcSpriteScale.y = (comLabel.relativeSize.y + 1f) * comLabel.transform.localScale.y;
		}
		
		gobSprite.transform.localScale = vcSpriteScale;
		
		Vector3 vcColliderSize = new Vector3();
		vcColliderSize = gobCollider.GetComponent<BoxCollider>().size;
		vcColliderSize.y = vcSpriteScale.y;
		gobCollider.GetComponent<BoxCollider>().size = vcColliderSize;

		Vector3 vcColliderCenter = new Vector3();
		vcColliderCenter = gobCollider.GetComponent<BoxCollider>().center;
		vcColliderCenter.y = -vcColliderSize.y/2f;
		gobCollider.GetComponent<BoxCollider>().center = vcColliderCenter;
	}
}
