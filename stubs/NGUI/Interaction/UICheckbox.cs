// A small replacement for NGUI's UICheckbox, written from the project's callers: a checkbox that a
// tap toggles. The check sprite shows while checked. Checkboxes sharing a radioButtonRoot form a
// group in which checking one unchecks the others; such a group can be left with none checked
// only when optionCanBeNone. Each change sends functionName (with the new state) to eventReceiver,
// or to the checkbox's own object when there is no receiver.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public UISprite checkSprite;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked = true;
	bool mStarted;

	public bool isChecked
	{
		get { return mStarted ? mChecked : startsChecked; }
		set
		{
			if (!mStarted)
				startsChecked = value;
			else if (radioButtonRoot == null || value || optionCanBeNone)
				Set(value);
		}
	}

	void Start()
	{
		mChecked = !startsChecked;
		mStarted = true;
		Set(startsChecked);
	}

	void OnClick()
	{
		if (enabled)
			isChecked = !isChecked;
	}

	protected void Set(bool state)
	{
		if (!mStarted)
		{
			startsChecked = state;
			return;
		}
		if (mChecked == state)
			return;

		if (radioButtonRoot != null && state)
		{
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
			{
				if (cb != this && cb.radioButtonRoot == radioButtonRoot)
					cb.Set(false);
			}
		}

		mChecked = state;
		if (checkSprite != null)
			checkSprite.alpha = state ? 1f : 0f;

		GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
		if (!string.IsNullOrEmpty(functionName))
			receiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}
