/*
 * Moves the selection of a circle check-button list one step left or right. It reads the current
 * position from the selected button's name and forwards a click to the neighbouring button.
 */
using UnityEngine;
using System;
using netCommon;
using appCommon;
using utilCommon;
using appMgr;
using contentsBase;

public class ScoutUIFoundPlayerBtnEvt : MonoBehaviour {

	public UIScoutResultCheckButtonList CircleCheckButtonList;
	
	public bool m_bLeft;

	void OnClick() {
		if(null == CircleCheckButtonList.current)
		{
			return;
		}
		const string kBtnCirclePrefix = "btn_Circle_";

		// The text after "btn_Circle_" is parsed and used directly as the array index, so
		// "btn_Circle_2" gives 2.
		int nIndex =  System.Convert.ToInt32(CircleCheckButtonList.current.name.Substring(kBtnCirclePrefix.Length, CircleCheckButtonList.current.name.Length - kBtnCirclePrefix.Length));
		
		if (m_bLeft)
		{
			nIndex--;
		}
		else
		{
			nIndex++;
		}

		if (nIndex < 0) nIndex = 0;
		if (nIndex >= CircleCheckButtonList.CheckButton.Length)
		{
			nIndex = CircleCheckButtonList.CheckButton.Length - 1;
		}

		// Clamping at either end lands back on the current button, so stepping past the first or
		// last button does nothing.
		if(CircleCheckButtonList.current == CircleCheckButtonList.CheckButton[nIndex])
		{
			return;
		}

		CircleCheckButtonList.CheckButton[nIndex].OnClick();
	
	}
}
