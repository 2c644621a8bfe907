/*
 * On click, clears the trade data refresh flag and sends a trial-list request to the lobby server,
 * routed by the login data's user serial.
 */
using UnityEngine;
using appMgr;
using appCommon;
using contentsBase;
using netCommon;

public class GoToTrialProto : MonoBehaviour {

	void OnClick ()
	{
		appDataMgr.Instance.m_pTradeData.m_bRefresh = false;
		
		CPT_TRIAL_UB_RQ_LIST pct = new CPT_TRIAL_UB_RQ_LIST ();
		pct.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
		
		theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
	}
}
