// A small replacement for NGUI's UIButton, written from the project's callers: a button that tints
// the widget on tweenTarget (its own object by default): its normal colour, a pressed colour while
// held, and disabledColor when switched off. The colour changes by a short TweenColor unless asked
// to change at once.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color pressed = Color.gray;
	public Color disabledColor = Color.gray;
	public float duration = 0.2f;

	Color mDefaultColor = Color.white;
	bool mInitDone;

	// Whether the button takes touches (its collider is on).
	bool isEnabled
	{
		get
		{
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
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
		if (tweenTarget == null)
			tweenTarget = gameObject;
		UIWidget widget = tweenTarget.GetComponent<UIWidget>();
		if (widget != null)
			mDefaultColor = widget.color;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled || !isEnabled)
			return;
		Init();
		SetColor(isPressed ? pressed : mDefaultColor, false);
	}

	// Shows the button's enabled (normal) or disabled colour, at once when immediate.
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		Init();
		SetColor(shouldBeEnabled ? mDefaultColor : disabledColor, immediate);
	}

	void SetColor(Color c, bool immediate)
	{
		if (tweenTarget == null)
			return;
		if (immediate)
		{
			TweenColor tc = tweenTarget.GetComponent<TweenColor>();
			if (tc != null)
				tc.enabled = false;
			UIWidget widget = tweenTarget.GetComponent<UIWidget>();
			if (widget != null)
				widget.color = c;
		}
		else
		{
			TweenColor.Begin(tweenTarget, duration, c);
		}
	}
}
