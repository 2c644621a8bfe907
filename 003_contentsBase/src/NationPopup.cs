/*
 * Relays a chosen nation by method name to the configured target object, then hides the popup.
 */
using UnityEngine;

public class NationPopup : MonoBehaviour
{
	public GameObject gobEventTarget;
	public string strMethodName = "RecvMessage";

	public NationPopup()
	{

	}

	public void SetNation(object value)
	{
		Debug.Log(value);
		
		gobEventTarget.SendMessage(strMethodName, value);
		
		gameObject.SetActive(false);
	}
}
