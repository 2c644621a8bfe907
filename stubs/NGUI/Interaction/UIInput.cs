// A small replacement for NGUI's UIInput, written from the project's callers: a text field shown by
// a label (the first label below it unless one is set). Setting text shows it on the label; an
// empty field shows the label's original text as its hint.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars = 0;

	string mText = "";
	string mDefaultText = "";
	bool mInitDone;

	public string text
	{
		get
		{
			Init();
			return mText;
		}
		set
		{
			Init();
			string s = value ?? "";
			if (maxChars > 0 && s.Length > maxChars)
				s = s.Substring(0, maxChars);
			mText = s;
			if (label != null)
				label.text = string.IsNullOrEmpty(s) ? mDefaultText : s;
		}
	}

	void Awake()
	{
		Init();
	}

	void Init()
	{
		if (mInitDone)
			return;
		mInitDone = true;
		if (label == null)
			label = GetComponentInChildren<UILabel>();
		if (label != null)
			mDefaultText = label.text;
	}
}
