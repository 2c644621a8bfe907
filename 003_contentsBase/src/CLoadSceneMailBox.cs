/// <summary>
/// Opens the mailbox by requesting the post list from the lobby server, using the logged-in user's
/// serial as the route key. If login row 0 is missing, it logs an error and returns before any
/// state changes. Otherwise it sets the season-info check flag and marks MailBox as the current UI
/// type, then sends the request.
/// </summary>
public class CLoadSceneMailBox : CLoadScene
{
    public CLoadSceneMailBox(){}

    public override void ChangeScene()
    {
        appCommon.appDataLogin pData = ( appCommon.appDataLogin ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if( pData == null )
        {
            appLog.LogError("CLoadSceneMailBox::ChangeScene() 로그인서버 유저 데이터얻어옴 실패");
            return;
        }

        // Both flags are set before the request is sent, so they are already in place when the
        // send happens.
        utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck = true;
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_eCurUIType = appMgr.eUIType.MailBox;

        appLog.Log("CPT_POST_UB_RQ_LIST 패킷 전송");
        contentsBase.CPT_POST_UB_RQ_LIST info = new contentsBase.CPT_POST_UB_RQ_LIST();

        info.m_keyRoute      = pData.m_serialUser;
        
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( info, netCommon.SERVER_TYPE.SERVER_Lobby );
    }
}
