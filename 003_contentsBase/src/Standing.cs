/*
 * Runs the standings screen for four game types: regular league, champs, FA cup and friendly. Each
 * type has its own StandingLeague and StandingBottomMenu, and m_eStadingGameType picks which pair
 * is used. ViewChange draws both from the per-type CStandingInfo held by the match table. If the
 * selected stage has no game-spec entry yet, ViewChange instead loads group data from an
 * appDataMgr cache or asks the server for it. StageChange and GroupChange write the chosen stage
 * and group back into that shared CStandingInfo, then fill rank data from a time-limited cache or
 * send a rank request. The escape key and back button return to the main lobby, and OnDestroy
 * clears the standing data and unregisters the UI.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

//----------------------------------------

public class Standing : MonoBehaviour
{
    //=======================================

    public enum eStandingLeagueType
    {
        None = -1,

        /// <summary>
        /// ViewChange casts its int index to this enum, so 0 is TeamRecord, 1 is PlayerRecord and 2
        /// is Reward; -1 maps to None, which tells the bottom menu to keep its current view.
        /// </summary>
        TeamRecord,
        PlayerRecord,
        Reward,
    }

    //=======================================

    public StandingLeague comLeague_RL;
    /// <summary>
    /// Together with comLeague_RL above, one league view per game type; GetMainLeague picks among
    /// the four by m_eStadingGameType.
    /// </summary>
    public StandingLeague comLeague_CL;
    public StandingLeague comLeague_FA;
    public StandingLeague comLeague_Friend;

    /// <summary>
    /// One bottom menu per game type; SetBottomMenu activates the one matching the current type and
    /// hides the other three.
    /// </summary>
    public StandingBottomMenu comBottom_RL;
    public StandingBottomMenu comBottom_CL;
    public StandingBottomMenu comBottom_FA;
    public StandingBottomMenu comBottom_Friend;

    /// <summary>
    /// Current game type. It selects the league and bottom menu, and its ushort cast is the key
    /// into m_dicStandingInfo_Comp. In this file it changes only in NaviBtnClicked.
    /// </summary>
    public eGameType m_eStadingGameType = eGameType.eGameType_RegularLeague;
    public T_stGameSpecNjoinGroup m_pGameSpecNjoinGroup = null;

    //=======================================

    void Start()
    {
        // The UI must be registered and the bottom menu set before any navigation selection runs.
        this.InitializeUI();

        SelectNaviFromOut();
    }

    void InitializeUI()
    {
        // Sets the static help type read by UITopStateIcon, so the help shown from the top bar is
        // the general league help while this screen is up.
        UITopStateIcon.UIHelpType = eUIHelpType.Help_League_General;

        appLog.Log("Standing - InitiializeUI");
        // Registers this GameObject under eUIType.Standing; OnDestroy undoes this with
        // UnregisterUI.
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Standing, this.gameObject, true, true);
        this.SetBottomMenu(m_eStadingGameType);
        // -1 becomes eStandingLeagueType.None, so the first draw keeps whatever view type the
        // bottom menu already holds.
        this.ViewChange(-1);
    }

    /// <summary>
    /// For a type outside the four cases, such as eGameType_Invalid, it only logs an error and
    /// leaves the menus' active states unchanged.
    /// </summary>
    void SetBottomMenu(eGameType type)
    {
        switch(type)
        {
            case eGameType.eGameType_RegularLeague:
                this.comBottom_RL.gameObject.SetActive(true);
                this.comBottom_CL.gameObject.SetActive(false);
                this.comBottom_FA.gameObject.SetActive(false);
                this.comBottom_Friend.gameObject.SetActive(false);
            break;

            case eGameType.eGameType_Champs:
                this.comBottom_RL.gameObject.SetActive(false);
                this.comBottom_CL.gameObject.SetActive(true);
                this.comBottom_FA.gameObject.SetActive(false);
                this.comBottom_Friend.gameObject.SetActive(false);
            break;

            case eGameType.eGameType_FACup:
                this.comBottom_RL.gameObject.SetActive(false);
                this.comBottom_CL.gameObject.SetActive(false);
                this.comBottom_FA.gameObject.SetActive(true);
                this.comBottom_Friend.gameObject.SetActive(false);
            break;

            case eGameType.eGameType_Friendly:
                this.comBottom_RL.gameObject.SetActive(false);
                this.comBottom_CL.gameObject.SetActive(false);
                this.comBottom_FA.gameObject.SetActive(false);
                this.comBottom_Friend.gameObject.SetActive(true);
            break;

            default:
                appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + type);
            break;
        }
    }

    //=======================================

    // 네비이벤트
    void NaviBtnClicked(System.Object val)
    {
        appLog.Log("NaviBtnClicked : " + val);

        // Unboxing cast: val must hold a boxed int, or the cast throws InvalidCastException.
        int inVal = (int)val;

        // Indices 0 to 3 map to regular league, champs, FA cup and friendly; anything else becomes
        // eGameType_Invalid.
        m_eStadingGameType = TransGameType(inVal);

        this.SetBottomMenu(m_eStadingGameType);

        // Redraws for the new type, with -1 keeping the current view tab.
        this.ViewChange(-1);
    }

    //=======================================

    public void SelectNaviFromOut()
    {
    }

    //=======================================

    public void ViewChange(int nIndex)
    {
        appLog.Log("ViewChange : " +  nIndex);

        // The match data object is looked up at key 0 of the match table; without it nothing is
        // drawn or requested.
        appDataMatch pDataMatch = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0) as appDataMatch;
        if(null == pDataMatch)
        {
            appLog.LogError("pDataMatch is null");
            return;
        }

        CStandingInfo pStandingInfo = null;
        CStandingGameSpecNjoinGroup pGameSpec = null;
        // This branch loads data instead of drawing. It runs only when the type has standing info
        // but no game-spec entry for the selected stage. If the type has no standing info at all,
        // the code falls through and draws with stage and group 0.
        if (pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)m_eStadingGameType, out pStandingInfo)
            && !pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(pStandingInfo.m_usSelectStageIndx, out pGameSpec))
        {
            appDataMain pDataMain = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;
            if (null == pDataMain)
            {
                appLog.LogError("pDataMain is null");
                return;
            }

            // Picks a cached group packet when one is usable; a null here leads to a server
            // request below.
            contentsBase.CPT_MATCH_UM_RS_GAME_SPEC_GROUP packetGameSpecGroup = null;
            switch(m_eStadingGameType)
            {
                case eGameType.eGameType_RegularLeague:
                    {
                        // Regular league always takes the cached packet with no time check; if it
                        // is null, a request is sent.
                        packetGameSpecGroup = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_RL;
                    }
                break;

                case eGameType.eGameType_Champs:
                    {
                        // The champs cache is reused only while the packet exists and server time
                        // is still before m_StandingReciveTime_Champs; after that a fresh request
                        // is made.
                        if (utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_Champs != null
                            && pDataMain.GetServerDatetime() < utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs)
                        {
                            appLog.Log("ViewChange. Champs캐싱. 그룹패킷요청X");
                            packetGameSpecGroup = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_Champs;
                        }
                        else
                        {
                            // On the first expiry after the flag is set, it lowers the flag and
                            // drops the cached champs packet; a request is sent whether or not
                            // this runs.
                            if (utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs)
                            {
                                utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs = false;
                                utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_Champs = null;
                            }
                            appLog.Log("ViewChange. Champs캐싱. 그룹패킷요청O");
                            packetGameSpecGroup = null;
                        }
                    }
                break;

                case eGameType.eGameType_FACup:
                    {
                        // FA checks only the time. A null cached packet before expiry still ends
                        // in a request, because the null test comes after the switch.
                        if (pDataMain.GetServerDatetime() < utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA)
                        {
                            appLog.Log("ViewChange. FA캐싱. 그룹패킷요청X");
                            packetGameSpecGroup = utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_FA;
                        }
                        else
                        {
                            if (utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA)
                            {
                                utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA = false;
                                utilSingleTon<appDataMgr>.Instance.m_PacketStandingGameGroup_FA = null;
                            }
                            appLog.Log("ViewChange. FA캐싱. 그룹패킷요청O ");
                            packetGameSpecGroup = null;
                        }
                    }
                break;

                // Friendly and any other type never use a cache and always request.
                default:
                    {
                        packetGameSpecGroup = null;
                    }
                break;
            }

            // Packet info
            if(null != packetGameSpecGroup)
            {
                // Cached data is fed straight into the match data. In this call the method then
                // returns without touching the league or bottom menu.
                pDataMatch.InitializeData(packetGameSpecGroup);
            }
            else
            {
                // Asks the server for the group data of the current type; this call does not
                // redraw anything.
                pDataMatch.SendPacket_GameSpecGroup(m_eStadingGameType);
            }
            return;
        }

        // Refresh UI
        GetMainLeague().SetData((eStandingLeagueType)nIndex, m_eStadingGameType);
        // Stage and group stay 0 when the type has no standing info. With stage 0 the bottom
        // menu's group label index becomes -1 and its rank list is hidden.
        ushort selectStageIndex = 0;
        ushort selectJoinGroupIndex = 0;
        if(null != pStandingInfo)
        {
            selectStageIndex = pStandingInfo.m_usSelectStageIndx;
            selectJoinGroupIndex = pStandingInfo.m_usSelectJoinGroupIndx;
        }
        // Example: stage 5 and group 2 show the bottom menu's rank list with label index 1.
        GetBottomMenu().SetData((eStandingLeagueType)nIndex, selectStageIndex, selectJoinGroupIndex);
    }

    /// <summary>
    /// nIndex is the zero-based stage list position, and stage keys are one-based, so nIndex 0
    /// looks up key 1.
    /// </summary>
    void StageChange(int nIndex)
    {
        appLog.Log("StageChange : " + nIndex);

        appDataMatch pDataMatch = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0) as appDataMatch;
        if(null == pDataMatch)
        {
            appLog.LogError("pDataMatch is null");
            return;
        }

        CStandingInfo pStandingInfo = null;
        if (pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)m_eStadingGameType, out pStandingInfo))
        {
            CStandingGameSpecNjoinGroup pGameSpec = null;
            // A missing stage means no schedule was delivered. The team record shows its no-game
            // state and the stored selection stays as it was.
            if (!pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue((ushort)(nIndex + 1), out pGameSpec))
            {
              appLog.LogError("CStandingGameSpecNjoinGroup에서 STAGEINDEX값을 찾을 수 없습니다. key : " + (nIndex+1));
              // 일정추가는 우리 타이밍인데 컨텐츠 서버에서 일정이 뿌려지지 않은 경우
              appLog.LogError("경기 일정없음 UI를 뿌려줄것!");
              GetMainLeague().comTeamRecord.SetNoGame();
              return;
            }

            // Change index info
            pStandingInfo.m_usSelectStageIndx = pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx;
            pStandingInfo.m_usSelectJoinGroupIndx = pGameSpec.m_pGameSpecNjoinGroup.m_usJoinGroupNumber;

            appDataMain pDataMain = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;
            if (null == pDataMain)
            {
                appLog.LogError("pDataMain is null");
                return;
            }

            // A stage index of 0 is treated as having no schedule.
            if(0 == pStandingInfo.m_usSelectStageIndx)
            {
                appLog.LogError("경기 일정없음 UI를 뿌려줄것!!");
                GetMainLeague().comTeamRecord.SetNoGame();
                return;
            }

            // FA has two paths. If the per-stage rank cache has this stage, it is reused until
            // expiry; after expiry the whole FA rank cache is emptied and a request is sent. If
            // the stage is not cached, a request goes out only when the spec lacks rank data for
            // the selected group.
            if (eGameType.eGameType_FACup == m_eStadingGameType)
            {
                appLog.LogError("FA Stage Select!! Index = " + pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx);

                if (utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.ContainsKey(pStandingInfo.m_usSelectStageIndx))
                {
                    if (pDataMain.GetServerDatetime() < utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA)
                    {
                        appLog.Log("StageChange. FA 랭크패킷요청X - CurrentTime : " + pDataMain.GetServerDatetime() + "   , SaveTime : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA);
                        pDataMatch.InitializeData(utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_FA[pStandingInfo.m_usSelectStageIndx]);
                    }
                    else
                    {
                        if (utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA)
                        {
                            // Only the flag is lowered here; the FA rank cache is cleared just
                            // below whether or not this runs.
                            utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_FA = false;
                        }
                        appLog.Log("StageChange. FA 랭크패킷요청O - CurrentTime : " + pDataMain.GetServerDatetime() + "   , SaveTime : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA);
                        utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_FA.Clear();
                        pDataMatch.SendPacket_GameRank(pGameSpec.m_pGameSpecNjoinGroup.m_serialGame, pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx, pGameSpec.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                    }
                }
                else
                {
                    if(!pGameSpec.m_dicStandingGameRank.ContainsKey(pStandingInfo.m_usSelectJoinGroupIndx))
                    {
                        pDataMatch.SendPacket_GameRank(pGameSpec.m_pGameSpecNjoinGroup.m_serialGame, pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx, pGameSpec.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                    }
                }
            }
            else if (eGameType.eGameType_Champs == m_eStadingGameType)
            {
                if (utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.ContainsKey(pStandingInfo.m_usSelectStageIndx))
                {
                    if (pDataMain.GetServerDatetime() < utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs)
                    {
                        appLog.Log("StageChange. 챔스 랭크패킷요청X - CurrentTime : " + pDataMain.GetServerDatetime() + "   , SaveTime : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_Champs);
                        pDataMatch.InitializeData(utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage[pStandingInfo.m_usSelectStageIndx]);
                    }
                    else
                    {
                        if (utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs)
                        {
                            utilSingleTon<appDataMgr>.Instance.m_flagFirstReciveTime_Champs = false;
                        }
                        appLog.Log("StageChange. 챔스 랭크패킷요청O - CurrentTime : " + pDataMain.GetServerDatetime() + "   , SaveTime : " + utilSingleTon<appDataMgr>.Instance.m_StandingReciveTime_FA);
                        utilSingleTon<appDataMgr>.Instance.m_PacketDicStandingGameRank_CL_Stage.Clear();
                        pDataMatch.SendPacket_GameRank(pGameSpec.m_pGameSpecNjoinGroup.m_serialGame, pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx, pGameSpec.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                    }
                }
                else
                {
                    appLog.Log("StageChange. 챔스 랭크패킷요청O");
                    pDataMatch.SendPacket_GameRank(pGameSpec.m_pGameSpecNjoinGroup.m_serialGame, pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx, pGameSpec.m_pGameSpecNjoinGroup.m_usJoinGroupNumber, pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                }
            }
        }
    }

    /// <summary>
    /// nIndex is the zero-based group list position, so the group number is nIndex + 1; the stage
    /// stays at the current selection.
    /// </summary>
    void GroupChange(int nIndex)
    {
        appLog.Log("GroupChange : " + nIndex);

        appDataMatch pDataMatch = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0) as appDataMatch;
        if(null == pDataMatch)
        {
            appLog.LogError("pDataMatch is null");
            return;
        }

        CStandingInfo pStandingInfo = null;
        if (pDataMatch.m_dicStandingInfo_Comp.TryGetValue((ushort)m_eStadingGameType, out pStandingInfo))
        {
            CStandingGameSpecNjoinGroup pGameSpec = null;
            // The spec is looked up by the currently selected stage; if it is missing, the no-game
            // state is shown and the group selection is not changed.
            if (!pStandingInfo.m_dicStandingGameSpecNjoinGroup.TryGetValue(pStandingInfo.m_usSelectStageIndx , out pGameSpec))
            {
                appLog.LogError("CStandingGameSpecNjoinGroup에서 STAGEINDEX값을 찾을 수 없습니다. key : " + pStandingInfo.m_usSelectStageIndx);
                appLog.LogError("경기 일정없음 UI를 뿌려줄것!!!");
                GetMainLeague().comTeamRecord.SetNoGame();
                return;
            }

            // Change index info
            pStandingInfo.m_usSelectStageIndx = pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx;
            // Example: nIndex 2 selects group 3, which is also the group number sent in any
            // request below.
            pStandingInfo.m_usSelectJoinGroupIndx = (ushort)(nIndex + 1);

            // A stage index of 0 shows the no-game state after the group selection has already
            // been stored.
            if(0 == pStandingInfo.m_usSelectStageIndx)
            {
                appLog.LogError("경기 일정없음 UI를 뿌려줄것!!!!");
                GetMainLeague().comTeamRecord.SetNoGame();
                return;
            }

            // This check uses the champs group rank dictionary for every game type. If it lacks
            // the group, a request is sent only when the spec also lacks it. If the group is
            // present, the view redraws at once.
            if(!utilSingleTon<appDataMgr>.Instance.m_DicStandingGameRank_CL.ContainsKey((ushort)(nIndex+1)))
            {
                if (!pGameSpec.m_dicStandingGameRank.ContainsKey((ushort)(nIndex + 1)))
                {
                    pDataMatch.SendPacket_GameRank(
                        pGameSpec.m_pGameSpecNjoinGroup.m_serialGame
                        , pGameSpec.m_pGameSpecNjoinGroup.m_usStageIdx
                        , (ushort)(nIndex + 1)
                        , pStandingInfo.m_pGameInfoSmall.m_byMatchServerId);
                }
            }
            else
            {
                appLog.Log("정보를 이미 가지고있어서 그대로 뿌릴께요");
                // Index 0 redraws as TeamRecord with the newly stored stage and group.
                ViewChange(0);
            }
        }
    }

    /// <summary>
    /// Maps the tab index to a player-rank category; indices outside 0 to 4 pass
    /// eCategoryPlayerRank_Invalid to the league.
    /// </summary>
    void PlayerRecordChange(int nIndex)
    {
        appLog.Log("PlayerRecordChange : " + nIndex);

        GetMainLeague().SetCategoryPlayerRankType(this.TransCategoryPlayerRank(nIndex));
    }

    /// <summary>
    /// Navigation index 0, 1, 2 and 3 map to regular league, champs, FA cup and friendly; any other
    /// value gives eGameType_Invalid.
    /// </summary>
    eGameType TransGameType(int nIndex)
    {
        if(0 == nIndex)
            return eGameType.eGameType_RegularLeague;
        else if(1 == nIndex)
            return eGameType.eGameType_Champs;
        else if(2 == nIndex)
            return eGameType.eGameType_FACup;
        else if(3 == nIndex)
            return eGameType.eGameType_Friendly;

        return eGameType.eGameType_Invalid;
    }

    /// <summary>
    /// Tab index 0 to 4 map to man of the match, goal, assist, intercept and good defense; any
    /// other value gives eCategoryPlayerRank_Invalid.
    /// </summary>
    eCategoryPlayerRank TransCategoryPlayerRank(int nIndex)
    {
        if(0 == nIndex)
            return eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
        else if(1 == nIndex)
            return eCategoryPlayerRank.eCategoryPlayerRank_Goal;
        else if(2 == nIndex)
            return eCategoryPlayerRank.eCategoryPlayerRank_Assist;
        else if(3 == nIndex)
            return eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
        else if(4 == nIndex)
            return eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
        return eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
    }

    //=======================================

    public StandingLeague GetMainLeague()
    {
        // Returns the league view for the current type; for any other type it logs an error and
        // returns null.
        switch(m_eStadingGameType)
        {

        case eGameType.eGameType_RegularLeague:
            return comLeague_RL;

        case eGameType.eGameType_Champs:
            return comLeague_CL;

        case eGameType.eGameType_FACup:
            return comLeague_FA;

        case eGameType.eGameType_Friendly:
            return comLeague_Friend;

        default:
            appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + m_eStadingGameType);
            return null;
        }
    }

    public StandingBottomMenu GetBottomMenu()
    {
        // Same mapping as GetMainLeague, but for the bottom menus; it returns null for any other
        // type.
        switch(m_eStadingGameType)
        {

        case eGameType.eGameType_RegularLeague:
            return comBottom_RL;

        case eGameType.eGameType_Champs:
            return comBottom_CL;

        case eGameType.eGameType_FACup:
            return comBottom_FA;

        case eGameType.eGameType_Friendly:
            return comBottom_Friend;

        default:
            appLog.LogError("eGameType이 올바르지 않습니다. eGameType : " + m_eStadingGameType);
            return null;
        }
    }

    //=======================================

    void Update()
    {
        // Escape works as back navigation, checked once per frame.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // The other team's info screen is found by its instantiated clone name; while it
            // exists, escape is ignored here.
            GameObject MainObj_PlayerInfo = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");

            // 팀 정보화면이 떠있는 상황은 스킵
            if(MainObj_PlayerInfo != null)
            {
                return;
            }
            else
            {
                // BackState.
                if(utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
                {
                    GameObject gobLeaguePopUp = GameObject.Find("pfb_LeagueNamePopUp(Clone)");
                    // 리그 팝업 띄운 상태
                    if(gobLeaguePopUp != null)
                    {
                        // An open league name popup is closed first, so one escape press either
                        // closes the popup or leaves the screen, never both.
                        Destroy(gobLeaguePopUp);
                    }
                    else
                    {
                        // Shows the network loading indicator before the scene switch to the main
                        // lobby.
                        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5, null, string.Empty);

                        CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.MainRobby);
                        pLoadScene.ChangeScene();
                    }
                }
            }
        }
    }

    void OnDestroy()
    {
        // Cleanup runs in a fixed order: record data, then match data, then unregistering. A
        // missing table returns early and skips the later steps.
        appDataRecord pDataRecord = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Record, 0) as appDataRecord;
        if (null == pDataRecord)
        {
            appLog.LogError("appDataRecord 정보가 없습니다.");
            return;
        }
        pDataRecord.ClearStandingRecord();

        appDataMatch pDataMatch = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Match, 0) as appDataMatch;
        if (null == pDataMatch)
        {
            appLog.LogError("pDataMatch is null");
            return;
        }
        // Clears the standing state held by the match data.
        pDataMatch.ClearStanding();

        appLog.Log("Standing - DestroyUI");
        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Standing);
    }

    //=======================================

    void UITweenPosEnd()
    {
        // Passes the end of the tween on to the current league's team record; GetMainLeague is
        // called twice and returns the same component both times.
        if( null != GetMainLeague().comTeamRecord )
            GetMainLeague().comTeamRecord.UITweenPositionEnd();
    }

    //=======================================

    void OnClickBackButton()
    {
        // Unlike the escape path, the back button adds a ChangeScene_T to this object and switches
        // to the main lobby through its loading page.
        ChangeScene_T cs = this.transform.gameObject.AddComponent<ChangeScene_T>();
        cs.ChangeSceneWithLoadingPage(eUIType.MainRobby);
    }

    //=========================
}
