/*
 * Slides a side menu open and closed. A click toggles it: opening moves to local x 0, and closing
 * moves back to the x recorded in Awake. The arrow sprite is swapped to match. Update closes the
 * menu once m_nDuration frames have passed since the last toggle.
 */
using UnityEngine;

public class MainRobbySideMenu : MonoBehaviour 
{
	public UISprite	comArrow				= null;		//화살표 

	private float	m_fbasePosX				= 0.0f;		//초기 위치
	private bool	m_bStateOn				= false;	//오픈 클로즈 상황

	private int		m_nTime					= 0;		//일정 시간이 지나면 자동으로 사라지게 해줄 변수
	/// <summary>
	/// Counted in Update calls, so 600 is ten seconds only at 60 frames per second.
	/// </summary>
	private int		m_nDuration				= 600;		//10초

	private string	m_strArrowOffSpriteName	= "bottom_btn_arrow_01";	//화살표 클로즈전 이미지
	private string	m_strArrowOnSpriteName	= "bottom_btn_arrow";		//화살표 오픈 이미지

	void Awake()
	{
		m_fbasePosX				= this.gameObject.transform.localPosition.x;
	}

	void Update()
	{
		m_nTime++;

		// An exact match fires once per count, and MoveAnimation resets m_nTime, which starts the
		// count again.
		if( m_nDuration == m_nTime )
		{
			MoveAnimation( false );
		}
	}

	void MoveAnimation( bool IsOn )
	{
		// While an iTween is still on the object the call is dropped, leaving the state, timer and
		// sprite unchanged.
		if( null != this.gameObject.GetComponent<iTween>( ) )
		{
			return;
		}

		m_nTime							= 0;

		m_bStateOn						= !m_bStateOn;

		if( true == IsOn )
		{
			iTween.MoveTo( this.gameObject, iTween.Hash( "isLocal", true ,"x", 0 ));
			comArrow.spriteName			= m_strArrowOnSpriteName;
		}
		else
		{
			iTween.MoveTo( this.gameObject, iTween.Hash( "isLocal", true ,"x", m_fbasePosX ));
			comArrow.spriteName			= m_strArrowOffSpriteName;
		}
	}

	void OnClick()
	{
		MoveAnimation( !m_bStateOn );
	}
}
