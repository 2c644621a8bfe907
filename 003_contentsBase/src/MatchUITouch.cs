/*
 * Click handler that, while TopMenu is enabled, flips group 3 of the top menu for TopMenu touches
 * and sets it false for Etc touches.
 */
using UnityEngine;

public class MatchUITouch : MonoBehaviour {

	public enum E_TouchType
	{
		TopMenu = 0,
		Etc,
	}

	public E_TouchType m_eTouch;

	public UITopMenu TopMenu;
	public GameObject field;

	void OnClick()
	{
		if(TopMenu.enabled == false)
		{
			return;
		}

		if(m_eTouch == E_TouchType.TopMenu)
		{
			TopMenu.OnGroupButtonEvent(!TopMenu.GetIsShow(),3);
		}

		if(m_eTouch == E_TouchType.Etc)
		{
			TopMenu.OnGroupButtonEvent(false, 3);
		}
	}
}
