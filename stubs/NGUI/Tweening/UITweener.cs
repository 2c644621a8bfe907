// A small replacement for NGUI's UITweener, written from the project's callers: the base of the
// tweens. An enabled tween waits delay seconds, then moves its factor from 0 to 1 over duration
// seconds of Time.deltaTime (back from 1 to 0 when played in reverse), shaped by method and by
// animationCurve, and samples its value each frame. Once: it stops at the end and sends
// callWhenFinished (with itself) to eventReceiver. Loop: it starts over. PingPong: it turns back.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut,
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	public float delay = 0f;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	bool mStarted;
	float mDelayLeft;
	float mAmountPerDelta = 1000f;
	float mFactor;
	float mDirection = 1f;

	// Where the tween is, from 0 (from) to 1 (to), before shaping.
	public float tweenFactor
	{
		get { return mFactor; }
	}

	float amountPerDelta
	{
		get
		{
			float a = duration > 0f ? 1f / duration : 1000f;
			return a * mDirection;
		}
	}

	// Runs the tween forward (toward to) or in reverse (toward from) from where it is.
	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	// Puts the tween back at its start (from, or to when playing in reverse), with its delay to
	// wait again, and shows that value.
	public void Reset()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	// Shows the tween's value at factor (0 to 1).
	public void Sample(float factor, bool isFinished)
	{
		float val = factor < 0f ? 0f : (factor > 1f ? 1f : factor);
		val = Shape(val);
		if (animationCurve != null && animationCurve.keys.Length > 0)
			val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public virtual void Update()
	{
		float delta = Time.deltaTime;

		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= delta;
			if (mDelayLeft > 0f)
				return;
			delta = -mDelayLeft;
			mDelayLeft = 0f;
		}

		mFactor += amountPerDelta * delta;

		if (style == Style.Loop)
		{
			if (mFactor > 1f)
				mFactor -= (float)System.Math.Floor(mFactor);
			else if (mFactor < 0f)
				mFactor += 1f + (float)System.Math.Floor(-mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - (float)System.Math.Floor(mFactor));
				mDirection = -mDirection;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= (float)System.Math.Floor(mFactor);
				mDirection = -mDirection;
			}
		}

		if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = mFactor > 1f ? 1f : 0f;
			Sample(mFactor, true);
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Sample(mFactor, false);
		}
	}

	float Shape(float val)
	{
		const float halfPi = (float)(System.Math.PI * 0.5);
		switch (method)
		{
			case Method.EaseIn:
				return 1f - (float)System.Math.Cos(val * halfPi);
			case Method.EaseOut:
				return (float)System.Math.Sin(val * halfPi);
			case Method.EaseInOut:
				return (1f - (float)System.Math.Cos(val * System.Math.PI)) * 0.5f;
			case Method.BounceIn:
				return 1f - Bounce(1f - val);
			case Method.BounceOut:
				return Bounce(val);
			default:
				return val;
		}
	}

	// A ball dropped onto the floor: it lands at 1 and bounces three times, lower each time.
	static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f)
			return k * t * t;
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return k * t * t + 0.984375f;
	}

	// The tween of type T on go (added when missing), set to run once forward over duration seconds.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mDirection = 1f;
		comp.mFactor = 0f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.enabled = true;
		return comp;
	}
}
