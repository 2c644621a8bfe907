/*
 * On click, sends a real-time event list request for the user's team to the lobby server, or logs
 * and returns when no login record exists.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;
using netCommon;

public class GoToRealTimeEvent : MonoBehaviour {

	void OnClick ()
	{
		appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0);

		if (pLogin == null)
		{
			theManagerLogger.Instance.Write (eLogType.INFO, "button1_Click::로그인성공 이전 데이터임 실패\n");
			return;
		}
		
		CPT_REALEVENT_UB_RQ_LIST pct = new CPT_REALEVENT_UB_RQ_LIST ();
		
		// Both the routing key and the team serial come from the same login record.
		pct.m_keyRoute = pLogin.m_serialUser;
		pct.m_serialTeam = pLogin.m_serialTeam;
		
		theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
	}
}
