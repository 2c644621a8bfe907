/*
 * On click, opens the player info panel for the player held by the sibling PlayerInfoSmall. It
 * loads the panel prefab, adds it under the root_UI object, moves it to z -300 and fills it as a
 * basic own-team view.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using utilCommon;

public class PlayerClickEvent : MonoBehaviour {	
	void OnClick() 
	{
		var pPlayerInfo = gameObject.GetComponent<PlayerInfoSmall>().m_pPlayerInfo;
		
		if(null == pPlayerInfo)
		{
			appLog.LogError("�ӴϿ�");
			return;
		}
		
		var pObject = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		var pPlayerInfoUI = NGUITools.AddChild(GameObject.Find("root_UI"), pObject);
		pPlayerInfoUI.transform.localPosition= new Vector3( 0f, 0f, -300f );
		pPlayerInfoUI.GetComponent<CreatePlayerInfoUI>().SetData(pPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
		pPlayerInfoUI.SetActive(true);
		
	}	
}
