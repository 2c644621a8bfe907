/*
 * Makes an item of a draggable NGUI list selectable. A click springs the panel so the item is
 * centred, tweens its label to the selected scale and colour, and marks it as both centred and
 * selected on the parent's UICenterOnChildEx. A drag shrinks the centred item's label back.
 */
using UnityEngine;
using appCommon;
using utilCommon;

public class PageListItem : MonoBehaviour
{
	public UILabel comValue;
	
	public Vector3 vScaleFromVal;
	public Vector3 vScaleToVal;
	
	public Color coNormalColor;
	public Color coSelectColor;
		
	public float springStrength = 8;
	public float fDuration = 0.2f;
	
	void OnDrag()
	{
		appLog.Log("OnDrag");
		
		UICenterOnChildEx myCenterOnChild = gameObject.transform.parent.GetComponent<UICenterOnChildEx>();
		if(myCenterOnChild.centeredObject != null)
		{
			myCenterOnChild.centeredObject.GetComponent<PageListItem>().ScaleOnOff(false);
		}
	}
	
	void OnClick()
	{
		appLog.Log("OnClick");
		
		UICenterOnChildEx myCenterOnChild = gameObject.transform.parent.GetComponent<UICenterOnChildEx>();
		if(myCenterOnChild.centeredObject != null)
		{
			myCenterOnChild.centeredObject.GetComponent<PageListItem>().ScaleOnOff(false);
		}
		
		if(myCenterOnChild.selectObject != null )
		{
			TweenColor.Begin(myCenterOnChild.selectObject.GetComponent<PageListItem>().comValue.gameObject, 0.2f, coNormalColor);
		}
		
		UIDragPanelContents contents = gameObject.GetComponent<UIDragPanelContents>();
		Vector3 vSpring = gameObject.transform.localPosition;
		// The spring target is -(item x - clip width / 2). For example, an item at x 500 in a clip
		// 400 wide moves the panel to x -300.
		vSpring.x = (vSpring.x - contents.draggablePanel.panel.clipRange.z/2) * -1;
		SpringPanel.Begin(contents.draggablePanel.gameObject, vSpring, springStrength);
		
		ScaleOnOff(true);
		TweenColor.Begin(comValue.gameObject, 0.2f, coSelectColor);
		myCenterOnChild.centeredObject = gameObject;
		myCenterOnChild.selectObject = gameObject;
	}
	
	/// <summary>
	/// Tweens the label over fDuration to vScaleToVal when on and to vScaleFromVal when off.
	/// </summary>
	public void ScaleOnOff(bool IsOn)
	{
		Vector3 vTo = comValue.transform.localScale;
		if(IsOn)
		{
			vTo = vScaleToVal;
		}
		else
		{
			vTo = vScaleFromVal;
		}
		
		TweenScale.Begin(comValue.gameObject, fDuration, vTo);		
	}
}
