/*
 * Plays the goalkeeper training result as seven preset frames built in MakeAnimation. The player
 * sprite name, player position, ball position and ball scale change from frame to frame. Each
 * OnAnimation call shows one frame and restarts the player and ball alpha tweens with a duration
 * set by the current speed. One call after the last frame rewinds the counter and starts the
 * result UI's emotion animation. Unlike the attack and defence versions, the shadow is always made
 * fully transparent here rather than fitted under the ball.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using dataCommon;
using utilCommon;

/// <summary>
/// 골키퍼 트레이닝 결과 애니메이션 컨트롤 클래스
/// </summary>
public class TrainingResultGoalKeeperAnimation : MonoBehaviour {
	
	/// <summary>
	/// These three sprites must be assigned, since MakeAnimation and OnAnimation use them without
	/// null checks.
	/// </summary>
	public UISprite PlayerSprite;
	public UISprite BallSprite;
	public UISprite BallShadowSprite;
	/// <summary>
	/// Index of the next frame to show; reset to 0 when the sequence ends.
	/// </summary>
	public int m_iAniCount = 0;
	
	/// <summary>
	/// Base fade duration read from the player tween in MakeAnimation.
	/// </summary>
	float m_fDuration;
	List<S_GoalKeeperAnimation>	m_listGoalKeeperAnimation = new List<S_GoalKeeperAnimation>();

	/// <summary>
	/// Divides m_fDuration; 1 means normal speed. MakeAnimation sets it back to 1.
	/// </summary>
	float m_fSpeed = 1f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// 애니메이션 리스트 생성
	/// </summary>
	public void MakeAnimation()
	{
		m_fSpeed = 1f;
		// The inspector value becomes the base, so speed changes never compound.
		m_fDuration = PlayerSprite.GetComponent<TweenAlpha>().duration;

		// Ball scales are fractions of the atlas sprite's size. For example, a 40 by 40 sprite at
		// 0.2 becomes 8 by 8.
		Rect atlasRect = BallSprite.GetAtlasSprite().outer;
		float fBallWidth = atlasRect.width;
		float fBallHeight = atlasRect.height;

		Vector3 vPixel = new Vector3( fBallWidth, fBallHeight, 1 );

		// Frames are appended in play order, and OnAnimation shows them in this order.
		S_GoalKeeperAnimation goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p01", new Vector3( 480f, -176f ), new Vector3( 960f, -640f ), vPixel * 0.2f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p02", new Vector3( 487f, -178f ), new Vector3( 960f, -640f ), vPixel * 0.2f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );
	
		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p03", new Vector3( 476f, -183f ), new Vector3( 960f, -640f ), vPixel * 0.2f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p04", new Vector3( 441f, -183f ), new Vector3( 413f, -207f ), vPixel * 0.15f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p05", new Vector3( 405f, -175f ), new Vector3( 359f, -140f ), vPixel * 0.15f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p06", new Vector3( 384f, -158f ), new Vector3( 359f, -140f ), vPixel * 0.15f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		goalKeeperAnimation = new S_GoalKeeperAnimation( "Goalkeeper_p07", new Vector3( 372f, -187f ), new Vector3( 357f, -177f ), vPixel * 0.15f, new Vector3( 960f, -640f ) );
		m_listGoalKeeperAnimation.Add( goalKeeperAnimation );

		// All three sprites stay hidden until the first frame is placed.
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

		// After the seventh frame, the next call rewinds and hands over to the emotion animation
		// without changing the sprites.
		if ( m_iAniCount >= m_listGoalKeeperAnimation.Count )
		{
			appLog.LogError( "TrainingResultGoalKeeperAnimation - OnAnimation() - END" );
			m_iAniCount = 0;
			utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.AniEmotion.OnAnimation();
			return;
		}
		// Reads the current frame and advances the counter for the next call.
		S_GoalKeeperAnimation	pGoalAni		= m_listGoalKeeperAnimation[m_iAniCount++];
		PlayerSprite.spriteName					= pGoalAni.m_strSpriteName;
		// The sprite's pixel size is applied before positioning, since the sprites differ in size.
		PlayerSprite.MakePixelPerfect();

		PlayerSprite.transform.localPosition			= pGoalAni.m_vPlayerPosition;
		BallSprite.transform.localPosition				= pGoalAni.m_vBallPosition;
		BallSprite.transform.localScale					= pGoalAni.m_vBallScale;

		// The shadow's alpha is set to zero, so it stays invisible even though it is activated
		// below.
		BallShadowSprite.alpha = 0f;
		
		TweenAlpha	pPlayerTween		= PlayerSprite.GetComponent<TweenAlpha>();
		pPlayerTween.Reset();
        // The duration is set before enabling. At speed 8, a 0.4 base becomes 0.05.
        pPlayerTween.duration			= m_fDuration / ( m_fSpeed );
		pPlayerTween.enabled			= true;
		TweenAlpha	pBallAlpha			= BallSprite.GetComponent<TweenAlpha>();
		pBallAlpha.Reset();
        pBallAlpha.duration				= m_fDuration / ( m_fSpeed );
		pBallAlpha.enabled				= true;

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
		// Used from the next frame on.
		m_fSpeed = fSpeed;
	}
}
