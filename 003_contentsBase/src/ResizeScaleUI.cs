/*
 * On Start, sizes transforms, BoxColliders or both from the base size, depending on
 * m_eResizeScale. Object targets come from arrGobTarget and collider targets from arrGobColTarget.
 * An empty list means this object. EndResize runs once afterwards in every mode.
 */
using UnityEngine;

public class ResizeScaleUI : ResizeBaseUI
{
    /// <summary>
    /// Basic resizes both transforms and colliders; IsOnlyForObject resizes only transforms;
    /// IsOnlyForCollider resizes only colliders.
    /// </summary>
    public enum eResizeScaleType
    {
        Basic = 0,
        IsOnlyForObject,
        IsOnlyForCollider,
    }

    public eResizeScaleType     m_eResizeScale;
    /// <summary>
    /// Targets for collider sizing, kept apart from arrGobTarget, so one component can scale one
    /// set of objects and size the colliders of another.
    /// </summary>
    public GameObject[]         arrGobColTarget;

    protected override void InitResize()
    {
        base.InitResize();
    }
    void Start()
    {
        InitResize();

        if (m_eResizeScale == eResizeScaleType.IsOnlyForObject || m_eResizeScale == eResizeScaleType.Basic )
        {
            if (arrGobTarget.Length == 0)
            {
                DoResizeScale(gameObject);
            }
            else
            {
                foreach (GameObject item in arrGobTarget)
                {
                    DoResizeScale(item);
                }
            }
        }

        if (m_eResizeScale == eResizeScaleType.IsOnlyForCollider ||  m_eResizeScale == eResizeScaleType.Basic )       // Basic
        {
            if (arrGobColTarget.Length == 0)
            {
                DoResizeScaleCollider(gameObject);
            }
            else
            {
                foreach (GameObject item in arrGobColTarget)
                {
                    DoResizeScaleCollider(item);
                }
            }
        }

        EndResize();
    }

    /// <summary>
    /// Writes the formula result straight into localScale. Example: base width 1280, vPer.x 0.25
    /// and vDelta.x 0 give x scale 320. z keeps its value.
    /// </summary>
    void DoResizeScale(GameObject gob)
    {
        Vector3 vScale = gob.transform.localScale;

        if (vPer.x != 0.0f)
        {
            vScale.x = m_vRootWidth.x * vPer.x + vDelta.x;
        }
        if (vPer.y != 0.0f)
        {
            vScale.y = m_vRootWidth.y * vPer.y + vDelta.y;
        }

        gob.transform.localScale = vScale;

    }
    void DoResizeScaleCollider(GameObject gob)
    {
        BoxCollider pBox = gob.GetComponent<BoxCollider>();
        // Objects without a BoxCollider are skipped without error.
        if (null == pBox)
        {
            return;
        }

        Vector3 vSize = pBox.size;

        if (vPer.x != 0.0f)
        {
            vSize.x = m_vRootWidth.x * vPer.x + vDelta.x;
        }
        if (vPer.y != 0.0f)
        {
            vSize.y = m_vRootWidth.y * vPer.y + vDelta.y;
        }

        pBox.size = vSize;
        // The center sits at half the size with y negated, so the box's top-left corner lies at
        // the local origin. Example: size 200 by 100 gives center (100, -50). z is kept.
        pBox.center = new Vector3(vSize.x / 2.0f, vSize.y / -2.0f, pBox.center.z);


    }
}
