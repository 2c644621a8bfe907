/*
 * Runs the opening season screen. SeasonInfoUIBegin.ShowUI resets and activates the panel,
 * attaches a fresh SeasonInfoUIBeginAnimation wired to its own widgets, and fills the grade
 * message and the five-step grade bar. It then starts the win-rate title fade and the effect, and
 * SeasonInfoScript.IsAnimation stays true meanwhile. The animation schedules NGUI tweens through
 * UIEffect.AddEffect. When each win-rate circle finishes fading in, its tween calls
 * SetLeagueWinRatingRegular, Champ or FA by name on this panel, which writes the percentage and
 * starts a coroutine that grows that circle's fill. The title label's fade comes last and calls
 * OnAnimationEnd, which clears IsAnimation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using appMgr;
using utilCommon;

/// <summary>
/// Effect component added at runtime by SeasonInfoUIBegin.SetAnimation, which assigns its widget
/// fields; SetEffect uses them without null checks.
/// </summary>
public class SeasonInfoUIBeginAnimation : UIEffect
{
	public UILabel LeagueGradeTitleLabel;
	public UILabel LeagueGradeValueLabel;
	public UISprite LeagueGradeCurrentArrowSprite;
	public UILabel LeagueGradeLabel;
	
	public GameObject LeagueRankBarObject = null;
	public GameObject WinRateCircleObject = null;
	public UISprite WinRateCircle_RegularSprite = null;
	public UISprite WinRateCircle_ChampionsSprite = null;
	public UISprite WinRateCircle_FASprite = null;
	/// <summary>
	/// Receiver for the three circle-fade callbacks; SetAnimation points it at the panel's own
	/// GameObject.
	/// </summary>
	public GameObject SeasonInfoBeginObjtect = null;
	
	/// <summary>
	/// Adds tween components to the target objects and schedules each with AddEffect at a start
	/// time in seconds: rank bar at 0, circles at 0.1, 0.2 and 0.3, arrow at 2, grade label and
	/// value text at 3, and title text at 3.5.
	/// </summary>
	protected override void SetEffect()
	{
		appLog.Log( string.Format( "SeasonInfoUIBeginAnimation - SetEffect()" ) );
		
		// LeagueRankBar
		TweenPosition tweenRankBarPos = LeagueRankBarObject.AddComponent<TweenPosition>();
		// Rank bar slides in from 500 units to the right to its local origin over 0.5 seconds with
		// ease-out.
		tweenRankBarPos.duration = 0.5f;
		tweenRankBarPos.from = new Vector3( 500.0f, 0.0f, 0.0f );
		tweenRankBarPos.to = Vector3.zero;
		tweenRankBarPos.method = UITweener.Method.EaseOut;
		tweenRankBarPos.style = UITweener.Style.Once;  
		tweenRankBarPos.enabled = true;  
		AddEffect(0.0f, tweenRankBarPos );
		TweenAlpha tweenRankBarAlpha = LeagueRankBarObject.AddComponent<TweenAlpha>();
		tweenRankBarAlpha.duration = 0.5f;
		tweenRankBarAlpha.from = 0f;
		tweenRankBarAlpha.to = 1f;
		tweenRankBarAlpha.style = UITweener.Style.Once; 
		tweenRankBarAlpha.enabled = true; 
		AddEffect(0.0f, tweenRankBarPos );
		
		// WinRate Circle
		TweenPosition tweenRegularSpritePos = WinRateCircle_RegularSprite.transform.parent.gameObject.AddComponent<TweenPosition>();
		// Each circle's parent slides 500 units left into place and fades in over 1 second, and
		// the three circles are staggered by 0.1 seconds.
		tweenRegularSpritePos.duration = 0.5f;
		tweenRegularSpritePos.from = new Vector3( 1062.0f, -428.0f, 0.0f );
		// Moves the object to the start point at once, before the tween is scheduled, instead of
		// leaving it where the scene placed it.
		tweenRegularSpritePos.transform.localPosition = tweenRegularSpritePos.from;
		tweenRegularSpritePos.to = new Vector3( 562.0f, -428.0f, 0.0f );
		tweenRegularSpritePos.method = UITweener.Method.EaseOut;
		tweenRegularSpritePos.style = UITweener.Style.Once;  
		tweenRegularSpritePos.enabled = true;  
		AddEffect(0.1f, tweenRegularSpritePos );
		TweenAlpha tweenRegularSpriteAlpha = WinRateCircle_RegularSprite.transform.parent.gameObject.AddComponent<TweenAlpha>();
		tweenRegularSpriteAlpha.duration = 1f;
		tweenRegularSpriteAlpha.from = 0f;
		tweenRegularSpriteAlpha.to = 1f;
		tweenRegularSpriteAlpha.style = UITweener.Style.Once; 
		// When this fade ends, the tween calls SetLeagueWinRatingRegular by name on the panel, so
		// the percentage and fill appear once the circle is visible.
		tweenRegularSpriteAlpha.eventReceiver = SeasonInfoBeginObjtect;
		tweenRegularSpriteAlpha.callWhenFinished = "SetLeagueWinRatingRegular";
		
		tweenRegularSpriteAlpha.enabled = true; 
		AddEffect(0.1f, tweenRegularSpriteAlpha );
		
		TweenPosition tweenChampSpritePos = WinRateCircle_ChampionsSprite.transform.parent.gameObject.AddComponent<TweenPosition>();
		tweenChampSpritePos.duration = 0.5f;
		tweenChampSpritePos.from = new Vector3( 1194.0f, -428.0f, 0.0f );
		tweenChampSpritePos.transform.localPosition = tweenRegularSpritePos.from;
		tweenChampSpritePos.to = new Vector3( 694.0f, -428.0f, 0.0f );
		tweenChampSpritePos.method = UITweener.Method.EaseOut;
		tweenChampSpritePos.style = UITweener.Style.Once;  
		tweenChampSpritePos.enabled = true;  
		AddEffect(0.2f, tweenChampSpritePos );
		TweenAlpha tweenChampSpriteAlpha = WinRateCircle_ChampionsSprite.transform.parent.gameObject.AddComponent<TweenAlpha>();
		tweenChampSpriteAlpha.duration = 1f;
		tweenChampSpriteAlpha.from = 0f;
		tweenChampSpriteAlpha.to = 1f;
		tweenChampSpriteAlpha.style = UITweener.Style.Once; 
		tweenChampSpriteAlpha.eventReceiver = SeasonInfoBeginObjtect;
		tweenChampSpriteAlpha.callWhenFinished = "SetLeagueWinRatingChamp";
		tweenChampSpriteAlpha.enabled = true; 
		AddEffect(0.2f, tweenChampSpriteAlpha );
		
		TweenPosition tweenFASpritePos = WinRateCircle_FASprite.transform.parent.gameObject.AddComponent<TweenPosition>();
		tweenFASpritePos.duration = 0.5f;
		tweenFASpritePos.from = new Vector3( 1325.0f, -428.0f, 0.0f );
		tweenFASpritePos.transform.localPosition = tweenRegularSpritePos.from;
		tweenFASpritePos.to = new Vector3( 825.0f, -428.0f, 0.0f );
		tweenFASpritePos.method = UITweener.Method.EaseOut;
		tweenFASpritePos.style = UITweener.Style.Once;  
		tweenFASpritePos.enabled = true; 
		AddEffect(0.3f, tweenFASpritePos );
		TweenAlpha tweenFASpriteAlpha = WinRateCircle_FASprite.transform.parent.gameObject.AddComponent<TweenAlpha>();
		tweenFASpriteAlpha.duration = 1f;
		tweenFASpriteAlpha.from = 0f;
		tweenFASpriteAlpha.to = 1f;
		tweenFASpriteAlpha.style = UITweener.Style.Once; 
		tweenFASpriteAlpha.eventReceiver = SeasonInfoBeginObjtect;
		tweenFASpriteAlpha.callWhenFinished = "SetLeagueWinRatingFA";
		tweenFASpriteAlpha.enabled = true; 
		AddEffect(0.3f, tweenFASpriteAlpha );
		
		// arrow piont
		TweenPosition tweenTPos = LeagueGradeCurrentArrowSprite.transform.parent.gameObject.AddComponent<TweenPosition>();
		// The arrow's parent rises from 588 units below to its local origin over 1 second,
		// starting at 2 seconds.
		tweenTPos.duration = 1f;
		tweenTPos.from = new Vector3( 0.0f, -588.0f, 0.0f );
		tweenTPos.transform.localPosition = tweenTPos.from;
		tweenTPos.to = Vector3.zero;
		tweenTPos.style = UITweener.Style.Once;
		tweenTPos.method = UITweener.Method.EaseOut;
		AddEffect( 2f, tweenTPos ); 
		TweenPosition tweenPingpongPos = LeagueGradeCurrentArrowSprite.gameObject.AddComponent<TweenPosition>();
		// Not passed to AddEffect: it is enabled right away and waits on its own 3-second delay,
		// then moves the arrow back and forth between x 477 and 481 every 0.25 seconds without
		// end.
		tweenPingpongPos.delay = 3f;
		tweenPingpongPos.duration = 0.25f;
		// Keeps the arrow's current local y and z, so it uses the height SetGradeBar gave the
		// arrow if that ran before this.
		tweenPingpongPos.from = new Vector3( 477f, LeagueGradeCurrentArrowSprite.transform.localPosition.y, LeagueGradeCurrentArrowSprite.transform.localPosition.z );
		tweenPingpongPos.to = new Vector3( 481f, LeagueGradeCurrentArrowSprite.transform.localPosition.y, LeagueGradeCurrentArrowSprite.transform.localPosition.z );
		tweenPingpongPos.style = UITweener.Style.PingPong; 
		tweenPingpongPos.enabled = true;
		
		
		
		TweenScale tweenScale = LeagueGradeLabel.gameObject.AddComponent<TweenScale>();
		// The current-league label, slot 2 of the grade bar, grows from 18 to 24 in x and y over
		// 1.5 seconds from 3 seconds, and its z scale stays unchanged.
		tweenScale.duration = 1.5f;
		tweenScale.from = new Vector3( 18, 18, LeagueGradeLabel.transform.localScale.z );
		tweenScale.to = new Vector3( 24, 24, LeagueGradeLabel.transform.localScale.z );
		tweenScale.method = UITweener.Method.EaseInOut;
		AddEffect(3.0f, tweenScale  );
		
		
		
		// text 
		// LeagueGradeValueLabel
		LeagueGradeValueLabel.gameObject.SetActive( false );
		// The value label is deactivated first, and its fade from 0 to 1 over 1 second is
		// scheduled at 3 seconds.
		TweenAlpha tweenTextAlpha = LeagueGradeValueLabel.gameObject.AddComponent<TweenAlpha>();
		tweenTextAlpha.duration = 1.0f;
		tweenTextAlpha.from = 0f;
		tweenTextAlpha.to = 1f;
		AddEffect(3.0f, tweenTextAlpha );
		
		
		// LeagueGradeTitleLabel
		LeagueGradeTitleLabel.gameObject.SetActive( false );
		// Title text fades in last, at 3.5 seconds. When it finishes it calls OnAnimationEnd on
		// the GameObject this component lives on, which SetAnimation makes the panel's own object.
		TweenAlpha tweenTitleAlpha = LeagueGradeTitleLabel.gameObject.AddComponent<TweenAlpha>();
		tweenTitleAlpha.duration = 1f;
		tweenTitleAlpha.from = 0f;
		tweenTitleAlpha.to = 1f;
		tweenTitleAlpha.eventReceiver = gameObject;
		tweenTitleAlpha.callWhenFinished = "OnAnimationEnd";
		tweenTitleAlpha.to = 1f;
		AddEffect(3.5f, tweenTitleAlpha );
	}
	
	
	/// <summary>
	/// Forwards to UIEffect.OnEndEffect; SeasonInfoUIBegin.OnAnimationEnd calls it once the title
	/// fade finishes.
	/// </summary>
	public void OnEndEffect()
	{
		base.OnEndEffect();
	}
}

public class SeasonInfoUIBegin : SeasonInfoUIBase 
{
	/// <summary>
	/// Height in local units covered by the grade bar; SetGradeBar divides it into iMaxLeague - 1
	/// equal gaps between league levels.
	/// </summary>
	const float con_fBarHeight = 429f;
	
	public UILabel LeagueGradeTitleLabel;
	public UILabel LeagueGradeValueLabel;
	/// <summary>
	/// Five grade-bar labels: index 2 shows the current league, 0 and 1 the level numbers two and
	/// one higher, and 3 and 4 those one and two lower.
	/// </summary>
	public UILabel[] arrLeagueGradeLabel;
	public UISprite LeagueGradeCurrentArrowSprite;
	
	public UILabel RegularWinRatingLabel;
	public UISprite RegularWinRatingSprite;
	public UILabel FAWinRatingLabel;
	public UISprite FAWinRatingSprite;
	public UILabel ChampionsWinRatingLabel;
	public UISprite ChampionsWinRatingSprite;
	
	public UILabel WinRateTitleLabel;
	
	/// <summary>
	/// Created by SetAnimation, replaced on each ShowUI, and used again by OnAnimationEnd.
	/// </summary>
	private SeasonInfoUIBeginAnimation m_Animation = null;
	
	public override void ResetUI()
	{
		// base.ShowUI calls this before activating the panel. It empties the three win-rate texts
		// and fills, so the circles stay blank until their callbacks fill them.
		base.ResetUI();
		
		RegularWinRatingLabel.text = string.Empty;
		FAWinRatingLabel.text = string.Empty;
		ChampionsWinRatingLabel.text = string.Empty;
		
		RegularWinRatingSprite.fillAmount = 0f;
		FAWinRatingSprite.fillAmount = 0f;
		ChampionsWinRatingSprite.fillAmount = 0f;
	}
	
	/// <summary>
	/// Builds the grade message from the team's regular league level and the access type, then
	/// writes it and the league name to the two grade labels.
	/// </summary>
	private void SetGradeText()
	{
		string strMsg = string.Empty;
		string strLeagueName = string.Empty;
		int iLeague = 0;
		// Without team data iLeague stays 0 and the league name stays empty; a stored level of 0
		// is treated as level 1.
		if ( null != appDataMgr.Instance.m_pTeamBasicData && null != appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic )
		{
			iLeague = appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel;
			if ( 0 == iLeague )
			{
				iLeague = 1;
			}
			strLeagueName = UIDefineInfo.GetStringLeagueName( iLeague );
		}
		
		switch( SeasonInfoUI.AccessType )
		{
		case SeasonInfoUI.E_AccessType.Normal:
			// up or down or stay
			int iState = SeasonInfoDataMgr.Instance.GetGradeStateCompareLastAndCurrent();
			switch( iState )
			{
			case 1:
				strMsg = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_NewSeason_2"), strLeagueName );
				break; 
			case 0:
				strMsg = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_NewSeason_4"), strLeagueName );
				break;
			case -1:
				strMsg = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_NewSeason_3"), strLeagueName );
				break;
			}
			break;
		case SeasonInfoUI.E_AccessType.Sleep:
			strMsg = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_NewSeason_6"), strLeagueName );
			break;
		case SeasonInfoUI.E_AccessType.TeamCreate:
			int iMaxRank = 0;
			// Finds the first up/down row going from competition 1 at the team's division back to
			// competition 1 and uses its maximum rank in the message; with no match the rank shown
			// is 0.
			dataLinkBase link = theManagerBaseData.Instance.GetTableData( contentsBase.TTYPE.eData_Competition_UpDown );
			foreach( hdCompetitonUpDown iter in link.GetLinked() )
			{
				if( 1 != iter.m_indexFromCompetition ) continue;
				if( iLeague != iter.m_usFromDivision ) continue;
				if( 1 != iter.m_indexToCompetition ) continue;
				iMaxRank = iter.m_usMaxRank;
				break;
			}
			strMsg = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_NewSeason_8"), strLeagueName, iMaxRank );
			break;
		}
		
		LeagueGradeTitleLabel.text = strMsg;
		LeagueGradeValueLabel.text = strLeagueName;
	}

	/// <summary>
	/// Labels the five grade-bar slots around the current league, then moves the arrow and labels
	/// so the current level sits at its share of the bar height.
	/// </summary>
	private void SetGradeBar()
	{
		List<string> arrLeagueName = UIDefineInfo.GetListLeagueName();
		int iMaxLeague = arrLeagueName.Count;
		dataLinkBase link = theManagerBaseData.Instance.GetTableData( contentsBase.TTYPE.eData_Competition_UpDown );
		// Starts from the number of league names, then walks rows within competition 1 whose
		// minimum rank is 1. Each row that goes to the next division sets the top level to its
		// target, and the first row that skips a division stops the walk; rows 1→2, 2→3, 3→4 in
		// that order give 4.
		foreach( hdCompetitonUpDown iter in link.GetLinked() )
		{
			if ( iter.m_indexFromCompetition == 1 && iter.m_indexToCompetition == 1 && iter.m_usMinRank == 1 )
			{
				if ( iter.m_usFromDivision + 1 != iter.m_usToDivision )
				{
					break;
				}
				iMaxLeague = iter.m_usToDivision;
			}
		}
		
		appLog.Log( "iMaxLeague : " + iMaxLeague );
		
		int iLeague = 1;
		if ( null != appDataMgr.Instance.m_pTeamBasicData && null != appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic )
		{
			iLeague = appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel;	
		} 
		// Missing team data and a stored level of 0 both count as level 1 here.
		if ( 0 == iLeague )
		{
			iLeague = 1;
		}
		
		// Slot 0 shows the level two higher and slot 4 the level two lower; a level above
		// iMaxLeague is passed to GetStringLeagueName as -1.
		arrLeagueGradeLabel[0].text = UIDefineInfo.GetStringLeagueName( iLeague + 2 > iMaxLeague ? -1 : iLeague + 2 );
		arrLeagueGradeLabel[1].text = UIDefineInfo.GetStringLeagueName( iLeague + 1 > iMaxLeague ? -1 : iLeague + 1 );
		arrLeagueGradeLabel[2].text = UIDefineInfo.GetStringLeagueName( iLeague     > iMaxLeague ? -1 : iLeague     );
		arrLeagueGradeLabel[3].text = UIDefineInfo.GetStringLeagueName( iLeague - 1 > iMaxLeague ? -1 : iLeague - 1 ); 
		arrLeagueGradeLabel[4].text = UIDefineInfo.GetStringLeagueName( iLeague - 2 > iMaxLeague ? -1 : iLeague - 2 ); 
		
		// Example: iMaxLeague 4 gives a gap of 143. Level 2 then gives fY 143 and an arrow y of
		// -529 + 143 = -386, while level 1 sits at -529.
		float fGap = con_fBarHeight / ( iMaxLeague - 1 );
		float fY = fGap * ( iLeague - 1 );
		LeagueGradeCurrentArrowSprite.transform.localPosition = new Vector3( LeagueGradeCurrentArrowSprite.transform.localPosition.x, -529f + fY, 0f );
		// The centre label's parent follows the arrow's height, and slots 0, 1, 3 and 4 are then
		// offset from slot 2's local y by one or two gaps.
		arrLeagueGradeLabel[2].transform.parent.localPosition = new Vector3( arrLeagueGradeLabel[2].transform.parent.localPosition.x, LeagueGradeCurrentArrowSprite.transform.localPosition.y, 0f );
		arrLeagueGradeLabel[0].transform.localPosition = new Vector3( arrLeagueGradeLabel[0].transform.localPosition.x, arrLeagueGradeLabel[2].transform.localPosition.y + fGap * 2, 0f );
		arrLeagueGradeLabel[1].transform.localPosition = new Vector3( arrLeagueGradeLabel[1].transform.localPosition.x, arrLeagueGradeLabel[2].transform.localPosition.y + fGap * 1, 0f );
		arrLeagueGradeLabel[3].transform.localPosition = new Vector3( arrLeagueGradeLabel[3].transform.localPosition.x, arrLeagueGradeLabel[2].transform.localPosition.y - fGap * 1, 0f );
		arrLeagueGradeLabel[4].transform.localPosition = new Vector3( arrLeagueGradeLabel[4].transform.localPosition.x, arrLeagueGradeLabel[2].transform.localPosition.y - fGap * 2, 0f );
	}
	
	/// <summary>
	/// Invoked by name when the regular circle's fade ends in SeasonInfoUIBeginAnimation.
	/// </summary>
	private void SetLeagueWinRatingRegular()
	{
		SetLeagueWinRating( eGameType.eGameType_RegularLeague );
	}
	
	/// <summary>
	/// Each pass waits 0.01 seconds and stops once the fill has reached fAmount. Otherwise it adds
	/// twice the frame time and starts a fresh coroutine for the next pass, so the last step can
	/// overshoot fAmount. At 60 frames per second a step is about 0.033, so a 0.5 target takes
	/// about 15 passes.
	/// </summary>
	IEnumerator coLeagueWinRatingRegular( float fAmount )
	{
		yield return new WaitForSeconds( 0.01f );
		if ( RegularWinRatingSprite.fillAmount >= fAmount )
		{
			yield break;
		}
		RegularWinRatingSprite.fillAmount += Time.deltaTime * 2;
		StartCoroutine( coLeagueWinRatingRegular( fAmount ) );
	}
	
	private void SetLeagueWinRatingChamp()
	{
		SetLeagueWinRating( eGameType.eGameType_Champs );
	}
	
	/// <summary>
	/// Same stepping as coLeagueWinRatingRegular, applied to the champions circle.
	/// </summary>
	IEnumerator coLeagueWinRatingChamp( float fAmount )
	{
		yield return new WaitForSeconds( 0.01f );
		if ( ChampionsWinRatingSprite.fillAmount >= fAmount )
		{
			yield break;
		}
		ChampionsWinRatingSprite.fillAmount += Time.deltaTime * 2;
		StartCoroutine( coLeagueWinRatingChamp( fAmount ) );
	}
	
	private void SetLeagueWinRatingFA()
	{
		SetLeagueWinRating( eGameType.eGameType_FACup );
	}
	
	/// <summary>
	/// Same stepping as coLeagueWinRatingRegular, applied to the FA circle.
	/// </summary>
	IEnumerator coLeagueWinRatingFA( float fAmount )
	{
		yield return new WaitForSeconds( 0.01f );
		if ( FAWinRatingSprite.fillAmount >= fAmount )
		{
			yield break;
		}
		FAWinRatingSprite.fillAmount += Time.deltaTime * 2;
		StartCoroutine( coLeagueWinRatingFA( fAmount ) );
	}
	
	private void SetLeagueWinRating( eGameType eLeagueGameType )
	{
		// Looks up the team's record for the game type and picks the matching label, sprite and
		// coroutine name. It then shows the win rate as text and starts the fill toward it.
		T_stNewSeasonTeamInfo pTeamInfo = SeasonInfoDataMgr.Instance.GetMyTeamLeagueInfo( eLeagueGameType );
		float fWinRate = 0f;
		UILabel pLabel = null;
		UISprite pSprite = null;
		string strCoroutineFunName = string.Empty;
		switch( eLeagueGameType )
		{
		case eGameType.eGameType_RegularLeague:
			pLabel = RegularWinRatingLabel;
			pSprite = RegularWinRatingSprite;
			strCoroutineFunName = "coLeagueWinRatingRegular";
			break;
		case eGameType.eGameType_Champs:
			pLabel = ChampionsWinRatingLabel;
			pSprite = ChampionsWinRatingSprite;
			strCoroutineFunName = "coLeagueWinRatingChamp";
			break;
		case eGameType.eGameType_FACup:
			pLabel = FAWinRatingLabel;
			pSprite = FAWinRatingSprite;
			strCoroutineFunName = "coLeagueWinRatingFA";
			break;
		}
		
		// With no record it shows a dash and an empty circle and starts no fill.
		if ( null == pTeamInfo )
		{
			// error
			pLabel.text = "-";
			pSprite.fillAmount = 0f;
			return;
		}
		
		// Zero matches reads as 0% instead of dividing by zero.
		if ( 0 == pTeamInfo.m_matchs ) 
		{
			fWinRate = 0f;	
		}
		else 
		{
			fWinRate = (float)pTeamInfo.m_wins / pTeamInfo.m_matchs; 
		}
		fWinRate = fWinRate * 100;
		
		// Exactly 100 prints without decimals as "100%"; other rates keep one decimal, e.g. 7 wins
		// in 12 matches gives 58.333 and "58.3%".
		pLabel.text = fWinRate == 100 ? string.Format("{0:D}%", (int)fWinRate) : string.Format("{0:f1}%", fWinRate);
		// UIMoneyEffect on the label gets the rate truncated to a whole number with a "%" suffix,
		// 58 in that example.
		pLabel.GetComponent<UIMoneyEffect>().SetMoneyEffect( -1, (long)fWinRate, true, "%" );
		// Starts the chosen coroutine by name, with the rate scaled back to a 0–1 fill target,
		// 0.583 in that example.
		StartCoroutine( strCoroutineFunName , fWinRate * 0.01f );
	}
	
	/// <summary>
	/// Destroys any earlier animation component and adds a new one, then hands it this panel's
	/// widgets. The rank bar is the arrow's grandparent and the circle group is the regular
	/// sprite's grandparent.
	/// </summary>
	private void SetAnimation()
	{
		if ( null != m_Animation )
		{
			Destroy( m_Animation );
		}
		m_Animation = gameObject.AddComponent<SeasonInfoUIBeginAnimation>();
		
		m_Animation.LeagueGradeTitleLabel = LeagueGradeTitleLabel;
		m_Animation.LeagueGradeValueLabel = LeagueGradeValueLabel;
		m_Animation.LeagueGradeCurrentArrowSprite = LeagueGradeCurrentArrowSprite;
		m_Animation.LeagueGradeLabel = arrLeagueGradeLabel[2];
		
		
		m_Animation.LeagueRankBarObject = LeagueGradeCurrentArrowSprite.transform.parent.parent.gameObject;
		m_Animation.WinRateCircleObject = RegularWinRatingSprite.transform.parent.parent.gameObject;
		m_Animation.WinRateCircle_RegularSprite = RegularWinRatingSprite;
		m_Animation.WinRateCircle_ChampionsSprite = ChampionsWinRatingSprite;
		m_Animation.WinRateCircle_FASprite = FAWinRatingSprite;
		// Callbacks from the circle fades are sent here, to SetLeagueWinRatingRegular, Champ and
		// FA.
		m_Animation.SeasonInfoBeginObjtect = gameObject;
	}
	
	/// <summary>
	/// Order matters here. base.ShowUI resets and activates first, and SetAnimation must create
	/// m_Animation before OnStartEffect uses it. IsAnimation then stays true until OnAnimationEnd
	/// clears it.
	/// </summary>
	public override void ShowUI()
	{
		base.ShowUI();
		
		SetAnimation();
		SetGradeText();
		SetGradeBar();
		
		StartCoroutine( coLine() );
		
		// animation
		m_Animation.OnStartEffect();
		SeasonInfoScript.IsAnimation = true;
	}
	
	/// <summary>
	/// Hides the win-rate title group with a 0-to-0 alpha tween and waits one fixed update. It then
	/// reuses the same tween to fade the group from 0 to 1 after a 1-second delay, and sizes the
	/// title line to the label's text.
	/// </summary>
	IEnumerator coLine()
	{
		TweenAlphaEx twEx = WinRateTitleLabel.transform.parent.gameObject.GetComponent<TweenAlphaEx>();
		if ( null == twEx )
		{
			twEx = WinRateTitleLabel.transform.parent.gameObject.AddComponent<TweenAlphaEx>();
		}
		twEx.from = 0f;
		twEx.to = 0f; 
		twEx.Reset();
		twEx.enabled = true;
		yield return new WaitForFixedUpdate();
		twEx.from = 0f;
		twEx.to = 1f;
		twEx.delay = 1f;
		twEx.Reset();
		twEx.enabled = true;
		
		SeasonInfoUI.SetLineToTextWidth( WinRateTitleLabel, null );
	}
	
	/// <summary>
	/// Reached by name when the title fade finishes; tells SeasonInfoScript the opening animation
	/// is over and ends the effect.
	/// </summary>
	private void OnAnimationEnd()
	{
		SeasonInfoScript.IsAnimation = false;
		m_Animation.OnEndEffect();
	}
}
