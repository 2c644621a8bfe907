/// <summary>
/// Opens the league ranking by reusing a cached game-list packet or by clearing the standing data
/// and requesting a new list from the lobby server. It reads the login and main rows from
/// DataHouse, and both must be present before anything else happens. The cached packet, its receive
/// time and the related standing caches all live on the appDataMgr singleton. The match table row
/// is either rebuilt from the cache or cleared before a request is sent.
/// </summary>
public class CLoadSceneLeagueRanking : CLoadScene
{
    public CLoadSceneLeagueRanking(){}

    public override void ChangeScene()
    {
        // The login row and the main row are both row 0 of their tables; if either is null, the
        // call only logs an error and returns, so nothing is cleared or sent.
        appCommon.appDataLogin pInfoLogin = ( appCommon.appDataLogin ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if( pInfoLogin == null )
        {
            appLog.LogError("infoLogin is null");
            return;
        }

        appCommon.appDataMain pDataMain = ( appCommon.appDataMain ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        if( pDataMain == null )
        {
            appLog.LogError("infoMain is null");
            return;
        }

        // The cache is used only while the stored receive time is still later than the server's
        // current datetime and a packet is stored. For example, a stored time of 12:00:10 against
        // a server time of 12:00:05 takes this branch, while a server time of 12:00:11 takes the
        // request branch.
        if( utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_StandingReciveTime_RL > pDataMain.GetServerDatetime()
            && utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameList != null )
        {
            appLog.Log("패킷 요청한지 10초가 지나지 않았어요! - 패킷 요청X");

            // A null match row returns here before the cache is used or any request is sent.
            appCommon.appDataMatch pDataMatch = ( appCommon.appDataMatch ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
            if( pDataMatch == null )
            {
                appLog.LogError("pDataMatch is null");
                return;
            }

            // A non-empty cached list rebuilds the match data with no network traffic.
            if( utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameList.m_vecGameList.Length() > 0 )
            {
                pDataMatch.InitializeData( utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameList );
            }
            else
            {
                // An empty cached list triggers a wider reset than the request branch below: the
                // Champs and FA groups, the CL and FA rank dictionaries, the FA start indexes,
                // both first-receive flags and the friend flag are also cleared.
                appLog.Log("");
                pDataMatch.ClearStanding();
                
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameList = null;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameGroup_RL = null;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameGroup_Champs = null;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameGroup_FA = null;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameRank_MyRL = null;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_DicStandingGameRank_CL.Clear();
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL.Clear();
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.Clear();
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.Clear();
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_Champs = false;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagFirstReciveTime_FA = false;
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_mpFAStartIndex.Clear();
                
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_flagReciveFriend = false;

                // The request uses the user serial as the route key, the season from the main row
                // and the team serial, and it goes to the lobby server.
                contentsBase.CPT_MATCH_UB_RQ_GAME_LIST reqPacket = new contentsBase.CPT_MATCH_UB_RQ_GAME_LIST();
            
                reqPacket.m_keyRoute     = pInfoLogin.m_serialUser;
                reqPacket.m_serialSeason = pDataMain.GetSerialSeason();
                reqPacket.m_serialTeam   = pInfoLogin.m_serialTeam;
                appLog.Log("CPT_MATCH_UB_RQ_GAME_LIST 패킷 전송  m_keyRoute : " + reqPacket.m_keyRoute + ", m_serialSeason : " + reqPacket.m_serialSeason + ", m_serialTeam : " + reqPacket.m_serialTeam );
                utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( reqPacket, netCommon.SERVER_TYPE.SERVER_Lobby );
            }
        }
        else
        {
            appCommon.appDataMatch pDataMatch = ( appCommon.appDataMatch ) utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0);
            if( pDataMatch == null )
            {
                appLog.LogError("pDataMatch is null");
                return;
            }
            // When the cache is absent or out of date, only the game list, the RL group and my RL
            // rank are dropped; the Champs, FA and CL caches keep their values.
            pDataMatch.ClearStanding();

            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameList = null;
            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameGroup_RL = null;
            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_PacketStandingGameRank_MyRL = null;

            contentsBase.CPT_MATCH_UB_RQ_GAME_LIST reqPacket = new contentsBase.CPT_MATCH_UB_RQ_GAME_LIST();
            
            reqPacket.m_keyRoute     = pInfoLogin.m_serialUser;
            reqPacket.m_serialSeason = pDataMain.GetSerialSeason();
            reqPacket.m_serialTeam   = pInfoLogin.m_serialTeam;
            appLog.Log("CPT_MATCH_UB_RQ_GAME_LIST 패킷 전송  m_keyRoute : " + reqPacket.m_keyRoute + ", m_serialSeason : " + reqPacket.m_serialSeason + ", m_serialTeam : " + reqPacket.m_serialTeam );
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( reqPacket, netCommon.SERVER_TYPE.SERVER_Lobby );
        }
    }
}
