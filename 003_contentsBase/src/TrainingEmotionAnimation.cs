/*
 * Plays the emotion and grade sprites that show how one player's training went, then hands control
 * back to the result list. MakeAnimation must run first. It records the grade sprite's starting
 * position and fills listTween in a fixed order, which SetEmotion, SetSpeed and the finish
 * callback index into. SetEmotion picks Best, Good or Bad from the result and arranges the
 * sprites. OnAnimation restarts every stored tween. When the second emotion sprite's tween ends,
 * EndAnimation shows the result group and, after a wait scaled by speed, asks the result list to
 * animate its target item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using contentsBase;

using appMgr;
using utilCommon;

public class TrainingEmotionAnimation : MonoBehaviour {
		
	public UISprite[] EmotionSprite;
	public UISprite[] GradeSprite;
		
	private Vector3 m_vGradePosition;
	
	/// <summary>
	/// Indices 0 and 1 are the two alpha tweens on the first emotion sprite, index 2 is the second
	/// emotion sprite, and indices 3 and 4 are the two grade sprites.
	/// </summary>
	private List<UITweener> listTween = new List<UITweener>();
	
	/// <summary>
	/// Divides every tween time and the wait after the animation. At 1 everything runs at normal
	/// length; at 2 each step takes half as long.
	/// </summary>
	private float m_fSpeed = 1.0f;
	
	private enum E_EmotionType
	{
		Best,
		Good,
		Bad,
	}
		
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void MakeAnimation()
	{
		//훈련 결과
		m_fSpeed = 1.0f;
		
		// Saved once so that each SetEmontionImage call places the grade sprite relative to the
		// same origin, not relative to where the last call moved it.
		m_vGradePosition = GradeSprite[0].transform.localPosition;
		
		TweenAlpha [] pAlpha = EmotionSprite[0].GetComponents<TweenAlpha>();
		listTween.Add(pAlpha[0]);
		listTween.Add(pAlpha[1]);		
		listTween.Add(EmotionSprite[1].GetComponent<TweenAlpha>());		
		listTween.Add(GradeSprite[0].GetComponent<TweenAlpha>());
		listTween.Add(GradeSprite[1].GetComponent<TweenAlpha>());
		
	}
	
	public void SetEmotion( T_stPlayerTrainingResult pResult )
	{
		E_EmotionType eEmotionType = E_EmotionType.Good;
		// Any injury index above zero makes the result Bad, whatever points were gained.
		if( pResult.m_indexInjury > 0 )	//부상 체크
		{			
			eEmotionType = E_EmotionType.Bad;
		}
		else
		{
			int iAllPoint = 0;
			
			for( int i = 0; i < pResult.m_vecTrainingResult.Length() ; i++)
			{
				T_stTrainingResult pAbilityResult = (T_stTrainingResult)pResult.m_vecTrainingResult[i];
				iAllPoint += pAbilityResult.m_increasePoint;				
			}
			
			// Gains from all abilities are summed. Three single-point gains total 3 and give Best;
			// gains of 1 and 1 total 2 and give Good.
			eEmotionType = iAllPoint >= 3 ? E_EmotionType.Best : E_EmotionType.Good;
		}
		
		SetEmontionImage( eEmotionType );
	}
	
	private void SetEmontionImage( E_EmotionType eEmotionType )
	{
		switch( eEmotionType )
		{
			case E_EmotionType.Best:
			{
				EmotionSprite[0].spriteName = "Expression_icon01";
				EmotionSprite[1].spriteName = "Expression_icon02";
				GradeSprite[0].transform.localPosition = new Vector3( m_vGradePosition.x, m_vGradePosition.y + 2, m_vGradePosition.z );
				// The second grade sprite sits 16 units below the first. With a stored y of 10,
				// the two sprites land at 12 and -4.
				GradeSprite[1].transform.localPosition = new Vector3( m_vGradePosition.x, m_vGradePosition.y + 2 - 16, m_vGradePosition.z );
				GradeSprite[0].transform.localRotation = new Quaternion( 0, 0, 0, 1 );
			}
			break;
			case E_EmotionType.Good:
			{
				EmotionSprite[0].spriteName = "Expression_icon03";
				EmotionSprite[1].spriteName = "Expression_icon04";
				GradeSprite[0].transform.localPosition = m_vGradePosition;
				GradeSprite[0].transform.localRotation = new Quaternion( 0, 0, 0, 1 );
			}
			break;
			case E_EmotionType.Bad:
			{
				EmotionSprite[0].spriteName = "Expression_icon05";
				EmotionSprite[1].spriteName = "Expression_icon06";
				// For Bad, the grade sprite is shifted right by its x scale and down by its y
				// scale.
				GradeSprite[0].transform.localPosition = new Vector3( m_vGradePosition.x + GradeSprite[0].transform.localScale.x, m_vGradePosition.y - GradeSprite[0].transform.localScale.y, m_vGradePosition.z );
				GradeSprite[0].transform.localRotation = new Quaternion( 0, 0, 3600, 1 );
			}
			break;			
		}
		
		GradeSprite[0].gameObject.SetActive(true);
		// The second grade sprite shows only for Best.
		GradeSprite[1].gameObject.SetActive(E_EmotionType.Best == eEmotionType);
		
		// The finish of tween 2, on the second emotion sprite, is what triggers EndAnimation.
		listTween[2].eventReceiver = gameObject;
		listTween[2].callWhenFinished = "EndAnimation";
	}
	
	public void OnAnimation()
	{
		gameObject.SetActive(true);
		foreach( UITweener tween in listTween )
		{
			tween.Reset();
			tween.enabled = true;
		}
	}
	
	private void EndAnimation()
	{
		appLog.LogError("TrainingEmotionAnimation - OnAnimation() - END");
		TrainingMgr.Instance.m_pTrainingUI.m_pResultUI.CurrentPlaylerResult.GetComponent<TrainingCurrentPlayerAnimation>().ResultGroup.SetActive(true);
		StartCoroutine( OnWaitPlalyer() );
	}
	
	private IEnumerator OnWaitPlalyer()
	{
		// At speed 2 this wait lasts 1 second before the result list moves on.
		yield return new WaitForSeconds(2.0f / m_fSpeed);
		
		TrainingResultList resultlist = TrainingMgr.Instance.m_pTrainingUI.m_pResultUI.resultList;
		resultlist.OnAnimation(resultlist.targetItem);
	}
	
	public void SetSpeed( float fSpeed )
	{
		m_fSpeed = fSpeed;
		
		// Tweens 1 and 2 are delayed by one step length so that they start after tween 0 ends. At
		// speed 2, each of them waits 0.5 seconds and then lasts 0.5 seconds.
		listTween[0].duration = 1.0f / m_fSpeed;
		listTween[1].delay = 1.0f / m_fSpeed;
		listTween[1].duration = 1.0f / m_fSpeed;
		listTween[2].delay = 1.0f / m_fSpeed;
		listTween[2].duration = 1.0f / m_fSpeed;
		listTween[3].duration = 1.0f / m_fSpeed;
		listTween[4].duration = 1.0f / m_fSpeed;
	}
}
