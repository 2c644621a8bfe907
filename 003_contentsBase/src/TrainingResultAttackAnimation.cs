/*
 * Plays the attack training result as a flip-book of seven preset frames. Each frame is an
 * S_AttackAnimation entry, and each one sets the player sprite, the ball position and the ball
 * size. MakeAnimation must run first: it fills the frame list, fixes the base tween duration and
 * hides the sprites. Each later OnAnimation call shows the next frame and restarts both alpha
 * tweens. When the frames run out, it rewinds the counter and starts the result UI's emotion
 * animation. SetSpeed divides the tween duration from the next frame on.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using dataCommon;
using utilCommon;


/// <summary>
/// 공격 트레이닝 결과 애니메이션 클래스
/// </summary>
public class S_AttackAnimation
{
	/// <summary>
	/// Atlas sprite name put on PlayerSprite for this frame.
	/// </summary>
	public string	m_strSpriteName;
	public Vector3	m_vPlayerPosition;
	public Vector3	m_vBallPosition;
	/// <summary>
	/// Absolute local scale for the ball: a fraction of the ball's atlas size, set in
	/// MakeAnimation.
	/// </summary>
	public Vector3	m_vBallScale;

	/// <summary>
	/// Plain value holder; vectors are structs, so each frame keeps its own copy of the positions.
	/// </summary>
	public S_AttackAnimation( string sprteName, Vector3 playerPositioin, Vector3 ballPosition, Vector3 ballScale )
	{
		m_strSpriteName		= sprteName;
		m_vPlayerPosition	= playerPositioin;
		m_vBallPosition		= ballPosition;
		m_vBallScale		= ballScale;
	}
}

/// <summary>
/// 공격 트레이닝 결과 애니메이션 컨트롤 클래스
/// </summary>
public class TrainingResultAttackAnimation : MonoBehaviour 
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
	/// Frames in play order, indexed by m_iAniCount; rebuilt by every MakeAnimation call.
	/// </summary>
	List<S_AttackAnimation>		m_listAttackAnimation	= new List<S_AttackAnimation>();
	List<UITweener>				listTween				= new List<UITweener>();

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// 애니메이션 리스트 생성
	/// </summary>
	public void MakeAnimation()
	{
		// Speed goes back to normal on every rebuild, so a speed chosen for the previous result
		// does not carry over.
		m_fSpeed = 1f;
		// The inspector duration is read once and kept as the base. Each frame divides this base,
		// never the tween's current value, so repeated speed changes do not compound.
		m_fDuration = PlayerSprite.GetComponent<TweenAlpha>().duration;

		// Ball sizes scale from the atlas sprite's outer rect. For example, a 40 by 40 sprite at
		// factor 0.15 gives a 6 by 6 scale.
		Rect atlasRect = BallSprite.GetAtlasSprite().outer;
		float fBallWidth	= atlasRect.width;
		float fBallHeight	= atlasRect.height;

		Vector3 vPixel = new Vector3( fBallWidth, fBallHeight, 1 );

		// Clearing first lets MakeAnimation be called again without duplicating frames.
		m_listAttackAnimation.Clear();

		// 슛 / 발 뻗은 모양 선수
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p01", new Vector3( 303f, -164f ), new Vector3( 406f, -319f ), vPixel * 0.15f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p02", new Vector3( 303f, -175f ), new Vector3( 457f, -311f ), vPixel * 0.13f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p03", new Vector3( 384f, -175f ), new Vector3( 487f, -311f ), vPixel * 0.13f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p04", new Vector3( 413f, -174f ), new Vector3( 505f, -303f ), vPixel * 0.12f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p05", new Vector3( 397f, -182f ), new Vector3( 544f, -307f ), vPixel * 0.12f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p06", new Vector3( 455f, -169f ), new Vector3( 567f, -297f ), vPixel * 0.12f ) );
		m_listAttackAnimation.Add( new S_AttackAnimation( "attack_p07", new Vector3( 462f, -169f ), new Vector3( 592f, -248f ), vPixel * 0.05f ) );

		// Sprites stay hidden until the first OnAnimation call places them.
		PlayerSprite.gameObject.SetActive( false );
		BallSprite.gameObject.SetActive( false );
		if ( null != BallShadowSprite )
		{
			BallShadowSprite.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// 애니메이션 실행
	/// </summary>
	public void OnAnimation()
	{
		gameObject.SetActive( true );
		// Past the last frame: rewind so the sequence can replay, then hand control to the emotion
		// animation instead of drawing anything.
		if ( m_iAniCount >= m_listAttackAnimation.Count )
		{
			appLog.LogError( "TrainingResultAttackAnimation - OnAnimation() - END" );
			m_iAniCount = 0;
			utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.AniEmotion.OnAnimation();
			return;
		}

		// 애니메이션 포지션 설정
		S_AttackAnimation	pAttackAni		= m_listAttackAnimation[m_iAniCount++];
		// m_iAniCount has already advanced, so the next call picks the following frame.
		PlayerSprite.spriteName				= pAttackAni.m_strSpriteName;
		// Frames use player sprites of different sizes, so the widget is resized to the new
		// sprite's pixel size before it is positioned.
		PlayerSprite.MakePixelPerfect();
		PlayerSprite.transform.localPosition			= pAttackAni.m_vPlayerPosition;
		BallSprite.transform.localPosition				= pAttackAni.m_vBallPosition;
		
		BallSprite.transform.localScale					= pAttackAni.m_vBallScale;


		if ( null != BallShadowSprite )
		{
			if ( null != BallShadowSprite.GetAtlasSprite() )
			{
				Rect ballShadow						= BallShadowSprite.GetAtlasSprite().outer;
				float fBallShadowWidth				= ballShadow.width;
				float fBallShadowHeight				= ballShadow.height;

				// The shadow is scaled so its width equals the ball's x scale and it keeps its own
				// aspect ratio. For example, a 40 by 10 shadow under a 6-wide ball gives a rate of
				// 0.15 and a scale of 6 by 1.5. Its y then becomes ball y minus ball height plus
				// half the shadow height: -319 - 6 + 0.75 = -324.25.
				float fBallShadowRate = BallSprite.transform.localScale.x / fBallShadowWidth;
				BallShadowSprite.transform.localScale			= new Vector3( fBallShadowWidth * fBallShadowRate, fBallShadowHeight * fBallShadowRate, 1 );
				BallShadowSprite.transform.localPosition		= new Vector3( BallSprite.transform.localPosition.x,
				                                                      (BallSprite.transform.localPosition.y - BallSprite.transform.localScale.y)
				                                                      + ( BallShadowSprite.transform.localScale.y/2) ,
				                                                      BallShadowSprite.transform.localPosition.z );
			}
		}
		
		TweenAlpha	pPlayerTween		= PlayerSprite.GetComponent<TweenAlpha>();
		// Reset rewinds the tween so every frame fades from the start again, even if the previous
		// fade had not finished.
		pPlayerTween.Reset();
		pPlayerTween.enabled			= true;
        // Higher speed gives a shorter fade: a base of 0.4 at speed 4 gives 0.1.
        pPlayerTween.duration			= m_fDuration / (m_fSpeed);
		TweenAlpha	pBallAlpha			= BallSprite.GetComponent<TweenAlpha>();
		pBallAlpha.Reset();
		pBallAlpha.enabled				= true;
        pBallAlpha.duration				= m_fDuration / (m_fSpeed);

		PlayerSprite.gameObject.SetActive( true );
		BallSprite.gameObject.SetActive( true );
		if ( null != BallShadowSprite )
		{
			BallShadowSprite.gameObject.SetActive( true );
		}
	}

	/// <summary>
	/// 애니메이션 속도 설정
	/// </summary>
	/// <param name="fSpeed"></param>
	public void SetSpeed( float fSpeed )
	{
		// Only stored here. It takes effect when the next OnAnimation call sets the tween
		// durations.
		m_fSpeed = fSpeed;
	}

}
