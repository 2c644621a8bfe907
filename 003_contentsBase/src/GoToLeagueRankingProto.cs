/*
 * On click, builds a league game-list request and sends it to the lobby server; it sends nothing
 * if either the login record or the main record is missing.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;

public class GoToLeagueRankingProto : MonoBehaviour {

	void OnClick ()
	{
		appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0);

		if (null == pLogin)
			return;

		appDataMain pApp = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Main, 0);

		if (null == pApp)
			return;

		CPT_MATCH_UB_RQ_GAME_LIST pct = new CPT_MATCH_UB_RQ_GAME_LIST ();
		
		// The user serial serves as the routing key, and the season serial comes from the main
		// record.
		pct.m_keyRoute = pLogin.m_serialUser;
		pct.m_serialSeason = pApp.GetSerialSeason ();
		pct.m_serialTeam = pLogin.m_serialTeam;

		theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
	}
}
