/*
 * Turns a click on one of the list's child items into a number taken from the item's name, then
 * sends that number to a chosen object and method.
 */
using UnityEngine;
using System;

/// <summary>
/// 파생 리스트
/// </summary>
public class FoundationUIListMenu : UIListMenu 
{
	public GameObject GetEventObjtect;
    public string SetFuncthiName;
	
	private void OnSelectChange( GameObject go )
	{
		for( int i = 0; i < objListGroup.transform.childCount; i++ )
		{
			if( go == objListGroup.transform.GetChild(i).gameObject )
			{
				string strHead = "list_item_";
                // The number is the text after the prefix, so list_item_3 gives 3; a non-numeric
                // suffix makes Convert.ToInt32 throw.
                int nSelectIndex = Convert.ToInt32(go.name.Substring( strHead.Length, go.name.Length - strHead.Length ));
				appLog.LogError(nSelectIndex);
                if (null == GetEventObjtect || SetFuncthiName.Length <= 0)
                    return;
				GetEventObjtect.SendMessage(SetFuncthiName, nSelectIndex, SendMessageOptions.DontRequireReceiver);
				break;
			}
		}
	}

}
