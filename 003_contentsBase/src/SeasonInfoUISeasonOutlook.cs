/*
 * Builds the season outlook page: two horizontal bar charts of squad counts by position and by age
 * band, an average age, and a rotating pair of player cards. The cards show the most expensive
 * player per position plus the highest-priced player aged 22 or under. ShowUI fills the charts and
 * cards, starts a fade-in effect, then sizes the title lines after one fixed update. With two or
 * more cards, a coroutine requests a card change every three seconds, and ChangeTopPlayerData
 * advances a shared index through m_listTopPlayers to pick the next front card.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;

public class SeasonInfoUISeasonOutlookAnimation : UIEffect
{
	/// <summary>
	/// The first tween sets alpha 0 at once so the page starts hidden. The second fades it to 1
	/// over 0.5 seconds and calls OnEndEffect on this object when done.
	/// </summary>
	protected override void SetEffect()
	{
		TweenAlphaEx tae;
		tae = gameObject.AddComponent<TweenAlphaEx>();
		tae.from = 0f;
		tae.to = 0f;
		tae.duration = 0f;
		tae.Reset();
		AddEffect( 0f, tae );
		
		tae = gameObject.AddComponent<TweenAlphaEx>();
		tae.from = 0f;
		tae.to = 1f;
		tae.duration = 0.5f;
		tae.Reset();
		tae.eventReceiver = this.gameObject;
		tae.callWhenFinished = "OnEndEffect";
		AddEffect( 0f, tae );
	}
}

public class SeasonInfoUISeasonOutlook : SeasonInfoUIBase
{
	/// <summary>
	/// Both charts share a 300-unit width, with a 3-unit gap between visible bars.
	/// </summary>
	private const float m_con_fPositionWidth = 300.0f;
	private const float m_con_fPositionWidthSpace = 3.0f;
	public UISprite FW_PositionSprite = null;
	public UILabel FW_PositionLabel = null;
	public UISprite MF_PositionSprite = null;
	public UILabel MF_PositionLabel = null;
	public UISprite DF_PositionSprite = null;
	public UILabel DF_PositionLabel = null;
	public UISprite GK_PositionSprite = null;
	public UILabel GK_PositionLabel = null;

	public UISprite Age_less_22_Sprite = null;
	public UILabel Age_less_22_Label = null;
	public UISprite Age_23_28_Sprite = null;
	public UILabel Age_23_28_Label = null;
	public UISprite Age_29_34_Sprite = null;
	public UILabel Age_29_34_Label = null;
	public UISprite Age_more_35_Sprite = null;
	public UILabel Age_more_35_Label = null;

	public UILabel Age_Average_Label = null;

	public UILabel PositionByPlayersTitleLabel = null;
	public UILabel AgeByPlayersTitleLabel = null;

	public UILabel PlayersToWatchTitleLabel = null;
	public SeasonInfoUICardChange WatchCardChangeObject = null;
	public UILabel NoPlayerLabel = null;

	// 내부 변수.
	private SeasonInfoUISeasonOutlookAnimation m_Animation = null;

	/// <summary>
	/// Index of the player last placed on a card; it starts at 1 once two cards show players 0 and
	/// 1.
	/// </summary>
	private int m_iTopPlayerIndex = 0;
	private List<T_stPlayerInfo> m_listTopPlayers = new List<T_stPlayerInfo>();

	public override void ShowUI()
	{
		base.ShowUI();

		SetPositionByPlayers();
		SetAgeByPlayers();
		SetTopPlayers();
		SetAnimation();
		StartCoroutine(coSetLine());
	}

	void SetAnimation()
	{
		if( null != m_Animation)
		{
			Destroy(m_Animation);
		}

		m_Animation = gameObject.AddComponent<SeasonInfoUISeasonOutlookAnimation>();
		m_Animation.OnStartEffect();
	}

	IEnumerator coSetLine()
	{
		// Waiting one fixed update lets the line sizing run after ShowUI has set the labels and
		// returned.
		yield return new WaitForFixedUpdate();
		appLog.LogError("coSetLine");
		SeasonInfoUI.SetLineToTextWidth(PositionByPlayersTitleLabel, null);
		SeasonInfoUI.SetLineToTextWidth(AgeByPlayersTitleLabel, null);
		SeasonInfoUI.SetLineToTextWidth(PlayersToWatchTitleLabel, null);
	}

	/// <summary>
	/// 참조 933 참고.
	/// </summary>
	void SetPositionByPlayers()
	{
		// Each count holds the category passed, not the one its name suggests: iFW is GK, iMF is
		// DC, iDF is MC and iGK is ST. The labels and bars below pair them the same way, drawing
		// GK, DF, MF and FW from left to right.
		int iFW_PositionCount = SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.GK);
		int iMF_PositionCount = SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.DC);
		int iDF_PositionCount = SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.MC);
		int iGK_PositionCount = SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.ST);

		GK_PositionLabel.text = string.Format("[FF9600]GK[FFFFFF] {0}", iFW_PositionCount);
		DF_PositionLabel.text = string.Format("[007DFF]DF[FFFFFF] {0}", iMF_PositionCount);
		MF_PositionLabel.text = string.Format("[23C314]MF[FFFFFF] {0}", iDF_PositionCount);
		FW_PositionLabel.text = string.Format("[E10000]FW[FFFFFF] {0}", iGK_PositionCount);

		int iExistCount = 0;
		if( iFW_PositionCount > 0 )
			iExistCount++;
		if( iMF_PositionCount > 0 )
			iExistCount++;
		if( iDF_PositionCount > 0 )
			iExistCount++;
		if( iGK_PositionCount > 0 )
			iExistCount++;
				
		// Gaps only sit between bars that are shown, so their width is taken off first. With GK 2,
		// DC 6, MC 7 and ST 5, all four exist: 300 - 3*3 = 291, spread over 20 players gives 14.55
		// per player, so the bars are 29.1, 87.3, 101.85 and 72.75 wide.
		float fTotalWidth = m_con_fPositionWidth - ( m_con_fPositionWidthSpace * (iExistCount - 1) );
		appLog.LogError("fTotalWidth : " + fTotalWidth);

		int iTotalCount = iGK_PositionCount + iDF_PositionCount + iMF_PositionCount + iFW_PositionCount;
		float fUnitWidth = 0.0f;

		// With no players every bar is zero wide, which avoids a division by zero; fTotalWidth is
		// then unused.
		if( 0 == iTotalCount )
			fUnitWidth = 0.0f;
		else
			fUnitWidth = fTotalWidth / iTotalCount;
		
		GK_PositionSprite.transform.localScale = new Vector3(fUnitWidth * iFW_PositionCount, GK_PositionSprite.transform.localScale.y, GK_PositionSprite.transform.localScale.z);
		GK_PositionSprite.gameObject.SetActive( 0 < iFW_PositionCount );
		// Each bar starts at the previous bar's x plus its width, plus a 3-unit gap only if the
		// previous bar is shown; a hidden bar has zero width and takes no space.
		DF_PositionSprite.transform.localPosition = new Vector3(
			GK_PositionSprite.transform.localPosition.x + GK_PositionSprite.transform.localScale.x + ((0 < iFW_PositionCount) ? 3f : 0f),
			DF_PositionSprite.transform.localPosition.y,
			DF_PositionSprite.transform.localPosition.z );
		
		DF_PositionSprite.transform.localScale = new Vector3(fUnitWidth * iMF_PositionCount, DF_PositionSprite.transform.localScale.y, DF_PositionSprite.transform.localScale.z);
		DF_PositionSprite.gameObject.SetActive( 0 < iMF_PositionCount );
		MF_PositionSprite.transform.localPosition = new Vector3(
			DF_PositionSprite.transform.localPosition.x + DF_PositionSprite.transform.localScale.x + ((0 < iMF_PositionCount) ? 3f : 0f),
			MF_PositionSprite.transform.localPosition.y,
			MF_PositionSprite.transform.localPosition.z );
		
		MF_PositionSprite.transform.localScale = new Vector3(fUnitWidth * iDF_PositionCount, MF_PositionSprite.transform.localScale.y, MF_PositionSprite.transform.localScale.z);
		MF_PositionSprite.gameObject.SetActive( 0 < iDF_PositionCount );
		FW_PositionSprite.transform.localPosition = new Vector3(
			MF_PositionSprite.transform.localPosition.x + MF_PositionSprite.transform.localScale.x + ((0 < iDF_PositionCount) ? 3f : 0f),
			FW_PositionSprite.transform.localPosition.y,
			FW_PositionSprite.transform.localPosition.z );
		
		FW_PositionSprite.transform.localScale = new Vector3(fUnitWidth * iGK_PositionCount, FW_PositionSprite.transform.localScale.y, FW_PositionSprite.transform.localScale.z);
		FW_PositionSprite.gameObject.SetActive( 0 < iGK_PositionCount );
	}

	IEnumerator coFWByPlayers()
	{
		yield return null;
	}

	/// <summary>
	/// 참조 905 참고.
	/// </summary>
	void SetAgeByPlayers()
	{
		int iTotal_22 = 0;
		// The bands are 0-22, 23-28, 29-34 and 35-99. Each call returns the band's count and,
		// through out, a value that is summed and divided by the player count for the average.
		int iCount_22 = SeasonInfoDataMgr.Instance.GetAgeByPlayersCount(0, 22, out iTotal_22);
		int iTotal_23_28 = 0;
		int iCount_23_28 = SeasonInfoDataMgr.Instance.GetAgeByPlayersCount(23, 28, out iTotal_23_28);
		int iTotal_29_34 = 0;
		int iCount_29_34 = SeasonInfoDataMgr.Instance.GetAgeByPlayersCount(29, 34, out iTotal_29_34);
		int iTotal_35_Over = 0;
		int iCount_35_Over = SeasonInfoDataMgr.Instance.GetAgeByPlayersCount(35, 99, out iTotal_35_Over);

		Age_less_22_Label.text = iCount_22.ToString();
		Age_23_28_Label.text = iCount_23_28.ToString();
		Age_29_34_Label.text = iCount_29_34.ToString();
		Age_more_35_Label.text = iCount_35_Over.ToString();

		int iExistCount = 0;
		if( iCount_22 > 0 )
			iExistCount++;
		if( iCount_23_28 > 0 )
			iExistCount++;
		if( iCount_29_34 > 0 )
			iExistCount++;
		if( iCount_35_Over > 0 )
			iExistCount++;
				
		float fTotalWidth = m_con_fPositionWidth - ( m_con_fPositionWidthSpace * (iExistCount - 1) );
		appLog.LogError("fTotalWidth : " + fTotalWidth);

		int iTotalCount = iCount_35_Over + iCount_29_34 + iCount_23_28 + iCount_22;
		int iTotalAgeCount = iTotal_35_Over + iTotal_29_34 + iTotal_23_28 + iTotal_22;
		float fUnitWidth = 0.0f;

		if( 0 == iTotalCount )
			fUnitWidth = 0.0f;
		else
			fUnitWidth = fTotalWidth / iTotalCount;

		appLog.LogError("iTotal_Age : " + iTotalAgeCount);
		appLog.LogError("iTotal_Count : " + iTotalCount);
		// Average age to one decimal: an out-total of 550 over 22 players shows 25.0, and an empty
		// squad shows 0.
		Age_Average_Label.text = 0 != iTotalCount ? string.Format("{0:f1}", (float)iTotalAgeCount / iTotalCount) : "0";

		// These bars follow the same width and placement rule as the position chart.
		Age_less_22_Sprite.transform.localScale = new Vector3(fUnitWidth * iCount_22, Age_less_22_Sprite.transform.localScale.y, Age_less_22_Sprite.transform.localScale.z);
		Age_less_22_Sprite.gameObject.SetActive( 0 < iCount_22 );
		Age_23_28_Sprite.transform.localPosition = new Vector3(
			Age_less_22_Sprite.transform.localPosition.x + Age_less_22_Sprite.transform.localScale.x + ((0 < iCount_22) ? 3f : 0f),
			Age_23_28_Sprite.transform.localPosition.y,
			Age_23_28_Sprite.transform.localPosition.z );
		
		Age_23_28_Sprite.transform.localScale = new Vector3(fUnitWidth * iCount_23_28, Age_23_28_Sprite.transform.localScale.y, Age_23_28_Sprite.transform.localScale.z);
		Age_23_28_Sprite.gameObject.SetActive( 0 < iCount_23_28 );
		Age_29_34_Sprite.transform.localPosition = new Vector3(
			Age_23_28_Sprite.transform.localPosition.x + Age_23_28_Sprite.transform.localScale.x + ((0 < iCount_23_28) ? 3f : 0f),
			Age_29_34_Sprite.transform.localPosition.y,
			Age_29_34_Sprite.transform.localPosition.z );
		
		Age_29_34_Sprite.transform.localScale = new Vector3(fUnitWidth * iCount_29_34, Age_29_34_Sprite.transform.localScale.y, Age_29_34_Sprite.transform.localScale.z);
		Age_29_34_Sprite.gameObject.SetActive( 0 < iCount_29_34 );
		Age_more_35_Sprite.transform.localPosition = new Vector3(
			Age_29_34_Sprite.transform.localPosition.x + Age_29_34_Sprite.transform.localScale.x + ((0 < iCount_29_34) ? 3f : 0f),
			Age_more_35_Sprite.transform.localPosition.y,
			Age_more_35_Sprite.transform.localPosition.z );
		
		Age_more_35_Sprite.transform.localScale = new Vector3(fUnitWidth * iCount_35_Over, Age_more_35_Sprite.transform.localScale.y, Age_more_35_Sprite.transform.localScale.z);
		Age_more_35_Sprite.gameObject.SetActive( 0 < iCount_35_Over );
	}

	void SetTopPlayers()
	{
		// Cleared first so repeated ShowUI calls rebuild the list. The order ST, MC, DC, GK, then
		// the young player, decides which cards show first.
		m_listTopPlayers.Clear();

		T_stPlayerInfo pPlayerInfo = null;
		pPlayerInfo = GetTopPlayerInfo(UIDefineInfo.PositionCate.ST);
		if( pPlayerInfo != null )
		{
			m_listTopPlayers.Add(pPlayerInfo);
		}

		pPlayerInfo = GetTopPlayerInfo(UIDefineInfo.PositionCate.MC);
		if( pPlayerInfo != null )
		{
			m_listTopPlayers.Add(pPlayerInfo);
		}

		pPlayerInfo = GetTopPlayerInfo(UIDefineInfo.PositionCate.DC);
		if( pPlayerInfo != null )
		{
			m_listTopPlayers.Add(pPlayerInfo);
		}

		pPlayerInfo = GetTopPlayerInfo(UIDefineInfo.PositionCate.GK);
		if( pPlayerInfo != null )
		{
			m_listTopPlayers.Add(pPlayerInfo);
		}

		// ALL-포지션에 반드시있음에도 불구하고, ALL로는 안걸리는 경우가 있어 체크 후 추가
		pPlayerInfo = GetPromisingPlayer();
		// The young player is skipped if the same entry, compared with ==, is already listed as a
		// position's top player.
		if( pPlayerInfo != null )
		{
			bool isExist = false;
			foreach(var player in m_listTopPlayers)
			{
				if( player == pPlayerInfo )
				{
					isExist = true;
					break;
				}
			}

			if( !isExist )
			{
				m_listTopPlayers.Add(pPlayerInfo);
			}
		}

		// 데이터가 없을 경우
		if( m_listTopPlayers.Count <= 0 )
		{
			// With no players the card rotation never starts, so the animation flag is cleared
			// here instead.
			WatchCardChangeObject.transform.gameObject.SetActive( false );

			SeasonInfoScript.IsAnimation = false;

			NoPlayerLabel.gameObject.SetActive(true);

			return;
		}
		else
		{
			WatchCardChangeObject.transform.gameObject.SetActive( true );

			NoPlayerLabel.gameObject.SetActive(false);
			
			// 카드가 1개이상일 때.
			if( m_listTopPlayers.Count >= 1 )
			{
				WatchCardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(m_listTopPlayers[0], false);	
			}
			WatchCardChangeObject.FrontPlayerCard.SetActive( m_listTopPlayers.Count >= 1 );

			// 카드가 2개이상일 때.
			if( m_listTopPlayers.Count >= 2 )
			{
				WatchCardChangeObject.BackPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(m_listTopPlayers[1], false);

				// 카드 롤링 설정.
				StartCardChangeloop();
			}
			WatchCardChangeObject.BackPlayerCard.SetActive( m_listTopPlayers.Count >= 2 );

			// 카드가 2개 이상만 경고 UI처리에 BoxCollider로 CardChange Animation Click 처리.
			WatchCardChangeObject.GetComponent<BoxCollider>().enabled = m_listTopPlayers.Count >= 2;

			// Players 0 and 1 already fill the front and back cards, so the next
			// ChangeTopPlayerData call moves to index 2, or wraps to 0 when there are only two.
			m_iTopPlayerIndex = (m_listTopPlayers.Count >= 2) ? 1 : 0;
		}
	}

	T_stPlayerInfo GetTopPlayerInfo(UIDefineInfo.PositionCate eCateType)
	{
		List<T_stPlayerInfo> listPlayers;
		SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(eCateType, out listPlayers);

		return GetTopPlayers( listPlayers );
	}
	
	T_stPlayerInfo GetTopPlayers(List<T_stPlayerInfo> listPlayers)
	{
		T_stPlayerInfo pTopPlayerInfo = null;

		foreach(var player in listPlayers)
		{
			// Strict < keeps the first of equally priced players; an empty list returns null.
			if( null == pTopPlayerInfo || pTopPlayerInfo.m_nPrice < player.m_nPrice )
			{
				pTopPlayerInfo = player;
			}
		}

		return pTopPlayerInfo;
	}

	/// <summary>
	/// 유망주 찾기.
	/// </summary>
	/// <returns></returns>
	T_stPlayerInfo GetPromisingPlayer()
	{
		List<T_stPlayerInfo> listPlayers;
		SeasonInfoDataMgr.Instance.GetPositionByPlayersCount(UIDefineInfo.PositionCate.ALL, out listPlayers);

		T_stPlayerInfo pPromisingPlayerInfo = null;
		// The season serial from the main app data is needed to compute ages; without it no young
		// player is chosen.
		appCommon.appDataMain pAppDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject( (int)appCommon.eTableData.eTable_Main, 0 );
		if( pAppDataMain == null )
		{
			appLog.LogError("appDataMain을 찾을 수 없습니다.");
			return null;
		}
		
		foreach(var player in listPlayers)
		{
			byte nAge = PlayerFunction.GetPlayerAge(player, pAppDataMain.GetSerialSeason());
			// Only players aged 22 or under qualify. The highest m_nPrice among them wins, and the
			// first one wins on ties.
			if( nAge > 22 )
				continue;

			if( null == pPromisingPlayerInfo || pPromisingPlayerInfo.m_nPrice < player.m_nPrice )
			{
				pPromisingPlayerInfo = player;
			}
		}
		
		return pPromisingPlayerInfo;
	}

	// 카드 변경 : Start Animation.
	void OnStartCardChangeAnimation()
	{		
		if( SeasonInfoScript.IsAnimation && !WatchCardChangeObject.transform.parent.parent.gameObject.activeSelf || !WatchCardChangeObject.transform.parent.gameObject.activeSelf )
		{	
			return;
		}

		// The flag is set before the card object is told to animate; OnStopCardChangeAnimation
		// clears it and tells the card object to swap cards.
		SeasonInfoScript.IsAnimation = true;
		// Restarting the loop here starts the 3-second timer again from this change.
		StartCardChangeloop();

		appLog.LogWarning("OnStartCardChangeAnimation()");
		WatchCardChangeObject.SendMessage("OnStartAnimation");
	}

	// 카드 변경 : Stop Animation.
	void OnStopCardChangeAnimation()
	{
		SeasonInfoScript.IsAnimation = false;
		appLog.LogWarning("OnStopCardChangeAnimation()");
		WatchCardChangeObject.SendMessage("SetChangeCard");
	}

	public void StartCardChangeloop()
	{
		appLog.LogWarning("StartCardChangeloop");
		StopCardChangeLoop();
		// Started by name; StopCardChangeLoop stops every coroutine on this component, not just
		// this one.
		StartCoroutine("coChangePlayerCard");
	}

	public void StopCardChangeLoop()
	{
		appLog.LogWarning("StopCardChangeLoop");
		StopAllCoroutines();
	}

	IEnumerator coChangePlayerCard()
	{
		// Each pass waits 3 seconds, requests a card change, then starts itself again.
		yield return new WaitForSeconds(3.0f);
		OnStartCardChangeAnimation();

		StartCoroutine(coChangePlayerCard());
	}

	/// <summary>
	/// Card 정보가 바뀌기.
	/// </summary>
	void ChangeTopPlayerData()
	{
		// Cyclic step: with three players, index 2 wraps to 0, and the front card is given that
		// player.
		m_iTopPlayerIndex++;
		if( m_iTopPlayerIndex >= m_listTopPlayers.Count )
		{
			m_iTopPlayerIndex = 0;
		}

		WatchCardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(m_listTopPlayers[m_iTopPlayerIndex], false);
	}
}
