/*
 * Slides this menu along local y with iTween and back, then clears the busy flag on the
 * MidMenuCall component of MidMenuCallColl. Start records the resting height and runs one cycle.
 * MenuDown chains to MenuUP and then MenuEnd through iTween callbacks named by string.
 */
using UnityEngine;

public class MidMenu : MonoBehaviour {

	public GameObject MidMenuCallColl;

	float oriPosY =0f;

	void Start () {
		oriPosY = this.gameObject.transform.localPosition.y;
		MenuCall();
	}
	
	public void MenuCall()
	{
		MenuDown();
	}
		
	private void MenuDown()
	{
		// The target is the current height minus the resting height, so at rest with oriPosY 120
		// the menu moves to local y 0.
		float fMovePos = this.gameObject.transform.localPosition.y - oriPosY;

		iTween.MoveTo(this.gameObject, iTween.Hash("isLocal", true, "y", fMovePos, "oncompletetarget", this.gameObject, "oncomplete", "MenuUP"));
		
	}


	private void MenuUP()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("delay", 1, "isLocal", true, "y", oriPosY, "oncompletetarget", this.gameObject, "oncomplete", "MenuEnd"));

	}
	private void MenuEnd()
	{
		MidMenuCallColl.GetComponent<MidMenuCall>().isMidMenuAniDoing = false;
	}
		

	public void ChangeMidMenu(AssistUtil.ePlayerInfoCheckMenuType type)
	{
		
		UICheckboxEx[] allchk = this.gameObject.GetComponentsInChildren<UICheckboxEx>();
		foreach (UICheckboxEx key in allchk) 
		{
			// Only the first matching checkbox is clicked.
			if(key.CheckMenuType == type)
			{
				key.positOnClick();break;
			}
		}
	}
	
}
