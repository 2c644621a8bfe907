/*
 * Forwards a click on a position marker to gobEventTarget by SendMessage, calling the method named
 * strMethodName with currType; a missing receiver raises no error.
 */
using UnityEngine;
using appMgr;

public class DetailInfoAbilityPositionItem : MonoBehaviour {
	
	public UISprite comPosition;

	public GameObject gobEventTarget;

	public UIDefineInfo.PositionType currType;
	public string strMethodName = "PositionItemClicked";
	
	//선수 포지션 아이템 누르면
	void OnClick()
	{
		gobEventTarget.SendMessage(strMethodName, currType, SendMessageOptions.DontRequireReceiver);
	}
}
