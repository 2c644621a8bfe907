/*
 * Relays a UIPopupList selection to eventReceiver as the item's index instead of its text, by
 * sending it functionName.
 */
using UnityEngine;

public class UIPopupListAddon : MonoBehaviour {

	public GameObject eventReceiver;
	public string functionName = "OnSelectionChangeAddon";

	public bool IsExceptStart = true;

	void Awake() {
		UIPopupList PopupList = this.gameObject.GetComponent<UIPopupList>();

		// Points the popup's callback at this object, so OnSelectionChangeAddon receives each
		// selection.
		PopupList.eventReceiver = this.gameObject;
		PopupList.functionName = "OnSelectionChangeAddon";
	}

	private int findIndex (string itemStr, System.Collections.Generic.List<string> items)
	{
		int index = 0;

		foreach (string str in items)
		{
			if (str == itemStr)
			{
				return index;
			}
			index++;
		}

		appLog.LogError( "리스트에서 아이템을 찾을 수 없습니다.");

		// Returned after the error log when no item matches; the first match wins on duplicates.
		return -1;
	}

	private void OnSelectionChangeAddon (string itemStr)
	{
		if (IsExceptStart == true)
		{
			IsExceptStart = false;
			return;
		}

		int index = findIndex(itemStr, this.gameObject.GetComponent<UIPopupList>().items);

		eventReceiver.SendMessage(functionName, index, SendMessageOptions.DontRequireReceiver);
	}
}
