/*
 * Clicking asks the lobby server for the logged-in team's scout lobby information.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using UnityEngine;
using utilCommon;

public class GoToScout : MonoBehaviour
{
    void OnClick()
    {
        CPT_SCOUT_UB_RQ_LOBBY_INFO pCPT_SCOUT_UB_RQ_LOBBY_INFO = new CPT_SCOUT_UB_RQ_LOBBY_INFO();
        appDataLogin login = appDataMgr.Instance.m_pLoginData;
        pCPT_SCOUT_UB_RQ_LOBBY_INFO.m_keyRoute = login.m_serialUser;
        pCPT_SCOUT_UB_RQ_LOBBY_INFO.m_serialTeam = login.m_serialTeam;

        // The packet is routed by the user serial and names the team serial.
        theAppMain.Instance.m_client.Send2Server(pCPT_SCOUT_UB_RQ_LOBBY_INFO,
                SERVER_TYPE.SERVER_Lobby,
                0);
    }
}
