/*
 * Drives the champions league screen: two menu callbacks switch between the ranking, player-record
 * and prize-money tabs, and within ranking between the 32-team group view and the 16, 8, 4 and
 * final bracket views. Ranking and record data live on the shared RenewalLeagueMgr singleton. A
 * bracket view whose cached list is still null sends a rank request packet and adds a loading page
 * instead of drawing. Start sets the first state as the 32-team view under the ranking tab. Every
 * path toggles an overlapping set of panel GameObjects, and not every path sets every panel, so
 * what is visible depends on the order of earlier calls.
 */
using UnityEngine;
using contentsBase;
using netCommon;
using utilCommon;

public class RenewalChampionsLeague : MonoBehaviour
{
    /// <summary>
    /// Tab values for the outer menu. OnListType casts the received int straight to this enum, so 0
    /// is RANK, 1 PLAYER and 2 MONEY; NONE and LAST match no case in SetListType and leave every
    /// panel as it was.
    /// </summary>
    public enum RANKLISTTYPE
    {
        NONE = -1, RANK = 0, PLAYER, MONEY, LAST
    }
    private RANKLISTTYPE m_eType = RANKLISTTYPE.NONE;
    public RANKLISTTYPE rType { get{return m_eType;} set{m_eType = value;} }
    
    /// <summary>
    /// Bracket size for the ranking tab; OnSelectMathType casts its int to this, so 0 is the final
    /// and 4 the 32-team groups. The request cases send stage indices in the same order: MATCH2
    /// sends 1, MATCH4 2, MATCH8 3, MATCH16 4.
    /// </summary>
    public enum MATCHVIEWLISTTYPE
    {
        NONE = -1, MATCH2 = 0, MATCH4, MATCH8, MATCH16, MATCH32, LAST
    }
    private MATCHVIEWLISTTYPE m_eListType = MATCHVIEWLISTTYPE.NONE;
    
    public MATCHVIEWLISTTYPE ListType { get{return m_eListType;} set{m_eListType = value;} }
    
    /// <summary>
    /// The three bracket views. MATCH4, MATCH8 and MATCH16 share m_pMatch16And4 and differ only in
    /// the list passed to its SetScroll.
    /// </summary>
    public RenewalChampionsRank32 m_pMatch32 = null;
    public RenewalChampionsRank16And4 m_pMatch16And4 = null;
    public RenewalChampionsRank2 m_pMatch2 = null;
    
    /// <summary>
    /// Roots of the three tabs; for each valid tab SetListType activates exactly one of m_goRank,
    /// m_pPlayer and m_pMoney.
    /// </summary>
    public GameObject m_goRank = null;
    public RenewalRegularPlayer m_pPlayer = null;
    public RenewalChampionsMoney m_pMoney = null;
    
    public GameObject m_goBottomGroup = null;
    public GameObject m_goMatch = null;
    /// <summary>
    /// Made active only by the RANK case of SetListType; every bracket case except MATCH8 switches
    /// it off.
    /// </summary>
    public GameObject m_goBGGara = null;
    /// <summary>
    /// Group dropdown for the 32-team view; the MATCH32 case writes the same string into both its
    /// selection and its visible label so the two agree.
    /// </summary>
    public UIListMenu m_lmi32TeamGroup = null;
    
    /// <summary>
    /// Shown only under the PLAYER tab; every other SetListType case and every bracket case hides
    /// it.
    /// </summary>
    public GameObject m_goBottomRankList = null;
    
    /// <summary>
    /// Sets the initial view without calling OnSelectMathType, so no rank request is sent and no
    /// bracket list is drawn until that callback runs.
    /// </summary>
    void Start()
    {
        ListType = MATCHVIEWLISTTYPE.MATCH32;
        rType = RANKLISTTYPE.RANK; 
        SetListType();
    }
    
    /// <summary>
    /// Menu callback for the bracket selector. val must be a boxed int, since the unbox cast throws
    /// for any other type; for example 3 selects MATCH16.
    /// </summary>
    void OnSelectMathType(object val)
    {
        appLog.Log("RenewalChampionsLeague::OnSelectMathType()       val : " + val);
        ListType = (RenewalChampionsLeague.MATCHVIEWLISTTYPE)((int)val);
        
        // Fetched on every call, before the guards below, but only the request branches read it,
        // as the packet's routing key.
        appCommon.appDataLogin login = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        
        
        // With no champions group entries the method returns before touching any panel, although
        // ListType has already been changed above.
        if(RenewalLeagueMgr.Instance.m_tlChampionsGroup == null)
            return;
        
        if(RenewalLeagueMgr.Instance.m_tlChampionsGroup.Count <= 0) 
            return;
        
        switch(ListType)
        {
        case MATCHVIEWLISTTYPE.MATCH2:
            {
                // A null list means the final's data is not loaded; a non-null empty list counts
                // as loaded and is drawn.
                if(RenewalLeagueMgr.Instance.m_tlChampRankTeamFinal == null)
                {
                    CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
                    sendPacket.m_keyRoute = login.m_serialUser;
                    // The game serial comes from the second-to-last group entry, so the request
                    // branches need at least two entries; with exactly one, the index is -1 and
                    // the list access throws.
                    sendPacket.m_serialGame = RenewalLeagueMgr.Instance.m_tlChampionsGroup[RenewalLeagueMgr.Instance.m_tlChampionsGroup.Count - 2].m_serialGame;
                    sendPacket.m_usStageIdx = 1;
                    sendPacket.m_usGroupNumber = 0;
                    sendPacket.m_usRowMore = 100;
                    appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK        보냄 ..   sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byCLMatchServerID : " + RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    // The manager records which bracket was requested before the packet is sent;
                    // the other request cases store their own CHMAPIONS value.
                    RenewalLeagueMgr.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.CHMAPIONSFINAL;
                    appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    // The loading page is added after the send; this method never removes it.
                    UIDefineInfo.AddLoadingPage();
                }
                else
                {
                    // Team, schedule and result lists of the final are all passed, though only the
                    // team list was null-checked.
                    m_pMatch2.SetUI(RenewalLeagueMgr.Instance.m_tlChampRankTeamFinal, RenewalLeagueMgr.Instance.m_tlChampRankScheduleFinal, RenewalLeagueMgr.Instance.m_tlChampRankResultFinal);
                }
                
                // The panel is activated on both branches, so while a request is pending it shows
                // whatever it last displayed.
                m_pMatch32.gameObject.SetActive(false);
                m_pMatch16And4.gameObject.SetActive(false);
                m_pMatch2.gameObject.SetActive(true);
                
                m_goBottomGroup.SetActive(false);
                m_goBGGara.SetActive(false);
                m_goBottomRankList.SetActive(false);
            }
            break;

        case MATCHVIEWLISTTYPE.MATCH4:
            {
                // Presence is checked on m_tlChampRankTeam4, but m_tlChampData4 is what gets
                // drawn, so both must be filled together.
                if(RenewalLeagueMgr.Instance.m_tlChampRankTeam4 == null)
                {
                    appLog.Log("2");
                    CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
                    sendPacket.m_keyRoute = login.m_serialUser;
                    sendPacket.m_serialGame = RenewalLeagueMgr.Instance.m_tlChampionsGroup[RenewalLeagueMgr.Instance.m_tlChampionsGroup.Count - 2].m_serialGame;
                    // Stage index 2 corresponds to MATCH4, one above the final's 1.
                    sendPacket.m_usStageIdx = 2;
                    sendPacket.m_usGroupNumber = 0;
                    sendPacket.m_usRowMore = 100;
                    appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK        보냄 ..   sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byCLMatchServerID : " + RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    RenewalLeagueMgr.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.CHMAPIONS4;
                    appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    UIDefineInfo.AddLoadingPage();
                }
                else
                {
                    m_pMatch16And4.SetScroll(RenewalLeagueMgr.Instance.m_tlChampData4);
                }
            
                m_pMatch32.gameObject.SetActive(false);
                m_pMatch16And4.gameObject.SetActive(true);
                m_pMatch2.gameObject.SetActive(false);
                
                m_goBottomGroup.SetActive(false);
                m_goBGGara.SetActive(false);
                m_goBottomRankList.SetActive(false);
            }
            break;
            
        case MATCHVIEWLISTTYPE.MATCH8:
            {
                // Same check-and-draw split as MATCH4: the team list decides whether to request,
                // the data list is drawn.
                if(RenewalLeagueMgr.Instance.m_tlChampRankTeam8 == null)
                {
                    CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
                    sendPacket.m_keyRoute = login.m_serialUser;
                    sendPacket.m_serialGame = RenewalLeagueMgr.Instance.m_tlChampionsGroup[RenewalLeagueMgr.Instance.m_tlChampionsGroup.Count - 2].m_serialGame;
                    sendPacket.m_usStageIdx = 3;
                    sendPacket.m_usGroupNumber = 0;
                    sendPacket.m_usRowMore = 100;
                    appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK        보냄 ..   sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byCLMatchServerID : " + RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    RenewalLeagueMgr.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.CHMAPIONS8;
                    appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    UIDefineInfo.AddLoadingPage();
                }
                else
                {
                    m_pMatch16And4.SetScroll(RenewalLeagueMgr.Instance.m_tlChampData8);
                }
            
                m_pMatch32.gameObject.SetActive(false);
                m_pMatch16And4.gameObject.SetActive(true);
                m_pMatch2.gameObject.SetActive(false);
                
                // This case leaves m_goBGGara in whatever state it had, unlike the other bracket
                // cases.
                m_goBottomGroup.SetActive(false);
                m_goBottomRankList.SetActive(false);
            }
            break;
            
        case MATCHVIEWLISTTYPE.MATCH16:
            {
                // Stage index 4, the highest sent by this method.
                if(RenewalLeagueMgr.Instance.m_tlChampRankTeam16 == null)
                {
                    CPT_MATCH_UM_RQ_GAME_RANK sendPacket = new CPT_MATCH_UM_RQ_GAME_RANK();
                    sendPacket.m_keyRoute = login.m_serialUser;
                    sendPacket.m_serialGame = RenewalLeagueMgr.Instance.m_tlChampionsGroup[RenewalLeagueMgr.Instance.m_tlChampionsGroup.Count - 2].m_serialGame;
                    sendPacket.m_usStageIdx = 4;
                    sendPacket.m_usGroupNumber = 0;
                    sendPacket.m_usRowMore = 100;
                    appLog.Log("CPT_MATCH_UM_RQ_GAME_RANK        보냄 ..   sendPacket.m_usStageIdx : " + sendPacket.m_usStageIdx + ", m_usGroupNumber : " + sendPacket.m_usGroupNumber + ", m_usRowMore : " + sendPacket.m_usRowMore + ", RenewalLeagueMgr.Instance.m_byCLMatchServerID : " + RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    RenewalLeagueMgr.Instance.m_eListType = RenewalLeagueMgr.LEAGUELISTTYPE.CHMAPIONS16;
                    appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_MatchSchedule, RenewalLeagueMgr.Instance.m_byCLMatchServerID);
                    
                    UIDefineInfo.AddLoadingPage();
                }
                else
                {
                    m_pMatch16And4.SetScroll(RenewalLeagueMgr.Instance.m_tlChampData16);
                }
            
                m_pMatch32.gameObject.SetActive(false);
                m_pMatch16And4.gameObject.SetActive(true);
                m_pMatch2.gameObject.SetActive(false);
                
                m_goBottomGroup.SetActive(false);
                m_goBGGara.SetActive(false);
                m_goBottomRankList.SetActive(false);
            }
            break;
            
        case MATCHVIEWLISTTYPE.MATCH32:
            {
                appLog.Log("===============================");
                // The 32-team view never sends a request. Only group A's list is null-checked, yet
                // the branch below may read any of the eight group lists.
                if(RenewalLeagueMgr.Instance.m_tlChampRankTeamA != null)
                {
                    // Opens on the player's own group: m_eChampMyTeamGroup picks one of eight team
                    // and league-style list pairs and the matching dropdown string. If it equals
                    // none of GROUPA to GROUPH, nothing is drawn, but the bottom group and match
                    // objects are still shown.
                    if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPA)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamA,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleA);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_7";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_7";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPB)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamB,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleB);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_8";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_8";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPC)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamC,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleC);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_9";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_9";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPD)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamD,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleD);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_10";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_10";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPE)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamE,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleE);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_11";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_11";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPF)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamF,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleF);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_12";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_12";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPG)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamG,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleG);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_13";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_13";
                    }
                    else if(RenewalLeagueMgr.Instance.m_eChampMyTeamGroup == RenewalChampionsRank32.GROUPTYPE.GROUPH)
                    {
                        m_pMatch32.SetScroll(RenewalLeagueMgr.Instance.m_tlChampRankTeamH,  RenewalLeagueMgr.Instance.m_tlChampRankLeagueStyleH);
                        m_lmi32TeamGroup.strSelect = "$KeyString:UI_champ_menu_14";
                        m_lmi32TeamGroup.comMainLabel.text = "$KeyString:UI_champ_menu_14";
                    }
                    
                    m_goBottomGroup.SetActive(true);
                    m_goMatch.SetActive(true);
                }
            
                // These toggles run whether or not group A data exists.
                m_pMatch32.gameObject.SetActive(true);
                m_pMatch16And4.gameObject.SetActive(false);
                m_pMatch2.gameObject.SetActive(false);
                
                m_goBGGara.SetActive(false);
                m_goBottomRankList.SetActive(false);
            }
            break;
        }
    }
    
    /// <summary>
    /// Applies rType to the tab panels. Under RANK the bottom group and match objects are shown
    /// only when group A has at least one team, and are not hidden when it has none, so they keep
    /// whatever state an earlier call left.
    /// </summary>
    private void SetListType()
    {
        appLog.Log("RenewalChampionsLeague::SetListType()         " + rType);
        switch(rType)
        {
        case RANKLISTTYPE.RANK:
            m_goRank.SetActive(true);
            m_pPlayer.gameObject.SetActive(false);
            m_pMoney.gameObject.SetActive(false);
            if(RenewalLeagueMgr.Instance.m_tlChampRankTeamA != null && RenewalLeagueMgr.Instance.m_tlChampRankTeamA.Count > 0)
            {
                m_goBottomGroup.SetActive(true);
                m_goMatch.SetActive(true);
            }
            
            m_goBGGara.SetActive(true);
            m_goBottomRankList.SetActive(false);
            break;
            
        case RANKLISTTYPE.PLAYER:
            // Called before the panels switch, so the record request is already sent when the
            // player panel becomes active.
            SetPlayerRecords();
            m_goRank.SetActive(false);
            m_pPlayer.gameObject.SetActive(true);
            m_pMoney.gameObject.SetActive(false);
            
            m_goBottomGroup.SetActive(false);
            m_goMatch.SetActive(false);
            m_goBGGara.SetActive(false);
            m_goBottomRankList.SetActive(true);
            break;
            
        // Only visibility changes here; the money panel builds its own table in its Start, which
        // Unity runs the first time that panel is active.
        case RANKLISTTYPE.MONEY:
            m_goRank.SetActive(false);
            m_pPlayer.gameObject.SetActive(false);
            m_pMoney.gameObject.SetActive(true);
            
            m_goBottomGroup.SetActive(false);
            m_goMatch.SetActive(false);
            m_goBGGara.SetActive(false);
            m_goBottomRankList.SetActive(false);
            break;
        }
    }
    
    /// <summary>
    /// Records sub-menu callback: it sets the category on the player panel and redraws it. This
    /// method itself sends no request, unlike SetPlayerRecords.
    /// </summary>
    void OnSelectRankingListType(object val)
    {
        appLog.Log("RenewalChampionsLeague::OnSelectRankingListType()         val : " + val.ToString());
        m_pPlayer.BottoneType = (RenewalRegularPlayer.PLAYERRECORDMENUTYPE)((int)val);
        m_pPlayer.SetScroll();
    }
    
    /// <summary>
    /// Tab callback; val is unboxed as int like the other callbacks, so for example 2 switches to
    /// MONEY.
    /// </summary>
    void OnListType(object val)
    {
        appLog.Log("RenewalChampionsLeague::OnListType()       val : " + val);
        rType = (RANKLISTTYPE)((int)val);
        
        SetListType();
    }
    
    /// <summary>
    /// Requests the champions player ranking for the category currently set on m_pPlayer.
    /// </summary>
    public void SetPlayerRecords()
    {
        appLog.Log("RenewalChampionsLeague::SetPlayerRecords()");
        // Any cached player list is cleared and dropped here, so the branch below goes on to send
        // a new request.
        if(RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo != null)
        {
            RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo.Clear();
            RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo = null;
        }
        
        if(RenewalLeagueMgr.Instance.m_tlChampLeaguePlayerInfo == null)
        {
            // Stores CHAMP as the player list type on the shared manager before the request is
            // sent.
            RenewalLeagueMgr.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP;
            
            appCommon.appDataLogin login = (appCommon.appDataLogin)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
            CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME sendPacket = new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME();
            sendPacket.m_keyRoute = login.m_serialUser;
            // Uses the first champions league entry's game serial, so m_tlChampionsLeague must be
            // non-null and non-empty here.
            sendPacket.m_serialGame = RenewalLeagueMgr.Instance.m_tlChampionsLeague[0].m_serialGame;
            
            // Maps the panel's menu type one to one onto the statistics category; NONE maps to the
            // invalid category, and any value with no case leaves the field as the new packet
            // holds it.
            switch(m_pPlayer.BottoneType)
            {
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.ASSIST:          sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Assist;              break;
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOAL:            sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Goal;                break;
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOODDEFENSE:     sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;         break;
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.INTERCEPT:       sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Intercept;           break;
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.MOM:             sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;          break;
            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.NONE:            sendPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;             break;
            }
            
            appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME 보냄......                m_pPlayer.BottoneType : " + m_pPlayer.BottoneType);
            appLog.Log("m_keyRoute : " + sendPacket.m_keyRoute + "  m_serialGame : " + sendPacket.m_serialGame);
            // Goes to the lobby server with no server ID, while the bracket requests target the
            // match schedule server by m_byCLMatchServerID.
            appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }
        else
        {
            RenewalLeagueMgr.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.CHAMP;
            m_pPlayer.SetScroll();
        }
    }
}
