/*
 * Ties a uniform number to a player list row and a number list row, and forwards each selection
 * change or refresh to whichever rows are assigned, so both stay in step.
 */
using UnityEngine;

public class BacknumberUI
{
	public byte byUniformNumber;
	public BacknumberPlayerListItem	comPlayerListItem;
	public BacknumberListItem		comBacknumberListItem;
	
	//-----------------------------------------------------------------
	public BacknumberUI()
	{
	}
	
	
	//-----------------------------------------------------------------
	public void SelectOnOff(bool IsOn)
	{
		// Either row may be unassigned, so each is checked on its own and a missing one is
		// skipped.
		if( null != comPlayerListItem )
		{
			comPlayerListItem.SelectOnOff( IsOn );
		}

		if( null != comBacknumberListItem )
		{
			comBacknumberListItem.SelectOnOff( IsOn );
		}
	}
	

	//-----------------------------------------------------------------
	public void UpdateUI()
	{
		// Same null rule as SelectOnOff.
		if( null != comPlayerListItem )
		{
			comPlayerListItem.UpdateUI();
		}

		if( null != comBacknumberListItem )
		{
			comBacknumberListItem.UpdateUI();
		}
	}
}
