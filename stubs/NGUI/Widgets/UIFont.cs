// A small replacement for NGUI's UIFont, written from the project's callers: a font kept on a
// prefab (loaded with Resources.Load(path, typeof(UIFont))). Nothing is drawn; a character is taken
// to be half a font size wide (GlyphWidth). TextLenghtSize is the project's own addition: the width
// in font pixels of the widest line of the text that a label using this font last measured
// (characters × GlyphWidth × size).
using UnityEngine;

public class UIFont : MonoBehaviour
{
	[SerializeField] int mSize = 16;
	[SerializeField] float mPixelSize = 1f;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] Material mMat;
	[SerializeField] Font mDynamicFont;

	float mTextLength;

	// A character's width in units of the font size.
	internal const float GlyphWidth = 0.5f;

	// Height of a line (and twice the width of a character) in font pixels.
	public int size
	{
		get { return mSize; }
		set { mSize = value; }
	}

	public float pixelSize
	{
		get { return mPixelSize; }
		set { mPixelSize = value; }
	}

	public int verticalSpacing
	{
		get { return mSpacingY; }
		set { mSpacingY = value; }
	}

	public Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	public Font dynamicFont
	{
		get { return mDynamicFont; }
		set { mDynamicFont = value; }
	}

	public float TextLenghtSize
	{
		get { return mTextLength; }
		internal set { mTextLength = value; }
	}
}
