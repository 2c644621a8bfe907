/*
 * Builds a grid of 16 position toggles and tracks which of them are selected, alongside an
 * all/none button. Awake creates the items from a template and then destroys the template. Clicks
 * reach PositionItemClicked with the item object, and the all button calls OnOffBtnClicked.
 * listGobPositionSelectItem holds the selected items, whose sprite is blue when on and gray when
 * off.
 */
using UnityEngine;
using System.Collections.Generic;

public class TransferMarketFilterPosition : MonoBehaviour
{
	public GameObject		gobBasicItem;

	public UIOnOffButton	comAllOnOff;
	
	public List<GameObject>	listGobPositionItem = new List<GameObject>();
	public List<GameObject>	listGobPositionSelectItem = new List<GameObject>();
	
	
	private void InitUI()
	{
		// Each index i becomes a PositionType, so item i's label and name ("000" to "015") match
		// the index that SetCheckData uses.
		for( int i = 0; i < 16; ++i )
		{
			GameObject gob = NGUITools.AddChild(gameObject, gobBasicItem);
			
			gob.name						= i.ToString("000");
			gob.SetActive( true );
			gob.GetComponentInChildren<UILabel>().text = UIDefineInfo.ConvertToStringPosition((UIDefineInfo.PositionType)i);
			
			listGobPositionItem.Add(gob);
		}
		
		// 원본은 삭제
		DestroyImmediate( gobBasicItem );
		
        // After the template is removed, the grid is asked to lay out its new children again.
        gameObject.GetComponent<UIGrid>().repositionNow = true;
	}
	
	public void ResetUI()
	{
		foreach(GameObject gob in listGobPositionSelectItem)
		{
			PositionItemOnOff(gob, false);
		}
		
		listGobPositionSelectItem.Clear();
		comAllOnOff.PositClick(false);
	}
	
	void PositionItemClicked( object val )
	{
		appLog.Log("OnActivate!! : " + val);
		
		GameObject gob = (GameObject)val;
		
		// Clicking an item that is already selected deselects it. Removing the last selection
		// calls PositClick(false) on the all button.
		for(int i=0; i<listGobPositionSelectItem.Count; ++i)
		{
			if(listGobPositionSelectItem[i] == gob)
			{
				PositionItemOnOff(gob, false);
				listGobPositionSelectItem.Remove(listGobPositionSelectItem[i]);
				if(listGobPositionSelectItem.Count == 0)
					comAllOnOff.PositClick(false);
				
				return;
			}
		}
		
		
		// When three are already selected, a fourth is refused, so at most three positions can be
		// on.
		if(listGobPositionSelectItem.Count > 2)
		{
			appLog.Log("포지션개 이것보다 많음 (선택개수) : " + listGobPositionItem.Count);
			return;
		}
		else if(listGobPositionSelectItem.Count == 0)
		{
			// The first selection calls PositClick(true) on the all button.
			comAllOnOff.PositClick(true);
		}
		
		PositionItemOnOff(gob, true);
		listGobPositionSelectItem.Add(gob);
	}
	
	private void PositionItemOnOff(GameObject gob, bool IsOn)
	{
		if(IsOn)
			gob.GetComponentInChildren<UISprite>().spriteName = "Filter_txt_blue";
		else
			gob.GetComponentInChildren<UISprite>().spriteName = "Filter_txt_gray";
	}
	
	void OnOffBtnClicked( object val )
	{
		appLog.Log("전부! : " + val);
		// The value is inverted: false clears every selection, and true turns on item 0 and adds
		// it to the selection.
		bool IsOnOff = !((bool)val);
		
		if(IsOnOff)
		{
			foreach(GameObject gob in listGobPositionSelectItem)
			{
				PositionItemOnOff(gob, false);
			}
			listGobPositionSelectItem.Clear();
		}
		else
		{
			GameObject gob = listGobPositionItem[0];
			PositionItemOnOff(gob, true);
			listGobPositionSelectItem.Add(gob);
		}
		
		
	}
	
	// Use this for initialization
	private void Awake ()
	{
		InitUI();
	}
	
	/// <summary>
	/// The byPosition argument indexes the 16 items directly. Because this goes through the click handler,
	/// calling it for a selected item toggles it off.
	/// </summary>
	public void SetCheckData(byte byPosition)
	{
		PositionItemClicked(listGobPositionItem[byPosition]);
	}
	
}
