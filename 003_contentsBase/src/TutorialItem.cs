using System;
using UnityEngine;

/// <summary>
/// Builds one tutorial overlay step under gobItem: four dimming panels around a target rectangle,
/// an optional single background with a cut-out, a highlight box, and the arrow, text and star
/// placed by a pivot direction.
/// </summary>
public class TutorialItem : MonoBehaviour
{
	public GameObject gobItem;
	public UILabel lbl_Text;
	public UISprite spr_Arrow;
	public UISprite spr_Star;
	public UISprite spr_Box;
	public UISprite spr_OneBg;
	public GameObject gob_Target;
	public GameObject gob_TargetPos;
	public GameObject[] gobBackArr = new GameObject[4];
	private Vector2[] vSquarePoint = new Vector2[4];

	/// <summary>
	/// Pads x and y by 20, the same padding as the bOffset branch of SetYellowLineBox. For example,
	/// (100, 40) becomes (120, 60).
	/// </summary>
	public Vector3 GetBoxScale(Vector3 vScale)
	{
		Vector3 result = vScale;
		result.x += 20f;
		result.y += 20f;
		return result;
	}

	public void SetYellowLineBox(bool bEnable, Vector3 vPos = default(Vector3), Vector3 vScale = default(Vector3), bool bOffset = true)
	{
		this.spr_Box.gameObject.SetActive(bEnable);
		if (bEnable)
		{
			// The box is always placed at z -10, whatever z the caller passes.
			vPos.z = -10f;
			this.spr_Box.transform.localPosition = vPos;
			if (bOffset)
			{
				vScale.x += 20f;
				vScale.y += 20f;
			}
			else
			{
				// The tighter padding is 7 wide and 9 high, against 20 and 20 with bOffset.
				vScale.x += 7f;
				vScale.y += 9f;
			}
			this.spr_Box.transform.localScale = vScale;
		}
	}

	/// <summary>
	/// Expects all four gobBackArr entries to exist and to carry a UISprite.
	/// </summary>
	public void SetBackAlpha(float fValue)
	{
		for (int i = 0; i < 4; i++)
		{
			this.gobBackArr[i].GetComponent<UISprite>().alpha = fValue;
		}
	}

	public void SetData_Area(bool bActive, bool bOneArea, Vector3 vTargetPos, Vector3 vTargetSize, Vector4 vTargetScreen)
	{
		// Target edges rounded to whole units as (left, top, right, bottom). For example, pos
		// (100, 50) and size (40, 20) give (80, 60, 120, 40).
		Vector4 vector = new Vector4((float)Convert.ToInt32(vTargetPos.x - vTargetSize.x * 0.5f), (float)Convert.ToInt32(vTargetPos.y + vTargetSize.y * 0.5f), (float)Convert.ToInt32(vTargetPos.x + vTargetSize.x * 0.5f), (float)Convert.ToInt32(vTargetPos.y - vTargetSize.y * 0.5f));
		for (int i = 0; i < 4; i++)
		{
			this.gobBackArr[i].SetActive(bActive);
			if (bActive)
			{
				float num = 0f;
				float num2 = 0f;
				float num3 = 0f;
				float num4 = 0f;
				switch (i)
				{
				// vTargetScreen uses the same (left, top, right, bottom) layout. Each panel is
				// anchored at a target corner and sized by its distance to the screen edges.
				case 0:
				{
					num = vector.z;
					num2 = vector.y;
					num3 = Mathf.Abs(vTargetScreen.x - num);
					num4 = Mathf.Abs(vTargetScreen.y - num2);
					// When the screen rectangle's top is exactly 0, panels 0 and 3 get 50 extra
					// height.
					if (vTargetScreen.y == 0f)
					{
						num4 += 50f;
					}
					num4 *= UICamera.currentCamera.orthographicSize;
					break;
				}
				case 1:
				{
					num = vector.x;
					num2 = vector.y;
					num3 = Mathf.Abs(vTargetScreen.x - num);
					num4 = Mathf.Abs(vTargetScreen.w - num2);
					break;
				}
				case 2:
				{
					num = vector.x;
					num2 = vector.w;
					num3 = Mathf.Abs(vTargetScreen.z - num);
					num4 = Mathf.Abs(vTargetScreen.w - num2);
					break;
				}
				case 3:
				{
					num = vector.z;
					num2 = vector.w;
					num3 = Mathf.Abs(vTargetScreen.z - num);
					num4 = Mathf.Abs(vTargetScreen.y - num2);
					if (vTargetScreen.y == 0f)
					{
						num4 += 50f;
					}
					break;
				}
				}
				this.gobBackArr[i].transform.localPosition = new Vector3(num + 0.01f, num2 + 0.01f, 0f);
				this.gobBackArr[i].transform.localScale = new Vector3(num3, num4, 1f);
				// In one-area mode the panels stay active but fully transparent, so spr_OneBg does
				// the dimming alone.
				if (bOneArea)
				{
					Color color = this.gobBackArr[i].GetComponent<UISprite>().color;
					color.a = 0f;
					this.gobBackArr[i].GetComponent<UISprite>().color = color;
				}
			}
		}
		this.spr_OneBg.gameObject.SetActive(bOneArea);
		if (bOneArea)
		{
			Vector3 localPosition = this.spr_OneBg.transform.localPosition;
			localPosition.x = vTargetScreen.x;
			localPosition.y = vTargetScreen.y;
			this.spr_OneBg.transform.localPosition = localPosition;
			this.spr_OneBg.transform.localScale = new Vector3(vTargetScreen.z - vTargetScreen.x, vTargetScreen.y - vTargetScreen.w, 1f);
			// Insets from each screen edge to the target edge, with y signs flipped. For example,
			// screen (-640, 360, 640, -360) and target (80, 60, 120, 40) give (720, 300, 520,
			// 400).
			this.spr_OneBg.CustomInner = new Vector4(vector.x - vTargetScreen.x, -(vector.y - vTargetScreen.y), vTargetScreen.z - vector.z, -(vTargetScreen.w - vector.w));
		}
	}

	public void SetData_Content(UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, string strText, int nLen = 0, bool bArrow = true)
	{
		// Text must be created before the star, because MakeStar positions itself from lbl_Text.
		// Each call adds new widgets under gobItem, and the arrow is not kept in spr_Arrow.
		this.MakeText(false, arrowDirection, vecArrowPosition, -10f, strText, nLen);
		if (bArrow)
		{
			this.MakeArrow(false, arrowDirection, vecArrowPosition);
		}
		this.spr_Star = this.MakeStar(false, arrowDirection, this.lbl_Text);
	}

	public void SetData(UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, string strText, int nLen = 0, bool bArrow = true)
	{
		this.MakeText(false, arrowDirection, vecArrowPosition, -10f, strText, nLen);
		if (bArrow)
		{
			this.MakeArrow(false, arrowDirection, vecArrowPosition);
		}
		this.spr_Star = this.MakeStar(false, arrowDirection, this.lbl_Text);
	}

	/// <summary>
	/// Returns null for Center or when the atlas is missing. bTight picks the small arrow sprite.
	/// </summary>
	private UISprite MakeArrow(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
	{
		if (arrowDirection == UIWidget.Pivot.Center)
		{
			return null;
		}
		UIAtlas uIAtlas = UIDefineInfo.GetUIAtlas("TutorialRenewal");
		if (null == uIAtlas)
		{
			return null;
		}
		UISprite uISprite = NGUITools.AddWidget<UISprite>(this.gobItem);
		uISprite.type = UISprite.Type.Simple;
		uISprite.name = "spr_Arrow";
		uISprite.atlas = uIAtlas;
		uISprite.spriteName = ((!bTight) ? "tutorial_aw_big" : "tutorial_aw_s");
		uISprite.MakePixelPerfect();
		this.SetArrow(ref uISprite, arrowDirection, vecArrowPosition);
		return uISprite;
	}

	private void SetArrow(ref UISprite sprArrow, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
	{
		float num = 0f;
		float num2 = 0f;
		float num3 = 0f;
		float num4 = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
			num = 180f;
			num2 = 290f;
			num3 = 11f;
			num4 = -17f;
			break;
		case UIWidget.Pivot.TopRight:
			num2 = 290f;
			num3 = -11f;
			num4 = -17f;
			break;
		case UIWidget.Pivot.Left:
			num3 = 10f;
			num4 = -18f;
			break;
		case UIWidget.Pivot.Right:
			num = 180f;
			num3 = -12f;
			num4 = -18f;
			break;
		case UIWidget.Pivot.BottomLeft:
			num2 = 110f;
			num3 = 13f;
			num4 = 17f;
			break;
		case UIWidget.Pivot.BottomRight:
			num = 180f;
			num2 = 110f;
			num3 = -12f;
			num4 = 17f;
			break;
		default:
			num = 180f;
			num2 = 290f;
			break;
		}
		// Rotate is relative, so these angles are absolute only on a freshly created sprite. 180
		// on y mirrors the arrow.
		sprArrow.transform.Rotate(new Vector3(0f, num, num2));
		sprArrow.transform.localPosition = new Vector3(vecArrowPosition.x + num3, vecArrowPosition.y + num4, vecArrowPosition.z);
	}

	/// <summary>
	/// Text z is the arrow's z minus 20 plus fTextPosZ, so with -10 it sits 30 below the arrow's z.
	/// </summary>
	public UILabel MakeText(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, float fTextPosZ, string strText, int nLen = 0)
	{
		UIFont uIFont = Resources.Load("DynamicFont/NanumGothicBold_R", typeof(UIFont)) as UIFont;
		if (uIFont == null)
		{
			return null;
		}
		UILabel uILabel = NGUITools.AddWidget<UILabel>(this.gobItem);
		uILabel.name = "lbl_Dsscription";
		uILabel.font = uIFont;
		uILabel.text = string.Empty;
		uILabel.transform.localScale = new Vector3(18f, 18f, 1f);
		this.lbl_Text = uILabel;
		float num = 0f;
		float num2 = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
			num = 52f;
			num2 = -58f;
			break;
		case UIWidget.Pivot.TopRight:
			num = -55f;
			num2 = -56f;
			break;
		case UIWidget.Pivot.Left:
			num = 68f;
			num2 = -39f;
			break;
		case UIWidget.Pivot.Right:
			num = -78f;
			num2 = -41f;
			break;
		case UIWidget.Pivot.BottomLeft:
			num = 50f;
			num2 = 66f;
			break;
		case UIWidget.Pivot.BottomRight:
			num = -58f;
			num2 = 66f;
			break;
		}
		uILabel.transform.localPosition = new Vector3(vecArrowPosition.x + num, vecArrowPosition.y + num2, vecArrowPosition.z + -20f + fTextPosZ);
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			uILabel.pivot = UIWidget.Pivot.TopRight;
			appLog.LogError("a: " + this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x + "b:" + uILabel.transform.localPosition.x);
			// A right-pivot label grows leftwards from x, so wrapping starts once its width
			// exceeds x - 30. For example, x 300 with width 400 gives lineWidth 270, and width 200
			// gives 0, meaning no wrap.
			if (this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x > uILabel.transform.localPosition.x - 30f)
			{
				uILabel.lineWidth = (int)uILabel.transform.localPosition.x - 30;
			}
			else
			{
				uILabel.lineWidth = 0;
			}
			break;
		case UIWidget.Pivot.Center:
			uILabel.pivot = UIWidget.Pivot.Center;
			uILabel.font.verticalSpacing = (int)(uILabel.transform.localScale.y / 2f);
			break;
		default:
			uILabel.pivot = UIWidget.Pivot.TopLeft;
			// The room to the right of the label, less a 30 margin. For example, applied width
			// 1280 and x 400 give 850.
			uILabel.lineWidth = (int)(appConfig.GetAppliedScreen().x - uILabel.transform.localPosition.x) - 30;
			break;
		}
		this.lbl_Text.text = strText;
		// Line width is recomputed after setting the text, because the first pass measured an
		// empty label.
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			if (this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x > uILabel.transform.localPosition.x - 30f)
			{
				uILabel.lineWidth = (int)uILabel.transform.localPosition.x - 30;
			}
			else
			{
				uILabel.lineWidth = 0;
			}
			break;
		case UIWidget.Pivot.Center:
			break;
		default:
			uILabel.lineWidth = (int)(appConfig.GetAppliedScreen().x - uILabel.transform.localPosition.x) - 30;
			break;
		}
		return uILabel;
	}

	public void AddText(string szValue)
	{
		if (this.lbl_Text != null)
		{
			// The newline is localized together with the value as one key. Nothing happens until a
			// label exists.
			this.lbl_Text.text += UIDefineInfo.GetStringLocalizing("\n" + szValue);
		}
	}

	/// <summary>
	/// Half the background scale on the pointing axis. For example, scale (200, 100) with TopLeft
	/// gives (0, -50). Center gives (0, 0).
	/// </summary>
	public Vector2 SetArrowDefaultPositon(Vector3 sprBGScale, UIWidget.Pivot arrowDirection)
	{
		float x = 0f;
		float y = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
			y = -sprBGScale.y / 2f;
			break;
		case UIWidget.Pivot.TopRight:
			y = -sprBGScale.y / 2f;
			break;
		case UIWidget.Pivot.Left:
			x = sprBGScale.x / 2f;
			break;
		case UIWidget.Pivot.Right:
			x = -sprBGScale.x / 2f;
			break;
		case UIWidget.Pivot.BottomLeft:
			y = sprBGScale.y / 2f;
			break;
		case UIWidget.Pivot.BottomRight:
			y = sprBGScale.y / 2f;
			break;
		}
		return new Vector2(x, y);
	}

	private UISprite MakeStar(bool bTight, UIWidget.Pivot arrowDirection, UILabel lblDescription)
	{
		UIAtlas uIAtlas = UIDefineInfo.GetUIAtlas("TutorialRenewal");
		if (null == uIAtlas)
		{
			return null;
		}
		UISprite uISprite = NGUITools.AddWidget<UISprite>(this.gobItem);
		uISprite.type = UISprite.Type.Simple;
		uISprite.name = "spr_Star";
		uISprite.atlas = uIAtlas;
		uISprite.spriteName = "tutorial_star";
		uISprite.MakePixelPerfect();
		float num = 0f;
		float num2 = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
		case UIWidget.Pivot.Left:
		case UIWidget.Pivot.BottomLeft:
			num = -15f;
			num2 = -5f;
			break;
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			num = 15f;
			num2 = -5f;
			break;
		case UIWidget.Pivot.Center:
			// Centered text puts the star half the label width to its left, plus 15. For example,
			// scale 18 times width 10 gives -105.
			num = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x / 2f) - 15f;
			break;
		default:
			num = -15f;
			num2 = -5f;
			break;
		}
		uISprite.transform.localPosition = new Vector3(lblDescription.transform.localPosition.x + num, lblDescription.transform.localPosition.y + num2, lblDescription.transform.localPosition.z);
		return uISprite;
	}
}
