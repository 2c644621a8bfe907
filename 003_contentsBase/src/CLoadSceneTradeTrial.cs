/// <summary>
/// Clears the trade data's refresh flag, then requests the VIP trial list from the lobby server.
/// The request is keyed only by the user serial taken from the data manager's stored login data.
/// </summary>
public class CLoadSceneTradeTrial : CLoadScene
{
    public CLoadSceneTradeTrial(){}

    public override void ChangeScene()
    {
        utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bRefresh = false;

        // C-S 추가요금영입 리스트 요청 
        contentsBase.CPT_TRIAL_UB_RQ_LIST_VIP reqPacket = new contentsBase.CPT_TRIAL_UB_RQ_LIST_VIP();
        appLog.Log("send CPT_TRIAL_UB_RQ_LIST_VIP");
        reqPacket.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( reqPacket, netCommon.SERVER_TYPE.SERVER_Lobby );
    }
}
