// A small replacement for NGUI's UIPanel, written from the project's callers: the owner of the
// widgets below it. It keeps its alpha and its clipping; clipRange is (centre x, centre y, width,
// height) in the panel's own space. Scrolling moves the panel's transform one way and its clip
// range the other, so that the clipped area stays where it is on screen.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = Vector4.zero;
	[SerializeField] Vector2 mClipSoftness = new Vector2(40f, 40f);
	[SerializeField] float mAlpha = 1f;

	Transform mTrans;

	public UIDrawCall.Clipping clipping
	{
		get { return mClipping; }
		set { mClipping = value; }
	}

	public Vector4 clipRange
	{
		get { return mClipRange; }
		set { mClipRange = value; }
	}

	public Vector2 clipSoftness
	{
		get { return mClipSoftness; }
		set { mClipSoftness = value; }
	}

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}

	public Transform cachedTransform
	{
		get
		{
			if (mTrans == null)
				mTrans = transform;
			return mTrans;
		}
	}

	// Marks every widget below the panel as changed.
	public void Refresh()
	{
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
			w.MarkAsChanged();
	}

	// The offset that brings a box (min, max in the panel's space) to fit the clipped area: a box
	// smaller than the area is moved inside it, a larger one is moved until it covers it. Zero when
	// the panel does not clip.
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		if (mClipping == UIDrawCall.Clipping.None)
			return Vector3.zero;

		Vector2 areaMin;
		Vector2 areaMax;
		GetClipArea(out areaMin, out areaMax);
		float x = ConstrainAxis(min.x, max.x, areaMin.x, areaMax.x);
		float y = ConstrainAxis(min.y, max.y, areaMin.y, areaMax.y);
		return new Vector3(x, y, 0f);
	}

	// The clipped area in the panel's space (a soft edge does not count as inside).
	internal void GetClipArea(out Vector2 min, out Vector2 max)
	{
		float halfX = mClipRange.z * 0.5f;
		float halfY = mClipRange.w * 0.5f;
		if (mClipping == UIDrawCall.Clipping.SoftClip)
		{
			halfX -= mClipSoftness.x;
			halfY -= mClipSoftness.y;
			if (halfX < 0f) halfX = 0f;
			if (halfY < 0f) halfY = 0f;
		}
		min = new Vector2(mClipRange.x - halfX, mClipRange.y - halfY);
		max = new Vector2(mClipRange.x + halfX, mClipRange.y + halfY);
	}

	static float ConstrainAxis(float min, float max, float areaMin, float areaMax)
	{
		if (max - min <= areaMax - areaMin)
		{
			// Smaller than the area: keep it inside.
			if (min < areaMin)
				return areaMin - min;
			if (max > areaMax)
				return areaMax - max;
			return 0f;
		}
		// Larger than the area: it must cover the area.
		if (min > areaMin)
			return areaMin - min;
		if (max < areaMax)
			return areaMax - max;
		return 0f;
	}

	// Moves the panel by offset (in its parent's space) and its clip range back by as much, which
	// scrolls the contents within the clipped area.
	internal void MoveRelative(Vector3 offset)
	{
		Transform t = cachedTransform;
		t.localPosition = t.localPosition + offset;
		Vector3 scale = t.localScale;
		Vector4 cr = mClipRange;
		cr.x -= scale.x != 0f ? offset.x / scale.x : offset.x;
		cr.y -= scale.y != 0f ? offset.y / scale.y : offset.y;
		mClipRange = cr;
	}
}
