/*
 * Drives the World Nations Cup hub screen. Start registers it with the UI manager, hides the
 * network loading indicator and runs Init. Init sets the manager's World Nations Cup flag, wires
 * the five buttons to one dispatcher, shows either the national flag for a coach or the team
 * emblem otherwise, and shows the host nation when one is set. It also starts a coroutine that
 * keeps a countdown to the end of the coach betting window updated. Buttons lead to applying as
 * coach, the team line-up scene, the ranking or schedule prefabs, or back to the main lobby, and
 * the Escape key also reaches the back path.
 */
using UnityEngine;
using System.Collections;
using dataCommon;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;
using utilCommon;

public class WorldNationsCup : MonoBehaviour
{
    public GameObject m_pApplyCoachBtn  = null;
    public GameObject m_pPlayerListBtn  = null;
    public GameObject m_pRankBtn        = null;
    public GameObject m_pScheduleBtn    = null;
    public GameObject m_pBackBtn        = null;

    public TextureFromBundle m_tfbMyNation  = null;
    public TextureFromBundle m_tfbMyEmblem  = null;
    public TextureFromBundle m_tfbHostNation= null;

    public UILabel m_ulHostNation           = null;

    public GameObject m_pHostNation         = null;
    public GameObject m_pApplyCoachTime     = null;
    public GameObject m_pPlayersOpen        = null;

    void Start()
    {
        // Points the top state icon's help at this screen.
        UITopStateIcon.UIHelpType = eUIHelpType.Help_WorldNationsCup;
        appLog.Log("WorldNationsCup - Start");
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.WorldNationsCup, gameObject, true, true);
        utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
        
        Init();
    }

    void OnDestroy()
    {
        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.WorldNationsCup);
    }

    void Init()
    {
        appLog.Log("Init");

        // Raised here and cleared only in OnClickBackBtn; the rank and schedule paths destroy this
        // screen without clearing it.
        utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = true;
        AddButtonFunc();

        // Coaches see their national flag and the players-open marker; everyone else sees their
        // team emblem instead.
        if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach)
        {
            m_tfbMyNation.gameObject.SetActive(true);
            m_tfbMyEmblem.gameObject.SetActive(false);
            // Team basic data serves only as a presence check in this branch; the flag itself
            // comes from WncMgr's m_wMyWncNation.
            appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pDataTeamBasic != null)
            {
                m_tfbMyNation.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<WncMgr>.Instance.m_wMyWncNation));
                m_tfbMyNation.gameObject.transform.localScale = new Vector3(54.0f, 38.0f, 1.0f);
            }

            m_pPlayersOpen.SetActive(true);
        }
        else
        {
            m_pPlayersOpen.SetActive(false);
            m_tfbMyNation.gameObject.SetActive(false);
            m_tfbMyEmblem.gameObject.SetActive(true);
            appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
            if (pDataTeamBasic != null)
            {
                m_tfbMyEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pDataTeamBasic.m_stTeamBasic.m_indexEmblem));
                m_tfbMyEmblem.gameObject.transform.localScale = new Vector3(53.0f, 53.0f, 1.0f);
            }
        }

        // A host nation value of 0 or less hides both the host flag and its name label.
        if (utilSingleTon<WncMgr>.Instance.m_wHostNation > 0)
        {
            m_tfbHostNation.gameObject.SetActive(true);
            m_ulHostNation.gameObject.SetActive(true);
            m_tfbHostNation.SetTextureRuntime(UIDefineInfo.GetNation(utilSingleTon<WncMgr>.Instance.m_wHostNation));
            m_ulHostNation.text = UIDefineInfo.GetNationFullEnglishName(utilSingleTon<WncMgr>.Instance.m_wHostNation);
        }
        else
        {
            m_tfbHostNation.gameObject.SetActive(false);
            m_ulHostNation.gameObject.SetActive(false);
        }

        // The host nation container is hidden whichever branch ran above.
        m_pHostNation.SetActive(false);

        // The countdown coroutine lives as long as this object; Unity stops it when the object is
        // destroyed.
        StartCoroutine(NextApplyCoachTime());

        appLog.Log("Init 2");
    }

    void Update()
    {
        // Escape, which is also the Android back key, only navigates back when the UI manager's
        // OnCheckBackBtn allows it.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn())
            {
                OnClickBackBtn();
            }
        }
    }

    void AddButtonFunc()
    {
        UIEventListener.Get(m_pApplyCoachBtn).onClick           = OnClickButton;
        UIEventListener.Get(m_pPlayerListBtn).onClick           = OnClickButton;
        UIEventListener.Get(m_pRankBtn).onClick                 = OnClickButton;
        UIEventListener.Get(m_pScheduleBtn).onClick             = OnClickButton;
        UIEventListener.Get(m_pBackBtn).onClick                 = OnClickButton;
    }

    /// <summary>
    /// Dispatches by comparing the clicked object with each button reference; an object matching
    /// none of them does nothing.
    /// </summary>
    void OnClickButton(GameObject pGO)
    {
        appLog.Log(pGO.name);
        if (pGO == m_pApplyCoachBtn)
        {
            GpApplyCoach();
        }
        else if (pGO == m_pPlayerListBtn)
        {
            GpPlayerList();
        }
        else if (pGO == m_pRankBtn)
        {
            GoRank();            
        }
        else if (pGO == m_pScheduleBtn)
        {
            GoSchedule();
        }
        else if (pGO == m_pBackBtn)
        {
            OnClickBackBtn();
        }
    }

    /// <summary>
    /// Public, and its name is passed as a string from the alert in GpPlayerList, so that string
    /// and this method name must stay in step.
    /// </summary>
    public void GpApplyCoach()      //국가대표클릭 (감독되기🏅)
    {
        appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pDataMain != null)
        {
            // A positive DateDiff from server time to the coach betting begin date shows a popup
            // with the season creation time and the window's begin and end times, all converted to
            // local time. Otherwise the apply-coach packet is sent with this object passed along.
            double dbSecondElspBeginTime = T_MINIDATETIME.DateDiff("s", pDataMain.GetServerMinidate(), utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateBegin);
            if (dbSecondElspBeginTime > 0)
            {
                //개인이 대표팀 감독에 지원할 수 있는 기간입니다.
                T_stSeasonInfo pSeasonInfo = pDataMain.GetCurrentSeasonInfo();
                T_MINIDATETIME dateSeasonInfo = pDataMain.GetLocalMinidate(pSeasonInfo.m_timeCreated);
                T_MINIDATETIME dateBeginTime = pDataMain.GetLocalMinidate(utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateBegin);
                T_MINIDATETIME dateFinishTime = pDataMain.GetLocalMinidate(utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateEnd);
                utilSingleTon<appUIMgr>.Instance.AttachPopupTimeUI(dateSeasonInfo, dateBeginTime, dateFinishTime, gameObject, string.Empty, "$KeyString:UI_World_pop_11", null, string.Empty, null, string.Empty, string.Empty);
            }
            else
            {
                utilSingleTon<WncMgr>.Instance.SendApplyCoachPacket(this.gameObject);
            }
        }
    }

    /// <summary>
    /// Coaches go straight to the TeamLineUp scene behind a network loading indicator. Others get a
    /// notice with the same text key.
    /// </summary>
    void GpPlayerList()
    {
        if (utilSingleTon<WncMgr>.Instance.m_flagIamCoach)
        {
            utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
            CLoadScene pLoadScene = CLoadScene.Allocator(eUIType.TeamLineUp);
            pLoadScene.ChangeScene();
        }
        else
        {
            appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (pDataMain != null)
            {
                double dbSecondElspBeginTime = T_MINIDATETIME.DateDiff("s", pDataMain.GetServerMinidate(), utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateBegin);
                if (dbSecondElspBeginTime > 0)
                {
                    utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_World_pop_3", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                }
                else
                {
                    // When the DateDiff is not positive the notice becomes an alert whose extra
                    // button names GpApplyCoach on this object as its callback.
                    utilSingleTon<appUIMgr>.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_World_pop_3", null, null, gameObject, "GpApplyCoach", null, string.Empty, string.Empty, "$KeyString:UI_World_main_1");
                }
            }          
        }
    }

    void GoRank()
    {
        // Destroy only takes effect at the end of the frame, so the AttachPrefab call below still
        // runs; OnDestroy then unregisters this screen.
        Destroy(gameObject);
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/07_WorldNationsCup/pfb_WncRanking", false, null, Vector3.zero);
    }

    void GoSchedule()
    {
        Destroy(gameObject);
        utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/07_WorldNationsCup/pfb_WncSchedule", false, null, Vector3.zero);
    }

    /// <summary>
    /// Clears the screen flag and loads the main lobby scene: MainRobby when m_iMainRobbyType is 0,
    /// MainRobby_ComUser for any other value.
    /// </summary>
    void OnClickBackBtn()
    {
        appLog.Log("OnClickBackBtn");
        utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup = false;
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
        CLoadScene pLoadScene = CLoadScene.Allocator((0 == utilSingleTon<appUIMgr>.Instance.m_iMainRobbyType) ? eUIType.MainRobby : eUIType.MainRobby_ComUser);
        pLoadScene.ChangeScene();
    }

    IEnumerator NextApplyCoachTime()
    {
        // If the main data table is missing, the coroutine ends at once and the countdown's active
        // state is never touched.
        appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (pMainData != null)
        {
            // Loops until the object is destroyed, re-reading the server time on each pass.
            while (true)
            {
                // Until server time passes the betting window's begin date, the countdown stays
                // hidden and is rechecked every 300 seconds.
                if (pMainData.GetServerMinidate() > utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateBegin)
                {
                    double dbSecondElspBeginTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), utilSingleTon<WncMgr>.Instance.m_T_stWorldcupDate_Coach_Betting.m_dateEnd);
                    if (dbSecondElspBeginTime > 0)
                    {
                        m_pApplyCoachTime.SetActive(true);

                        {
                            // Splits the remaining seconds into hours, minutes and seconds with no
                            // day part. For example, 3725 gives 1, 2 and 5 and shows 01:02:05,
                            // while 90000 shows 25:00:00.
                            int nHour = (int)(dbSecondElspBeginTime / 3600);
                            int nMinute = (int)((dbSecondElspBeginTime % 3600) / 60);
                            int nSecond = (int)(dbSecondElspBeginTime % 60);

                            // The label is the first object registered in the ObjectData component
                            // on the countdown holder.
                            m_pApplyCoachTime.GetComponent<ObjectData>().GetObject(0).GetComponent<UILabel>().text = string.Format("{0}:{1}:{2}", nHour.ToString("00"), nMinute.ToString("00"), nSecond.ToString("00"));
                        }

                        // Refreshes twice a second while time remains.
                        yield return new WaitForSeconds(0.5f);
                    }
                    else
                    {
                        m_pApplyCoachTime.SetActive(false);
                        // Once the window has ended the countdown stays hidden and the check
                        // repeats every 300 seconds, so a new window can take up to five minutes
                        // to appear.
                        yield return new WaitForSeconds(300.0f);
                    }
                }
                else
                {
                    m_pApplyCoachTime.SetActive(false);
                    yield return new WaitForSeconds(300.0f);
                }
            }
        }
    }
}
