/// <summary>
/// Opens training with one of two lobby requests, chosen by the UI manager's m_flagSendPlayerList.
/// While that flag is false, it clears the cached player data and asks for the player list. Once
/// the flag is true, it asks for the training list instead. In both cases it sets TrainingMgr's
/// m_bPacketPlayerList to show which of the two requests was sent, and it never changes
/// m_flagSendPlayerList itself.
/// </summary>
public class CLoadSceneTraining : CLoadScene
{
    public CLoadSceneTraining(){}

    public override void ChangeScene()
    {
        if( utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_flagSendPlayerList == false )
        {
            appCommon.appDataLogin pDataLogin = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

            appCommon.appDataPlayer pDataPlayer = ( appCommon.appDataPlayer ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
            // If the player row is missing, clearing is skipped but the request is still sent. The
            // four dictionaries are emptied so that entries from an earlier list do not stay
            // alongside the new one.
            if( pDataPlayer != null )
            {
                pDataPlayer.DicPlayerInfo.Clear();
                pDataPlayer.DicPlayerAbilityInfo.Clear();
                pDataPlayer.m_dicPlayerInfoBacknumber.Clear();
                pDataPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();
            }

            appLog.Log("CPT_PLAYER_UB_RQ_LIST 패킷 전송");
            contentsBase.CPT_PLAYER_UB_RQ_LIST info = new contentsBase.CPT_PLAYER_UB_RQ_LIST();

            info.m_keyRoute   = pDataLogin.m_serialUser;
            // The tactic index is always 1 here. m_bPacketPlayerList is set to true and
            // TrainingMgr's player list is emptied before Send2Server runs.
            info.m_nTacticIdx = 1;
            utilCommon.utilSingleTon<TrainingMgr>.Instance.m_bPacketPlayerList = true;
            utilCommon.utilSingleTon<TrainingMgr>.Instance.m_listPlayers.Clear();
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( info, netCommon.SERVER_TYPE.SERVER_Lobby );
        }
        else
        {
            // This branch marks that no player-list request is outstanding and sends only the user
            // serial as the route key.
            utilCommon.utilSingleTon<TrainingMgr>.Instance.m_bPacketPlayerList = false;

            appCommon.appDataLogin pData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

            contentsBase.CPT_TRAINING_UB_RQ_LIST info = new contentsBase.CPT_TRAINING_UB_RQ_LIST();
            info.m_keyRoute      = pData.m_serialUser;
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( info, netCommon.SERVER_TYPE.SERVER_Lobby );
        }
    }
}
