/*
 * Works as a radio group: SetButton redraws every listed button as pressed only if it is the one
 * passed in, so an unlisted button leaves all released.
 */
using UnityEngine;

public class UICheckButtonList : MonoBehaviour
{
	public UICheckButtonEvt[] CheckButton;

	#region 버튼 제어

	public virtual void SetButton( UICheckButtonEvt cbEvt )
	{
		if ( UIListMenu.m_bDetailLog )
			appLog.Log( string.Format("[{0}] : UICheckButtonList.SetEvent for [{1}]", gameObject.name, cbEvt.gameObject.name) );

		//모두 끈다.
		for(int i=0; i<CheckButton.Length; ++i)
		{
			CheckButton[i].SetButton( CheckButton[i] == cbEvt ? true : false );
		}
	}

	#endregion
}
