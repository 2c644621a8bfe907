/*
 * Forwards a reward claim click to m_goRecv once, using the mailbox's btnClickCheck flag to ignore
 * further clicks while it stays set.
 */
using UnityEngine;

public class RewardAccept : MonoBehaviour
{
	public GameObject m_goRecv;
	
	void OnClick(){
		appLog.Log("RewardAccept::OnClick");
		GameObject goMailBox = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.MailBox);
		if(goMailBox != null){
			if(goMailBox.GetComponent<MailBoxScene>().m_pMailBox.btnClickCheck==false)
			{
				goMailBox.GetComponent<MailBoxScene>().m_pMailBox.btnClickCheck = true;
				m_goRecv.SendMessage("RewardAccept",SendMessageOptions.DontRequireReceiver);
			}
		}
	}

}
