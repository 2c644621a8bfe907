// A small replacement for NGUI's UICamera, written from the project's callers: the component on the
// camera that draws the screens and turns touches into messages. Nothing is drawn and there is no
// raycast: the player host touches an object with Click, which sends it OnPress(true), OnSelect
// (and OnSelect(false) to the object selected before), OnPress(false) and OnClick, as a finger
// tapping it would; and drags one with Press (OnPress(true)), Drag (OnDrag to the pressed object
// as the finger moves) and Release (OnDrop(pressed) to the object under the finger, then
// OnPress(false) to the pressed one).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	static readonly List<UICamera> mList = new List<UICamera>();

	static GameObject mPressed;
	static GameObject mSelected;

	// The UICamera handling the touch being sent, or null between touches.
	public static UICamera current;

	// The object the last tap selected.
	public static GameObject selectedObject
	{
		get { return mSelected; }
	}

	// The camera of the UICamera handling touches (the first one in the scene when none is).
	public static Camera currentCamera
	{
		get
		{
			UICamera cam = current != null ? current : FindActive();
			return cam != null ? cam.cachedCamera : null;
		}
	}

	internal Camera cachedCamera
	{
		get { return GetComponent<Camera>(); }
	}

	void Awake()
	{
		if (!mList.Contains(this))
			mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
		if (current == this)
			current = null;
	}

	// A touch highlights the object held down under it.
	public static bool IsHighlighted(GameObject go)
	{
		return go != null && mPressed == go;
	}

	// Taps go: true when the tap reached it, false when it is gone, inactive, or its collider is
	// switched off (a touch passes through such an object).
	public static bool Click(GameObject go)
	{
		if (!CanTouch(go))
			return false;

		current = FindActive();
		try
		{
			mPressed = go;
			go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			if (mSelected != go)
			{
				if (mSelected != null)
					mSelected.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
				mSelected = go;
				if (go != null)
					go.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
			}
			mPressed = null;
			if (go != null)
				go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			if (go != null)
				go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			mPressed = null;
			current = null;
		}
		return true;
	}

	// A touch reaches an object that is there, active, and whose collider (if any) is switched on.
	public static bool CanTouch(GameObject go)
	{
		if (go == null || !go.activeInHierarchy)
			return false;
		Collider col = go.GetComponent<Collider>();
		return col == null || col.enabled;
	}

	// A finger put down on go (false, and nothing sent, when it can't be touched); it stays
	// pressed until Release.
	public static bool Press(GameObject go)
	{
		if (!CanTouch(go))
			return false;
		mPressed = go;
		Send(go, "OnPress", true);
		return true;
	}

	// The pressed finger moves by delta, in screen pixels.
	public static void Drag(Vector2 delta)
	{
		if (mPressed != null)
			Send(mPressed, "OnDrag", delta);
	}

	// The pressed finger is lifted over the object (null: over nothing): another object gets
	// OnDrop with the pressed one, which then gets OnPress(false).
	public static void Release(GameObject over)
	{
		GameObject pressed = mPressed;
		if (pressed == null)
			return;
		if (over != null && over != pressed)
			Send(over, "OnDrop", pressed);
		mPressed = null;
		Send(pressed, "OnPress", false);
	}

	static void Send(GameObject go, string message, object value)
	{
		current = FindActive();
		try
		{
			go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			current = null;
		}
	}

	static UICamera FindActive()
	{
		foreach (UICamera cam in mList)
		{
			if (cam != null && cam.enabled && cam.gameObject.activeInHierarchy)
				return cam;
		}
		if (mList.Count == 0)
			return CreateDefault();
		return null;
	}

	// A scene without a UI camera gets one under root_UI (or at the top), with the orthographic
	// size of 1 that the screens' layout code expects.
	static UICamera CreateDefault()
	{
		GameObject go = new GameObject("Camera");
		GameObject root = GameObject.Find("root_UI");
		if (root != null)
		{
			go.transform.parent = root.transform;
			go.layer = root.layer;
		}
		Camera cam = go.AddComponent<Camera>();
		cam.orthographicSize = 1f;
		return go.AddComponent<UICamera>();
	}
}
