// A small replacement for NGUI's TweenAlpha, written from the project's callers: tweens from from to
// to the alpha of the widget on its object, or of the panel there when it has no widget, or else of
// every widget below it.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;
	UIPanel mPanel;

	public float alpha
	{
		get
		{
			Find();
			if (mWidget != null)
				return mWidget.alpha;
			if (mPanel != null)
				return mPanel.alpha;
			UIWidget child = GetComponentInChildren<UIWidget>();
			return child != null ? child.alpha : 1f;
		}
		set
		{
			Find();
			if (mWidget != null)
			{
				mWidget.alpha = value;
			}
			else if (mPanel != null)
			{
				mPanel.alpha = value;
			}
			else
			{
				foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
					w.alpha = value;
			}
		}
	}

	void Find()
	{
		if (mWidget == null)
			mWidget = GetComponent<UIWidget>();
		if (mWidget == null && mPanel == null)
			mPanel = GetComponent<UIPanel>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from + (to - from) * factor;
	}

	// Fades the object on go from its current alpha to alpha over duration seconds.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
