/// <summary>
/// Opens the real-time event screen by sending a list request to the lobby server. The request
/// carries the user serial as the route key and the team serial, both taken from login row 0 of
/// DataHouse. If that row is missing, it logs an error and returns without sending.
/// </summary>
public class CLoadSceneRealTimeEvent : CLoadScene
{
    public CLoadSceneRealTimeEvent(){}

    public override void ChangeScene()
    {
        appCommon.appDataLogin pData = ( appCommon.appDataLogin ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if( pData == null )
        {
            appLog.LogError("CLoadSceneRealTimeEvent::ChangeScene() 로그인서버 유저 데이터얻어옴 실패");
            return;
        }

        appLog.Log("CPT_REALEVENT_UB_RQ_LIST 패킷 전송 sr : " + pData.m_serialUser + " st : " + pData.m_serialTeam );
        contentsBase.CPT_REALEVENT_UB_RQ_LIST info = new contentsBase.CPT_REALEVENT_UB_RQ_LIST();

        info.m_keyRoute      = pData.m_serialUser;
        info.m_serialTeam    = pData.m_serialTeam;

        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( info, netCommon.SERVER_TYPE.SERVER_Lobby );
    }
}
