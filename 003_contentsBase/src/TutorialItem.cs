/*
 * Builds a tutorial overlay under gobItem: a backdrop that leaves a target rectangle uncovered, a
 * padded yellow frame around the target, and a text label with an optional arrow and a star. The
 * backdrop is either four sprites placed around the target or, in one-area mode, a single sprite
 * whose inner inset marks the target. SetData and SetData_Content run the same steps: text first,
 * then arrow, then star. The star must come after the text because MakeStar places itself from the
 * label that MakeText stores in lbl_Text. Each call adds new widgets under gobItem rather than
 * reusing the previous ones.
 */
using System;
using UnityEngine;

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
	/// <summary>
	/// Backdrop pieces indexed 0 to 3 by SetData_Area. Every entry must carry a UISprite, because
	/// SetBackAlpha and the one-area branch read one from each.
	/// </summary>
	public GameObject[] gobBackArr = new GameObject[4];
	private Vector2[] vSquarePoint = new Vector2[4];

	/// <summary>
	/// Pads x and y by 20 and leaves z unchanged, so (100, 40, 1) becomes (120, 60, 1). This is the
	/// same padding SetYellowLineBox applies when bOffset is true.
	/// </summary>
	public Vector3 GetBoxScale(Vector3 vScale)
	{
		Vector3 result = vScale;
		result.x += 20f;
		result.y += 20f;
		return result;
	}

	/// <summary>
	/// When bEnable is false the box is only hidden, and its position and scale stay untouched.
	/// When enabled, z is forced to -10, and the scale is padded by 20/20 with bOffset or by 7/9
	/// without it.
	/// </summary>
	public void SetYellowLineBox(bool bEnable, Vector3 vPos = default(Vector3), Vector3 vScale = default(Vector3), bool bOffset = true)
	{
		this.spr_Box.gameObject.SetActive(bEnable);
		if (bEnable)
		{
			vPos.z = -10f;
			this.spr_Box.transform.localPosition = vPos;
			if (bOffset)
			{
				vScale.x += 20f;
				vScale.y += 20f;
			}
			else
			{
				vScale.x += 7f;
				vScale.y += 9f;
			}
			this.spr_Box.transform.localScale = vScale;
		}
	}

	/// <summary>
	/// Only the four backdrop pieces are changed; spr_OneBg keeps its alpha.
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
		// Rounds the target's edges to whole units in the same (left, top, right, bottom) layout
		// as vTargetScreen. For example, a position of (100, 50) and a size of (40, 20) give (80,
		// 60, 120, 40).
		Vector4 vTargetEdge = new Vector4(Convert.ToInt32(vTargetPos.x - vTargetSize.x * 0.5f), Convert.ToInt32(vTargetPos.y + vTargetSize.y * 0.5f), Convert.ToInt32(vTargetPos.x + vTargetSize.x * 0.5f), Convert.ToInt32(vTargetPos.y - vTargetSize.y * 0.5f));
		for (int i = 0; i < 4; i++)
		{
			this.gobBackArr[i].SetActive(bActive);
			if (bActive)
			{
				float fPosX = 0f;
				float fPosY = 0f;
				float fWidth = 0f;
				float fHeight = 0f;
				// Each piece starts at one corner of the target and stretches to a bound of
				// vTargetScreen. Piece 0 starts at the top-right corner and reaches the left and
				// top bounds. Piece 1 starts at the top-left corner and reaches the left and
				// bottom bounds. Piece 2 starts at the bottom-left corner and reaches the right
				// and bottom bounds. Piece 3 starts at the bottom-right corner and reaches the
				// right and top bounds.
				switch (i)
				{
				case 0:
				{
					fPosX = vTargetEdge.z;
					fPosY = vTargetEdge.y;
					fWidth = Mathf.Abs(vTargetScreen.x - fPosX);
					fHeight = Mathf.Abs(vTargetScreen.y - fPosY);
					// When the top bound is 0, pieces 0 and 3 get 50 extra units of height.
					if (vTargetScreen.y == 0f)
					{
						fHeight += 50f;
					}
					// Only piece 0's height is scaled by the current UI camera's orthographicSize,
					// so a current camera must exist whenever bActive is true.
					fHeight *= UICamera.currentCamera.orthographicSize;
					break;
				}
				case 1:
				{
					fPosX = vTargetEdge.x;
					fPosY = vTargetEdge.y;
					fWidth = Mathf.Abs(vTargetScreen.x - fPosX);
					fHeight = Mathf.Abs(vTargetScreen.w - fPosY);
					break;
				}
				case 2:
				{
					fPosX = vTargetEdge.x;
					fPosY = vTargetEdge.w;
					fWidth = Mathf.Abs(vTargetScreen.z - fPosX);
					fHeight = Mathf.Abs(vTargetScreen.w - fPosY);
					break;
				}
				case 3:
				{
					fPosX = vTargetEdge.z;
					fPosY = vTargetEdge.w;
					fWidth = Mathf.Abs(vTargetScreen.z - fPosX);
					fHeight = Mathf.Abs(vTargetScreen.y - fPosY);
					if (vTargetScreen.y == 0f)
					{
						fHeight += 50f;
					}
					break;
				}
				}
				this.gobBackArr[i].transform.localPosition = new Vector3(fPosX + 0.01f, fPosY + 0.01f, 0f);
				this.gobBackArr[i].transform.localScale = new Vector3(fWidth, fHeight, 1f);
				// In one-area mode the four pieces stay active but are made fully transparent,
				// which leaves spr_OneBg to draw the backdrop.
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
			// Places the sprite at the rectangle's top-left corner and sizes it to the whole
			// rectangle. CustomInner holds the target's inset from the left, top, right and bottom
			// bounds. For example, a screen of (0, 100, 200, 0) and edges of (80, 60, 120, 40)
			// give a scale of (200, 100) and an inset of (80, 40, 80, 40).
			Vector3 localPosition = this.spr_OneBg.transform.localPosition;
			localPosition.x = vTargetScreen.x;
			localPosition.y = vTargetScreen.y;
			this.spr_OneBg.transform.localPosition = localPosition;
			this.spr_OneBg.transform.localScale = new Vector3(vTargetScreen.z - vTargetScreen.x, vTargetScreen.y - vTargetScreen.w, 1f);
			this.spr_OneBg.CustomInner = new Vector4(vTargetEdge.x - vTargetScreen.x, -(vTargetEdge.y - vTargetScreen.y), vTargetScreen.z - vTargetEdge.z, -(vTargetScreen.w - vTargetEdge.w));
		}
	}

	public void SetData_Content(UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, string strText, int nLen = 0, bool bArrow = true)
	{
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
	/// Returns null without adding anything when the direction is Center or the atlas is missing.
	/// bTight would pick the small sprite, but both callers pass false.
	/// </summary>
	private UISprite MakeArrow(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
	{
		if (arrowDirection == UIWidget.Pivot.Center)
		{
			return null;
		}
		UIAtlas atlasTutorial = UIDefineInfo.GetUIAtlas("TutorialRenewal");
		if (null == atlasTutorial)
		{
			return null;
		}
		UISprite sprArrow = NGUITools.AddWidget<UISprite>(this.gobItem);
		sprArrow.type = UISprite.Type.Simple;
		sprArrow.name = "spr_Arrow";
		sprArrow.atlas = atlasTutorial;
		sprArrow.spriteName = ((!bTight) ? "tutorial_aw_big" : "tutorial_aw_s");
		sprArrow.MakePixelPerfect();
		this.SetArrow(ref sprArrow, arrowDirection, vecArrowPosition);
		return sprArrow;
	}

	/// <summary>
	/// Rotate adds to the sprite's current rotation. Top, Bottom and Center fall to the default
	/// branch, which rotates the arrow but adds no offset; Center never arrives here from
	/// MakeArrow.
	/// </summary>
	private void SetArrow(ref UISprite sprArrow, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition)
	{
		float fRotY = 0f;
		float fRotZ = 0f;
		float fOffsetX = 0f;
		float fOffsetY = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
			fRotY = 180f;
			fRotZ = 290f;
			fOffsetX = 11f;
			fOffsetY = -17f;
			break;
		case UIWidget.Pivot.TopRight:
			fRotZ = 290f;
			fOffsetX = -11f;
			fOffsetY = -17f;
			break;
		case UIWidget.Pivot.Left:
			fOffsetX = 10f;
			fOffsetY = -18f;
			break;
		case UIWidget.Pivot.Right:
			fRotY = 180f;
			fOffsetX = -12f;
			fOffsetY = -18f;
			break;
		case UIWidget.Pivot.BottomLeft:
			fRotZ = 110f;
			fOffsetX = 13f;
			fOffsetY = 17f;
			break;
		case UIWidget.Pivot.BottomRight:
			fRotY = 180f;
			fRotZ = 110f;
			fOffsetX = -12f;
			fOffsetY = 17f;
			break;
		default:
			fRotY = 180f;
			fRotZ = 290f;
			break;
		}
		sprArrow.transform.Rotate(new Vector3(0f, fRotY, fRotZ));
		sprArrow.transform.localPosition = new Vector3(vecArrowPosition.x + fOffsetX, vecArrowPosition.y + fOffsetY, vecArrowPosition.z);
	}

	public UILabel MakeText(bool bTight, UIWidget.Pivot arrowDirection, Vector3 vecArrowPosition, float fTextPosZ, string strText, int nLen = 0)
	{
		// If the font asset is missing, returns null before creating anything and leaves lbl_Text
		// unchanged.
		UIFont fontDynamic = Resources.Load("DynamicFont/NanumGothicBold_R", typeof(UIFont)) as UIFont;
		if (fontDynamic == null)
		{
			return null;
		}
		UILabel lblDescription = NGUITools.AddWidget<UILabel>(this.gobItem);
		lblDescription.name = "lbl_Dsscription";
		lblDescription.font = fontDynamic;
		lblDescription.text = string.Empty;
		lblDescription.transform.localScale = new Vector3(18f, 18f, 1f);
		this.lbl_Text = lblDescription;
		float fOffsetX = 0f;
		float fOffsetY = 0f;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
			fOffsetX = 52f;
			fOffsetY = -58f;
			break;
		case UIWidget.Pivot.TopRight:
			fOffsetX = -55f;
			fOffsetY = -56f;
			break;
		case UIWidget.Pivot.Left:
			fOffsetX = 68f;
			fOffsetY = -39f;
			break;
		case UIWidget.Pivot.Right:
			fOffsetX = -78f;
			fOffsetY = -41f;
			break;
		case UIWidget.Pivot.BottomLeft:
			fOffsetX = 50f;
			fOffsetY = 66f;
			break;
		case UIWidget.Pivot.BottomRight:
			fOffsetX = -58f;
			fOffsetY = 66f;
			break;
		}
		// The label sits 20 units plus fTextPosZ further along z than the arrow point, so the
		// callers' -10 gives z minus 30. Top, Bottom and Center get no x or y offset.
		lblDescription.transform.localPosition = new Vector3(vecArrowPosition.x + fOffsetX, vecArrowPosition.y + fOffsetY, vecArrowPosition.z + -20f + fTextPosZ);
		// The line width is set both before and after the text is assigned, because relativeSize
		// depends on the text and is measured on an empty string in the first pass. On right-side
		// directions, if the rendered width exceeds x minus 30, the wrap width becomes x minus 30;
		// otherwise it is 0. For example, with x = 300 and a width of 350, the wrap width is 270.
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			lblDescription.pivot = UIWidget.Pivot.TopRight;
			appLog.LogError("a: " + this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x + "b:" + lblDescription.transform.localPosition.x);
			if (this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x > lblDescription.transform.localPosition.x - 30f)
			{
				lblDescription.lineWidth = (int)lblDescription.transform.localPosition.x - 30;
			}
			else
			{
				lblDescription.lineWidth = 0;
			}
			break;
		case UIWidget.Pivot.Center:
			lblDescription.pivot = UIWidget.Pivot.Center;
			// This changes verticalSpacing on the loaded font asset itself, so other labels using
			// that font see the change too. With a scale of 18 the spacing becomes 9.
			lblDescription.font.verticalSpacing = (int)(lblDescription.transform.localScale.y / 2f);
			break;
		default:
			lblDescription.pivot = UIWidget.Pivot.TopLeft;
			// On left-side directions the text wraps at the applied screen width minus x minus 30.
			// For example, a width of 960 with x = 200 gives 730.
			lblDescription.lineWidth = (int)(appConfig.GetAppliedScreen().x - lblDescription.transform.localPosition.x) - 30;
			break;
		}
		this.lbl_Text.text = strText;
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			if (this.lbl_Text.transform.localScale.x * this.lbl_Text.relativeSize.x > lblDescription.transform.localPosition.x - 30f)
			{
				lblDescription.lineWidth = (int)lblDescription.transform.localPosition.x - 30;
			}
			else
			{
				lblDescription.lineWidth = 0;
			}
			break;
		case UIWidget.Pivot.Center:
			break;
		default:
			lblDescription.lineWidth = (int)(appConfig.GetAppliedScreen().x - lblDescription.transform.localPosition.x) - 30;
			break;
		}
		return lblDescription;
	}

	/// <summary>
	/// Prefixes a newline and passes the whole string through the localizing lookup before
	/// appending it. Nothing happens when no label has been made.
	/// </summary>
	public void AddText(string szValue)
	{
		if (this.lbl_Text != null)
		{
			this.lbl_Text.text += UIDefineInfo.GetStringLocalizing("\n" + szValue);
		}
	}

	/// <summary>
	/// Only computes and returns an offset; nothing is moved. For a scale of (200, 100), TopLeft
	/// and TopRight give (0, -50), Left gives (100, 0), Right gives (-100, 0), and BottomLeft and
	/// BottomRight give (0, 50). Any other direction gives (0, 0).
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
		UIAtlas atlasTutorial = UIDefineInfo.GetUIAtlas("TutorialRenewal");
		if (null == atlasTutorial)
		{
			return null;
		}
		UISprite sprStar = NGUITools.AddWidget<UISprite>(this.gobItem);
		sprStar.type = UISprite.Type.Simple;
		sprStar.name = "spr_Star";
		sprStar.atlas = atlasTutorial;
		sprStar.spriteName = "tutorial_star";
		sprStar.MakePixelPerfect();
		float fOffsetX = 0f;
		float fOffsetY = 0f;
		// The star goes 15 units beyond the label's near side and 5 units down. For Center it sits
		// half the rendered label width plus 15 to the left, at the label's height; for example, a
		// width of 180 gives -105. It always shares the label's z.
		switch (arrowDirection)
		{
		case UIWidget.Pivot.TopLeft:
		case UIWidget.Pivot.Left:
		case UIWidget.Pivot.BottomLeft:
			fOffsetX = -15f;
			fOffsetY = -5f;
			break;
		case UIWidget.Pivot.TopRight:
		case UIWidget.Pivot.Right:
		case UIWidget.Pivot.BottomRight:
			fOffsetX = 15f;
			fOffsetY = -5f;
			break;
		case UIWidget.Pivot.Center:
			fOffsetX = -(lblDescription.transform.localScale.x * lblDescription.relativeSize.x / 2f) - 15f;
			break;
		default:
			fOffsetX = -15f;
			fOffsetY = -5f;
			break;
		}
		sprStar.transform.localPosition = new Vector3(lblDescription.transform.localPosition.x + fOffsetX, lblDescription.transform.localPosition.y + fOffsetY, lblDescription.transform.localPosition.z);
		return sprStar;
	}
}
