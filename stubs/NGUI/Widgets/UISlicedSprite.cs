// A small replacement for NGUI's UISlicedSprite, written from the project's callers: a sprite that
// is always drawn sliced.
using UnityEngine;

public class UISlicedSprite : UISprite
{
	public UISlicedSprite()
	{
		mType = Type.Sliced;
	}

	public override Type type
	{
		get { return Type.Sliced; }
		set { }
	}
}
