/*
 * Maps the device's pixel resolution to a design resolution with a fixed height of 640.
 * MakeAspectRatio, run from the constructor, fills a table of six ratio presets. GetAspectRatio
 * measures the live screen and truncates the ratio to two decimals. GetAppliedScreen compares that
 * ratio against each preset's ratio, truncated the same way, and returns the matching preset size,
 * or the raw pixel size if none matches. GetVirtualScreen works separately, scaling width from the
 * live ratio.
 */
using UnityEngine;
using System.Collections.Generic;	// List 사용

public class appConfigScreen : utilCommon.utilSingleTon<appConfigScreen>
{
	// Field
	private const float m_con_fScreenWidth = 960.0f;
	private const float m_con_fScreenHeight = 640.0f;
	/// <summary>
	/// Filled only by MakeAspectRatio, which the constructor calls, so lookups run after
	/// construction always find their key.
	/// </summary>
	private Dictionary< E_AspectRatio, Vector2 > m_dicAspectRatio;

	public enum E_AspectRatio
	{
		AR_16_9,  // 16:9 => [IPHONE 5]
		AR_16_10, // 16:10
		AR_5_4,
		AR_5_3,   // 5:3
		AR_4_3,   // 4:3
		AR_3_2,   // 3:2
	};

	//-----------------------------------
	// Initialize
	//-----------------------------------
	public appConfigScreen()
	{
		appLog.Log( "appConfigScreen - New" );
		// Must run before any ratio lookup, since m_dicAspectRatio starts null.
		MakeAspectRatio();
	}

	//-----------------------------------
	// Destroy
	//-----------------------------------
	~appConfigScreen()
	{
	}



	//-----------------------------------
	// Method
	//-----------------------------------
	// Screen 크기 얻기
	public Vector2 GetScreen()
	{
		float fXRes = 0.0f;// 해상도 가로 크기.iPhone = 480, iPhone4 = 960, iPad = 768
		float fYRes = 0.0f;// 해상도 세로 크기. iPhone = 320, iPhone4 = 640, iPad = 1024
		fXRes = Screen.width;
		fYRes = Screen.height;
		Vector2 vScreenSize = new Vector2( fXRes, fYRes );
		
		return vScreenSize;
	}

	// VirtualScreen 크기 얻기
	public Vector2 GetVirtualScreen()
	{
		// 비율에 맞게 설정
		float fAspectRatio = (float)Screen.width / Screen.height;
		// Any display narrower than 1.5 gets the fixed 960 x 640; for example, 1024 x 768 (about
		// 1.33) maps to 960 x 640.
		if( fAspectRatio < 1.5f )
		{
			// 4:3
			return new Vector2( m_con_fScreenWidth, m_con_fScreenHeight );
		}
		else
		{
			// Height stays 640 and width follows the ratio, so 1136 x 640 (1.775) gives 1136 x
			// 640.
			return new Vector2( (m_con_fScreenHeight * fAspectRatio), m_con_fScreenHeight );
		}
	}


	// Screen 의 비율
	public float GetAspectRatio()
	{
		Vector2 vScreen = GetScreen();
		float fAspectRatio = (vScreen.x / vScreen.y);
		// Truncates rather than rounds so that exact equality tests can match presets, e.g. 1920 x
		// 1080 gives 1.7777, which becomes 1.77, equal to 1136 / 640 = 1.775 truncated.
		fAspectRatio = (int)(fAspectRatio * 100.0f) / 100.0f;
		return fAspectRatio;
	}

	// 프로그램에 적용된 Screen 비율
	public float GetAppliedAspectRatio()
	{
		Vector2 vScreen = GetAppliedScreen();
		float fAspectRatio = (vScreen.x / vScreen.y);
		fAspectRatio = (int)(fAspectRatio * 100.0f) / 100.0f;
		return fAspectRatio;
	}

	// 지정한 인자의 Screen 비율
	public float GetAspectRatio( E_AspectRatio eAspectRatio )
	{
		Vector2 vResult = Vector2.zero;
		switch( eAspectRatio )
		{
		case E_AspectRatio.AR_4_3:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_4_3, out vResult );
			break;
		case E_AspectRatio.AR_5_3:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_5_3, out vResult );
			break;
		case E_AspectRatio.AR_5_4:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_5_4, out vResult );
			break;
		case E_AspectRatio.AR_3_2:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_3_2, out vResult );
			break;
		case E_AspectRatio.AR_16_10:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_16_10, out vResult );
			break;
		case E_AspectRatio.AR_16_9:
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_16_9, out vResult );
			break;
		}

		// Uses the same two-decimal truncation as the screen ratio, e.g. 1066 / 640 = 1.6656
		// becomes 1.66.
		float fAspectRatio = (vResult.x / vResult.y);
		fAspectRatio = (int)(fAspectRatio * 100.0f) / 100.0f;
		return fAspectRatio;
	}

	// 적용된 화면 얻기
	public Vector2 GetAppliedScreen()
	{
		float fAspectRatio = GetAspectRatio();
		Vector2 vResult = Vector2.zero;
		// Equality is exact on floats, which works only because both sides pass through the
		// identical truncation.
		if( fAspectRatio == GetAspectRatio( E_AspectRatio.AR_3_2 ) )
		{
			// 480 * 320에 해당
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_3_2, out vResult );
		}
		else if( fAspectRatio == GetAspectRatio(E_AspectRatio.AR_5_3) )
		{
			// 1066 * 640에 해당
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_5_3, out vResult );
		}
		else if( fAspectRatio == GetAspectRatio(E_AspectRatio.AR_16_10) )
		{
			// 1024 * 640에 해당
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_16_10, out vResult );
		}
		else if( fAspectRatio == GetAspectRatio(E_AspectRatio.AR_16_9) )
		{
			// 1136 * 640에 해당( iPhone5)
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_16_9, out vResult );
		}
		else if( fAspectRatio == GetAspectRatio(E_AspectRatio.AR_4_3) )
		{
			// 853 * 640에 해당
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_3_2, out vResult );
		}
		else if( fAspectRatio == GetAspectRatio(E_AspectRatio.AR_5_4) )
		{
			// 800 * 640에 해당
			m_dicAspectRatio.TryGetValue( E_AspectRatio.AR_3_2, out vResult );
		}
		else
		{
			// A ratio matching no preset falls back to the real pixel size, not a 640-high size.
			return new Vector2( Screen.width, Screen.height );
		}

		return vResult;
	}

	// 사용가능한 AspectRatio Dictionary만들기
	public void MakeAspectRatio()
	{
		if( m_dicAspectRatio == null )
		{
			m_dicAspectRatio = new Dictionary< E_AspectRatio, Vector2 >();
		}

		// Clearing first lets this be called again, since Dictionary.Add throws on a key already
		// present.
		m_dicAspectRatio.Clear();
		m_dicAspectRatio.Add( E_AspectRatio.AR_4_3, new Vector2(853, m_con_fScreenHeight) );
		m_dicAspectRatio.Add( E_AspectRatio.AR_5_3, new Vector2(1066, m_con_fScreenHeight) );
		m_dicAspectRatio.Add( E_AspectRatio.AR_5_4, new Vector2(800, m_con_fScreenHeight) );
		m_dicAspectRatio.Add( E_AspectRatio.AR_16_9, new Vector2(1136, m_con_fScreenHeight) );
		m_dicAspectRatio.Add( E_AspectRatio.AR_16_10, new Vector2(1024, m_con_fScreenHeight) );
		m_dicAspectRatio.Add( E_AspectRatio.AR_3_2, new Vector2(m_con_fScreenWidth, m_con_fScreenHeight) );
	}
}
