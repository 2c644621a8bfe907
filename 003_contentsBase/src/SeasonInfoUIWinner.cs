/*
 * Shows the season winner panel for one competition type: the top team, the player's own team, and
 * a rotating card of top players by award category. ShowUI and OnButtonEvent set m_eLeagueGameType
 * and call ShowCurrent, which fills the panel from SeasonInfoDataMgr, rebuilds the intro animation
 * component and starts it. A coroutine timer flips the player card at a fixed interval; each flip
 * fades the award sprite out, and the sprite fades back in on the next award that has data.
 * m_bAnimation and the shared SeasonInfoScript.IsAnimation flag block clicks and overlapping flips
 * while any animation runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;

public class SeasonInfoUIWinner : SeasonInfoUIBase 
{	
	public GameObject CurrentWinnerObject;
	// Team Data
	public TextureFromBundle TopTeamEmblemTexture;
	public TextureFromBundle TopTeamNationTexture;
	public UILabel TopTeamName;
	public UILabel TopTeamFame;
	public UILabel TopTeamRecord;

	public TextureFromBundle MyTeamEmblemTexture;
	public TextureFromBundle MyTeamNationTexture;
	public UILabel MyTeamName;
	public UILabel MyTeamFame;
	public UILabel MyTeamRank;
	public UILabel NotJoindLabel;

	// Player Award
	public SeasonInfoUICardChange CardChangeObject;
	public UISprite PlayerAwardSprite;

	// Title
	public UILabel WinnerTeamLabel;
	public UILabel MyTeamLabel;

	// etc
	public UILabel PlayerAwardLabel;

	public SeasonInfoUIWinnerButtonList SeasonInfoWinnerButtonList;
	public contentsBase.eGameType m_eLeagueGameType;
	public SeasonInfoUI.E_AwardType m_eAwardType;
	/// <summary>
	/// True only while a card flip runs, between OnStartCardChangeAnimation and
	/// OnStopCardChangeAnimation.
	/// </summary>
	private bool m_bAnimation = false;
	/// <summary>
	/// Seconds the coroutine waits before each card flip attempt.
	/// </summary>
	private float m_fLoopTime = 3.0f;
	private SeasonInfoUIWinnerAnimation m_Animation;

	/// <summary>
	/// Returns the panel to its defaults: regular league, with the award cycle starting at MVP.
	/// </summary>
	public override void ResetUI()
	{
		base.ResetUI();

		m_eLeagueGameType = contentsBase.eGameType.eGameType_RegularLeague;
		m_eAwardType = SeasonInfoUI.E_AwardType.MVP;
	}

	public override void ShowUI()
	{
		base.ShowUI();

		SeasonInfoWinnerButtonList.SetData(m_eLeagueGameType);
		ShowCurrent();
	}

	/// <summary>
	/// Destroys the previous animation component before adding a new one, so each ShowCurrent
	/// starts from a single fresh animation that shares CurrentWinnerObject.
	/// </summary>
	private void SetAnimation()
	{
		if( m_Animation != null )
			Destroy( m_Animation );

		m_Animation = this.gameObject.AddComponent<SeasonInfoUIWinnerAnimation>();
		m_Animation.CurrentWinnerObject = CurrentWinnerObject;
	}

	/// <summary>
	/// Ignores clicks while any animation is playing or the clicked type is already shown.
	/// Otherwise it switches type, restarts the award cycle at MVP, and sets IsAnimation. That flag
	/// is cleared by OnAnimationEnd, by the not-joined path, or when no player data exists.
	/// </summary>
	public void OnButtonEvent(GameObject go)
	{
		if( SeasonInfoScript.IsAnimation )
			return;

		if( m_bAnimation )
			return;

		// m_Animation is created in ShowCurrent, so ShowUI has to run before any button event
		// reaches this point.
		if( m_Animation.GetIsPlaying() )
			return;

		SeasonInfoUIWinnerButtonListItem item = go.GetComponent<SeasonInfoUIWinnerButtonListItem>();
		if( m_eLeagueGameType == item.m_eLeagueGameType )
			return;

		m_eLeagueGameType = item.m_eLeagueGameType;
		SeasonInfoWinnerButtonList.SetData(item.m_eLeagueGameType);
		SeasonInfoScript.IsAnimation = true;

		m_eAwardType = SeasonInfoUI.E_AwardType.MVP ;
		ShowCurrent();
	}

	/// <summary>
	/// Resets the three title underlines before the data changes, then fills the data before the
	/// intro effect starts.
	/// </summary>
	public void ShowCurrent()
	{
		SeasonInfoUI.SetLineToTextWidth(WinnerTeamLabel, null);
		SeasonInfoUI.SetLineToTextWidth(MyTeamLabel, null);
		SeasonInfoUI.SetLineToTextWidth(PlayerAwardLabel, null);

		SetCurrentData(m_eLeagueGameType);
		SetAnimation();
		m_Animation.OnStartEffect();
	}

	/// <summary>
	/// When the player's team has no entry for this type, the team block is swapped for the
	/// not-joined message and the method returns early. The top team and top players are then left
	/// unfilled and the animation flag is released.
	/// </summary>
	private void SetCurrentData(contentsBase.eGameType eLeagueGameType)
	{
		if( SetMyTeamLeagueInfo(eLeagueGameType) == null )
		{
			SeasonInfoUI.GetStringNotJoin(eLeagueGameType);

			// The team block is the grandparent of the name label, so hiding it also hides the
			// emblem, fame and rank widgets.
			MyTeamName.transform.parent.parent.gameObject.SetActive(false);
			NotJoindLabel.transform.parent.gameObject.SetActive(true);
			NotJoindLabel.text = SeasonInfoUI.GetStringNotJoin(eLeagueGameType);
			
			
			SeasonInfoScript.IsAnimation = false;

			return;
		}
		
		MyTeamName.transform.parent.parent.gameObject.SetActive(true);
		NotJoindLabel.transform.parent.gameObject.SetActive(false);
		

		SetTopTeamLeagueInfo(eLeagueGameType);
		SetTopPlayerLeagueInfo(eLeagueGameType, m_eAwardType);
	}

	private contentsBase.T_stNewSeasonTeamInfo SetMyTeamLeagueInfo( contentsBase.eGameType eLeagueGameType)
	{
		contentsBase.T_stNewSeasonTeamInfo SeasonTeamInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetMyTeamLeagueInfo(eLeagueGameType);

		SetTeamInfo(SeasonTeamInfo, true);
		return SeasonTeamInfo;
	}

	private contentsBase.T_stNewSeasonTeamInfo SetTopTeamLeagueInfo( contentsBase.eGameType eLeagueGameType)
	{
		contentsBase.T_stNewSeasonTeamInfo SeasonTeamInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopTeamLeagueInfo(eLeagueGameType);

		SetTeamInfo(SeasonTeamInfo, false);
		return SeasonTeamInfo;
	}

	/// <summary>
	/// Picks the top-team or my-team widgets, then fills them. A null info returns early and leaves
	/// the widgets' previous contents in place.
	/// </summary>
	private void SetTeamInfo(contentsBase.T_stNewSeasonTeamInfo SeasonTeamInfo, bool bMyTeam )
	{  		
		TextureFromBundle EmblemTexure = (bMyTeam) ? MyTeamEmblemTexture : TopTeamEmblemTexture;
		TextureFromBundle NationTexure = (bMyTeam) ? MyTeamNationTexture : TopTeamNationTexture;
		UILabel NameLabel = (bMyTeam) ? MyTeamName : TopTeamName;
		UILabel FameLabel = (bMyTeam) ? MyTeamFame : TopTeamFame;
		UILabel RankLabel = (bMyTeam) ? MyTeamRank : TopTeamRecord ;

		if( SeasonTeamInfo == null )
			return;

		EmblemTexure.SetTextureRuntime(UIDefineInfo.GetEmblemImage(SeasonTeamInfo.m_protoEmblem));			
		NameLabel.text = SeasonTeamInfo.m_teamName;
		NationTexure.SetTextureRuntime(UIDefineInfo.GetNation(SeasonTeamInfo.m_protoNation));
		// The flag goes 4 units right of the name's scaled width. For example, a relative width of
		// 10 at scale 20 gives 200; with the name at x=-100, the flag lands at x=104.
		float width = NameLabel.relativeSize.x * NameLabel.transform.localScale.x;
		NationTexure.transform.localPosition = new Vector3(NameLabel.transform.localPosition.x + width + 4.0f, NationTexure.transform.localPosition.y, NationTexure.transform.localPosition.z);
		FameLabel.text = SeasonTeamInfo.m_fame.ToString();

		// Regular league shows the league rank; cup competitions show the rank within the last
		// stage reached.
		int iRank = (m_eLeagueGameType == contentsBase.eGameType.eGameType_RegularLeague) ? SeasonTeamInfo.m_LeagueRankNo : SeasonTeamInfo.m_rankInLastStageIndex;
		if( bMyTeam )
		{
			RankLabel.text = SeasonInfoUI.GetStringStageByRank(m_eLeagueGameType, SeasonTeamInfo.m_lastStageIndex, iRank);
		}
		else
		{
			switch( m_eLeagueGameType )
			{
			case contentsBase.eGameType.eGameType_RegularLeague:
				// Points are 3 per win plus 1 per draw, so 5W 2D 1L shows "5W 2D 1L / 17Pts". Game
				// types not listed here leave the label unchanged.
				RankLabel.text = string.Format("{0}W {1}D {2}L / {3}Pts", SeasonTeamInfo.m_wins, SeasonTeamInfo.m_draws, SeasonTeamInfo.m_loses, (SeasonTeamInfo.m_wins * 3) + SeasonTeamInfo.m_draws);
				break;
			case contentsBase.eGameType.eGameType_FACup:
			case contentsBase.eGameType.eGameType_Champs:
				RankLabel.text = string.Format("{0}W {1}D {2}L", SeasonTeamInfo.m_wins, SeasonTeamInfo.m_draws, SeasonTeamInfo.m_loses);
				break;
			}
		}
	}

	/// <summary>
	/// The front card shows the requested award, or the next award that has data if it has none. If
	/// neither exists, the card area is hidden. The back card is preloaded with the award after the
	/// one shown, and the flip loop starts only when that back card exists.
	/// </summary>
	private void SetTopPlayerLeagueInfo(contentsBase.eGameType eLeagueGameType, SeasonInfoUI.E_AwardType eAwardType)
	{
		contentsBase.eCategoryPlayerRank categoryPlayerRank = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(eAwardType);
		contentsBase.eCategoryPlayerRank rankCategory = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(FindNextCategoryPlayerRank(eLeagueGameType, eAwardType));

		// 플레이어 정보 없을 경우 , 다음 순위 정보를 가져온다.
		// 둘다 없을경우 , 그냥 출력 안함
		contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame PlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopPlayerLeagueInfo(eLeagueGameType, categoryPlayerRank);
		
		if( PlayerInfo == null)
		{
			eAwardType = SeasonInfoUI.GetCategoryPlayerRankTypeServerToClient(rankCategory);
			PlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopPlayerLeagueInfo(eLeagueGameType, rankCategory);
		}

		if( PlayerInfo == null)
		{
			CardChangeObject.transform.parent.gameObject.SetActive(false);
			m_bAnimation = false;
			SeasonInfoScript.IsAnimation = false;
			return;
		}
		
		SetAwardSprite(eAwardType);
		CardChangeObject.transform.parent.gameObject.SetActive(true);
		Debug.LogError( categoryPlayerRank+" "+PlayerInfo.m_stPlayerInfoBasic.m_strPlayerName );
		CardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(PlayerInfo, false);

		rankCategory = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(FindNextCategoryPlayerRank(eLeagueGameType, eAwardType));
		PlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopPlayerLeagueInfo(eLeagueGameType, rankCategory);

		// 다음 카드에 보여줄내용이 없으면 카드 변경 애니메이션 안함.
		CardChangeObject.GetComponent<BoxCollider>().enabled = null != PlayerInfo;
		if( PlayerInfo == null )
		{
			CardChangeObject.BackPlayerCard.SetActive(false);
		}
		else
		{
			Debug.LogError( rankCategory+" "+PlayerInfo.m_stPlayerInfoBasic.m_strPlayerName );
			CardChangeObject.BackPlayerCard.SetActive(true);
			CardChangeObject.BackPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(PlayerInfo, false);
			CardChangeObject.BackPlayerCard.GetComponentInChildren<CreatePlayerInfoUI>().m_pPlayerInfo = PlayerInfo;

			// Stores the award actually on the front card, so that later advances continue from
			// it.
			m_eAwardType = eAwardType;
			StartCardChangeloop();
		}
	}

	/// <summary>
	/// Walks the award types upward from the one after eAwardType, wrapping past Intercept back to
	/// MVP, and returns the first one that has top-player data. Stopping on returning to the start,
	/// or after a dozen steps, guarantees the loop ends. It returns None when no other award has
	/// data.
	/// </summary>
	private SeasonInfoUI.E_AwardType FindNextCategoryPlayerRank( contentsBase.eGameType eLeagueGameType, SeasonInfoUI.E_AwardType eAwardType)
	{
		int iAwardType = (int)eAwardType;
		++iAwardType;

		int iReTryCount = 0;
		while( iAwardType != (int)eAwardType )
		{
			SeasonInfoUI.E_AwardType eNextAwardType = (SeasonInfoUI.E_AwardType)iAwardType;
			contentsBase.eCategoryPlayerRank categoryPlayerRank = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(eNextAwardType);
			
			contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame PlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopPlayerLeagueInfo(eLeagueGameType, categoryPlayerRank);
			if( null != PlayerInfo )
				return eNextAwardType;
			
			++iAwardType;
			if( iAwardType > (int)SeasonInfoUI.E_AwardType.Intercept )
				iAwardType = (int)SeasonInfoUI.E_AwardType.MVP;
			
			if( iReTryCount++ > 10 )
				break;
		}

		return SeasonInfoUI.E_AwardType.None;
	}

	/// <summary>
	/// Skips two available awards forward from m_eAwardType and puts that player on the front card.
	/// </summary>
	private void ChangeTopPlayerData()
	{
		contentsBase.eCategoryPlayerRank rankCategory = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(FindNextCategoryPlayerRank(m_eLeagueGameType, m_eAwardType));
		SeasonInfoUI.E_AwardType eAwardType = SeasonInfoUI.GetCategoryPlayerRankTypeServerToClient(rankCategory);
		rankCategory = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(FindNextCategoryPlayerRank(m_eLeagueGameType, eAwardType));
		contentsBase.T_stStatistics_NewSeasonViewPlayerRanksInGame PlayerInfo = utilSingleTon<SeasonInfoDataMgr>.Instance.GetTopPlayerLeagueInfo(m_eLeagueGameType, rankCategory);
		CardChangeObject.FrontPlayerCard.GetComponentInChildren<SimpleInfo>().SetData(PlayerInfo, false);
	}

	/// <summary>
	/// Runs only when no flip is active and the card, its container, its grandparent and both faces
	/// are all active. A hidden panel or a single-card state therefore never flips.
	/// </summary>
	private void OnStartCardChangeAnimation()
	{
		if( m_bAnimation )
			return;
		
		if( CardChangeObject.transform.parent.parent.gameObject.activeSelf == false)
			return;

		if( CardChangeObject.transform.parent.gameObject.activeSelf == false)
			return;

		if( CardChangeObject.FrontPlayerCard.activeSelf == false)
			return;

		if( CardChangeObject.BackPlayerCard.activeSelf == false)
			return;

		m_bAnimation = true;
		SeasonInfoScript.IsAnimation = true;

		StartCardChangeloop();
		Debug.LogWarning( "OnStartCardChangeAnimation()" );
		CardChangeObject.SendMessage("OnStartAnimation");
		// Fades the award sprite out while the cards turn.
		SetAwardAnimation(false);
	}

	/// <summary>
	/// Ends a flip: releases both animation flags, asks the card object to swap faces, and fades
	/// the award sprite back in.
	/// </summary>
	void OnStopCardChangeAnimation()
	{
		m_bAnimation = false;
		SeasonInfoScript.IsAnimation = false;
		Debug.LogWarning( "OnStopCardChangeAnimation()" );
		CardChangeObject.SendMessage("SetChangeCard");
		SetAwardAnimation(true);
	}

	/// <summary>
	/// Reuses the TweenAlpha on the sprite's parent, or adds one, then plays a 0.5 second fade.
	/// Fading in also advances m_eAwardType to the next available award and swaps the sprite to
	/// match it.
	/// </summary>
	private void SetAwardAnimation(bool bShow)
	{
		TweenAlpha tweenAlpha = PlayerAwardSprite.transform.parent.GetComponent<TweenAlpha>();
		if( null == tweenAlpha )
		{
			tweenAlpha = PlayerAwardSprite.transform.parent.gameObject.AddComponent<TweenAlpha>();
		}

		if( bShow )
		{
			tweenAlpha.from = 0.0f;
			tweenAlpha.to = 1.0f;

			contentsBase.eCategoryPlayerRank rankCategory = SeasonInfoUI.GetCategoryPlayerRankTypeClientToServer(FindNextCategoryPlayerRank(m_eLeagueGameType, m_eAwardType));
			SeasonInfoUI.E_AwardType eAwardType = SeasonInfoUI.GetCategoryPlayerRankTypeServerToClient(rankCategory);
			m_eAwardType = eAwardType;

			SetAwardSprite(eAwardType);
		}
		else
		{
			tweenAlpha.from = 1.0f;
			tweenAlpha.to = 0.0f;
		}

		tweenAlpha.duration = 0.5f;
		tweenAlpha.Reset();
		tweenAlpha.enabled = true;
	}

	/// <summary>
	/// An award outside the five listed cases, such as None, sets an empty sprite name.
	/// </summary>
	private void SetAwardSprite( SeasonInfoUI.E_AwardType eAwardType)
	{
		string SpriteName = string.Empty;

		switch(eAwardType)
		{
		case SeasonInfoUI.E_AwardType.MVP:
			SpriteName = "NewSac_Trophy_MOM";
			break;

		case SeasonInfoUI.E_AwardType.Goal:
			SpriteName = "NewSac_Trophy_Goal";
			break;

		case SeasonInfoUI.E_AwardType.Assist:
			SpriteName = "NewSac_Trophy_Assist";
			break;
			
		case SeasonInfoUI.E_AwardType.Save:
			SpriteName = "NewSac_Trophy_Save";
			break;
			
		case SeasonInfoUI.E_AwardType.Intercept:
			SpriteName = "NewSac_Trophy_Intercept";
			break;
		}

		PlayerAwardSprite.spriteName = SpriteName;
	}

	/// <summary>
	/// Stopping first keeps a single timer chain running. StopAllCoroutines also halts any other
	/// coroutine on this component.
	/// </summary>
	public void StartCardChangeloop()
	{
		Debug.LogWarning( "StartCardChangeloop" );
		StopCardChangeLoop();
		StartCoroutine("coChangePlayerCard");
	}

	public void StopCardChangeLoop()
	{
		Debug.LogWarning( "StopCardChangeLoop" );
		StopAllCoroutines();
	}

	/// <summary>
	/// Each pass waits m_fLoopTime, attempts a flip, then starts the next pass, so flips are tried
	/// every 3 seconds for as long as the chain runs.
	/// </summary>
	IEnumerator coChangePlayerCard()
	{
		yield return new WaitForSeconds(m_fLoopTime);
		OnStartCardChangeAnimation();
		StartCoroutine(coChangePlayerCard());
	}

	/// <summary>
	/// Finishes the intro effect and releases the shared animation flag set in OnButtonEvent.
	/// </summary>
	private void OnAnimationEnd()
	{
		m_Animation.OnEndEffect();
		SeasonInfoScript.IsAnimation = false;
	}
}
