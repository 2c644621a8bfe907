/*
 * On click, requests the player list from the lobby server while appUIMgr's m_flagSendPlayerList
 * is false, first emptying the four cached player dictionaries so that no entries from an earlier
 * list remain.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;

public class GoToTeamLineupProto : MonoBehaviour {

	void OnClick ()
	{
		appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Login, 0);

		if (pLogin == null)
		{
			theManagerLogger.Instance.Write (eLogType.INFO, "button1_Click::로그인성공 이전 데이터임 실패\n");
			return;
		}

		// When the flag is true, the click does nothing beyond the login check.
		if (false == appUIMgr.Instance.m_flagSendPlayerList)
		{
			appDataPlayer pData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject ((int)eTableData.eTable_Player, 0);

			// A missing player record is tolerated, and the request is still sent.
			if (null != pData)
			{
				pData.DicPlayerInfo.Clear ();
				pData.DicPlayerAbilityInfo.Clear ();
				
				pData.m_dicPlayerInfoBacknumber.Clear ();
				pData.m_dicPlayerInfoBacknumberOriginal.Clear ();
			}
			
			CPT_PLAYER_UB_RQ_LIST pct = new CPT_PLAYER_UB_RQ_LIST ( );
			
			pct.m_keyRoute = pLogin.m_serialUser;
			// The tactic index is fixed at 1.
			pct.m_nTacticIdx = 1;
			
			appLog.Log ("CPT_PLAYER_UB_RQ_LIST 보냄");
			
			theAppMain.Instance.m_client.Send2Server (pct, SERVER_TYPE.SERVER_Lobby);
		}
	}
}
