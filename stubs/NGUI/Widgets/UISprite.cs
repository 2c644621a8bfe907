// A small replacement for NGUI's UISprite, written from the project's callers: a widget showing one
// sprite of an atlas. It keeps the atlas, sprite name, type and fill; MakePixelPerfect gives a
// simple or filled sprite its size in the atlas. CustomInner is the project's own addition: the
// insets (left, top, right, bottom, in pixels) of an inner rectangle set by hand, used in place
// of the atlas sprite's own border when the sprite is drawn sliced.
using UnityEngine;

public class UISprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
	}

	public enum FillDirection
	{
		Horizontal,
		Vertical,
		Radial90,
		Radial180,
		Radial360,
	}

	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName = "";
	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] float mFillAmount = 1f;

	Vector4 mCustomInner;
	bool mHasCustomInner;
	UIAtlas.Sprite mSprite;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set
		{
			if (mAtlas != value)
			{
				mAtlas = value;
				mSprite = null;
				mChanged = true;
			}
		}
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set
		{
			string s = value ?? "";
			if (mSpriteName != s)
			{
				mSpriteName = s;
				mSprite = null;
				mChanged = true;
			}
		}
	}

	public virtual Type type
	{
		get { return mType; }
		set
		{
			if (mType != value)
			{
				mType = value;
				mChanged = true;
			}
		}
	}

	public FillDirection fillDirection
	{
		get { return mFillDirection; }
		set
		{
			if (mFillDirection != value)
			{
				mFillDirection = value;
				mChanged = true;
			}
		}
	}

	// How much of the sprite is shown when it is filled, from 0 to 1.
	public float fillAmount
	{
		get { return mFillAmount; }
		set
		{
			float v = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (mFillAmount != v)
			{
				mFillAmount = v;
				mChanged = true;
			}
		}
	}

	public Vector4 CustomInner
	{
		get { return mCustomInner; }
		set
		{
			mCustomInner = value;
			mHasCustomInner = true;
			mChanged = true;
		}
	}

	// The sprite's border insets (left, top, right, bottom): the hand-set CustomInner when there is
	// one, otherwise the distance from the atlas sprite's outer rectangle to its inner one.
	internal Vector4 border
	{
		get
		{
			if (mHasCustomInner)
				return mCustomInner;
			UIAtlas.Sprite sp = GetAtlasSprite();
			if (sp == null)
				return Vector4.zero;
			Rect o = sp.outer;
			Rect i = sp.inner;
			return new Vector4(i.xMin - o.xMin, i.yMin - o.yMin,
				(o.xMin + o.width) - (i.xMin + i.width), (o.yMin + o.height) - (i.yMin + i.height));
		}
	}

	public override Material material
	{
		get
		{
			Material m = base.material;
			if (m == null && mAtlas != null)
				m = mAtlas.spriteMaterial;
			return m;
		}
		set { base.material = value; }
	}

	// The atlas entry of the current sprite name, or null when the atlas has no such sprite.
	public UIAtlas.Sprite GetAtlasSprite()
	{
		if (mAtlas == null)
			return null;
		if (mSprite == null || mSprite.name != mSpriteName)
			mSprite = mAtlas.GetSprite(mSpriteName);
		return mSprite;
	}

	// A simple or filled sprite takes the size of its atlas rectangle; a sliced or tiled one keeps
	// its scale, rounded.
	public override void MakePixelPerfect()
	{
		UIAtlas.Sprite sp = GetAtlasSprite();
		if ((mType == Type.Simple || mType == Type.Filled) && sp != null && sp.outer.width > 0f && sp.outer.height > 0f)
		{
			Vector3 scale = cachedTransform.localScale;
			scale.x = Mathf.RoundToInt(sp.outer.width);
			scale.y = Mathf.RoundToInt(sp.outer.height);
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		else
		{
			base.MakePixelPerfect();
		}
	}

	public override void Update()
	{
		if (mChanged)
			GetAtlasSprite();
		base.Update();
	}
}
