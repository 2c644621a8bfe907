/*
 * Shows one real-time event as a list row. SetData picks the icon, state text and button colors
 * based on two things: whether the event is answered, and whether server time has passed its
 * answer deadline. It starts CountDownTimer only for an open, unanswered event. That coroutine
 * re-reads server time about every 0.1 seconds, updates the HH:MM:SS label, and grays the row once
 * the deadline passes. A click hands the event to the RealTimeEvent component on gobOnClickRecv,
 * unless the row is closed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using utilCommon;

public class EventItem : MonoBehaviour
{   
    public UISprite comSuccessIcon;//승리아이콘
    public UISprite comMail_Icon;//메일 아이콘
    public UILabel comRemainingTime;//남은시간(특수)
    public UILabel comRemainingTimeNum;//남은시간(보통)
    public UILabel comMessage;//메세지
    public UILabel comStartTime;//시작시간
    public UISprite comStateBtnBG1;
    public UISprite comStateBtnBG2;
    public GameObject gobRemainingTime;

	public GameObject gobOnClickRecv;
	/// <summary>
	/// Gates OnClick. It starts true and is cleared whenever the deadline is found to have passed.
	/// </summary>
	private bool	m_isSendMessage	= true;

	public CRealEventEvent  m_cRealEventData;

	/// <summary>
	/// Each pass waits about 0.1 s and refreshes the display. While the event is unanswered and
	/// before its deadline, it then starts a fresh copy of itself by name; the chain ends on the
	/// first pass that finds either condition false.
	/// </summary>
	private IEnumerator CountDownTimer()
	{
		yield return new WaitForSeconds(0.1f);

		appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		
		if(null == dataMain)
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield return null;
		}
		
		T_MINIDATETIME currTime = dataMain.GetServerMinidate();
		T_MINIDATETIME finalTime = m_cRealEventData.m_info.m_dateAnswerFinal;
		
		if(currTime > finalTime)
		{
			comRemainingTime.text = "$KeyString:UI_news_state_2";
			comRemainingTime.gameObject.SetActive(true);
			gobRemainingTime.SetActive(false);
			comStateBtnBG1.spriteName = "League_btn_Gray01";
			comStateBtnBG2.spriteName = "League_btn_Gray02";
			comStateBtnBG1.gameObject.SetActive(true);
			comStateBtnBG2.gameObject.SetActive(true);
			m_isSendMessage = false;
		}
		else
		{
			double dbSecondLeft = T_MINIDATETIME.DateDiff("s", currTime, finalTime);
			
			// E.g. with 3725 s left: 3725 mod 60 = 5 s, 62.08 mod 60 truncates to 2 min, and 1.03
			// truncates to 1 h, shown as 01:02:05. Hours wrap at 24, so 90061 s shows 01:01:01.
			int nSecond = (int)(dbSecondLeft % 60);
			int nMinute	= (int)(dbSecondLeft / 60 % 60);
			int	nHour 	= (int)(dbSecondLeft / 3600 % 24);
			
			comRemainingTimeNum.text = 	nHour.ToString("00")	+ ":" +
										nMinute.ToString("00")	+ ":" +
										nSecond.ToString("00");
		}

		if(m_cRealEventData.m_info.m_byAnswerNumber == 0 && currTime < finalTime)
		{
			if(m_cRealEventData != null)
			{
				StartCoroutine("CountDownTimer");
			}
		}
		else
		{
			yield return null;
		}
	}
    
    /// <summary>
    /// Gives the row one of three looks: answered (red buttons, state text 1), unanswered and past
    /// the deadline (gray, state text 2, clicks off), or unanswered and open (countdown visible,
    /// buttons hidden, timer started).
    /// </summary>
    public void SetData(appCommon.CRealEventEvent realEventData)
    {
		m_cRealEventData  = realEventData;
		
		//아이콘을 선택했다면 회색아이콘을 아니라면 파일아이콘
		if(realEventData.m_info.m_byAnswerNumber == 0)
		{
		    comMail_Icon.spriteName = "event_icon_read_02";
		    comSuccessIcon.gameObject.SetActive(false);
		}
		else
		{
		    comMail_Icon.spriteName = "event_icon_read_01";
		    comSuccessIcon.gameObject.SetActive(false);
		}
		
		//회색으로 변경 시 안에 들어있는 사진이 위로 튀어나오는 현상이 발생하여 잠시 코드로 조작
		Vector3 vPos = comMail_Icon.transform.localPosition;
		vPos.z = -5;
		comMail_Icon.transform.localPosition = vPos;
		
		if(realEventData.m_info.m_byAnswerNumber != 0)
		{
		    comRemainingTime.text       = "$KeyString:UI_news_state_1";
		    comRemainingTime.gameObject.SetActive(true);
			gobRemainingTime.SetActive(false);
			comStateBtnBG1.spriteName   = "League_btn_red01";
			comStateBtnBG2.spriteName 	= "League_btn_red02";
			comStateBtnBG1.gameObject.SetActive(true);
			comStateBtnBG2.gameObject.SetActive(true);
		}
		else
		{
			// Without main data the method returns before the message and start-time labels are
			// filled.
			appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			
			if(null == dataMain)
			{
				appLog.LogError("appDataMain을 찾을 수 없습니다.");
				return;
			}
			
			T_MINIDATETIME currTime		= dataMain.GetServerMinidate();
			T_MINIDATETIME finalTime	= realEventData.m_info.m_dateAnswerFinal;
			
			// A closed, unanswered event also disables clicks through m_isSendMessage.
			if(currTime > finalTime)
			{
				//종료된이벤트 컬러변경
				comStateBtnBG1.spriteName   = "League_btn_Gray01";
				comStateBtnBG2.spriteName 	= "League_btn_Gray02";
		        comRemainingTime.text       = "$KeyString:UI_news_state_2";
		        comRemainingTime.gameObject.SetActive(true);
				gobRemainingTime.SetActive(false);
				m_isSendMessage = false;
			}
			else
			{
				double dbSecondLeft = T_MINIDATETIME.DateDiff("s", currTime, finalTime);
				
				int nSecond = (int)(dbSecondLeft % 60);
				int nMinute	= (int)(dbSecondLeft / 60 % 60);
				int	nHour 	= (int)(dbSecondLeft / 3600 % 24);
				
				comRemainingTime.gameObject.SetActive(false);
				comStateBtnBG1.gameObject.SetActive(false);
				comStateBtnBG2.gameObject.SetActive(false);
				gobRemainingTime.SetActive(true);
				comRemainingTimeNum.text = 	nHour.ToString("00")	+ ":" +
											nMinute.ToString("00")	+ ":" +
											nSecond.ToString("00");
				if(m_cRealEventData != null)
				{
					StartCoroutine(CountDownTimer());
				}
			}
		}
		
        comMessage.text	= theManagerBaseData.Instance.Method.ToLocal( realEventData.m_hdData.m_strRealEventName );

        comStartTime.text = string.Format(theManagerBaseData.Instance.Method.ToLocal("$KeyString:UI_TEXT_menu_4"),
        					realEventData.m_info.m_dateNotice.GetnYear(),
        					realEventData.m_info.m_dateNotice.GetnMonth(),
        					realEventData.m_info.m_dateNotice.GetnDay(),
        					realEventData.m_info.m_dateNotice.GetnHour(),
        					realEventData.m_info.m_dateNotice.GetnMinute().ToString("00"));
        
        Vector3 vStartTimePos = comMessage.transform.localPosition;
        // Moves the start time just right of the message. Scale times relativeSize is the
        // message's rendered width, plus a 13-unit gap; e.g. scale 20 and relative width 6 give an
        // offset of 133.
        vStartTimePos.x += comMessage.transform.localScale.x * comMessage.relativeSize.x + 13;
        comStartTime.transform.localPosition = vStartTimePos;
    }

    /// <summary>
    /// NGUI click message. gobOnClickRecv must carry a RealTimeEvent component, and the help type
    /// is set before the handoff.
    /// </summary>
    void OnClick()
    {
		if(null == gobOnClickRecv)
		{
			appLog.LogError(" gobOnClickRecv is null!! ");
			return;
		}
		
		if(true == m_isSendMessage)
		{
			UITopStateIcon.UIHelpType = eUIHelpType.Help_ClubNewsDetail;
			gobOnClickRecv.GetComponent<RealTimeEvent>().EventItemOnClicked(m_cRealEventData, this.gameObject);
		}
    }
    
}
