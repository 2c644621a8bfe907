// A small replacement for NGUI's UITexture, written from the project's callers: a widget showing a
// whole texture. MakePixelPerfect gives it the texture's size.
using UnityEngine;

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;

	public override Texture mainTexture
	{
		get
		{
			if (mTexture != null)
				return mTexture;
			Material m = material;
			return m != null ? m.mainTexture : null;
		}
		set
		{
			mTexture = value;
			Material m = material;
			if (m != null)
				m.mainTexture = value;
			mChanged = true;
		}
	}

	public override Material material
	{
		get { return base.material; }
		set
		{
			base.material = value;
			if (value != null && mTexture != null && value.mainTexture == null)
				value.mainTexture = mTexture;
		}
	}

	public override void MakePixelPerfect()
	{
		Texture tex = mainTexture;
		if (tex != null && tex.width > 0 && tex.height > 0)
		{
			Vector3 scale = cachedTransform.localScale;
			scale.x = tex.width;
			scale.y = tex.height;
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		else
		{
			base.MakePixelPerfect();
		}
	}
}
