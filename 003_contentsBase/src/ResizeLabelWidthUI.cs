/*
 * On Start, sets a UILabel's lineWidth from the base width, on this object when arrGobTarget is
 * empty or on each listed target otherwise.
 */
using UnityEngine;

public class ResizeLabelWidthUI : ResizeBaseUI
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
            DoResizLabelWidth(gameObject);
        }
        else
        {
            foreach (GameObject item in arrGobTarget)
            {
                DoResizLabelWidth(item);
            }
        }

        EndResize();
    }

    void DoResizLabelWidth(GameObject gob)
    {
        UILabel pPanel = gob.GetComponent<UILabel>();

        // A zero vPer.x leaves the label width as it was.
        if (vPer.x != 0.0f)
        {
            // Example: base width 1280, vPer.x 0.5 and vDelta.x -20 give 620; fractions are
            // truncated by the int cast.
            pPanel.lineWidth = (int)(m_vRootWidth.x * vPer.x + vDelta.x);
        }

    }
}
