/*
 * Shows an informational popup whose description label moves down when a title is set, and whose
 * Yes handler notifies an optional receiver before closing.
 */
using UnityEngine;

public class UIPopup_Info : UIPopupBasic 
{
	public UILabel m_lblDescTitle		= null;
	public UILabel m_lblDescription		= null;
	public UILabel m_lblOKButtonCaption	= null;

	public override void SetPopup()
	{
		base.SetPopup();
		
		//--------------------------------------
		Vector3 vec3DescPos         = m_lblDescription.transform.localPosition;
		// An empty title puts the description at y -300; a title pushes it 23 units lower, to
		// -323.
		if(m_lblDescTitle.text.Length == 0)
		{
			vec3DescPos.y           = -300.0f;
		}
		else
		{
			vec3DescPos.y           = -323.0f;
		}
		m_lblDescription.transform.localPosition   = vec3DescPos;
	}
	
	
	public void OnYesClick()
	{
		if(null != OkayButtonEventObject)
		{
			OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.RequireReceiver);
		}
		
		ClosePopupUI();
	}
}
