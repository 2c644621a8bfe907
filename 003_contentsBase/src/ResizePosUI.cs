/*
 * On Start, places this object, or each entry of arrGobTarget, at a local position derived from
 * the base size. z is never changed.
 */
using UnityEngine;

public class ResizePosUI : ResizeBaseUI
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
            DoResizePos(gameObject);
        }
        else
        {
            foreach (GameObject item in arrGobTarget)
            {
                DoResizePos(item);
            }
        }

        EndResize();
    }

    void DoResizePos(GameObject gob)
    {
        Vector3 vPos = gob.transform.localPosition;

        // Each axis is set only when its vPer component is nonzero. Example: base height 720,
        // vPer.y -0.5 and vDelta.y 10 give y -350.
        if (vPer.x != 0.0f)
        {
            vPos.x = m_vRootWidth.x * vPer.x + vDelta.x;
        }
        if (vPer.y != 0.0f)
        {
            vPos.y = m_vRootWidth.y * vPer.y + vDelta.y;
        }

        gob.transform.localPosition = vPos;

    }
}
