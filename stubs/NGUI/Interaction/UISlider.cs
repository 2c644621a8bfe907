// A small replacement for NGUI's UISlider, written from the project's callers: a bar showing a
// value from 0 to 1. The foreground is scaled to that share of fullSize (or, when it is a filled
// sprite, filled by it), and each change sends functionName (with the value) to eventReceiver. A
// touch dragged along its collider moves it.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public enum Direction
	{
		Horizontal,
		Vertical,
	}

	public Transform foreground;
	public Direction direction = Direction.Horizontal;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";

	[SerializeField] float rawValue = 1f;
	[SerializeField] Vector2 mSize = Vector2.zero;

	bool mInitDone;

	public float sliderValue
	{
		get { return rawValue; }
		set { Set(value); }
	}

	// The foreground's size at a value of 1.
	public Vector2 fullSize
	{
		get { return mSize; }
		set
		{
			mSize = value;
			mInitDone = true;
			UpdateForeground();
		}
	}

	void Start()
	{
		Init();
		UpdateForeground();
	}

	void Init()
	{
		if (mInitDone)
			return;
		mInitDone = true;
		if (foreground != null && mSize.x == 0f && mSize.y == 0f)
			mSize = foreground.localScale;
	}

	void Set(float value)
	{
		float v = value < 0f ? 0f : (value > 1f ? 1f : value);
		if (v == rawValue)
			return;
		rawValue = v;
		UpdateForeground();
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
	}

	// A touch on the slider's collider sets the value where the finger is along it, as NGUI's
	// UpdateDrag does: the stand-in's finger goes down at the slider's own position and moves by
	// OnDrag's screen pixels (a slider without a BoxCollider takes no touch).
	Vector3 mTouch;

	void OnPress(bool pressed)
	{
		if (!pressed)
			return;
		mTouch = transform.position;
		UpdateDrag();
	}

	void OnDrag(Vector2 delta)
	{
		Camera cam = UICamera.currentCamera;
		float unitsPerPixel = 2f * (cam != null ? cam.orthographicSize : 1f) / Screen.height;
		mTouch += new Vector3(delta.x, delta.y, 0f) * unitsPerPixel;
		UpdateDrag();
	}

	void UpdateDrag()
	{
		BoxCollider col = GetComponent<BoxCollider>();
		if (col == null)
			return;
		Vector3 dir = transform.InverseTransformPoint(mTouch) - (col.center - col.size * 0.5f);
		Set(direction == Direction.Horizontal ? dir.x / col.size.x : dir.y / col.size.y);
	}

	void UpdateForeground()
	{
		if (foreground == null)
			return;
		Init();
		UISprite sprite = foreground.GetComponent<UISprite>();
		if (sprite != null && sprite.type == UISprite.Type.Filled)
		{
			sprite.fillAmount = rawValue;
			return;
		}
		Vector3 scale = foreground.localScale;
		if (direction == Direction.Horizontal)
		{
			scale.x = mSize.x * rawValue;
			scale.y = mSize.y;
		}
		else
		{
			scale.x = mSize.x;
			scale.y = mSize.y * rawValue;
		}
		foreground.localScale = scale;
	}
}
