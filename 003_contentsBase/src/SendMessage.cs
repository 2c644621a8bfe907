/*
 * When clicked, calls strMethodName on gobEventTarget through Unity SendMessage with no argument,
 * this GameObject, or number, as chosen by enumMesageValueType. A target without that method is
 * ignored.
 */
using UnityEngine;

public class SendMessage : MonoBehaviour
{
	public enum eSendMessageType
	{
		None = 0,
		OnClick,
	}
	public enum eSendMessageValueType
	{
		None = 0,
		ThisGameObject,
		Number,
	}

	public eSendMessageType enumMesageType;
	public eSendMessageValueType enumMesageValueType;
	public int number;

	public GameObject gobEventTarget;
	public string strMethodName = "RecvMessage";

	void OnClick ()
	{
		// With eSendMessageType.None, a click does nothing.
		if(enumMesageType == eSendMessageType.OnClick)
		{
			if(enumMesageValueType == eSendMessageValueType.None)
			    gobEventTarget.SendMessage (strMethodName, SendMessageOptions.DontRequireReceiver);
			else if(enumMesageValueType == eSendMessageValueType.ThisGameObject)
				gobEventTarget.SendMessage (strMethodName, gameObject, SendMessageOptions.DontRequireReceiver);
			else if(enumMesageValueType == eSendMessageValueType.Number)
				gobEventTarget.SendMessage (strMethodName, number, SendMessageOptions.DontRequireReceiver);
		}
	}
}
