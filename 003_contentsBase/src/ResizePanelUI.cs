/*
 * On Start, sizes a UIPanel's clip region from the base size, on this object or on each entry of
 * arrGobTarget. Each axis is skipped when its vPer component is zero.
 */
using UnityEngine;

public class ResizePanelUI : ResizeBaseUI
{
    protected override void InitResize()
    {
        base.InitResize();
    }
    void Start()
    {
        InitResize();

        if (arrGobTarget.Length == 0)
        {
            DoResizePanel(gameObject);
        }
        else
        {
            foreach (GameObject item in arrGobTarget)
            {
                DoResizePanel(item);
            }
        }

        EndResize();
    }

    void DoResizePanel(GameObject gob)
    {
        UIPanel pPanel = gob.GetComponent<UIPanel>();

        Vector4 vClipRange = pPanel.clipRange;

        if (vPer.x != 0.0f)
        {
            // clipRange z and w hold the size, and x and y hold the center. Putting the center at
            // half the size anchors the clip area's left edge at the panel origin. Example: width
            // 800, vPer.x 1 and vDelta.x 0 give z 800 and x 400.
            vClipRange.z = m_vRootWidth.x * vPer.x + vDelta.x;
            vClipRange.x = vClipRange.z / 2.0f;
        }
        if (vPer.y != 0.0f)
        {
            vClipRange.w = m_vRootWidth.y * vPer.y + vDelta.y;
            // The negative half-height puts the top edge at the origin, so the area extends
            // downward.
            vClipRange.y = vClipRange.w / -2.0f;
            pPanel.clipRange = vClipRange;
        }
        // clipRange is copied out as a Vector4 value, so the edited copy must be assigned back to
        // take effect.
        pPanel.clipRange = vClipRange;
    }
}
