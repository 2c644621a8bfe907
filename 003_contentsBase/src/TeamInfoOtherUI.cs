/*
 * Drives the other-team popup. SendTeamInfoOther asks the lobby server for a team, SetData takes
 * the response, and SetPage shows either the comparison page or the formation page from the stored
 * packet. On selection change, the list label's text picks the page. In Start the instance
 * registers itself on the shared team data, where other code can reach it.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;

using contentsBase;

public class TeamInfoOtherUI : MonoBehaviour {
	public enum E_TeamInfoOtherType
	{
		TeamInfoCompare = 0,
		OtherFormation,
	};

	public TeamInfoOtherCompare CompareUI;
	public TeamInfoOtherFormation FormationUI;
	public UILabel ListLabel;

	private CPT_TEAM_UB_RS_TEAMINFO_OTHER m_recvPacket = null; 

	private E_TeamInfoOtherType m_eTeamInfoOtherType;

	private long m_OtherSerialTeam;

	private static System.Collections.Generic.Dictionary<string, int> pt;

	// Use this for initialization
	void Start () {

		appDataTeamBasic pTeamData = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;
		pTeamData.m_pTeamInfoOtherUI = this;
	}

	public void SendTeamInfoOther(long lOtherSerialTeam)
	{
		m_OtherSerialTeam = lOtherSerialTeam;

		CPT_TEAM_UB_RQ_TEAMINFO_OTHER pSendPacket = new CPT_TEAM_UB_RQ_TEAMINFO_OTHER();

		appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;

		// The request is routed by the user's serial and names the team to fetch.
		pSendPacket.m_keyRoute = pLoginData.m_serialUser;
		pSendPacket.m_serialTeam_Other = lOtherSerialTeam;
		
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading( true, false, 5F, null);
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server( pSendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0 );
	}

	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_OTHER packetRecv)
	{
		m_recvPacket = null;

		// A failed response destroys the whole popup instead of showing an empty page.
		if(ERRORCODE_PACKET.ERRORCODE_SUCCESS != packetRecv.m_eErrorCode)
		{
			GameObject.DestroyObject(this.gameObject);
			return;
		}

		m_recvPacket = packetRecv;
		// Each successful response starts on the comparison page.
		m_eTeamInfoOtherType = E_TeamInfoOtherType.TeamInfoCompare;

		SetPage();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void SetPage()
	{
		// Both pages are hidden first so that exactly one is active afterwards. The chosen page is
		// refilled from the stored packet every time it is shown.
		CompareUI.gameObject.SetActive(false);
		FormationUI.gameObject.SetActive(false);

		switch(m_eTeamInfoOtherType)
		{
			case E_TeamInfoOtherType.TeamInfoCompare:
				{
					CompareUI.SetData(m_recvPacket);
					CompareUI.gameObject.SetActive(true);
				}
				break;

			case E_TeamInfoOtherType.OtherFormation:
				{
					FormationUI.SetData(m_recvPacket);
					FormationUI.gameObject.SetActive(true);
				}
				break;
		}
	}
	
	void OnSelectionChange()
	{
		// Label text other than these two keeps the current page but still refreshes it.
		switch(ListLabel.text)
		{
		case "TeamInfo":
			m_eTeamInfoOtherType = E_TeamInfoOtherType.TeamInfoCompare;
			break;
		case "Formation":
			m_eTeamInfoOtherType = E_TeamInfoOtherType.OtherFormation;
			break;
		}
		
		SetPage();
	}

	//선수정보 보여주기

	public void ShowPlayerInfo(T_stPlayerInfo pPlayerInfo)
	{
		T_stPlayerInfo pPlayerInfoServer = pPlayerInfo;
		
		GameObject pPrefabPlayerInfo = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		
		// The player panel is added under the object named root_UI and pushed to z -400.
		GameObject pResultObj = NGUITools.AddChild(GameObject.Find("root_UI"), pPrefabPlayerInfo);
		pResultObj.transform.localPosition = new Vector3(0, 0, - 400f);
		pResultObj.GetComponent<CreatePlayerInfoUI>().SetData(pPlayerInfoServer, false ,  null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer );
		pResultObj.SetActive(true);
	}
}
