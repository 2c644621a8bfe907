/*
 * Shows one transfer market listing as a row: position colour, average grade, name, positions,
 * nation, age, bid and buyout prices, and a deadline. SetData fills everything from a
 * CMarketPlayerListData. Rows whose m_wIsSuccessfulBid is 0 or 1 show fixed text; any other value
 * gets a countdown that Update refreshes about every half second from server time. A click sends
 * the row object to gobEventTarget's strMethodName handler.
 */
using UnityEngine;
using System.Collections;

public class TransferMarketListItem : MonoBehaviour
{
	public UISprite			comPositionIcon;
	public TotalAverageStar10 comAverage;
	public UILabel			comName;
	public UILabel			comPosition;
	public TextureFromBundle			comNation;
	public UILabel			comAge;
	public UILabel			comPrice;
	public UILabel			comBuyout;
	public UILabel			comDeadLine;
	
	public GameObject		gobBookmarkCancel;
	
	public GameObject		gobEventTarget;
	public string			strMethodName = "PlayerItemClicked";
	
	public appCommon.CMarketPlayerListData m_pData; //플래이어 정보
	// 타임
	public float	m_fElapsedTime;
	
	private bool	m_bBookmark;
	
	public void SetData(appCommon.CMarketPlayerListData pData, GameObject gob, bool bBookmark = false)
	{
		m_pData			= pData;
		// gob becomes the receiver of this row's OnClick messages.
		gobEventTarget	= gob;
		
        //1. 포지션
        UIDefineInfo.PositionType bestPos = UIDefineInfo.ConvertBestPosition(pData.pTradeMarketPlayerList.m_stPosition);
        comPositionIcon.color = UIDefineInfo.GetTopPositionColor(bestPos, true);   
        //2. 평균
		comAverage.SetTotalAverage(contentsBase.PlayerFunction.GetPlayerGrade(pData.pTradeMarketPlayerList.m_fAvgAbility), false);	
		
		UIDefineInfo.LicensePlayerCardGrade license = UIDefineInfo.GetPlayerCardGrade(pData.pTradeMarketPlayerList.m_indexLicensePlayer);
		
		comName.text		= UIDefineInfo.SetYearPlayerName(pData.pTradeMarketPlayerList.m_wYear, pData.pTradeMarketPlayerList.m_playerName,
			comName, license);
        comPosition.text	= UIDefineInfo.ConvertBest3PositionToString(UIDefineInfo.PositionType.NONE, pData.pTradeMarketPlayerList.m_stPosition);
		comPosition.pivot	= UIWidget.Pivot.Center;
        comNation.SetTextureRuntime(UIDefineInfo.GetNation( pData.pTradeMarketPlayerList.m_nProtoNation ));
		
		
		appCommon.appDataMain appMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		// Without main data, the age, prices, deadline and bookmark button keep their previous
		// state.
		if(appMainData == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
				
		// A temporary T_stPlayerInfo carries only the age and season, so GetPlayerAge can work out
		// the age against the server's current season.
		contentsBase.T_stPlayerInfo	pInfo = new contentsBase.T_stPlayerInfo();
		pInfo.m_stPlayerInfoBasic.m_byAge = pData.pTradeMarketPlayerList.m_byAge;
		pInfo.m_stPlayerInfoBasic.m_nSerialSeason = pData.pTradeMarketPlayerList.m_nSerialSeason;
        comAge.text				= contentsBase.PlayerFunction.GetPlayerAge(pInfo, appMainData.GetSerialSeason()).ToString();
		// "###,##0" groups thousands and keeps at least one digit: 1234567 shows as 1,234,567 and
		// 0 as 0.
		comPrice.text			= pData.pTradeMarketPlayerList.m_n64BettingMoney.ToString( "###,##0" );
        // A buyout of 0 shows "-".
        comBuyout.text			= pData.pTradeMarketPlayerList.m_n64BuyOutMoney == 0 ? "-" : pData.pTradeMarketPlayerList.m_n64BuyOutMoney.ToString( "###,##0" );
		
		
		// Text : 낙찰완료, 유찰 -> Text
		// DeadLine : 기본 설정 ( 1. 낙찰완료, 2. 유찰 , 3. 시간으로 표시
		if(pData.m_wIsSuccessfulBid == 0)//낙찰
		{
			// Finished listings switch to a bold font and a fixed key string instead of a time.
			comDeadLine.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
			comDeadLine.text = "$KeyString:UI_scout_menu_23";
		}
		else if(pData.m_wIsSuccessfulBid == 1)//유찰
		{
			comDeadLine.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
			comDeadLine.text = "$KeyString:UI_scout_menu_24";		
		}
		else
		{
			contentsBase.T_MINIDATETIME currTime	= appMainData.GetServerMinidate();
			contentsBase.T_MINIDATETIME finalTime	= pData.pTradeMarketPlayerList.m_dateEnd;
			
			// Open listings are drawn in red until UpdateDeadLine turns them grey once the end
			// time has passed.
			comDeadLine.color = new Color(1f, 0f, 0f);
			
			UpdateDeadLine(currTime, finalTime);
		}		
		
		// SetData always leaves m_bBookmark false, so the bookmark-cancel button stays hidden
		// after each call.
		m_bBookmark					= false;		// 즐겨찾기 추가용
		gobBookmarkCancel.SetActive( m_bBookmark );		// 즐겨찾기 삭제용
	}
	
	
	public void UpdateUI()
	{
		// Redraws from the stored data and event target.
		SetData( m_pData, gobEventTarget, m_bBookmark );
	}
	
	private void UpdateDeadLine( contentsBase.T_MINIDATETIME currTime, contentsBase.T_MINIDATETIME finalTime )
	{
		appCommon.appDataMain appMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(appMainData == null)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}
		
		// Once the end time has passed, the label shows a fixed text in grey instead of a
		// countdown.
		if(currTime > finalTime)
		{
			comDeadLine.font = Resources.Load("DynamicFont/NanumGothicBold", typeof(UIFont)) as UIFont;
			comDeadLine.text = "$KeyString:UI_scout_menu_25";
			comDeadLine.color = new Color(0.585f, 0.585f, 0.585f);
		}
		else
		{
            // The seconds left are split up and whole days are folded into hours. For example,
            // 90061 s gives 1 s, 1 min, 1 h and 1 day, shown as 25:01:01.
            double ts       = contentsBase.T_MINIDATETIME.DateDiff("s", currTime, finalTime);
            int nTimeSec    = (int)(ts % 60);
            int nTimeMin    = (int)((ts / 60) % 60);
            int nTimeHour   = (int)((ts / 3600) % 24);
            int nTimeDay    = (int)((ts / 86400));
            nTimeHour += nTimeDay * 24;
            comDeadLine.text = nTimeHour.ToString("00") + ":" + nTimeMin.ToString("00") + ":" + nTimeSec.ToString("00");
		}
	}
	
	/// <summary>
	/// Waits half a second, refreshes the deadline from server time, and starts itself again while
	/// the end time is still ahead.
	/// </summary>
	private IEnumerator CountDownTimer()
	{
		// 0.5초
		yield return new WaitForSeconds(0.5f);
		
		appCommon.appDataMain pMainData		= (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
		if(pMainData == null)
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			yield return null;
		}
		
		contentsBase.T_MINIDATETIME currTime	= pMainData.GetServerMinidate();
		contentsBase.T_MINIDATETIME finalTime	= m_pData.pTradeMarketPlayerList.m_dateEnd;
		
		UpdateDeadLine( currTime, finalTime );
		
		//공용 기간이 남았으면 계속 돌아라
		if(currTime < finalTime)
		{
			StartCoroutine(CountDownTimer());
		}
		else
		{
			yield return null;
		}
	}

	
	void OnClick()
	{
		appLog.Log("선수 정보 : " + m_pData.pTradeMarketPlayerList.m_serialMarketPlayer);
		
		// DontRequireReceiver stops Unity from logging an error when the target has no such
		// method. The default name matches TransferMarketList.PlayerItemClicked.
		gobEventTarget.SendMessage(strMethodName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Reads m_pData every frame, so SetData must have run before the row becomes active.
	/// </summary>
	private void Update()
	{
		//즉 매물이 종료된 상태 (낙찰이나 유찰중 하나 --> TM_WIN_SUCCESS, TM_WIN_FAILED 상태면 종료 시간 절대로 갱신하지 않은 체 static 시켜버린다.)
		if(m_pData.m_wIsSuccessfulBid != 0 && m_pData.m_wIsSuccessfulBid != 1)
		{
			m_fElapsedTime += Time.deltaTime;
			
			// Refreshes about twice a second rather than every frame.
			if(m_fElapsedTime > 0.5f)
			{
				m_fElapsedTime = 0f;
				
				appCommon.appDataMain pMainData		= (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
				if(pMainData == null)
				{
					appLog.LogError("appDataMain을 찾을 수 없습니다.");
					return;
				}
				
				contentsBase.T_MINIDATETIME currTime	= pMainData.GetServerMinidate();
				contentsBase.T_MINIDATETIME finalTime	= m_pData.pTradeMarketPlayerList.m_dateEnd;
				
				
				UpdateDeadLine( currTime, finalTime );
			}
		}
	}
}
