/*
 * Animates a pie chart whose slices show each item's share of the total. AddItem collects raw
 * values; SetData zeroes the slice sprites, turns the values into cumulative fractions of their
 * sum and starts a 0.5 second timer. Update then grows every slice and its dark separator toward
 * its end point and counts the value label up from zero. The calling order is Clear, AddItem for
 * each slice, SetTitle, then SetData, because SetData appends to m_fListFillAmount without
 * emptying it.
 */
using System.Collections.Generic;
using UnityEngine;
using appMatch;

public class MatchUIReplayAnalysisPlayer_PieGraph : MonoBehaviour
{
	/// <summary>
	/// Length of the fill animation in seconds.
	/// </summary>
	const float m_fDuration = 0.5f;
	
	public UISprite[]		m_sprContentsBlack      = new UISprite[const_iMaxContents];
	public UISprite[]       m_sprContents           = new UISprite[const_iMaxContents];
	public UILabel          m_lblTitle1             = null;
	public UILabel          m_lblTitle2             = null;
	public UILabel          m_lblValue			   	= null;
	public UISprite			m_sprContentsGrey		= null;

	/// <summary>
	/// True while idle; SetData sets it false and Update sets it back once progress reaches 1.
	/// </summary>
	bool				m_bUpdateFinished			= true;
	float               m_fUpdateStartTime          = 0.0f;

	int                 m_iValue                    = 0;

	public const int const_iMaxContents = 4;

	List<int>           m_iListContents         = new List<int>();
	
	/// <summary>
	/// Cumulative end point of each slice, from 0 to 1. For example, items 3 and 1 give 0.75 and
	/// 1.0.
	/// </summary>
	List<float>         m_fListFillAmount       = new List<float>();

	/// <summary>
	/// With progress p, slice i fills to min(p, its end). Its separator fills to min(p, the
	/// previous end + 0.003), or to 0.003 for slice 0. For items 3 and 1 at p = 0.5, slice 0 fills
	/// to 0.5 and slice 1 to 0.5. At p = 1 they reach 0.75 and 1.0, with separators at 0.003 and
	/// 0.753.
	/// </summary>
	void Update()
	{
		if ( m_bUpdateFinished == true )
			return;

		float fElapsTime = Time.time - m_fUpdateStartTime;
		float fProgress = fElapsTime / m_fDuration;
		
		if ( fProgress >= 1.0f )
		{
			fProgress = 1.0f;
			m_bUpdateFinished = true;
		}
		
		// Slices are indexed into the four-slot sprite arrays, so no more than const_iMaxContents
		// items may be added.
		for(int i = 0; i < m_fListFillAmount.Count; i++)
		{
			float fFill = Mathf.Min(fProgress, m_fListFillAmount[i]);

			float fBlackFill = 0f;
			if (i == 0)
			{
				fBlackFill = 0.003f;
			}
			else
			{
				fBlackFill = m_fListFillAmount[i - 1] + 0.003f;
			}

			fBlackFill = Mathf.Min(fProgress, fBlackFill);
			
			m_sprContentsBlack[i].fillAmount = fBlackFill;
			m_sprContents[i].fillAmount = fFill;
		}
		
		// Counts up in step with the slices. A value of 20 shows 10 at half progress.
		m_lblValue.text = ((int)(m_iValue * fProgress)).ToString();
	}

	public void SetTitle( string strTitle1, string strTitle2, int iValue )
	{
		// Swaps certain title keys for other keys before display.
		switch ( strTitle1 )
		{
            case "$KeyString:UI_MatchAnalysis_Player_1" : strTitle1 = "$KeyString:UI_MatchAnalysis_Player_4"; break;
            case "$KeyString:UI_MatchAnalysis_Player_9" : strTitle1 = "$KeyString:UI_MatchAnalysis_Player_10"; break;
            case "$KeyString:UI_MatchAnalysis_Player_37" : strTitle1 = "$KeyString:UI_MatchAnalysis_Player_38"; break;
            case "$KeyString:UI_MatchAnalysis_Player_17" : strTitle1 = "$KeyString:UI_MatchAnalysis_Player_20"; break;
            case "$KeyString:UI_MatchAnalysis_Player_30" : strTitle1 = "$KeyString:UI_MatchAnalysis_Player_31"; break;
		}
		
		m_lblTitle1.text = strTitle1;
		m_iValue = iValue;
		// A negative value hides both the title and the value label; the second title is hidden in
		// every case.
		bool bUse = (iValue >=0)? true : false;
		m_lblTitle1.gameObject.SetActive(bUse);
		m_lblTitle2.gameObject.SetActive(false);
		m_lblValue.gameObject.SetActive(bUse);
	}

	public void AddItem( int iValue )
	{
		m_iListContents.Add( iValue );
	}

	public void Clear()
	{
		m_iListContents.Clear();
		m_fListFillAmount.Clear();
	}

	public void SetData()
	{
		m_bUpdateFinished = false;
		m_fUpdateStartTime = Time.time;
		
		for(int i = 0; i < const_iMaxContents; i++)
		{
			m_sprContentsBlack[i].fillAmount = 0.0f;
			m_sprContents[i].fillAmount = 0.0f;
			m_sprContents[i].gameObject.SetActive( true );
		}

		int sum = 0;
		foreach( int k in m_iListContents )
			sum += k;

		// With an all-zero total no fractions are stored, so Update leaves the slices at zero.
		if ( sum == 0 )
			return;

		float			fAccFillAmount = 0f;
		for(int i = 0; i < m_iListContents.Count; i++)
		{
			float fFillAmount = ( (float)m_iListContents[i] / sum );
			fAccFillAmount += fFillAmount;
			m_fListFillAmount.Add( fAccFillAmount );
		}
		
	}


	
}
