/*
 * Holds one tutorial highlight area: flags for box, text, arrow and backdrop, the area's centre
 * (vPos) and size (vSzie), the text and arrow placement, and a rectangle derived from centre and
 * size.
 */
using UnityEngine;

internal class TutorialAreaData
{
	public bool bBox;
	public bool bText;
	public bool bBoxOffset;
	public bool bArrow;
	public bool bBack;
	public Vector3 vPos;
	public Vector3 vSzie;
	public Vector4 vScreen;
	public string strText;
	public UIWidget.Pivot arrowDirection;
	public Vector3 vecArrowPosition;
	public int nTextLen;

	public TutorialAreaData()
	{
		this.bBox = true;
		this.bBoxOffset = true;
		this.bText = true;
		this.bArrow = true;
		this.bBack = true;
		this.vPos = Vector3.zero;
		this.vSzie = Vector3.zero;
		this.vScreen = Vector4.zero;
		this.strText = "Text!!!";
		this.arrowDirection = UIWidget.Pivot.Center;
		this.vecArrowPosition = Vector3.zero;
		this.nTextLen = 0;
	}

	/// <summary>
	/// Packs the edges as (left, top, right, bottom). For example, vPos (100, 50) and vSzie (40,
	/// 20) give (80, 60, 120, 40).
	/// </summary>
	public void AreaScreenInit()
	{
		this.vScreen = new Vector4(this.vPos.x - this.vSzie.x / 2f, this.vPos.y + this.vSzie.y / 2f, this.vPos.x + this.vSzie.x / 2f, this.vPos.y - this.vSzie.y / 2f);
	}
}
