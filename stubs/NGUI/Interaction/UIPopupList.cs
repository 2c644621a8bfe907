// A small replacement for NGUI's UIPopupList, written from the project's callers: a drop-down list
// of strings. The selection shows on textLabel, and each change sends functionName (with the
// selected string) to eventReceiver. On Start the list selects its saved selection, or its first
// item, and so sends one message. A tap opens the drop-down list under the popup ("Drop-down List",
// a label for each item: Item0, Item1, ...), where a tap on an item selects it and closes the list.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public UILabel textLabel;
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";

	[SerializeField] string mSelectedItem;

	GameObject mChild;

	public string selection
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value)
				return;
			mSelectedItem = value;
			if (textLabel != null)
				textLabel.text = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mSelectedItem, SendMessageOptions.DontRequireReceiver);
		}
	}

	void Start()
	{
		if (string.IsNullOrEmpty(mSelectedItem))
		{
			if (items.Count > 0)
				selection = items[0];
		}
		else
		{
			string s = mSelectedItem;
			mSelectedItem = null;
			selection = s;
		}
	}

	void OnClick()
	{
		if (mChild != null)
			return;
		mChild = NGUITools.AddChild(gameObject);
		mChild.name = "Drop-down List";
		for (int i = 0; i < items.Count; i++)
		{
			UILabel lbl = NGUITools.AddWidget<UILabel>(mChild);
			lbl.name = "Item" + i;
			lbl.text = items[i];
			NGUITools.AddWidgetCollider(lbl.gameObject);
			UIEventListener listener = UIEventListener.Get(lbl.gameObject);
			listener.parameter = items[i];
			listener.onClick = OnItemClick;
		}
	}

	void OnItemClick(GameObject go)
	{
		selection = (string)UIEventListener.Get(go).parameter;
		NGUITools.Destroy(mChild);
		mChild = null;
	}
}
