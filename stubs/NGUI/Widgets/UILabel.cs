// A small replacement for NGUI's UILabel, written from the project's callers. The label keeps its
// text, font and layout settings; its size is measured plainly: every visible character is half a
// font size wide (a glyph's width) and every line one font size high (plus the font's vertical
// spacing), so a label at scale 20 holding "Hello" is 50 pixels wide. Text wraps at lineWidth
// pixels and stops at maxLineCount lines.
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mMaxLineWidth = 0;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] Vector2 mEffectDistance = new Vector2(1f, 1f);

	string mProcessedText;
	Vector2 mSize;

	public string text
	{
		get { return mText; }
		set
		{
			string s = value ?? "";
			if (mText != s)
			{
				mText = s;
				MarkAsChanged();
			}
		}
	}

	public UIFont font
	{
		get { return mFont; }
		set
		{
			if (mFont != value)
			{
				mFont = value;
				MarkAsChanged();
			}
		}
	}

	// Maximum width of a line in pixels; 0 means no wrapping.
	public int lineWidth
	{
		get { return mMaxLineWidth; }
		set
		{
			if (mMaxLineWidth != value)
			{
				mMaxLineWidth = value;
				MarkAsChanged();
			}
		}
	}

	// Maximum number of lines; 0 means no limit.
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set
		{
			if (mMaxLineCount != value)
			{
				mMaxLineCount = value;
				MarkAsChanged();
			}
		}
	}

	// Whether [RRGGBB] and [-] colour codes are read as codes (and take no room).
	public bool supportEncoding
	{
		get { return mEncoding; }
		set
		{
			if (mEncoding != value)
			{
				mEncoding = value;
				MarkAsChanged();
			}
		}
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; mChanged = true; }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { mEffectColor = value; mChanged = true; }
	}

	public Vector2 effectDistance
	{
		get { return mEffectDistance; }
		set { mEffectDistance = value; mChanged = true; }
	}

	// The text as laid out: wrapped to lineWidth and cut to maxLineCount lines.
	public string processedText
	{
		get
		{
			ProcessText();
			return mProcessedText;
		}
	}

	// Width of the widest line (GlyphWidth a character) and height in lines, in font sizes.
	public override Vector2 relativeSize
	{
		get
		{
			ProcessText();
			return mSize;
		}
	}

	public override void MarkAsChanged()
	{
		base.MarkAsChanged();
		ProcessText();
	}

	// A label's natural scale is its font's size.
	public override void MakePixelPerfect()
	{
		if (mFont != null)
		{
			float size = Mathf.RoundToInt(mFont.size * mFont.pixelSize);
			Vector3 scale = cachedTransform.localScale;
			scale.x = size;
			scale.y = size;
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		else
		{
			base.MakePixelPerfect();
		}
	}

	// The project's labels are given "$KeyString:<key>" text and show it in the current language, from
	// the string table the client has loaded.
	static string Localize(string text)
	{
		if (text.IndexOf("$KeyString:", StringComparison.Ordinal) < 0)
			return text;
		dataCommon.dataMethod method = contentsBase.theManagerBaseData.Instance.Method;
		if (method == null)
			return text;
		return Regex.Replace(text, @"\$KeyString:[\w\-\.]+", m => method.ToLocal(m.Value));
	}

	void ProcessText()
	{
		List<string> lines = new List<string>();
		string source = Localize(mText ?? "");
		string[] paragraphs = source.Replace("\r\n", "\n").Split('\n');
		int maxChars = MaxCharsPerLine();

		foreach (string paragraph in paragraphs)
		{
			if (maxChars <= 0)
				lines.Add(paragraph);
			else
				Wrap(paragraph, maxChars, lines);
		}
		if (mMaxLineCount > 0 && lines.Count > mMaxLineCount)
			lines.RemoveRange(mMaxLineCount, lines.Count - mMaxLineCount);

		int widest = 0;
		foreach (string line in lines)
		{
			int n = VisibleLength(line);
			if (n > widest)
				widest = n;
		}

		mProcessedText = string.Join("\n", lines.ToArray());

		float height = lines.Count;
		if (mFont != null && mFont.size > 0 && lines.Count > 1)
			height += (lines.Count - 1) * (float)mFont.verticalSpacing / mFont.size;
		mSize = new Vector2(widest * UIFont.GlyphWidth, height);

		if (mFont != null)
			mFont.TextLenghtSize = widest * UIFont.GlyphWidth * mFont.size;
	}

	// Characters that fit in lineWidth pixels at the label's current scale.
	int MaxCharsPerLine()
	{
		if (mMaxLineWidth <= 0 || gameObject == null)
			return 0;
		float charWidth = cachedTransform.localScale.x * UIFont.GlyphWidth;
		if (charWidth <= 0f)
			return 0;
		int n = (int)(mMaxLineWidth / charWidth);
		return n < 1 ? 1 : n;
	}

	// Breaks a paragraph into lines of at most maxChars visible characters, at spaces when it can.
	void Wrap(string paragraph, int maxChars, List<string> lines)
	{
		if (VisibleLength(paragraph) <= maxChars)
		{
			lines.Add(paragraph);
			return;
		}

		StringBuilder line = new StringBuilder();
		int lineLength = 0;
		int lastSpace = -1;
		int i = 0;
		while (i < paragraph.Length)
		{
			int codeLength = CodeLength(paragraph, i);
			if (codeLength > 0)
			{
				line.Append(paragraph, i, codeLength);
				i += codeLength;
				continue;
			}

			char ch = paragraph[i];
			if (lineLength == maxChars)
			{
				if (ch == ' ')
				{
					lines.Add(line.ToString());
					line.Length = 0;
					lineLength = 0;
					lastSpace = -1;
					i++;
					continue;
				}
				if (lastSpace > 0)
				{
					string rest = line.ToString(lastSpace + 1, line.Length - lastSpace - 1);
					lines.Add(line.ToString(0, lastSpace));
					line.Length = 0;
					line.Append(rest);
					lineLength = VisibleLength(rest);
				}
				else
				{
					lines.Add(line.ToString());
					line.Length = 0;
					lineLength = 0;
				}
				lastSpace = -1;
			}

			if (ch == ' ')
				lastSpace = line.Length;
			line.Append(ch);
			lineLength++;
			i++;
		}
		lines.Add(line.ToString());
	}

	int VisibleLength(string s)
	{
		int n = 0;
		int i = 0;
		while (i < s.Length)
		{
			int codeLength = CodeLength(s, i);
			if (codeLength > 0)
			{
				i += codeLength;
				continue;
			}
			n++;
			i++;
		}
		return n;
	}

	// Length of the colour code ([RRGGBB] or [-]) starting at i, or 0 when there is none.
	int CodeLength(string s, int i)
	{
		if (!mEncoding || s[i] != '[')
			return 0;
		if (i + 2 < s.Length && s[i + 1] == '-' && s[i + 2] == ']')
			return 3;
		if (i + 7 < s.Length && s[i + 7] == ']')
		{
			for (int k = 1; k <= 6; k++)
			{
				if (!System.Uri.IsHexDigit(s[i + k]))
					return 0;
			}
			return 8;
		}
		return 0;
	}
}
