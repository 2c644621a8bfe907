using UnityEngine;

/// <summary>
/// TweenAlpha for a whole group: every widget on the object and below it fades together (a
/// group object usually holds no widget of its own). IsStartAlphaZero hides the group from the
/// moment the tween starts, so a fade-in with a delay does not show the group at full alpha while
/// it waits.
/// </summary>
public class TweenAlphaEx : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public bool IsStartAlphaZero = false;

	public float alpha
	{
		get
		{
			UIWidget w = GetComponentInChildren<UIWidget>();
			return (w != null) ? w.alpha : 1f;
		}
		set
		{
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
			{
				w.alpha = value;
			}
		}
	}

	void Start()
	{
		if (IsStartAlphaZero)
		{
			alpha = 0f;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from + (to - from) * factor;
	}

	/// <summary>
	/// The fade-out's end that the popups fading themselves out name as their callback
	/// (FormationPopup, ChangeBacknumberPopup): the faded object goes.
	/// </summary>
	void EndTweenAlphaDestroy()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Fades the group on go from its current alpha to alpha over duration seconds.
	/// </summary>
	public static TweenAlphaEx Begin(GameObject go, float duration, float alpha)
	{
		TweenAlphaEx comp = UITweener.Begin<TweenAlphaEx>(go, duration);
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
