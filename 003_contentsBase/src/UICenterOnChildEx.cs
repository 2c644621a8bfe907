using UnityEngine;


/// <summary>
/// Snaps the parent draggable panel so that the child of this object nearest the panel centre ends
/// up centred, then scales that child on.
/// </summary>
public class UICenterOnChildEx : MonoBehaviour
{
	/// <summary>
	/// Callback that will be triggered when the centering operation completes.
	/// </summary>
    public SpringPanel.OnFinished onFinished;
	
	private UIDraggablePanel mDrag;
	public GameObject centeredObject;
    public GameObject selectObject;
    public float springStrength = 8f;	// Spring strength when the scroll view snaps into place
	
	void OnEnable() { Recenter(); }

	void OnDragFinished ()
	{
		if (enabled) Recenter();
	}

	/// <summary>
	/// Scales the centred child on; assumes every child carries a PageListItem.
	/// </summary>
	protected virtual void OnCentered(GameObject goCentered)
	{
		goCentered.GetComponent<PageListItem>().ScaleOnOff(true);
	}

	public void Recenter()
	{
		// The panel is looked up once. Its drag-finished callbacks, and those of both scrollbars,
		// are overwritten so that every drag ends in a recenter.
		if (mDrag == null)
		{
			mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);

			if (mDrag == null)
			{
				appLog.LogWarning(GetType() + " requires " + typeof(UIDraggablePanel) + " on a parent object in order to work", this);
				enabled = false;
				return;
			}
			else
			{
				mDrag.onDragFinished = OnDragFinished;
				if (mDrag.horizontalScrollBar != null)
					mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;
				if (mDrag.verticalScrollBar != null)
					mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
			}
		}

		if (mDrag.panel == null) return;

		// Calculate the panel's center in world coordinates
        Vector4 range = mDrag.panel.clipRange;
        Transform t = mDrag.panel.cachedTransform;
        Vector3 pc = t.localPosition;
        pc.x += range.x;
        pc.y += range.y;
        pc = t.parent.TransformPoint(pc);

		// Offset this value by the momentum
		Vector3 offset = pc - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		mDrag.currentMomentum = Vector3.zero;

		float min = float.MaxValue;
		Transform closest = null;
		Transform trans = transform;
		
		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform child = trans.GetChild(i);
			float sqrDist = Vector3.SqrMagnitude(child.position - offset);

			if (sqrDist < min)
			{
				min = sqrDist;
				closest = child;
			}
		}

		if (closest != null)
		{
            centeredObject = closest.gameObject;
            OnCentered(centeredObject);

			Vector3 localOffset, panelCenter;

		
			localOffset = t.InverseTransformPoint(closest.position);
			panelCenter = t.InverseTransformPoint(pc);

			Vector3 xOffset = localOffset - panelCenter;

			// Axes the panel cannot scroll on (scale 0) are left where they are.
			if (mDrag.scale.x == 0f) xOffset.x = 0f;
			if (mDrag.scale.y == 0f) xOffset.y = 0f;
			if (mDrag.scale.z == 0f) xOffset.z = 0f;

			// Spring the panel to this calculated position
			SpringPanel.Begin(mDrag.gameObject, t.localPosition - xOffset, springStrength).onFinished = onFinished; 
		}
		else
		{
			centeredObject = null;
		}
	}
}
