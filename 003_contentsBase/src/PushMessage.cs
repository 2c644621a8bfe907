/*
 * Shows one localized message on a panel that iTween slides to local y 0, then, after a one-second
 * delay, back to y 70. The message object destroys itself when the second move ends.
 */
using UnityEngine;

public class PushMessage : MonoBehaviour
{
	public GameObject gobPushMessagePanel;
	public UILabel comMessageLabel;
	
	public void SetMessage(string str)
	{
		comMessageLabel.text = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal(str);
	}
	
	void MoveDown()
	{
		iTween.MoveTo(gobPushMessagePanel, iTween.Hash("isLocal", true, "y", 0, "oncompletetarget", gameObject, "oncomplete", "MoveUP"));
	}

	void MoveUP()
	{
		appLog.Log("DDDDDDDDD");
		iTween.MoveTo(gobPushMessagePanel, iTween.Hash("delay", 1, "isLocal", true, "y", 70, "oncompletetarget", gameObject, "oncomplete", "MoveEnd"));
	}

	void MoveEnd()
	{
		Object.Destroy(gameObject);
	}
}
