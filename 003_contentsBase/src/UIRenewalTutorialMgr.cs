/*
 * Runs the guided tutorials that take the player through sponsor missions and two one-off flows
 * (team creation and new season). It keeps one shared current tutorial and step, and hands each
 * step to a single TutorialPopup instance. SetStandByStep turns a sponsor mission record and its
 * progress into a mission number, a routing code and a starting step, then calls CreateTutorial.
 * CreateTutorial filters by mission type, loads the popup prefab on first use and maps the mission
 * to an eTutorial before calling SetTutorial. TutorialNextStep later moves forward by adding one
 * to PrevTutorialStep inside that flow's numbered block, and any step the popup rejects ends the
 * whole tutorial through EndTutorial.
 */
using UnityEngine;
using contentsBase;

/// <summary>
/// Single shared manager reached through utilSingleTon. Every field describes the one tutorial that
/// can run at a time, so starting another tutorial overwrites the current flow and step.
/// </summary>
public class UIRenewalTutorialMgr : utilCommon.utilSingleTon<UIRenewalTutorialMgr>
{
    /// <summary>
    /// Which tutorial flow is running; the values are implicit and consecutive from None = 0.
    /// TutorialNextStep handles only the sponsor, reward and sponsor-mission members, so
    /// Tutorial_TeamCreate and Tutorial_NewSeason fall into its error branch if advanced there.
    /// </summary>
    public enum eTutorial
    {
        None = 0,
        Tutorial_TeamCreate,
        Tutorial_NewSeason,
        Tutorial_Sponsor,
        Tutorial_SponsorMission_ClubManagment,        
        Tutorial_SponsorMission_RewardNowGet,
        Tutorial_SponsorMission_GoTo,
        Tutorial_SponsorMission_Tactics,
        Tutorial_SponsorMission_Tryout,
        Tutorial_SponsorMission_Inventory,
        Tutorial_SponsorMission_Training,
        Tutorial_SponsorMission_Squad,
        Tutorial_SponsorMission_Interview,
        Tutorial_SponsorMission_FriendlyMatch,
        Tutorial_SponsorMission_Fixture,
        Tutorial_SponsorMission_Friend,
    }

    /// <summary>
    /// Every step of every flow, grouped in blocks that start at a multiple of one hundred; for
    /// example, Tactics steps run from 600 to 616 with Tactics_Max at 617. Steps inside a block
    /// take consecutive implicit values, and TutorialNextStep relies on this when it adds one to
    /// reach the next step, so inserting or reordering members changes what the player sees. Each
    /// _Max member is one past the last real step and is the block's exclusive upper bound. A block
    /// grown past one hundred members would silently share values with the next block.
    /// </summary>
    public enum Tutorial_Step
    {
        None = 0,
        NoInput = 1,
        // Team Create Tutorial ------------ 100
        TeamCreate_Explain_Start = 100,
        TeamCreate_Explain_NationSelect,
        TeamCreate_Explain_BasePlayer,
        TeamCreate_Explain_Fomation,
        TeamCreate_Explain_ReceiveOtherPlayers1,
        TeamCreate_Explain_AcePlayers,
        TeamCreate_Explain_OpneAcePlayers,
        TeamCreate_Explain_ReceiveOtherPlayers2,
        TeamCreate_Explain_TeamName,
        TeamCreate_Explain_Create,
        TeamCreate_Max,

        // NewSeason Tutorial ------------ 200
        NewSeason_Explain_LeftInfo = 200,
        NewSeason_Explain_League,
        NewSeason_Explain_FinancialState,
        NewSeason_Explain_ExpiredContract,
        NewSeason_Explain_RetiredPlayer,
        NewSeason_Explain_TeamAnalysis1,
        NewSeason_Explain_TeamAnalysis2,
        NewSeason_Explain_WorldNationCup1,
        NewSeason_Explain_WorldNationCup2,
        NewSeason_Explain_WorldNationCup3,
        NewSeason_Explain_Notice,
        NewSeason_Max,

        // Sponsor  Tutorial ------------ 300
        Sponsor_SponsorSelect = 300,
        Sponsor_MissionSelect,
        Sponsor_Max,

        //ClubManagment 400
        ClubManagment_LocationIdentify_SponsorMission_1 = 400,
        ClubManagment_MissionPageExplain_1,
        ClubManagment_MissionPageExplain_2,
        ClubManagment_ClickInduce_MissionDetailInfo,
        ClubManagment_ClickInduce_GoTo_1,
        ClubManagment_ClickInduce_ClubManagment_1,
        ClubManagment_ClickInduce_ClubManagment_2,
        ClubManagment_Explain_SelectSkill,
        ClubManagment_SelectSkill,
        ClubManagment_Stay_1,
        ClubManagment_InvestSkill,
        ClubManagment_Explain_InvestCancel,
        ClubManagment_Save,
        ClubManagment_ClickInduce_GoTo_2,
        ClubManagment_LocationIdentify_SponsorMission_2,
        ClubManagment_GetReward,
        ClubManagment_Max,

        //RewardNowGet 500
        RewardNowGet_Action_ContinuePopup = 500,
        RewardNowGet_Action_RewardPopup,
        RewardNowGet_ClickInduce_Reward,
        RewardNowGet_Action_Stay_1,
        RewardNowGet_Action_Stay_2,
        RewardNowGet_Max,

        //Tactics 600
        Tactics_LocationIdentify_SponsorMission = 600,
        Tactics_Explain_MissionPage,
        Tactics_ClickInduce_MissionDetailInfo,
        Tactics_ClickInduce_GoTo,
        Tactics_ClickInduce_Tactics,
        Tactics_Explain_FomationTap,
        Tactics_ClickInduce_AutoSelection,
        Tactics_ClickInduce_Save,
        Tactics_Action_Stay_1,
        Tactics_Action_RewardPopup,
        Tactics_ClickInduce_Reward,
        Tactics_Action_Stay_2,
        Tactics_Explain_Tap_1,
        Tactics_Explain_Tap_2,
        Tactics_Explain_Tap_3,
        Tactics_ClickInduce_Back,
        Tactics_Action_MissionLoad,
        Tactics_Max,

        //Tryout 700
        Tryout_LocationIdentify_MainRobby = 700,
        Tryout_ClickInduce_Trade,
        Tryout_ClickInduce_Tryout,
        Tryout_Action_Move100Tryout,
        Tryout_ClickInduce_100Tryout,
        Tryout_ClickInduce_CoachOK,
        Tryout_ClickInduce_LeftCardOpen,
        Tryout_ClickInduce_RightCardOpen,
        Tryout_ClickInduce_Back_1,
        Tryout_LocationIdentify_Tryout,
        Tryout_Action_MoveFreeTryout,
        Tryout_ClickInduce_FreeTryout,
        Tryout_ClickInduce_Reward,
        Tryout_Action_Stay_1,
        Tryout_ClickInduce_CardOpen,
        Tryout_ClickInduce_Back_2,
        Tryout_Explain_FreeTryout,
        Tryout_Action_GotoMainRobby,
        Tryout_Action_MissionLoad,
        Tryout_Max,

        //Inventory 800
        Inventory_LocationIdentify_MainRobby = 800,
        Inventory_ClickInduce_Invetory,
        Inventory_Explain_Mail,
        Inventory_ClickInduce_Receive,
        Inventory_ClickInduce_InvetoryTap,
        Inventory_ClickInduce_LuckyCard,
        Inventory_ClickInduce_Contract,
        Inventory_ClickInduce_Reward,
        Inventory_Action_Stay_1,
        Inventory_Action_Stay_2,
        Inventory_ClickInduce_Back,
        Inventory_Action_MissionLoad,
        Inventory_Max,

        //Training 900
        Training_LocationIdentify_MainRobby = 900,
        Training_ClickInduce_Squad,
        Training_ClickInduce_TrainingMenu,
        Training_ClickInduce_TrainingGroup,
        Training_Explain_PlayerCardState,
        Training_ClickInduce_PlayerCardAdd,
        Training_Explain_TrainingPlayerCount,
        Training_ClickInduce_Training,
        Training_ClickInduce_CoachPack,
        Training_ClickInduce_UseCoachPack,
        Training_ClickInduce_OK,
        Training_ClickInduce_Reward,
        Training_Action_Stay_1,
        Training_ClickInduce_Back_1,
        Training_ClickInduce_Back_2,
        Training_Action_MissionLoad,
        Training_Max,

        //Squad 1000
        Squad_LocationIdentify_Squad = 1000,
        Squad_ClickInduce_Squad,
        Squad_ClickInduce_StaminaUP,
        Squad_ClickInduce_StaminaDown,
        Squad_ClickInduce_Player,
        Squad_Explain_DetailView,
        Squad_Explain_AllMenu,
        Squad_ClickInduce_recovery,
        Squad_ClickInduce_CoachPack,
        Squad_ClickInduce_OK,
        Squad_ClickInduce_Reward,
        Squad_Action_Stay_1,
        Squad_Action_Stay_2,
        Squad_Action_ClosePlayerCardUI,
        Squad_ClickInduce_Back,
        Squad_Action_MissionLoad,
        Squad_Max,

        //Interview 1100
        Interview_LocationIdentify_Squad = 1100,
        Interview_ClickInduce_InterviewMenu,
        Interview_ClickInduce_Player_1,
        Interview_ClickInduce_Interview,
        Interview_ClickInduce_Talk_1,
        Interview_ClickInduce_Talk_2,
        Interview_ClickInduce_Talk_3,
        Interview_ClickInduce_Reward_1,
        Interview_Action_Stay_1,
        Interview_Action_Stay_2,
        Interview_ClickInduce_Back_1,
        Interview_LocationIdentify_Interview,
        Interview_ClickInduce_Player_2,
        Interview_ClickInduce_Recovery,
        Interview_ClickInduce_CoachPack,
        Interview_ClickInduce_OK,
        Interview_ClickInduce_Reward_2,
        Interview_Action_Stay_3,
        Interview_Action_Stay_4,
        Interview_ClickInduce_Back_2,
        Interview_ClickInduce_Back_3,
        Interview_ClickInduce_Back_4,
        Interview_Action_MissionLoad,
        Interview_Max,

        //FriendlyMatch 1200
        FriendlyMatch_LocationIdentify_MainRobbyOrKickOff = 1200,
        FriendlyMatch_ClickInduce_KickOff,
        FriendlyMatch_ClickInduce_FriendlyMatch,
        FriendlyMatch_Explain_FriendlyMatch,
        FriendlyMatch_ClickInduce_OK,
        FriendlyMatch_Action_Stay_1,
        FriendlyMatch_Action_RewardPopup,
        FriendlyMatch_ClickInduce_Reward,
        FriendlyMatch_Action_Stay_2,
        FriendlyMatch_ClickInduce_Back_1,
        FriendlyMatch_Action_MissionLoad,
        FriendlyMatch_Max,

        //Fixture 1300
        Fixture_LocationIdentify_MainRobbyOrKickOff = 1300,
        Fixture_ClickInduce_Fixture,
        Fixture_Explain_Fixture,
        Fixture_Action_RewardPopup,
        Fixture_ClickInduce_Reward,
        Fixture_Action_Stay_1,
        Fixture_ClickInduce_Back_1,
        Fixture_Explain_MainLeftMenu,
        Fixture_ClickInduce_MainMore_1,
        Fixture_ClickInduce_MainMore_2,
        Fixture_Action_MissionLoad,
        Fixture_Max,

        //Friend 1400
        Friend_LocationIdentify_MainRobby = 1400,
        Friend_ClickInduce_ClubManagment,
        Friend_ClickInduce_Friend,
        Friend_Explain_Friend,
        Friend_ClickInduce_FriendInviteTap,
        Friend_Explain_FriendInvite,
        Friend_ClickInduce_FriendRequest,
        Friend_Explain_FriendRequest_1,
        Friend_Explain_FriendRequest_2,
        Friend_Action_RewardPopup,
        Friend_ClickInduce_GotoSponsor,
        Friend_ClickInduce_GetReward,
        Friend_Action_Stay_1,
        Friend_Explain_Tutorial,
        Friend_Max,
    }

    /// <summary>
    /// Popup that displays each step. It is created from the pfb_Tutorial prefab on the first
    /// CreateTutorial call and set back to null by EndTutorial; while it is null, SetTutorial does
    /// nothing.
    /// </summary>
    public TutorialPopup m_pTutorialPopup;

    /// <summary>
    /// Plain accessors over the private fields below with no checks, so any caller can put the
    /// manager into any flow or step directly.
    /// </summary>
    public eTutorial CurrentTutorialIndex
    {
        get { return m_CurrentTutorialIndex; }
        set { m_CurrentTutorialIndex = value; }
    }

    public Tutorial_Step TutorialStep
    {
        get { return m_TutorialStep; }
        set { m_TutorialStep = value; }
    }

    /// <summary>
    /// Stored and cleared by this class, but TutorialNextStep computes the next step from
    /// PrevTutorialStep, not from this value.
    /// </summary>
    public Tutorial_Step NextTutorialStep
    {
        get { return m_NextTutorialStep; }
        set { m_NextTutorialStep = value; }
    }

    /// <summary>
    /// The step TutorialNextStep advances from. SetTutorial never writes it and CreateTutorial
    /// resets it to None, so the first TutorialNextStep after a start picks the block's first step
    /// unless a caller has stored a step here.
    /// </summary>
    public Tutorial_Step PrevTutorialStep
    {
        get { return m_PrevTutorialStep; }
        set { m_PrevTutorialStep = value; }
    }

    /// <summary>
    /// True when the given flow is the active one. When nothing is running both sides are None, so
    /// asking about eTutorial.None returns true.
    /// </summary>
    public bool IsCurrentTutorial(eTutorial Tutorialindex)
    {
        return (Tutorialindex == CurrentTutorialIndex);
    }

    /// <summary>
    /// Compares against TutorialStep, the step last passed to SetTutorial, not against
    /// PrevTutorialStep.
    /// </summary>
    public bool IsCurrentStep(Tutorial_Step Step)
    {
        return (TutorialStep == Step);
    }

    /// <summary>
    /// Backing state for the properties above. All four start at None, and Init and EndTutorial
    /// return them there.
    /// </summary>
    eTutorial m_CurrentTutorialIndex = eTutorial.None;
    Tutorial_Step m_TutorialStep = Tutorial_Step.None;
    Tutorial_Step m_PrevTutorialStep = Tutorial_Step.None;
    Tutorial_Step m_NextTutorialStep = Tutorial_Step.None;
    /// <summary>
    /// Mission index from the last CreateTutorial call, for example 502 for the tactics branch of
    /// mission 113; Init sets it back to 0.
    /// </summary>
    public ushort m_MissionIndex = 0;


    /// <summary>
    /// Master switch checked first in CreateTutorial. When it is false, no tutorial starts and
    /// CreateTutorial returns false; Init does not reset it.
    /// </summary>
    public bool bEditorUseTutorial = true;
    /// <summary>
    /// Raised by EndTutorial after its call to Init, because Init clears it to false.
    /// </summary>
    public bool m_bTutorialStop = false;
    /// <summary>
    /// Neither of these two public flags is touched by Init or EndTutorial.
    /// </summary>
    public bool m_bLoadTutorial = false;
    public bool m_bUseBackBtn = true;

    /// <summary>
    /// Returns the tutorial state to idle. It leaves the popup, bEditorUseTutorial, m_bLoadTutorial
    /// and m_bUseBackBtn as they are, so it closes nothing on screen by itself.
    /// </summary>
    public void Init()
    {
        m_CurrentTutorialIndex = eTutorial.None;
        m_TutorialStep = Tutorial_Step.None;
        m_PrevTutorialStep = Tutorial_Step.None;
        m_NextTutorialStep = Tutorial_Step.None;
        m_MissionIndex = 0;
        m_bTutorialStop = false;
    }

    /// <summary>
    /// Starts a tutorial for a mission and reports whether one was routed. MissionNum picks the
    /// flow; when it is 0, NoIndexMissionForTutorial chooses among the sponsor, reward,
    /// team-creation and new-season flows, and when it is 113, MissionIndex chooses. Step is where
    /// the flow opens, and its default 0 is Tutorial_Step.None. Example: MissionNum 34 with Step
    /// Inventory_LocationIdentify_MainRobby calls SetTutorial(Tutorial_SponsorMission_Inventory,
    /// 800).
    /// </summary>
    public bool CreateTutorial(ushort MissionType, ushort MissionNum, ushort NoIndexMissionForTutorial, ushort MissionIndex = 0, Tutorial_Step Step = 0)
    {
        // Checked before logging, so a disabled tutorial leaves no log line.
        if (!bEditorUseTutorial)
        {
            return false;
        }
        appLog.Log("MissionType : " + MissionType + " , MissionNum : " + MissionNum + ", NoIndexMissionForTutorial : " + NoIndexMissionForTutorial + ", MissionIndex : " + MissionIndex);
        // Only mission types 201 and 202 get tutorials. Any other type returns false before the
        // popup is touched or any state changes.
        if (MissionType != 201 && MissionType != 202)
        {
            return false;
        }
        // The popup is created once and reused across tutorials until EndTutorial drops the
        // reference.
        if(null == m_pTutorialPopup)
        {
            // Resources.Load returns null when no asset exists at that path; the method then
            // returns false with state unchanged.
            GameObject resObj = Resources.Load("Prefabs/" + "pfb_Tutorial") as GameObject;
            if(null == resObj)
            {
                appLog.LogError("Prefabs/pfb_Tutorial Load Fail");
                return false;
            }

            // The prefab is instantiated as a child of the scene object named root_UI, and the
            // TutorialPopup component is taken from that new instance.
            GameObject pRootUI = GameObject.Find("root_UI");
            GameObject pRetGameObj = NGUITools.AddChild(pRootUI, resObj);
            m_pTutorialPopup = pRetGameObj.GetComponent(typeof(TutorialPopup)) as TutorialPopup;

            //Tutorial이 일부 UI의 버튼을 막기 위해서 손가락 모양의 스프라이트를 들고있는 Popup이 다른UI보다는 가장 앞에 있어야 한다.
            Vector3 vecPos = m_pTutorialPopup.transform.localPosition;
            // Only z changes; x and y keep the prefab's local position.
            vecPos.z = -700f;
            m_pTutorialPopup.transform.localPosition = vecPos;
        }
        // Activated on every call, including when an instance left from an earlier tutorial is
        // reused.
        m_pTutorialPopup.gameObject.SetActive(true);

        // Prev and Next are cleared before routing, so TutorialNextStep starts the new flow from
        // its first step instead of continuing the previous one.
        m_MissionIndex = MissionIndex;
        PrevTutorialStep = Tutorial_Step.None;
        NextTutorialStep = Tutorial_Step.None;
        // Mission numbers 22 and 33 both lead to the interview flow, with Step deciding which
        // part. If an inner switch finds no match, for example MissionNum 113 with MissionIndex
        // 600, SetTutorial is not called yet the method still returns true.
        switch (MissionNum)
        {
            case 0:
                switch (NoIndexMissionForTutorial)
                {
                    case 0:
                        SetTutorial(eTutorial.Tutorial_Sponsor, Step);
                        break;
                    case 1:
                        SetTutorial(eTutorial.Tutorial_SponsorMission_RewardNowGet, Step);
                        break;
                    case 2:
                        // The team-creation and new-season flows ignore Step and always open at
                        // their first step.
                        SetTutorial(eTutorial.Tutorial_TeamCreate, Tutorial_Step.TeamCreate_Explain_Start);
                        break;
                    case 3:
                        SetTutorial(eTutorial.Tutorial_NewSeason, Tutorial_Step.NewSeason_Explain_LeftInfo);
                        break;
                }
                break;
            case 28:
                SetTutorial(eTutorial.Tutorial_SponsorMission_ClubManagment, Step);
                break;
            case 113:
                switch (MissionIndex)
                {
                    case 502:
                        SetTutorial(eTutorial.Tutorial_SponsorMission_Tactics, Step);
                        break;
                    case 510:
                        SetTutorial(eTutorial.Tutorial_SponsorMission_FriendlyMatch, Step);
                        break;
                    case 511:
                        SetTutorial(eTutorial.Tutorial_SponsorMission_Fixture, Step);
                        break;
                    case 512:
                        SetTutorial(eTutorial.Tutorial_SponsorMission_Friend, Step);
                        break;
                }
                break;
            case 8:
                SetTutorial(eTutorial.Tutorial_Sponsor, Step);
                break;
            case 7:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Tryout, Step);
                break;
            case 34:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Inventory, Step);
                break;
            case 31:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Training, Step);
                break;
            case 32:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Squad, Step);
                break;
            case 22:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Interview, Step);
                break;
            case 33:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Interview, Step);
                break;
            case 21:
                SetTutorial(eTutorial.Tutorial_SponsorMission_Friend, Step);
                break;
            // Any other mission number ends the tutorial, which closes the popup just activated
            // above and clears the reference.
            default:
                {
                    EndTutorial();
                    return false;
                }
        }

        // True only means a route was attempted. SetTutorial may already have ended the tutorial
        // if the popup rejected the step.
        return true;
    }

    /// <summary>
    /// Makes the given flow and step current and hands both to the popup. If the popup is null
    /// nothing changes, so calls before CreateTutorial or after EndTutorial are ignored. If SetData
    /// returns false, EndTutorial runs and every step field returns to None. PrevTutorialStep is
    /// not updated here.
    /// </summary>
    public void SetTutorial(eTutorial tutorial, Tutorial_Step step = Tutorial_Step.None)
    {
        appLog.Log("SetTutorial : " + tutorial + ", Step : " + step);

        if (m_pTutorialPopup == null)
        {
            return;
        }

        // Set before SetData is called, and kept as is when SetData reports success.
        CurrentTutorialIndex = tutorial;
        TutorialStep = step;

        if (m_pTutorialPopup.SetData(CurrentTutorialIndex, TutorialStep) == false)
        {
            EndTutorial();
        }
    }

    /// <summary>
    /// Chooses the step a sponsor mission's tutorial should resume at from its progress, then
    /// starts it through CreateTutorial. Completed missions numbered 7, 34, 31, 32, 22, 33 and 21
    /// are rerouted to the reward flow by setting MissionNum to 0 and NoIndexMissionForTutorial to
    /// 1. Example: mission 31 with m_nValues1 2 and m_nClearParam1 2 is complete, so CreateTutorial
    /// receives MissionNum 0, routing code 1 and RewardNowGet_Action_ContinuePopup, and the reward
    /// flow opens at step 500.
    /// </summary>
    public void SetStandByStep(contentsBase.hdSponsorMission phdSponsorMission, contentsBase.T_stSponsorMission pMissionInfo)
    {
        appLog.Log("SetStandByStep(" + phdSponsorMission.m_nMissionNum + ", " + phdSponsorMission.GetIndex());
        // Computed once and shared by every branch below: progress at or above the clear parameter
        // counts as complete.
        bool bMissionComplete = pMissionInfo.m_nValues1 >= phdSponsorMission.m_nClearParam1;
        Tutorial_Step standby = Tutorial_Step.None;
        // The mission type passes through unchanged, so CreateTutorial still rejects types other
        // than 201 and 202 whatever step is chosen here.
        ushort nMissionType = (ushort)phdSponsorMission.m_nMissionType;
        // LeveUp미션은 0일경우에 튜토리얼 수행. 그 이외의 미션은 MissionIndex를 체크한다.
        ushort MissionNum = (ushort)phdSponsorMission.m_nMissionNum;
        ushort MissionIndex = phdSponsorMission.GetIndex();
        // Stays 0 unless a completed-mission branch sets it to 1. CreateTutorial reads it only
        // when MissionNum is 0.
        ushort NoIndexMissionForTutorial = 0;
        switch(phdSponsorMission.m_nMissionNum)
        {
            // Mission 28 stays in the club-management flow when complete, resuming at its second
            // location step (414) instead of being rerouted to the reward flow.
            case 28:
                {
                    if(bMissionComplete)
                    {
                        standby = Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_2;
                    }
                    else
                    {
                        standby = Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_1;
                    }
                }
                break;
            // The index picks both the step here and the flow in CreateTutorial. An index other
            // than these four leaves standby at None, and CreateTutorial then routes nothing.
            case 113:
                {
                    switch (MissionIndex)
                    {
                        case 502:
                            standby = Tutorial_Step.Tactics_LocationIdentify_SponsorMission;
                            break;
                        case 510:
                            standby = Tutorial_Step.FriendlyMatch_LocationIdentify_MainRobbyOrKickOff;
                            break;
                        case 511:
                            standby = Tutorial_Step.Fixture_LocationIdentify_MainRobbyOrKickOff;
                            break;
                        case 512:
                            standby = Tutorial_Step.Friend_LocationIdentify_MainRobby;
                            break;
                    }
                }
                break;
            // Mission 8 keeps standby at None, so CreateTutorial opens the sponsor flow with no
            // step.
            case 8:
                {
                }
                break;
            // An unfinished mission 7 with progress other than 0 or 1 leaves standby at None,
            // which still reaches CreateTutorial and opens the tryout flow with no step.
            case 7:
                {
                    if(bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else if(pMissionInfo.m_nValues1 == 0)
                    {
                        standby = Tutorial_Step.Tryout_LocationIdentify_MainRobby;
                    }
                    else if(pMissionInfo.m_nValues1 == 1)
                    {
                        // One step of progress resumes at the tryout screen step, 709, instead of
                        // the lobby step, 700.
                        standby = Tutorial_Step.Tryout_LocationIdentify_Tryout;
                    }
                }
                break;
            case 34:
                {
                    if (bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Inventory_LocationIdentify_MainRobby;
                    }
                }
                break;
            case 31:
                {
                    if (bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Training_LocationIdentify_MainRobby;
                    }
                }
                break;
            case 32:
                {
                    if(bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Squad_LocationIdentify_Squad;
                    }
                }
                break;
            case 22:
                {
                    if (bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Interview_LocationIdentify_Squad;
                    }
                }
                break;
            case 33:
                {
                    if (bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Interview_LocationIdentify_Interview;
                    }
                }
                break;
            case 21:
                {
                    if (bMissionComplete)
                    {
                        MissionNum = 0;
                        standby = Tutorial_Step.RewardNowGet_Action_ContinuePopup;
                        NoIndexMissionForTutorial = 1;   // -> NoIndexMissionForTutorial 1은 RewardNowGet 튜토리얼을 말한다.
                    }
                    else
                    {
                        standby = Tutorial_Step.Friend_LocationIdentify_MainRobby;
                    }
                }
                break;
            // Mission numbers not listed here return without starting, ending or changing any
            // tutorial.
            default:
                {
                    return;
                }
        }
        // Goes through the singleton instance rather than calling CreateTutorial directly, and its
        // bool result is not checked.
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CreateTutorial(nMissionType, MissionNum, NoIndexMissionForTutorial, MissionIndex, standby);
    }

    /// <summary>
    /// Stops the current tutorial. It resets state through Init, raises m_bTutorialStop, then
    /// clears, closes and releases the popup, so the next CreateTutorial builds a new one from the
    /// prefab.
    /// </summary>
    public void EndTutorial()
    {
        Init();
        // Must come after Init, because Init sets this flag back to false.
        m_bTutorialStop = true;

        CurrentTutorialIndex = eTutorial.None;
        TutorialStep = Tutorial_Step.None;
        PrevTutorialStep = Tutorial_Step.None;

        // Null-checked so EndTutorial can run when no popup was ever created, or twice in a row.
        if (null != m_pTutorialPopup)
        {
            m_pTutorialPopup.Clear();
            m_pTutorialPopup.TutorialClose();
            // Releasing the reference makes SetTutorial do nothing until CreateTutorial runs
            // again.
            m_pTutorialPopup = null;
        }
    }

    /// <summary>
    /// Moves the running tutorial one step forward. In each supported flow, a PrevTutorialStep of
    /// None selects the block's first step, and a PrevTutorialStep inside the block is increased by
    /// one, stored back and passed to SetTutorial. Because the test is PrevTutorialStep &lt; _Max,
    /// the last real step advances to the _Max value itself, and the popup's SetData then decides
    /// whether the flow continues or ends. Example: Prev Tactics_Explain_MissionPage (601) becomes
    /// 602, Tactics_ClickInduce_MissionDetailInfo.
    /// </summary>
    public void TutorialNextStep()
    {
        // Logged through LogError on every call, not only on failure.
        appLog.LogError("TutorialNextStep : " + CurrentTutorialIndex + " PrevTutorialStep  : " + PrevTutorialStep);
        switch (CurrentTutorialIndex)
        {
            // The sponsor flow lists its two steps explicitly instead of using a range test; from
            // Sponsor_MissionSelect (301) the increment yields Sponsor_Max (302). Any other
            // PrevTutorialStep does nothing and logs nothing.
            case eTutorial.Tutorial_Sponsor:
                {
                    switch (PrevTutorialStep)
                    {
                        case Tutorial_Step.None:
                            SetTutorial(CurrentTutorialIndex, Tutorial_Step.Sponsor_SponsorSelect);
                            break;
                        case Tutorial_Step.Sponsor_SponsorSelect:
                        case Tutorial_Step.Sponsor_MissionSelect:
                            {
                                // ++ on the property reads PrevTutorialStep, adds one, writes it
                                // back through the setter and passes the new value, so Prev then
                                // names the step just shown.
                                SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                            }
                            break;
                    }
                }
                break;
            case eTutorial.Tutorial_SponsorMission_ClubManagment:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_1);
                    }
                    else if (Tutorial_Step.ClubManagment_LocationIdentify_SponsorMission_1 <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.ClubManagment_Max)
                    {
                        // Example: Prev ClubManagment_Save (412) becomes
                        // ClubManagment_ClickInduce_GoTo_2 (413). From ClubManagment_GetReward
                        // (415) the result is ClubManagment_Max (416).
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        // Reached when PrevTutorialStep belongs to another block or is at or past
                        // ClubManagment_Max. Only a log line results, and no step changes.
                        appLog.LogError("Tutorial_SponsorMission_ClubManagment - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            case eTutorial.Tutorial_SponsorMission_Tactics:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Tactics_LocationIdentify_SponsorMission);
                    }
                    else if(Tutorial_Step.Tactics_LocationIdentify_SponsorMission <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Tactics_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Tactics - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // The tryout block has two location steps, 700 and 709, and SetStandByStep can start
            // at either. From a None PrevTutorialStep, however, this branch always restarts at
            // 700.
            case eTutorial.Tutorial_SponsorMission_Tryout:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Tryout_LocationIdentify_MainRobby);
                    }
                    else if (Tutorial_Step.Tryout_LocationIdentify_MainRobby <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Tryout_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Tryout - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            case eTutorial.Tutorial_SponsorMission_Training:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Training_LocationIdentify_MainRobby);
                    }
                    else if (Tutorial_Step.Training_LocationIdentify_MainRobby <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Training_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Training - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // Inventory has a single entry step, 800. SetStandByStep starts there or, when the
            // mission is complete, reroutes to the reward flow.
            case eTutorial.Tutorial_SponsorMission_Inventory:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Inventory_LocationIdentify_MainRobby);
                    }
                    else if(Tutorial_Step.Inventory_LocationIdentify_MainRobby <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Inventory_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Inventory - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            case eTutorial.Tutorial_SponsorMission_Squad:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Squad_LocationIdentify_Squad);
                    }
                    else if (Tutorial_Step.Squad_LocationIdentify_Squad <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Squad_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Squad - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // The interview block also has a second entry point,
            // Interview_LocationIdentify_Interview at 1111, which SetStandByStep uses for mission
            // 33. Advancing from None always uses 1100.
            case eTutorial.Tutorial_SponsorMission_Interview:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Interview_LocationIdentify_Squad);
                    }
                    else if (Tutorial_Step.Interview_LocationIdentify_Squad <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Interview_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Squad - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            case eTutorial.Tutorial_SponsorMission_FriendlyMatch:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.FriendlyMatch_LocationIdentify_MainRobbyOrKickOff);
                    }
                    else if (Tutorial_Step.FriendlyMatch_LocationIdentify_MainRobbyOrKickOff <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.FriendlyMatch_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_FriendlyMatch - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // Fixture steps run from 1300 to 1310, with Fixture_Max at 1311.
            case eTutorial.Tutorial_SponsorMission_Fixture:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Fixture_LocationIdentify_MainRobbyOrKickOff);
                    }
                    else if (Tutorial_Step.Fixture_LocationIdentify_MainRobbyOrKickOff <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Fixture_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Fixture - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // Friend steps run from 1400 to 1413, with Friend_Max at 1414. The same flow is
            // reached from mission 21 and from mission 113 with index 512.
            case eTutorial.Tutorial_SponsorMission_Friend:
                {
                    if (PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.Friend_LocationIdentify_MainRobby);
                    }
                    else if (Tutorial_Step.Friend_LocationIdentify_MainRobby <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.Friend_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Squad - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;

            // The reward flow is entered from SetStandByStep for completed missions and has five
            // steps, 500 to 504. From 504 the increment gives RewardNowGet_Max (505).
            case eTutorial.Tutorial_SponsorMission_RewardNowGet:
                {
                    if(PrevTutorialStep == Tutorial_Step.None)
                    {
                        SetTutorial(CurrentTutorialIndex, Tutorial_Step.RewardNowGet_Action_ContinuePopup);
                    }
                    else if(Tutorial_Step.RewardNowGet_Action_ContinuePopup <= PrevTutorialStep && PrevTutorialStep < Tutorial_Step.RewardNowGet_Max)
                    {
                        SetTutorial(CurrentTutorialIndex, ++PrevTutorialStep);
                    }
                    else
                    {
                        appLog.LogError("Tutorial_SponsorMission_Squad - 이럴리가 없다. 원치않은 타이밍에 이걸탄거다. : " + PrevTutorialStep);
                    }
                }
                break;
            // Reached for None, Tutorial_TeamCreate and Tutorial_NewSeason, whose steps this
            // method never advances. Nothing changes beyond the log line.
            default:
                appLog.LogError("TutorialIndex Error: " + CurrentTutorialIndex);
                break;
        }
    }
}
