/*
 * Lays out the selected trade cards in a row of up to five slots and stores each slot position as
 * the card's vecOriPosition. Nothing happens while the trade UI is not open.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;

public class MultiPlayerTradeCardList : MonoBehaviour {

	public List<GameObject> gob;
	
	public void SetPosition()
	{
		int iSlotNum = 0;

		GameObject objTrade = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.MultiPlayerTrade );

		List<GameObject> gobCopy = new List<GameObject> (gob);

		if ( objTrade != null )
		{
			for ( int i = 0; i < gob.Count; i++ )
			{ 
				// Null entries take no slot, so slots are packed: with entries A, null, B, entry B
				// lands in slot 1 at x 80.5, z -20. Each later slot sits 20 further back in z, and
				// entries past the fifth keep their current position.
				if ( gob [i] != null )
				{
					MultiSelectCardItem item = gob [i].GetComponent<MultiSelectCardItem> ();
					switch(iSlotNum)
					{
					case 0 :
							gobCopy[i].transform.localPosition = new Vector3(3.5f, 0, 0);
							item.vecOriPosition = gobCopy[i].transform.localPosition;
						break;
					case 1 :
							gobCopy[i].transform.localPosition = new Vector3(80.5f, 0, -20);
							item.vecOriPosition = gobCopy[i].transform.localPosition;
						break;
					case 2 :
							gobCopy[i].transform.localPosition = new Vector3(159.5f, 0, -40);
							item.vecOriPosition = gobCopy[i].transform.localPosition;
						break;
					case 3 :
							gobCopy[i].transform.localPosition = new Vector3(237, 0, -60);
							item.vecOriPosition = gobCopy[i].transform.localPosition;
						break;
					case 4 :
							gobCopy[i].transform.localPosition = new Vector3(306, 0, -80); 
							item.vecOriPosition = gobCopy[i].transform.localPosition;
						break;
					default:
						break;
					}
					iSlotNum++;
				}
				gob[i] = gobCopy[i];
				gob [i].name = string.Format ("Item_{0:00}", i.ToString ());
			}
		}
		
	}

}
