/*
 * Plays the defence training result as a flip-book of six preset frames, each an
 * S_DefenceAnimation entry. MakeAnimation must run first. It records the base tween duration,
 * appends the frames and hides the player, ball and shadow sprites. Each OnAnimation call then
 * shows the next frame: it sets the sprite, positions and ball scale, fits the shadow under the
 * ball and restarts the alpha tweens. After the last frame, one more call rewinds the counter and
 * starts the result UI's emotion animation. SetSpeed changes how long the fades of later frames
 * last.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using dataCommon;
using utilCommon;

/// <summary>
/// 수비 트레이닝 결과 애니메이션 클래스
/// </summary>
public class S_DefenceAnimation 
{
	/// <summary>
	/// Player sprite name shown for this frame.
	/// </summary>
	public string	m_strSpriteName;
	public Vector3	m_vPlayerPosition;
	public Vector3	m_vBallPosition;
	/// <summary>
	/// Ball local scale, built as a fraction of the ball's atlas size.
	/// </summary>
	public Vector3	m_vBallScale;
	public Vector3	m_vBallShadowPosition;
	
	/// <summary>
	/// Stores the five values as given, with no checks.
	/// </summary>
	public S_DefenceAnimation( string sprteName, 
	                          Vector3 playerPositioin, 
	                          Vector3 ballPosition, 
	                          Vector3 ballScale, 
	                          Vector3 ballShadowPosition )
	{
		m_strSpriteName				= sprteName;
		m_vPlayerPosition			= playerPositioin;
		m_vBallPosition				= ballPosition;
		m_vBallScale				= ballScale;
		m_vBallShadowPosition		= ballShadowPosition;
	}
}

/// <summary>
/// 수비 트레이닝 결과 애니메이션 컨트롤 클래스
/// </summary>
public class TrainingResultDefenceAnimation : MonoBehaviour 
{
	/// <summary>
	/// 플레이어 애니메이션 스프라이트
	/// </summary>
	public UISprite		PlayerSprite;
	/// <summary>
	/// 공 애니메이션 스프라이트
	/// </summary>
	public UISprite		BallSprite;
	/// <summary>
	/// 공 그림자 애니메이션 스프라이트
	/// </summary>
	public UISprite		BallShadowSprite;
	/// <summary>
	/// 현재 애니메이션 카운트
	/// </summary>
	public int			m_iAniCount = 0;
	/// <summary>
	/// 재생 속도
	/// </summary>
	float				m_fSpeed;
	/// <summary>
	/// 애니메이션 시간
	/// </summary>
	float				m_fDuration;
	
	
	/// <summary>
	/// Frame sequence, read in order through m_iAniCount.
	/// </summary>
	List<S_DefenceAnimation>	m_listDefenceAnimation	= new List<S_DefenceAnimation>();
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// 애니메이션 리스트 생성
	/// </summary>
	public void MakeAnimation()
	{
		// Each rebuild starts at normal speed.
		m_fSpeed = 1f;
		// The base duration comes from the player tween's inspector value. Later frames divide it
		// by m_fSpeed rather than changing it.
		m_fDuration = PlayerSprite.GetComponent<TweenAlpha>().duration;

		// The ball's atlas rect gives the pixel size that each frame's factor scales. Every
		// defence frame uses 0.15, so a 40 by 40 sprite becomes 6 by 6.
		Rect atlasRect = BallSprite.GetAtlasSprite().outer;
		float fBallWidth = atlasRect.width;
		float fBallHeight = atlasRect.height;

		Vector3 vPixel = new Vector3( fBallWidth, fBallHeight, 1 );

		// The first three frames keep the ball at the same spot while the player sprite changes.
		S_DefenceAnimation defenceAnimation = new S_DefenceAnimation( "defence_p01", new Vector3( 303f, - 205f ), new Vector3( 472f, -305f ), vPixel * 0.15f, new Vector3( 307f, -276f ) );
		m_listDefenceAnimation.Add( defenceAnimation );

		defenceAnimation = new S_DefenceAnimation( "defence_p02", new Vector3( 303f, -223f ), new Vector3( 472f, -305f ), vPixel * 0.15f, new Vector3( 301f, -274f ) );
		m_listDefenceAnimation.Add( defenceAnimation );

		defenceAnimation = new S_DefenceAnimation( "defence_p03", new Vector3( 303f, - 251f), new Vector3( 472f, -305f ), vPixel * 0.15f, new Vector3( 300f, -273f ) );
		m_listDefenceAnimation.Add( defenceAnimation );

		defenceAnimation = new S_DefenceAnimation( "defence_p04", new Vector3( 349f, -271f ), new Vector3( 541f, -254f ), vPixel * 0.15f, new Vector3( 75f, -262f ) );
		m_listDefenceAnimation.Add( defenceAnimation  );

		// The last two frames use Vector3.zero for some positions, exactly as listed here.
		defenceAnimation = new S_DefenceAnimation( "defence_p05", new Vector3( 382f, -273f ), new Vector3( 631f, -219f ), vPixel * 0.15f, Vector3.zero );
		m_listDefenceAnimation.Add( defenceAnimation );

		defenceAnimation = new S_DefenceAnimation( "defence_p06", new Vector3( 459f, -271f ), Vector3.zero, vPixel * 0.15f, Vector3.zero );
		m_listDefenceAnimation.Add( defenceAnimation );

		// Nothing is shown until OnAnimation places the first frame.
		PlayerSprite.gameObject.SetActive( false );
		BallSprite.gameObject.SetActive( false );
		BallShadowSprite.gameObject.SetActive( false );


	}

	/// <summary>
	/// 애니메이션 실행
	/// </summary>
	public void OnAnimation()
	{
		gameObject.SetActive( true );
		// Once every frame has been shown, the counter resets so a later call replays from frame
		// one, and the emotion animation takes over.
		if ( m_iAniCount >= m_listDefenceAnimation.Count )
		{
			appLog.LogError( "TrainingResultDefenceAnimation - OnAnimation() - END" );
			m_iAniCount = 0;
			utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.AniEmotion.OnAnimation();
			return;
		}
		
		// 애니메이션 포지션 설정
		S_DefenceAnimation	pDefenceAni = m_listDefenceAnimation[m_iAniCount++];
		PlayerSprite.spriteName = pDefenceAni.m_strSpriteName;
		// The player widget is resized to the new sprite's native size, since the sprites differ
		// in size between frames.
		PlayerSprite.MakePixelPerfect();
		PlayerSprite.transform.localPosition = pDefenceAni.m_vPlayerPosition;
		BallSprite.transform.localPosition = pDefenceAni.m_vBallPosition;
		
		BallSprite.transform.localScale = pDefenceAni.m_vBallScale;
		
		
		if ( null != BallShadowSprite )
		{
			if ( null != BallShadowSprite.GetAtlasSprite() )
			{
				Rect ballShadow						= BallShadowSprite.GetAtlasSprite().outer;
				float fBallShadowWidth				= ballShadow.width;
				float fBallShadowHeight				= ballShadow.height;
				
				// The shadow width is matched to the ball's x scale, keeping the shadow's aspect.
				// A 40 by 10 shadow under a 6-wide ball gets a rate of 0.15, giving a 6 by 1.5
				// scale.
				float fBallShadowRate = BallSprite.transform.localScale.x / fBallShadowWidth;
				BallShadowSprite.transform.localScale = new Vector3( fBallShadowWidth * fBallShadowRate, fBallShadowHeight * fBallShadowRate, 1 );
				// The shadow's centre sits at the ball's bottom edge plus half the shadow height,
				// so it lies just under the ball. With ball y -305 and height 6, that gives -305 -
				// 6 + 0.75 = -310.25.
				BallShadowSprite.transform.localPosition = new Vector3( BallSprite.transform.localPosition.x,
				                                                       (BallSprite.transform.localPosition.y - BallSprite.transform.localScale.y)
				                                                       + ( BallShadowSprite.transform.localScale.y/2 )
				                                                       , BallShadowSprite.transform.localPosition.z );
			}
		}
		
		TweenAlpha pPlayerTween = PlayerSprite.GetComponent<TweenAlpha>();
		// Resetting before enabling restarts the fade from its first value for every frame.
		pPlayerTween.Reset();
		pPlayerTween.enabled = true;
		// For example, a base duration of 0.4 at speed 2 gives a 0.2 fade.
		pPlayerTween.duration = m_fDuration / ( m_fSpeed );
		TweenAlpha pBallAlpha = BallSprite.GetComponent<TweenAlpha>();
		pBallAlpha.Reset();
		pBallAlpha.enabled = true;
		pBallAlpha.duration = m_fDuration / ( m_fSpeed );
		
		PlayerSprite.gameObject.SetActive( true );
		BallSprite.gameObject.SetActive( true );
		BallShadowSprite.gameObject.SetActive( true );
	}
	
	/// <summary>
	/// 애니메이션 속도 설정
	/// </summary>
	/// <param name="fSpeed"></param>
	public void SetSpeed( float fSpeed )
	{
		// Read by the next OnAnimation call. The frame already playing keeps its duration.
		m_fSpeed = fSpeed;
	}
}
