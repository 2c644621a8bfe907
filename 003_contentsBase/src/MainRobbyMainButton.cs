/*
 * A click forwards buttonType through SendMessage to the RecvFuncName method on gobRecvObejct (by
 * default ChangeSelectBigImg, as in MainRobbyBigImg); a missing receiver is ignored.
 */
using UnityEngine;

public class MainRobbyMainButton : MonoBehaviour
{
	private void OnClick()
	{
		if( null != gobRecvObejct )
		{
			gobRecvObejct.SendMessage( RecvFuncName, buttonType, SendMessageOptions.DontRequireReceiver );
		}
	}
	public UIDefineInfo.MainRobbyBigImgType buttonType;
	public GameObject gobRecvObejct;
	public string RecvFuncName = "ChangeSelectBigImg";
}
