/// <summary>
/// Requests scout lobby information from the lobby server, keyed by the user and team serials.
/// Unlike the other loaders, it takes the login data from the appDataMgr singleton instead of
/// looking it up in DataHouse.
/// </summary>
public class CLoadSceneScout : CLoadScene
{
    public CLoadSceneScout(){}

    public override void ChangeScene()
    {
        // C-S 스카우트 로비 정보 요청 
        contentsBase.CPT_SCOUT_UB_RQ_LOBBY_INFO reqPacket = new contentsBase.CPT_SCOUT_UB_RQ_LOBBY_INFO();

        appCommon.appDataLogin pData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

        reqPacket.m_keyRoute   = pData.m_serialUser;
        reqPacket.m_serialTeam = pData.m_serialTeam;

        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( reqPacket, netCommon.SERVER_TYPE.SERVER_Lobby );
    }
}
