/*
 * Builds the training result list and reveals its rows one at a time. SetData first clears any old
 * rows: it destroys them and re-runs itself a frame later, once they are gone. It then creates one
 * hidden row per TrainingMgr result and starts the reveal. OnAnimation() finds the row matching
 * m_iAniCount and starts the result UI animation for it. OnAnimation(target) shows that row,
 * scrolls the list, advances the count and looks for the next row. Dragging is enabled only after
 * every row has been reached. OnSkip jumps to the last result, shows all rows before it and fills
 * the detail view from the last row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;
using appTraining;


/// <summary>
/// 트레이닝 결과 리스트 클래스
/// </summary>
public class TrainingResultList : MonoBehaviour 
{
	/// <summary>
	/// 결과 팝업 아이템 오브젝트
	/// </summary>
	public GameObject ResultBasicItemObject;
	/// <summary>
	/// 결과 리스트 오브젝트
	/// </summary>
	public GameObject ResultGroupObject;

	/// <summary>
	/// 애니메이션 시작
	/// </summary>
	public bool m_bAniStart = false;
	/// <summary>
	/// 애니메이션 끝
	/// </summary>
	public bool m_bAniEnd = false;
	/// <summary>
	/// 목표 타겟
	/// </summary>
	public TrainingResultListItem targetItem;
	/// <summary>
	/// 애니메이션 카운트
	/// </summary>
	public int m_iAniCount = 0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Logs the current row count.
	/// </summary>
	public void DebugLog() 
	{ 
		appLog.LogError("ResultGroupObject.transform.childCount-DebugLog() : " + ResultGroupObject.transform.childCount);
	}
	/// <summary>
	/// Waits one frame so destroyed rows are really gone, then rebuilds.
	/// </summary>
	private IEnumerator ClearData()
	{
		yield return null;
		SetData();
	}

	/// <summary>
	/// 트레이닝 결과 데이터 설정
	/// </summary>
	public void SetData()
	{
		// Resets all reveal state before the list is rebuilt.
		m_bAniStart = false;
		m_bAniEnd = false;
		m_iAniCount = 0;
		targetItem = null;
		
		// Any scroll springs back to the top when the list is rebuilt.
		if( (bool)ResultGroupObject.GetComponent<SpringPanel>() )
		{
			ResultGroupObject.GetComponent<SpringPanel>().target = Vector3.zero;
			ResultGroupObject.GetComponent<SpringPanel>().enabled = true;
		}
		// Dragging stays off while rows are being revealed. OnAnimation turns it back on at the
		// end.
		ResultGroupObject.GetComponent<UIDraggablePanel>().enabled = false;
		appLog.LogError( "ResultGroupObject.transform.childCount" + ResultGroupObject.transform.childCount );
		// Unity destroys objects at the end of the frame, so childCount stays above zero until
		// then. The method returns here and rebuilds through ClearData.
		if( ResultGroupObject.transform.childCount > 0 )
		{
			int iChildCount = ResultGroupObject.transform.childCount;
			for( int i = 0; i < iChildCount; ++i )
			{
				TrainingResultListItem item = ResultGroupObject.transform.Find( string.Format( "ResultItem_{0:D2}", i+1 ) ).GetComponent<TrainingResultListItem>();
				DestroyObject( ResultGroupObject.transform.GetChild( i ).gameObject );
			}

			StartCoroutine( ClearData() );
			return;
		}

		// Shared result list; its count decides how many rows exist.
		List<T_stPlayerTrainingResult> resultPlayers = utilSingleTon<TrainingMgr>.Instance.m_vecTrainingResult;

		appLog.LogError( "resultPlayers.Count : " + resultPlayers.Count );
		for( int i = 0; i < resultPlayers.Count; ++i )
		{
			GameObject go = NGUITools.AddChild( ResultGroupObject, ResultBasicItemObject );

			// Rows are stacked 180 units apart from y -91: row 0 at -91, row 1 at -271, row 2 at
			// -451.
			go.transform.localPosition = new Vector3( 712, -91 - 180 * i, 0 );
			go.layer = ResultBasicItemObject.layer;

			// The two-digit, 1-based name is how the other methods find rows with Find.
			go.name = string.Format( "ResultItem_{0:D2}", i+1 );

			go.GetComponent<TrainingResultListItem>().SetData( resultPlayers[i] );

			// Rows start hidden and are shown by OnAnimation(target) or OnSkip.
			go.SetActive( false );
		}

		// Starts the reveal with the first row.
		OnAnimation();
	}

	/// <summary>
	/// 다시보기..
	/// </summary>
	public void SetRefreshData()
	{
		// Asks every existing row to refresh its own data, without rebuilding the list.
		for( int i = 0; i < ResultGroupObject.transform.childCount; ++i )
		{
			ResultGroupObject.transform.GetChild( i ).GetComponent<TrainingResultListItem>().SetRefreshData();
		}
	}
	/// <summary>
	/// 애니메이션 실행
	/// </summary>
	public void OnAnimation()
	{
		appLog.LogError( "TrainingResultList - OnAnimation()" );
		m_bAniStart = true;

		// Row number m_iAniCount + 1 is the next to reveal. With no such row, targetItem stays
		// null and the reveal ends.
		if( m_iAniCount < ResultGroupObject.transform.childCount )
		{
			targetItem = ResultGroupObject.transform.Find( string.Format( "ResultItem_{0:D2}", m_iAniCount + 1 ) ).GetComponent<TrainingResultListItem>();
		}
		else
		{
			targetItem = null;
		}

		// End of the reveal: the counter resets and dragging is allowed.
		if( null == targetItem )
		{
			appLog.LogError( "모든게 끝났다" );
			m_iAniCount = 0;
			targetItem = null;


			ResultGroupObject.GetComponent<UIDraggablePanel>().enabled = true;
			return;
		}


		// The next step is handed to the result UI's own animation.
		utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.OnAnimation();
		appLog.LogError( targetItem );
		appLog.LogError( m_iAniCount );
		appLog.LogError( targetItem.name + " " + m_iAniCount );
	}

	/// <summary>
	/// 애니메이션 실행
	/// </summary>
	/// <param name="target"></param>
	public void OnAnimation( TrainingResultListItem target )
	{
		appLog.LogError( "TrainingResultList - OnAnimation(TrainingResultListItem target)" );
		// A null target is ignored, so the count does not advance.
		if( null == target )
		{
			return;
		}
		target.gameObject.SetActive( true );

		// 중간부터 스크롤 처리
		if( m_iAniCount >= 2 )
		{
			if( ResultGroupObject.GetComponent<SpringPanel>() == false )
			{
				ResultGroupObject.AddComponent<SpringPanel>();
			}
			ResultGroupObject.GetComponent<SpringPanel>().target = 
				new Vector3( ResultGroupObject.transform.localPosition.x, 
				            ( 180 * ( m_iAniCount + 1 ) ) - 459,
				            ResultGroupObject.transform.localPosition.z );
			ResultGroupObject.GetComponent<SpringPanel>().enabled = true;
		}

		// For every row but the last, the current-player card hides its result group and replays
		// its slide-in tween. The tween takes 0.5 seconds divided by the result UI speed, so 0.125
		// at speed 4.
		if( m_iAniCount < ( utilSingleTon<TrainingMgr>.Instance.m_vecTrainingResult.Count - 1 ) )
		{
			TrainingCurrentPlayerAnimation playerAni = utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.CurrentPlaylerResult.GetComponent<TrainingCurrentPlayerAnimation>();
			playerAni.GetComponent<TrainingCurrentPlayerAnimation>().ResultGroup.SetActive( false );
			playerAni.CardGroup.transform.GetChild( 0 ).GetComponent<TweenPosition>().duration = 0.5f/utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.m_fSpeed;
            playerAni.GetComponent<TrainingCurrentPlayerAnimation>().CardGroup.transform.GetChild( 0 ).GetComponent<TweenPosition>().Reset();
			playerAni.GetComponent<TrainingCurrentPlayerAnimation>().CardGroup.transform.GetChild( 0 ).GetComponent<TweenPosition>().enabled = true;
		}
		// Advances the count, then OnAnimation() looks up the following row or ends the reveal.
		m_iAniCount++;
		OnAnimation();
	}

	/// <summary>
	/// 애니메이션 실행 스킵
	/// </summary>
	public void OnSkip()
	{
		// Does nothing when the reveal has already reached the last result.
		if( m_iAniCount >= ( utilSingleTon<TrainingMgr>.Instance.m_vecTrainingResult.Count - 1 ) )
		{
			return;
		}

		// Jumps to the index of the last result. With 5 results the count becomes 4.
		m_iAniCount = utilSingleTon<TrainingMgr>.Instance.m_vecTrainingResult.Count - 1;

		// Every row before the last is shown at once; the last row is left to OnAnimation.
		for( int i = 0; i < m_iAniCount; ++i )
		{
			ResultGroupObject.transform.Find( string.Format( "ResultItem_{0:D2}", i+1 ) ).gameObject.SetActive( true );

		}
		targetItem = ResultGroupObject.transform.Find( string.Format( "ResultItem_{0:D2}", m_iAniCount + 1 ) ).GetComponent<TrainingResultListItem>();

		// 중간부터 스크롤 처리
		if( m_iAniCount > 2 )
		{
			if( ResultGroupObject.GetComponent<SpringPanel>() == false )
			{
				ResultGroupObject.AddComponent<SpringPanel>();
			}
			ResultGroupObject.GetComponent<SpringPanel>().target = 
				new Vector3( ResultGroupObject.transform.localPosition.x, 180 * m_iAniCount - 459, ResultGroupObject.transform.localPosition.z );
			ResultGroupObject.GetComponent<SpringPanel>().enabled = true;
		}

		// The detail panel shows the last row's data right away.
		utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.CurrentPlaylerResult.GetComponent<TrainingResultListDetail>().SetData( targetItem.GetResultData() );

		// Continues with the last row as the current row of the normal reveal.
		OnAnimation();
	}

}
