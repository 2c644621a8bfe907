/*
 * On click, logs and sends a post-list request to the lobby server, routed by the user serial.
 */
using UnityEngine;
using netCommon;
using appCommon;
using utilCommon;
using contentsBase;

public class GoToMailBoxProto : MonoBehaviour {

	void OnClick ()
	{
		appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0);

		// A missing login record is written to the logger at INFO level, and the request is
		// skipped.
		if (pLogin == null)
		{
			theManagerLogger.Instance.Write (eLogType.INFO, "button1_Click::로그인성공 이전 데이터임 실패\n");
			return;
		}

		appLog.Log ("CPT_POST_UB_RQ_LIST 패킷 보냄");

		CPT_POST_UB_RQ_LIST pct = new CPT_POST_UB_RQ_LIST ();
		pct.m_keyRoute = pLogin.m_serialUser;
		
		theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
	}
}
