/*
 * On click, sends a schedule request for the user's team to the lobby server, using the login
 * record at key 0.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;

public class GoToLeagueScheduleProto : MonoBehaviour {

	void OnClick ()
	{
		appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0);

		// With no login record, nothing is sent.
		if (null == pLogin)
			return;

		CPT_MATCH_UB_RQ_SCHEDULE pct = new CPT_MATCH_UB_RQ_SCHEDULE ();

		pct.m_keyRoute = pLogin.m_serialUser;
		pct.m_serialTeam = pLogin.m_serialTeam;

		theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
	}
}
