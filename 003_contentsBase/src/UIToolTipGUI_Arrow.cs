using UnityEngine;

public partial class UIToolTipGUI : MonoBehaviour
{
    const string m_constrArrowSprite = "tooltip_arrow";

    /// <summary>
    /// Puts the arrow on the side of the bubble that faces the control, matching where
    /// SetPivotPosition moves the bubble: under it for top pivots and Center, over it for bottom
    /// pivots, on its right edge for Left and on its left edge for Right. vPos gets the arrow's
    /// top-left corner in the bubble's space (the bubble's top-left is 0,0).
    /// </summary>
    private void SetStringArrowSprite(UIWidget.Pivot pivot, float fBgWidth, float fBgHeight, ref UISprite arrowSprite, ref Vector3 vPos)
    {
        arrowSprite.spriteName = m_constrArrowSprite;
        arrowSprite.MakePixelPerfect();

        float fArrowWidth = arrowSprite.transform.localScale.x;
        float fArrowHeight = arrowSprite.transform.localScale.y;

        switch (pivot)
        {
            case UIWidget.Pivot.TopLeft:
            case UIWidget.Pivot.Top:
            case UIWidget.Pivot.TopRight:
                arrowSprite.transform.localRotation = Quaternion.identity;
                vPos = new Vector3(20f - fArrowWidth / 2, -(fBgHeight - m_confShadowBGWidth), 0f);
                break;

            case UIWidget.Pivot.Center:
                arrowSprite.transform.localRotation = Quaternion.identity;
                vPos = new Vector3(fBgWidth / 2 - fArrowWidth / 2, -(fBgHeight - m_confShadowBGWidth), 0f);
                break;

            case UIWidget.Pivot.Left:
                arrowSprite.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
                vPos = new Vector3(fBgWidth - m_confShadowBGWidth, -(fBgHeight / 2) - fArrowWidth / 2, 0f);
                break;

            case UIWidget.Pivot.Right:
                arrowSprite.transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
                vPos = new Vector3(0f, -(fBgHeight / 2) + fArrowWidth / 2, 0f);
                break;

            case UIWidget.Pivot.BottomLeft:
            case UIWidget.Pivot.Bottom:
            case UIWidget.Pivot.BottomRight:
                arrowSprite.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                vPos = new Vector3(20f + fArrowWidth / 2, fArrowHeight, 0f);
                break;
        }
    }
}
