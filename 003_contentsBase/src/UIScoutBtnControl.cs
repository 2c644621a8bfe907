/*
 * Handles a click on the scout button, unless bEvent is false. It picks the focused region,
 * falling back to FoundManyPlayersRegionIndex when none is set, and clears that region's
 * found-player data. It then shows the network loading indicator and sends a lobby request for
 * that region's found players.
 */
using UnityEngine;
using appCommon;
using appMgr;
using utilCommon;
using contentsBase;
using netCommon;

public class UIScoutBtnControl : MonoBehaviour {
	public bool bEvent = true;

    private void OnClick()
    {
        if(!bEvent)
        {
            return;
        }

	    appDataScout pData = utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;
        // An index of zero or less is treated as no region chosen.
        if( 0 >= pData.m_indexCurrentFocusRegion )
	    {
		    pData.m_indexCurrentFocusRegion = appScout.ScoutUI.FoundManyPlayersRegionIndex();
	    }
        dataScoutRegion pCurrRegion = null;
        // Only a region already in m_dicRegion is reset. A missing one is skipped, and the request
        // is still sent.
        if (pData.m_dicRegion.TryGetValue(pData.m_indexCurrentFocusRegion, out pCurrRegion))
        {
            pCurrRegion.m_usTotalRow = 0;
            pCurrRegion.m_dicScoutFoundPlayer.Clear();
        }

        CPT_SCOUT_UB_RQ_PLAYER_FOUND rkPacket = new CPT_SCOUT_UB_RQ_PLAYER_FOUND();

        appDataLogin pLogin = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
        appLog.LogError("OnClick m_indexCurrentFocusRegion " + pData.m_indexCurrentFocusRegion);

	    rkPacket.m_keyRoute = pLogin.m_serialUser;
	    rkPacket.m_serialTeam = pLogin.m_serialTeam;
	    rkPacket.m_indexScoutRegion = pData.m_indexCurrentFocusRegion;
	    // Asks for rows 1 to 30 only.
	    rkPacket.m_usRowBegin = 1;
	    rkPacket.m_usRowEnd = 30;

        utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading();

        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(rkPacket, SERVER_TYPE.SERVER_Lobby);
    }
}
