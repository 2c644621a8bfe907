/*
 * Drives the nation-ranking screen: a stage index picks one of three panels (final, tournament,
 * group), each filled by its own SetData from ranking data held in the WncMgr singleton. Start
 * asks the match-schedule server for the game's group spec when a game serial is set, and
 * otherwise draws the panels at once. NationRankSet stores a new index, switches panels and calls
 * LoadRank. LoadRank redraws from cached casing data when it is still valid, and otherwise sends a
 * game-rank request. A loading page is added before each request, and the cached path removes one.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appCommon;
using netCommon;

public class WncNationRanking : MonoBehaviour {

    public enum NationRankType
    { 
        Tournament = 0
        , Group
        , Final
    }

    public WncNationRankingInTournament pnlTournament;
    public WncNationRankingInGroup pnlGroup;
    public WncNationRankingInFinal pnlFinal;

    public NationRankType m_NationRankType;
    public UIListMenu SelectLevel; // 메뉴 체인지.

    /// <summary>
    /// Stage index: 0 and 1 select the final panel, 2 to 4 and 6 to 8 the tournament panel, and 5
    /// the group panel. The server counts stages from 1, so requests send this value plus one. Any
    /// other value matches no switch case and leaves the panels as they are.
    /// </summary>
    public ushort m_ushIndex = 8;

    public GameObject gobGroupplist;
    public GameObject gobNoRecord;
	// Use this for initialization
	void Start () {
        // A non-zero game serial means a game exists, so the group spec is requested first; with
        // no game the panels are drawn straight away.
        if (0 != utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames)
        {
            // The login record supplies the user serial used as the routing key; if it is missing,
            // the method logs and returns before any loading page is added.
            appDataLogin infoLogin = utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0) as appDataLogin;
            if (null == infoLogin)
            {
                appLog.LogError("infoLogin is null");
                return;
            }
            UIDefineInfo.AddLoadingPage(5.0f);
            CPT_MATCH_UM_RQ_GAME_SPEC_GROUP sendPacket = new CPT_MATCH_UM_RQ_GAME_SPEC_GROUP();
            sendPacket.m_keyRoute = infoLogin.m_serialUser;
            sendPacket.m_serialGame = utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames;
            // Only a coach sends their worldcup team serial; everyone else sends 0.
            if( true == utilCommon.utilSingleTon<WncMgr>.Instance.m_flagIamCoach)
            {
                sendPacket.m_serialTeam = utilCommon.utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup;
            }
            else
            {
                sendPacket.m_serialTeam = 0;
            }
            appLog.Log("CPT_MATCH_UM_RQ_GAME_SPEC_GROUP 패킷 보냄 m_keyRoute : " + sendPacket.m_keyRoute + ", m_serialGame : " + sendPacket.m_serialGame + ", m_serialTeam : " + sendPacket.m_serialTeam + ", byMatchServerId : " + 0);
            utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_MatchSchedule, utilCommon.utilSingleTon<WncMgr>.Instance.m_MatchServerID);
        }
        else
        { 
            UpdateNationRank();
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void BackButtonClicked()
    { 
        
    }

    /// <summary>
    /// Without a game this only redraws. With a game it shows the panel for the index without
    /// filling it, and LoadRank fills it from cache or from the server. Only the final case hides
    /// gobNoRecord here; the other cases leave it as it was until UpdateNationRank runs.
    /// </summary>
    public void NationRankSet(ushort ushIndex)
    {
        m_ushIndex = ushIndex;

        if (0 == utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames)
        {
            UpdateNationRank();
            return;
        }

        switch (ushIndex)
        {
            case 0://(우승/준우승//결승)
            case 1:
            {
                pnlFinal.gameObject.SetActive(true);
                pnlGroup.gameObject.SetActive(false);
                pnlTournament.gameObject.SetActive(false);
                gobGroupplist.SetActive(false);
                gobNoRecord.SetActive(false);
            }
            break;
            case 2:
            case 3:
            case 4:
            case 6:
            case 7:
            case 8://(8강2위,4강2위,8강전체,8강3위~8강8위))
            {
                pnlTournament.gameObject.SetActive(true);
                pnlGroup.gameObject.SetActive(false);
                pnlFinal.gameObject.SetActive(false);
                gobGroupplist.SetActive(false);
            }
            break;
            case 5://(8강1위,그룹탈락)
            {
                pnlGroup.gameObject.SetActive(true);
                pnlFinal.gameObject.SetActive(false);
                pnlTournament.gameObject.SetActive(false);
                gobGroupplist.SetActive(true);
            }
            break;
        }
        LoadRank();
    }


    /// <summary>
    /// Shows the panel for m_ushIndex and fills it through that panel's SetData, whose result
    /// toggles gobNoRecord. In the final case the no-record object appears only for index 1 with no
    /// data, so index 0 never shows it. bInit is passed only to the tournament panel.
    /// </summary>
    public void UpdateNationRank(bool bInit = false)
    {
        switch (m_ushIndex)
        {
            case 0://(우승/준우승//결승)
            case 1:
                {
                    pnlFinal.gameObject.SetActive(true);
                    pnlGroup.gameObject.SetActive(false);
                    pnlTournament.gameObject.SetActive(false);
                    gobGroupplist.SetActive(false);
                    gobNoRecord.SetActive(false);

                    bool bData = pnlFinal.SetData(m_ushIndex);
                    gobNoRecord.SetActive(1 == m_ushIndex && false == bData);
                }
                break;
            case 2:
            case 3:
            case 4:
            case 6:
            case 7:
            case 8://(8강2위,4강2위,8강전체,8강3위~8강8위))
                {
                    pnlTournament.gameObject.SetActive(true);
                    pnlGroup.gameObject.SetActive(false);
                    pnlFinal.gameObject.SetActive(false);
                    gobGroupplist.SetActive(false);

                    bool bData = pnlTournament.SetData(m_ushIndex, bInit);
                    gobNoRecord.SetActive(false == bData);
                }
                break;
            case 5://(8강1위,그룹탈락)
                {
                    pnlGroup.gameObject.SetActive(true);
                    pnlFinal.gameObject.SetActive(false);
                    pnlTournament.gameObject.SetActive(false);
                    gobGroupplist.SetActive(true);

                    bool bData = pnlGroup.SetData(m_ushIndex);
                    gobNoRecord.SetActive(false == bData);
                }
                break;
        }
    }

    /// <summary>
    /// usRowNum 0 means a fresh load, which checks the cache first. A non-zero value skips the
    /// cache and is used as the group number only on the branch for stages 6 and above.
    /// </summary>
    public void LoadRank(ushort usRowNum = 0)
    {
        if(0 == usRowNum)
        {
            ushort _usGroupIndex = 1;
            // Index 5 (stage 6) keys its cache by the group selected in the group panel; every
            // other stage uses group 1.
            if (6 == (ushort)(m_ushIndex+1))
            {
                _usGroupIndex = (ushort)pnlGroup.m_nGroupIndex;
            }
            
            CasingData pCasingData = utilCommon.utilSingleTon<WncMgr>.Instance.GetWncRankingCasingData(m_ushIndex, _usGroupIndex);
            if (null != pCasingData)
            {
                appLog.Log("pCasingData1");
        
                T_MINIDATETIME sTime = new T_MINIDATETIME();
                System.DateTime now = System.DateTime.Now;
                T_MINIDATETIME.Datetime2Minidate(ref now, out sTime);
                // Cached data is reused unless its type is Refrash and its time is earlier than
                // now. An expired or missing entry is cleared from WncMgr and a request follows.
                if (CasingData.eCasingType.Refrash == pCasingData.m_Type && pCasingData.m_Time < sTime)
                {
                    utilCommon.utilSingleTon<WncMgr>.Instance.NationRankGroupClear(m_ushIndex, _usGroupIndex);
                    //만료된 경우.
                }
                else
                {
                    // On a cache hit the panel is redrawn with bInit true and the loading page is
                    // removed, and no request is sent.
                    UpdateNationRank(true);
                    UIDefineInfo.RemoveLoadingPage();
                    return;
                }
            }
            else
            {
                utilCommon.utilSingleTon<WncMgr>.Instance.NationRankGroupClear(m_ushIndex, _usGroupIndex);
            }          
        }

        appDataLogin infoLogin = utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0) as appDataLogin;
        if (null == infoLogin)
        {
            appLog.LogError("infoLogin is null");
            return;
        }

        if (0 == utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames)
        {
            appLog.LogError("게임이 없다.");
            return;
        }

        // With no join-group entry for this stage, the panel is drawn from what is held now before
        // the request goes out.
        if(false == utilCommon.utilSingleTon<WncMgr>.Instance.m_dicstGameSpecNjoinGroup.ContainsKey((ushort)(m_ushIndex+1)))
        {
            UpdateNationRank();
        }

        CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
        sendPacket.m_keyRoute = infoLogin.m_serialUser;
        sendPacket.m_serialGame = utilCommon.utilSingleTon<WncMgr>.Instance.m_lserialGames;
        // The index is sent as a 1-based stage, so index 0 goes as stage 1 and index 8 as stage 9.
        sendPacket.m_usStageIdx = (ushort)(m_ushIndex + 1);
        sendPacket.m_usGroupNumber = 1;
        // The default group 1 is replaced by the stage's join group number when WncMgr has one.
        if (true == utilCommon.utilSingleTon<WncMgr>.Instance.m_dicstGameSpecNjoinGroup.ContainsKey(sendPacket.m_usStageIdx))
        {
            sendPacket.m_usGroupNumber = utilCommon.utilSingleTon<WncMgr>.Instance.m_dicstGameSpecNjoinGroup[sendPacket.m_usStageIdx].m_usJoinGroupNumber;
        }

        int index = ((int)Mathf.Pow(2, m_ushIndex)) / 2;
        appLog.Log("usStageIdx : " + m_ushIndex);
        sendPacket.m_usRowMore = 32;
        // For Round32 the group comes from the group panel. The WncRanking group menu is set to
        // that group's zero-based position, so group 3 selects entry 2.
        if ((ushort)Wnc_Schedule_Index.Round32 == sendPacket.m_usStageIdx)
        {
            sendPacket.m_usGroupNumber = (ushort)pnlGroup.m_nGroupIndex;

            // 그룹랭킹 리스트 인덱스 변경
            WncRanking pRanking =
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WncRanking).GetComponent<WncRanking>();
            if( pRanking != null ) {
                UIListMenu pGroupMenu = pRanking.gobNationRankGroup.GetComponentInChildren<UIListMenu>();
                if( pGroupMenu != null ) {
                    pGroupMenu.ChangeMainLabel( pnlGroup.m_nGroupIndex - 1 );
                }
            }
        }
        else if(sendPacket.m_usStageIdx < 6)
        {
            sendPacket.m_usGroupNumber = 1;
        }
        else
        {
            // On a fresh load, a join group number of 0 is sent as group 1. Otherwise row-more
            // becomes 1 and the stage's join group number is sent. A non-zero usRowNum is sent as
            // the group number directly.
            if (0 == usRowNum)
            {
                if(0 == sendPacket.m_usGroupNumber)
                {
                    sendPacket.m_usGroupNumber = 1;
                }
                else
                {
                    sendPacket.m_usGroupNumber -= (ushort)(1 - sendPacket.m_usGroupNumber % 2);
                    sendPacket.m_usRowMore = 1;
                    sendPacket.m_usGroupNumber = utilCommon.utilSingleTon<WncMgr>.Instance.m_dicstGameSpecNjoinGroup[sendPacket.m_usStageIdx].m_usJoinGroupNumber;
                }
            }
            else
            {
                sendPacket.m_usGroupNumber = usRowNum;
            }
        }

        // WncMgr stores the group number before the packet is sent, so it already holds this value
        // by the time the request goes out.
        utilCommon.utilSingleTon<WncMgr>.Instance.m_usRequestTormRow = sendPacket.m_usGroupNumber;

        appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK 보냄 ( sendPacket.m_usRowMore : " + sendPacket.m_usRowMore + ", sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", sendPacket.m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", sendPacket.m_serialGame : " + sendPacket.m_serialGame);

        // The loading page is added only on this request path; the cache-hit path above returns
        // after removing one.
        UIDefineInfo.AddLoadingPage(5.0f);
        utilCommon.utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_MatchSchedule, utilCommon.utilSingleTon<WncMgr>.Instance.m_MatchServerID);
    }
}
