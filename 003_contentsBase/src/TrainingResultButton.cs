using UnityEngine;
using System;
using contentsBase;
using netCommon;
using dataCommon;
using appTraining;

/// <summary>
/// 트레이닝 결과 버튼 컨트롤 클래스
/// </summary>
public class TrainingResultButton : MonoBehaviour 
{
	public TrainingResultUI resultUI;

	/// <summary>
	/// 버튼 형태
	/// </summary>
	public E_ButtonControlType m_eButtonType;
	/// <summary>
	/// 버튼 라벨
	/// </summary>
	public UILabel TextLabel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick()
	{
		switch( m_eButtonType )
		{
		case E_ButtonControlType.AniSpeed:
			// Reads the speed from the second character of the label, so it only works for "x"
			// plus one digit.
			int iSpeed = Convert.ToInt32( TextLabel.text.Substring( 1, 1 ) );

			// The speed cycles 1, 2, 4, 8 and back to 1; any other digit stays the same.
			switch( iSpeed )
			{
			case 1:
				iSpeed = 2;
				break;
			case 2:
				iSpeed = 4;
				break;
			case 4:
				iSpeed = 8;
				break;
			case 8:
				iSpeed = 1;
				break;
			default:
				break;
			}
			// The label is written back in the same "x" digit form so the next click can read it.
			TextLabel.text = string.Format( "x{0}", iSpeed );
			appLog.LogError( "Speed : " + iSpeed );

			resultUI.SetSpeed( iSpeed );
			break;
		case E_ButtonControlType.Skip:
			resultUI.OnSkip();
			break;
		default:
			break;
		}
		
	}
}
