/*
 * Countdown popup with a timer label and a circular fill, used in two modes. The parameterless
 * SetData counts down to the scout auction's begin time on the server clock, adds a scene-change
 * component to the OK button and runs CountDownTimer, which updates once and restarts itself about
 * every 0.1 seconds. The other SetData shows a caller-given title and open-to-close window and
 * runs CountDownTimer_2, which loops on the device clock toward the open time. OK and close both
 * destroy the popup, which also ends its coroutines.
 */
using UnityEngine;
using System.Collections;

public class UIPopup_Time : MonoBehaviour
{
    public UILabel lblTitle;
    public UILabel lblDescription;
    public UILabel lblTimerTime;
    public UILabel lblOpenTitle;
    public UILabel lblOpenTime;
	public UISprite sprActiveCircle;

	public GameObject gobOkBtn;

	private contentsBase.T_MINIDATETIME m_tmBeTime;
	private contentsBase.T_MINIDATETIME m_tmOpenTime;
	private contentsBase.T_MINIDATETIME m_tmCloseTime;

	/// <summary>
	/// Season length read from base data in SetData; CountDownTimer passes it to DateAdd against
	/// the auction end to find where progress starts.
	/// </summary>
	private int SeasonDays;

	public void SetData()
	{
		// AddComponent runs on every call, so the OK button gains one more ChangeScene_T each time
		// SetData is called.
		ChangeScene_T comChangeScene = gobOkBtn.AddComponent<ChangeScene_T>();
		if (null != comChangeScene)
		{
			comChangeScene.SceneType = appMgr.eUIType.Trade;
			comChangeScene.TimeOutTime = 10;
		}

		lblTitle.text = "$KeyString:UI_Pop_title_3";
		lblDescription.text = "$KeyString:UI_ScoutFeedBack_3";

		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		appCommon.dataAuction pAuction = pScoutData.GetDataAuction();

        contentsBase.hdCompetitonStageTime stBD = (contentsBase.hdCompetitonStageTime)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Competition_Stage_Time, 1);

        SeasonDays = stBD.m_usEndDay;

		appLog.Log("정규리그 끝나는 일 수 : " + stBD.m_usEndDay);

        appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

		// Returning here leaves the timer and open-window labels unset and starts no countdown.
		if (null == pMainData)
		{
			appLog.LogError("appDataMain is null");
			return;
		}

		System.DateTime timeCur = System.DateTime.Now;
		contentsBase.T_MINIDATETIME tmCur = new contentsBase.T_MINIDATETIME();
		contentsBase.T_MINIDATETIME.Datetime2Minidate(ref timeCur, out tmCur);

		contentsBase.T_MINIDATETIME tmBegin = new contentsBase.T_MINIDATETIME();
		contentsBase.T_MINIDATETIME tmEnd = new contentsBase.T_MINIDATETIME();

		string strStartBidTime = string.Empty;
		string strEndBidTime = string.Empty;

        tmBegin = pMainData.GetLocalMinidate(pAuction.m_dateAuctionBegin);
        tmEnd = pMainData.GetLocalMinidate(pAuction.m_dateAuctionEnd);

        // Measured on the device clock. The open-window label is only filled while the auction
        // begin is still ahead; otherwise it keeps its earlier text.
        double dblTimeRemain = contentsBase.T_MINIDATETIME.DateDiff("s", tmCur, tmBegin);

        if (0 < dblTimeRemain)
        {
            strStartBidTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tmBegin.GetnMonth(), tmBegin.GetnDay(), tmBegin.GetnHour(), tmBegin.GetnMinute());
            strEndBidTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", tmEnd.GetnMonth(), tmEnd.GetnDay(), tmEnd.GetnHour(), tmEnd.GetnMinute());
            lblOpenTime.text = string.Format("{0} ~ {1}", strStartBidTime, strEndBidTime);
        }

		// The countdown shown uses server time, not the device clock used just above.
		double dblTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pAuction.m_dateAuctionBegin);

		// Splits seconds into h:mm:ss without wrapping hours at 24, so 90125 seconds gives
		// 25:02:05.
		int intSecond = (int)(dblTimeLeft % 60);
		int intMin = (int)((dblTimeLeft / 60) % 60);
		int intHour = (int)(dblTimeLeft / (60 * 60));

		lblTimerTime.text = string.Format("{0}:{1:D2}:{2:D2}", intHour, intMin, intSecond);
   
        StartCoroutine(CountDownTimer());

	}

	public void SetData(string strTitle, string strDescription, contentsBase.T_MINIDATETIME tmBeTime, contentsBase.T_MINIDATETIME tmOpenTime, contentsBase.T_MINIDATETIME tmCloseTime, 
						GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "", string strOKTitle = "")
	{
		lblTitle.text = strTitle;
		lblDescription.text = strDescription;
		m_tmBeTime = tmBeTime;
		m_tmOpenTime = tmOpenTime;
		m_tmCloseTime = tmCloseTime;

		string strOpenTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", m_tmOpenTime.GetnMonth(), m_tmOpenTime.GetnDay(), m_tmOpenTime.GetnHour(), m_tmOpenTime.GetnMinute());
		string strCloseTime = string.Format("{0:D2}/{1:D2} {2:D2}:{3:D2}", m_tmCloseTime.GetnMonth(), m_tmCloseTime.GetnDay(), m_tmCloseTime.GetnHour(), m_tmCloseTime.GetnMinute());

		lblOpenTime.text = string.Format("{0} ~ {1}", strOpenTime, strCloseTime);

        appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(null == pMainData)
			return;

		System.DateTime timeCur = System.DateTime.Now;
		contentsBase.T_MINIDATETIME tmCur = new contentsBase.T_MINIDATETIME();
		contentsBase.T_MINIDATETIME.Datetime2Minidate(ref timeCur, out tmCur);

		// Initial remaining time from the device clock to the open time; unlike the loop below,
		// this value is not clamped at zero.
		double dblTimeRemain = contentsBase.T_MINIDATETIME.DateDiff("s", tmCur, m_tmOpenTime);

		int intSecond = (int)(dblTimeRemain % 60);
		int intMin = (int)((dblTimeRemain / 60) % 60);
		int intHour = (int)(dblTimeRemain / (60 * 60));

		lblTimerTime.text = string.Format("{0}:{1:D2}:{2:D2}", intHour, intMin, intSecond);
   
        StartCoroutine(CountDownTimer_2());
	}

    IEnumerator CountDownTimer_2()
    {
        appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        if (null == pMainData)
        {
            appLog.LogError("appDataMain을 찾을 수 없습니다.");
            yield break;
        }

		while (true)
		{
			// The wait comes first, so the first loop update lands 0.1 seconds after SetData
			// writes the initial value; the loop runs until the object is destroyed.
			yield return new WaitForSeconds(0.1f);

			System.DateTime NowTime = System.DateTime.Now;
			contentsBase.T_MINIDATETIME tNowTime = new contentsBase.T_MINIDATETIME();
			contentsBase.T_MINIDATETIME.Datetime2Minidate(ref NowTime, out tNowTime);

			double dbSecondElsp = contentsBase.T_MINIDATETIME.DateDiff("s", tNowTime, m_tmOpenTime);

            // Clamped so that once the open time has passed, the timer shows 0:00:00 and the fill
            // reaches 0.
            if (0 > dbSecondElsp)
                dbSecondElsp = 0;

			// 시와 분과 초를 구하기위해서 3600으로 나눈다.
			int intSecond = (int)(dbSecondElsp % 60);
			int intMin = (int)((dbSecondElsp / 60) % 60);
			int intHour = (int)(dbSecondElsp / (60 * 60));

			lblTimerTime.text = string.Format("{0}:{1:D2}:{2:D2}", intHour, intMin, intSecond);

			// Reference point from DateAdd with -14 in its first field. The fill is the remaining
			// seconds divided by the seconds elapsed since that point, so it falls toward 0 as
			// opening nears.
			contentsBase.T_MINIDATETIME tmPrevOpenTime = contentsBase.T_MINIDATETIME.DateAdd(m_tmOpenTime, -14, 0, 0, 0, 0);
			double dbSecondElspfull = contentsBase.T_MINIDATETIME.DateDiff("s", tmPrevOpenTime, tNowTime);

			double dbSecondElspPer = dbSecondElsp / dbSecondElspfull;

			sprActiveCircle.fillAmount = (float)dbSecondElspPer;
		}
    }

    // 정예선수 시선끌기 
	IEnumerator CountDownTimer()
	{
		// Each coroutine instance runs one update and then starts a fresh instance at its end,
		// which repeats the update about every 0.1 seconds.
		yield return new WaitForSeconds(0.1f);

		appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if (null == pMainData)
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield break;
		}

		appCommon.appDataScout pScoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
		appCommon.dataAuction pAuction = pScoutData.GetDataAuction();

		// Progress runs from the auction end shifted back by SeasonDays up to the auction begin;
		// the fill is the elapsed share, so 30 of 120 hours passed gives 0.25.
		contentsBase.T_MINIDATETIME tmPrevAuction = contentsBase.T_MINIDATETIME.DateAdd(pAuction.m_dateAuctionEnd, -SeasonDays, 0, 0, 0, 0);
		double dblTimeDiff = contentsBase.T_MINIDATETIME.DateDiff("s", tmPrevAuction, pAuction.m_dateAuctionBegin);

		double dblTimePassed = contentsBase.T_MINIDATETIME.DateDiff("s", tmPrevAuction, pMainData.GetServerMinidate());

        double dblTimeLeft = contentsBase.T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), pAuction.m_dateAuctionBegin);

		int intSecond = (int)(dblTimeLeft % 60);
		int intMin = (int)((dblTimeLeft / 60) % 60);
		int intHour = (int)(dblTimeLeft / (60 * 60));

		lblTimerTime.text = string.Format("{0}:{1:D2}:{2:D2}", intHour, intMin, intSecond);


		float fPercent = (float)dblTimePassed / (float)dblTimeDiff;

		sprActiveCircle.fillAmount = fPercent;

		StartCoroutine(CountDownTimer());
	}

	void OnOkayClick()
	{
        appLog.Log("OkBtnClick()");
		PopupDestory(); 
	}

	public void OnCloseClick()
	{
        appLog.Log("XbtnClick()");
		PopupDestory(); 
	}

	private void PopupDestory()
    {
        // Destroys the whole popup GameObject, so any running countdown stops with it.
        Object.DestroyObject(gameObject);
    }
}
