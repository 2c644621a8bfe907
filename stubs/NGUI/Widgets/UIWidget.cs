// A small replacement for NGUI's UIWidget, written from the project's callers: the base of every
// drawn element. It keeps colour, alpha, pivot, depth and material; nothing is rendered. A widget's
// size is its transform's scale times relativeSize (one for sprites and textures).
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mDepth = 0;
	[SerializeField] protected Material mMat;

	protected bool mChanged = true;
	private Transform mTrans;

	public Color color
	{
		get { return mColor; }
		set
		{
			mColor = value;
			mChanged = true;
		}
	}

	public float alpha
	{
		get { return mColor.a; }
		set
		{
			Color c = mColor;
			c.a = value;
			color = c;
		}
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				mPivot = value;
				mChanged = true;
			}
		}
	}

	public int depth
	{
		get { return mDepth; }
		set
		{
			if (mDepth != value)
			{
				mDepth = value;
				mChanged = true;
			}
		}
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

	public virtual Material material
	{
		get { return mMat; }
		set
		{
			mMat = value;
			mChanged = true;
		}
	}

	public virtual Texture mainTexture
	{
		get { return material != null ? material.mainTexture : null; }
		set
		{
			if (material != null)
				material.mainTexture = value;
			mChanged = true;
		}
	}

	// The widget's size in units of its transform's scale.
	public virtual Vector2 relativeSize
	{
		get { return new Vector2(1f, 1f); }
	}

	// The widget's rectangle in its own (unscaled) space, placed by the pivot.
	internal void GetLocalRect(out Vector2 min, out Vector2 max)
	{
		Vector2 size = relativeSize;
		float x0;
		float y0;
		switch (mPivot)
		{
			case Pivot.TopLeft:
			case Pivot.Left:
			case Pivot.BottomLeft:
				x0 = 0f;
				break;
			case Pivot.TopRight:
			case Pivot.Right:
			case Pivot.BottomRight:
				x0 = -size.x;
				break;
			default:
				x0 = -size.x * 0.5f;
				break;
		}
		switch (mPivot)
		{
			case Pivot.TopLeft:
			case Pivot.Top:
			case Pivot.TopRight:
				y0 = -size.y;
				break;
			case Pivot.BottomLeft:
			case Pivot.Bottom:
			case Pivot.BottomRight:
				y0 = 0f;
				break;
			default:
				y0 = -size.y * 0.5f;
				break;
		}
		min = new Vector2(x0, y0);
		max = new Vector2(x0 + size.x, y0 + size.y);
	}

	// Marks the widget as changed so that it is processed again.
	public virtual void MarkAsChanged()
	{
		mChanged = true;
	}

	// Rounds the scale to whole pixels; sprites, labels and textures take their natural size.
	public virtual void MakePixelPerfect()
	{
		Transform t = cachedTransform;
		Vector3 scale = t.localScale;
		scale.x = Mathf.RoundToInt(scale.x);
		scale.y = Mathf.RoundToInt(scale.y);
		t.localScale = scale;
	}

	public virtual void Update()
	{
		mChanged = false;
	}
}
