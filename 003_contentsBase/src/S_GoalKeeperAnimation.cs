using UnityEngine;

// 골키퍼 세이브 애니의 각 프레임 스틸을 표현하는 클래스

////===================================================
// 스틸의 각 프레임
public class S_GoalKeeperAnimation {
	public string			m_strSpriteName;		// 재생할 스프라이트 이름
	public Vector3			m_vPlayerPosition;		// 캐릭터의 위치
	public Vector3			m_vBallPosition;		// 공의 위치
	public Vector3			m_vBallScale;			// 공의 스케일
	public Vector3			m_vBallShadowPosition;	// 공 그림자의 위치


	/// <summary>
	/// Vector3 is a struct, so each frame keeps its own copies and later changes to the caller's
	/// vectors don't affect it. The sprite name is stored unchecked, even when null.
	/// </summary>
	public S_GoalKeeperAnimation( string sprteName, Vector3 playerPositioin, Vector3 ballPosition, Vector3 ballScale, Vector3 ballShadowPosition)
	{
		m_strSpriteName			= sprteName;		// 재생할 스프라이트 이름
		m_vPlayerPosition		= playerPositioin;	// 캐릭터의 위치
		m_vBallPosition			= ballPosition;		// 공의 위치
		m_vBallScale			= ballScale;		// 공의 스케일
		m_vBallShadowPosition	= ballShadowPosition;// 공 그림자의 위치
	}
}
