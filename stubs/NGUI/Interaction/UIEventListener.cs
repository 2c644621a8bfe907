// A small replacement for NGUI's UIEventListener, written from the project's callers: put on an
// object (Get adds it when missing), it turns the OnClick, OnPress and OnHover messages the object
// receives into calls of the delegates set on it, each given the object.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public object parameter;
	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public BoolDelegate onHover;

	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}

	void OnPress(bool isPressed)
	{
		if (onPress != null)
			onPress(gameObject, isPressed);
	}

	void OnHover(bool isOver)
	{
		if (onHover != null)
			onHover(gameObject, isOver);
	}

	// The listener on go, added when go has none.
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
