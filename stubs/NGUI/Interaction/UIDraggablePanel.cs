// A small replacement for NGUI's UIDraggablePanel, written from the project's callers: a clipped
// panel whose contents are scrolled by dragging. Dragging moves the panel (and its clip range the
// other way) along the axes that scale allows; on release the contents spring back inside the
// clipped area and onDragFinished runs.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public bool restrictWithinPanel = true;
	public bool disableDragIfFits = false;
	public Vector3 scale = Vector3.one;
	public float momentumAmount = 35f;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;
	public OnDragFinished onDragFinished;

	UIPanel mPanel;
	Vector3 mMomentum = Vector3.zero;
	bool mPressed;
	bool mDragged;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
				mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	// The box of the panel's widgets, in the panel's space.
	public Bounds bounds
	{
		get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
	}

	public Vector3 currentMomentum
	{
		get { return mMomentum; }
		set { mMomentum = value; }
	}

	// Whether the contents fit inside the clipped area on the axes the panel scrolls.
	internal bool shouldMove
	{
		get
		{
			if (!disableDragIfFits)
				return true;
			UIPanel p = panel;
			if (p == null)
				return true;
			Bounds b = bounds;
			Vector4 cr = p.clipRange;
			bool moveX = scale.x != 0f && b.size.x > cr.z;
			bool moveY = scale.y != 0f && b.size.y > cr.w;
			return moveX || moveY;
		}
	}

	void Awake()
	{
		mPanel = GetComponent<UIPanel>();
	}

	// Moves the contents by offset (in the panel's parent space).
	internal void MoveRelative(Vector3 offset)
	{
		UIPanel p = panel;
		if (p != null)
			p.MoveRelative(offset);
		else
			transform.localPosition = transform.localPosition + offset;
	}

	// Springs the contents back inside the clipped area; true when they had to move.
	internal bool RestrictWithinBounds(bool instant)
	{
		UIPanel p = panel;
		if (p == null)
			return false;
		Bounds b = bounds;
		Vector3 constraint = p.CalculateConstrainOffset(b.min, b.max);
		if (scale.x == 0f) constraint.x = 0f;
		if (scale.y == 0f) constraint.y = 0f;
		if (constraint.sqrMagnitude <= 0.001f)
			return false;
		if (instant)
		{
			MoveRelative(constraint);
			mMomentum = Vector3.zero;
		}
		else
		{
			SpringPanel.Begin(gameObject, transform.localPosition + constraint, 13f);
		}
		return true;
	}

	// Puts the contents back at their start: their top-left corner at the clipped area's.
	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
		mMomentum = Vector3.zero;
	}

	// Scrolls the contents to a place given as a share of how far they can scroll on each axis:
	// x from 0 (left edges together) to 1 (right edges together), y from 0 (tops together) to 1
	// (bottoms together). Axes the panel does not scroll on are left alone.
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null)
			return;
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null)
			sp.enabled = false;

		Bounds b = bounds;
		Vector2 areaMin;
		Vector2 areaMax;
		p.GetClipArea(out areaMin, out areaMax);
		float spareX = b.size.x - (areaMax.x - areaMin.x);
		float spareY = b.size.y - (areaMax.y - areaMin.y);

		Vector3 offset = Vector3.zero;
		if (scale.x != 0f)
			offset.x = areaMin.x - x * spareX - b.min.x;
		if (scale.y != 0f)
			offset.y = areaMax.y + y * spareY - b.max.y;
		MoveRelative(offset);
	}

	// A press on the contents starts a drag; its release ends it.
	internal void Press(bool pressed)
	{
		if (!enabled || !gameObject.activeInHierarchy)
			return;
		if (pressed)
		{
			mPressed = true;
			mDragged = false;
			mMomentum = Vector3.zero;
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null)
				sp.enabled = false;
			return;
		}

		mPressed = false;
		if (!mDragged)
			return;
		mDragged = false;
		if (restrictWithinPanel)
			RestrictWithinBounds(false);
		if (onDragFinished != null)
			onDragFinished();
	}

	// Drags the contents by delta (in the panel's parent space) along the axes the panel scrolls.
	internal void Drag(Vector2 delta)
	{
		if (!mPressed || !enabled || !gameObject.activeInHierarchy || !shouldMove)
			return;
		Vector3 offset = new Vector3(delta.x * scale.x, delta.y * scale.y, 0f);
		if (offset.sqrMagnitude <= 0f)
			return;
		mDragged = true;
		mMomentum = offset;
		MoveRelative(offset);
	}
}
