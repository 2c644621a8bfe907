using UnityEngine;

/// <summary>
/// The pentagon that opens out behind a screen (first made for the login screen): it grows from
/// nothing to its own size while it fades in. Reset plays it again from the beginning, as the world
/// tour match screen does each time it is set up.
/// </summary>
public class UIEffectLoginPentagon : UIEffect
{
	public float m_fDuration = 0.5f;

	private Vector3 m_vOriginalScale = Vector3.one;

	protected override void Awake()
	{
		// The size the pentagon has in the screen is the size it grows to.
		m_vOriginalScale = transform.localScale;
		base.Awake();
	}

	protected override void SetEffect()
	{
		// The same two tweens are used again on every replay.
		TweenScale pScale = gameObject.GetComponent<TweenScale>();
		if (null == pScale)
			pScale = gameObject.AddComponent<TweenScale>();
		pScale.from = Vector3.zero;
		pScale.to = m_vOriginalScale;
		pScale.duration = m_fDuration;
		pScale.Reset();
		AddEffect(0f, pScale);

		TweenAlpha pAlpha = gameObject.GetComponent<TweenAlpha>();
		if (null == pAlpha)
			pAlpha = gameObject.AddComponent<TweenAlpha>();
		pAlpha.from = 0f;
		pAlpha.to = 1f;
		pAlpha.duration = m_fDuration;
		pAlpha.Reset();
		AddEffect(0f, pAlpha);
	}

	/// <summary>
	/// Puts the pentagon back at its beginning and plays it again.
	/// </summary>
	public new void Reset()
	{
		OnStartEffect();
	}
}
