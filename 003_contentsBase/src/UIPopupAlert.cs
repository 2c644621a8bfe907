/*
 * Alert popup type that keeps the yes and no button objects plus a target object and method name
 * for each; SetPopupType adds nothing to the base.
 */
using UnityEngine;

public class UIPopupAlert : UIPopupBaseType
{
	public GameObject YesButtonObject = null;
	public GameObject YesButtonEventObject = null;
	public string	YesButtonEventMethod = string.Empty;
	public GameObject	NoButtonObject = null;
	public GameObject NoButtonEventObject = null;
	public string NoButtonEventMethod = string.Empty;
	
	public override void SetPopupType()
	{
		base.SetPopupType();
	}
}
