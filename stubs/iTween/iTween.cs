// A small replacement for iTween, written from the project's callers. Each call adds an iTween
// component to the target that, after "delay" seconds, moves the target's position, scale,
// rotation, widget alpha or a plain number from where it is to where the arguments say over "time"
// seconds (default 1) of Time.deltaTime, eased by "easetype" and repeated by "looptype". Keys are
// read without regard to case. Each frame it sends "onupdate" to "onupdatetarget" (a ValueTo with
// the current value); at the end it sends "oncomplete" (with "oncompleteparams" when given) to
// "oncompletetarget" or to the target itself, and removes itself. A tween that starts stops a
// running tween of the same kind on the same object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInOutCubic,
		easeOutExpo,
	}

	public enum LoopType
	{
		none,
		loop,
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate,
		Fade,
		Value,
	}

	Kind mKind;
	Hashtable mArgs;
	float mTime = 1f;
	float mDelay;
	EaseType mEase = EaseType.easeOutExpo;
	LoopType mLoop = LoopType.none;
	bool mIsLocal;
	bool mRunning;
	float mElapsed;

	bool mCaptured;
	bool mHasTo;
	Vector3 mFrom;
	Vector3 mTo;
	Vector3 mRotated;
	float mValueFrom;
	float mValueTo;
	UIWidget[] mWidgets;
	float[] mAlphaFrom;

	// A Hashtable of the arguments given as key, value, key, value...
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		if (args.Length % 2 != 0)
		{
			Debug.LogError("Tween Error: Hash requires an even number of arguments!");
			return null;
		}
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Readies target for tweening with an empty tween.
	public static void Init(GameObject target)
	{
		Launch(target, Kind.Move, Hash("time", 0f, "islocal", true));
	}

	// Moves target to "x", "y", "z" (each axis given; world space unless "islocal").
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	// Scales target to "x", "y", "z" (each axis given).
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	// Sets target's scale at once to "x", "y", "z" (each axis given), then scales it back to the
	// scale it had.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		if (target == null)
			return;
		Hashtable clean = Clean(args);
		Vector3 original = target.transform.localScale;
		target.transform.localScale = Axes(clean, original);
		iTween tween = Launch(target, Kind.Scale, args);
		if (tween != null)
		{
			tween.mTo = original;
			tween.mHasTo = true;
		}
	}

	// Turns target by "x", "y", "z" whole turns (360 degrees each).
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	// Fades the widgets on and below target to "alpha".
	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Fade, args);
	}

	// Runs a number from "from" to "to", sending it with "onupdate" each frame.
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Value, args);
	}

	static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		if (target == null)
			return null;
		iTween tween = target.AddComponent<iTween>();
		tween.Setup(kind, Clean(args));
		return tween;
	}

	static Hashtable Clean(Hashtable args)
	{
		Hashtable clean = new Hashtable();
		if (args == null)
			return clean;
		foreach (DictionaryEntry e in args)
			clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
		return clean;
	}

	void Setup(Kind kind, Hashtable args)
	{
		mKind = kind;
		mArgs = args;
		mTime = args.Contains("time") ? ToFloat(args["time"]) : 1f;
		mDelay = args.Contains("delay") ? ToFloat(args["delay"]) : 0f;
		mIsLocal = args.Contains("islocal") && Convert.ToBoolean(args["islocal"]);
		if (args["easetype"] is EaseType)
			mEase = (EaseType)args["easetype"];
		else if (args["easetype"] is string)
			mEase = (EaseType)Enum.Parse(typeof(EaseType), (string)args["easetype"], true);
		if (args["looptype"] is LoopType)
			mLoop = (LoopType)args["looptype"];
		else if (args["looptype"] is string)
			mLoop = (LoopType)Enum.Parse(typeof(LoopType), (string)args["looptype"], true);
	}

	void Update()
	{
		if (mArgs == null)
			return;
		float delta = Time.deltaTime;

		if (!mRunning)
		{
			mDelay -= delta;
			if (mDelay > 0f)
				return;
			delta = -mDelay;
			mDelay = 0f;
			mRunning = true;
			StopOthers();
			Begin();
		}

		mElapsed += delta;
		float t = mTime > 0f ? mElapsed / mTime : 1f;
		if (t > 1f)
			t = 1f;
		Apply(Ease(t));
		SendUpdate();

		if (t < 1f)
			return;

		if (mLoop == LoopType.loop && mTime > 0f)
		{
			mElapsed -= mTime;
			Begin();
			return;
		}

		Complete();
	}

	// Stops the running tweens of the same kind on this object.
	void StopOthers()
	{
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other != this && other.mRunning && other.mKind == mKind)
			{
				other.mArgs = null;
				Destroy(other);
			}
		}
	}

	// Takes the start and end values when the tween starts; each round of a loop starts from them
	// again (a turn turns again by as much).
	void Begin()
	{
		mRotated = Vector3.zero;
		if (mCaptured)
			return;
		mCaptured = true;

		Transform t = transform;
		switch (mKind)
		{
			case Kind.Move:
				mFrom = mIsLocal ? t.localPosition : t.position;
				if (mArgs["position"] is Vector3)
					mTo = (Vector3)mArgs["position"];
				else
					mTo = Axes(mArgs, mFrom);
				break;
			case Kind.Scale:
				mFrom = t.localScale;
				if (!mHasTo)
					mTo = Axes(mArgs, mFrom);
				break;
			case Kind.Rotate:
				mTo = new Vector3(Axis(mArgs, "x", 0f), Axis(mArgs, "y", 0f), Axis(mArgs, "z", 0f)) * 360f;
				break;
			case Kind.Fade:
				mValueTo = mArgs.Contains("alpha") ? ToFloat(mArgs["alpha"]) : 0f;
				bool children = !mArgs.Contains("includechildren") || Convert.ToBoolean(mArgs["includechildren"]);
				if (children)
				{
					mWidgets = GetComponentsInChildren<UIWidget>(true);
				}
				else
				{
					UIWidget w = GetComponent<UIWidget>();
					mWidgets = w != null ? new UIWidget[] { w } : new UIWidget[0];
				}
				mAlphaFrom = new float[mWidgets.Length];
				for (int i = 0; i < mWidgets.Length; ++i)
					mAlphaFrom[i] = mWidgets[i].alpha;
				break;
			case Kind.Value:
				mValueFrom = mArgs.Contains("from") ? ToFloat(mArgs["from"]) : 0f;
				mValueTo = mArgs.Contains("to") ? ToFloat(mArgs["to"]) : 0f;
				break;
		}
	}

	void Apply(float e)
	{
		Transform t = transform;
		switch (mKind)
		{
			case Kind.Move:
				Vector3 p = mFrom + (mTo - mFrom) * e;
				if (mIsLocal)
					t.localPosition = p;
				else
					t.position = p;
				break;
			case Kind.Scale:
				t.localScale = mFrom + (mTo - mFrom) * e;
				break;
			case Kind.Rotate:
				Vector3 now = mTo * e;
				Vector3 step = now - mRotated;
				mRotated = now;
				t.Rotate(step.x, step.y, step.z);
				break;
			case Kind.Fade:
				for (int i = 0; i < mWidgets.Length; ++i)
				{
					if (mWidgets[i] != null)
						mWidgets[i].alpha = mAlphaFrom[i] + (mValueTo - mAlphaFrom[i]) * e;
				}
				break;
		}
	}

	void SendUpdate()
	{
		string name = mArgs["onupdate"] as string;
		if (string.IsNullOrEmpty(name))
			return;
		GameObject receiver = mArgs["onupdatetarget"] as GameObject;
		if (receiver == null)
			receiver = gameObject;
		object value;
		if (mKind == Kind.Value)
		{
			float t = mTime > 0f ? mElapsed / mTime : 1f;
			if (t > 1f)
				t = 1f;
			value = mValueFrom + (mValueTo - mValueFrom) * Ease(t);
		}
		else
		{
			value = mArgs["onupdateparams"];
		}
		receiver.SendMessage(name, value, SendMessageOptions.DontRequireReceiver);
	}

	void Complete()
	{
		Hashtable args = mArgs;
		mArgs = null;
		Destroy(this);

		string name = args["oncomplete"] as string;
		if (string.IsNullOrEmpty(name))
			return;
		GameObject receiver = args["oncompletetarget"] as GameObject;
		if (receiver == null)
			receiver = gameObject;
		receiver.SendMessage(name, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}

	float Ease(float t)
	{
		switch (mEase)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeInOutCubic:
				if (t < 0.5f)
					return 4f * t * t * t;
				float u = 2f * t - 2f;
				return 0.5f * u * u * u + 1f;
			default:
				return t >= 1f ? 1f : 1f - (float)Math.Pow(2.0, -10.0 * t);
		}
	}

	// start with each of "x", "y", "z" that args holds put in its place.
	static Vector3 Axes(Hashtable args, Vector3 start)
	{
		return new Vector3(Axis(args, "x", start.x), Axis(args, "y", start.y), Axis(args, "z", start.z));
	}

	static float Axis(Hashtable args, string key, float fallback)
	{
		return args.Contains(key) ? ToFloat(args[key]) : fallback;
	}

	static float ToFloat(object value)
	{
		return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
