/*
 * Check button list that stores the selected button as current. It slides listGroup sideways to
 * the page at that button's index, adding a SpringPanel if none is there.
 */
using UnityEngine;

using netCommon;
using dataCommon;

public class UIScoutResultCheckButtonList : UICheckButtonList
{
	public GameObject listGroup;

	public UICheckButtonEvt current;

	public override void SetButton (UICheckButtonEvt cbEvt)
	{
		base.SetButton (cbEvt);
		current = cbEvt;

		for(int i=0; i<CheckButton.Length; i++)
		{
			if(CheckButton[i] == cbEvt)
			{
				SetPlayerListPosition(i);
				break;
			}
		}
	}

	void SetPlayerListPosition(int idx)
	{
		SpringPanel spPanel = listGroup.GetComponent<SpringPanel> ();
		if (null == spPanel)
		{
			spPanel = listGroup.AddComponent<SpringPanel>();
		}
		
		// Each page is 260 units wide, so index 2 targets x = -520.
		spPanel.target = new Vector3 (idx * -260.0f, 0.0f, 0.0f);
		
		spPanel.enabled = true;
	}
}
