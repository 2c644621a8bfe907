/*
 * Builds a screen comparing the player's team with one other team, filled from a single team-info
 * response packet. SetData sorts the packet's entries into a "my" pair and an "other" pair. It
 * then writes coach skills, clamped stat averages with scaled bars, the team header, uniforms, the
 * win/draw/loss record and the SNS photo into the two side panels and the centre panel. The other
 * team's serial and name, captured during that sort, are later used by the friendly-match and
 * friend-request sends. Start switches the uniform/coach toggle once, and the formation tab reuses
 * the stored packet. Back input closes open popups before closing this screen.
 */
using UnityEngine;
using contentsBase;
using appCommon;

/// <summary>
/// RenewalTeamInfoOtherUI
/// </summary>
public class RenewalTeamInfoOtherUI : MonoBehaviour
{
    /// <summary>
    /// The two faces of the side panels: uniform pictures or coach information. SetChangeUniform
    /// flips between them.
    /// </summary>
    public enum VIEWTYPE
    {
        UNIFORM,
        COACHSTAT
    }
    /// <summary>
    /// Starts at UNIFORM, the enum's default. The first SetChangeUniform call from Start therefore
    /// opens the screen on COACHSTAT.
    /// </summary>
    VIEWTYPE m_eViewType;
    public VIEWTYPE ViewType
    {
        get
        {
            return m_eViewType; ;
        }

        set
        {
            m_eViewType = value;
        }
    }

    #region Inspector
    public GameObject m_goMyUniform;
    public GameObject m_goMyCoachInfo;
    public GameObject m_goTargetUserUniform;
    public GameObject m_goTargetUserCoachInfo;
    public UILabel m_lblUniformLabel;

    public RenewalTeamInfoOther m_pMyTeamInfo;
    public RenewalTeamInfoOther m_pTargetUserTeamInfo;
    public RenewalTeamInfoOtherCenter m_pCenterInfo;

    public GameObject m_goOtherTeam;
    public GameObject m_goFormation;
    public GameObject m_goMainInfo;
    public TeamInfoOtherFormation FormationUI;

    /// <summary>
    /// Kept so the formation tab can be filled from the same response in OnSelectionChange. It is
    /// assigned before the error check, so a failed packet is stored too.
    /// </summary>
    CPT_TEAM_UB_RS_TEAMINFO_OTHER m_packetRecv;

    public UILabel m_lblFriendlyMatch;

    /// <summary>
    /// Zero means no other team was found in the packet. FreindMeatchMessage treats zero as
    /// "nothing to send".
    /// </summary>
    long m_lTargetSerialTeam = 0;
    /// <summary>
    /// Captured alongside m_lTargetSerialTeam in SetData and handed to FriendlyMatch before a match
    /// offer is sent.
    /// </summary>
    string m_strTargetTeamname;
    public GameObject m_goUniformBtn;
    public GameObject m_goFriendMatchBtn;
    public GameObject m_goSearchBtn;
    public GameObject m_goTeamColors;
    #endregion

    /// <summary>
    /// Set from WncMgr's one-shot flag in SetData. When true, the search, friendly-match and
    /// team-colour buttons are hidden, and the other team's emblem may be hidden.
    /// </summary>
    bool IsWncView = false;  //현지랑 월드컵 팀이랑

    /// <summary>
    /// The player's own team entry. It is filled from the packet entry whose serial matches the
    /// login team or WncMgr's world-cup team.
    /// </summary>
    T_stTeamInfoDetail pMyTeamInfo;
    T_stTeamInfoDetailOther pMyTeamInfoOther;

    /// <summary>
    /// The compared team. If the packet holds several non-matching entries, the last one wins.
    /// </summary>
    T_stTeamInfoDetail pOtherTeamInfo;
    T_stTeamInfoDetailOther pOtherTeamInfoOther;

    void Start()
    {
        // Clears the help icon type while this screen is open. The back and disable paths restore
        // Help_Schedule if a league schedule is underneath.
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.None;

        appLog.Log("RenewalTeamInfoOtherUI:Start()");
        // The label text depends on data that already exists, so it can be set before SetData
        // arrives.
        SetFriendlyMatchButtonLabel();
        // Flips ViewType from its default UNIFORM to COACHSTAT, so coach info shows first.
        SetChangeUniform();

    }

    void Update()
    {
        // Escape is only honoured when the UI manager reports that a back action is allowed.
        if (Input.GetKeyDown(KeyCode.Escape) == true && utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.OnCheckBackBtn() == true)
        {
            OnClickBackBtn();
        }
    }

    public void OnClickBackBtn()
    {
        // Closes the topmost overlay first. A single back press removes the player info popup, or
        // else the league name popup, and only then this screen.
        GameObject playerInfoListUI = GameObject.Find("pnl_PlayerInfo(Clone)");
        if (playerInfoListUI != null)    //선수 정보창 열렸을 경우
        {
            Destroy(playerInfoListUI);
            return;
        }
        GameObject leagueNameUI = GameObject.Find("pfb_LeagueNamePopUp(Clone)");
        if (leagueNameUI != null) //하부리그 팝업 열렸을 경우
        {
            Destroy(leagueNameUI);
            return;
        }
        GameObject leagueScheduleUI = GameObject.Find("pfb_LeagueSchedule(Clone)");
        // When this screen was opened over the league schedule, restores that screen's help type
        // before closing.
        if (leagueScheduleUI != null)    //리그 스케줄에서 넘어왔을 경우 예외 처리를 해준다.     
        {
            UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Schedule;
        }
        // Destroying the screen's own GameObject also triggers OnDisable, which repeats the
        // schedule help-type check.
        Destroy(this.gameObject);
    }

    void OnDisable()
    {
        appLog.Log("OnDisable");

        // Runs on destroy or deactivation. It puts the help type back to Help_Schedule if a league
        // schedule instance is still in the scene.
        GameObject leagueScheduleUI = GameObject.Find("pfb_LeagueSchedule(Clone)");
        if (leagueScheduleUI != null)    //리그 스케줄에서 넘어왔을 경우 예외 처리를 해준다.     
        {
            UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Schedule;
        }
    }
    void OnDestory()
    {
        appLog.Log("OnDestory");
        GameObject leagueScheduleUI = GameObject.Find("pfb_LeagueSchedule(Clone)");
        if (leagueScheduleUI != null)    //리그 스케줄에서 넘어왔을 경우 예외 처리를 해준다.     
        {
            UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_Schedule;
        }
    }
    /// <summary>
    /// 친선경기 
    /// </summary>
    public void SetFriendlyMatchButtonLabel()
    {
        // The daily limit comes from base config data as a float. The shown count is remaining
        // offers over that limit.
        float fMatch1vs1OfferMaxCountOnDay = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("match1vs1OfferMaxCountOnDay");

        appLog.Log("fMatch1vs1OfferMaxCountOnDay : " + fMatch1vs1OfferMaxCountOnDay);
        appLog.Log("FriendlyMatch.Instance.m_recvStatusPacket.m_byMatchedCountOnToday : " + utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount);
        appLog.Log("fMatch1vs1OfferMaxCountOnDay : " + fMatch1vs1OfferMaxCountOnDay);

        // Shows remaining over maximum. For example, a limit of 5 with 2 matches used renders
        // "MATCH(3/5)".
        m_lblFriendlyMatch.text = "MATCH" + string.Format("({0}/{1})", (fMatch1vs1OfferMaxCountOnDay - utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_iFriendlyMatchCount), fMatch1vs1OfferMaxCountOnDay);
    }

    /// <summary>
    /// 친선경기 신청
    /// </summary>
    void FreindMeatchMessage()
    {
        appLog.Log("RenewalTeamInfoOtherUI::FreindMeatchMessage() " + m_lTargetSerialTeam);

        // Stays at zero when the packet had no team other than the player's own, so no offer is
        // sent.
        if (m_lTargetSerialTeam == 0)
        {
            return;
        }

        // Puts up a network loading overlay with a 5-second value while the match offer goes out.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);

        // The name is stored on the FriendlyMatch singleton before sending, so it is in place when
        // that singleton handles the exchange.
        utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_strTargetTeamname = m_strTargetTeamname;
        utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketNoWait(m_lTargetSerialTeam, 0);

    }

    void ChangeUniformMessage()
    {
        appLog.Log("RenewalTeamInfoOtherUI::ChangeUniformMessage()");
        SetChangeUniform();
    }
    /// <summary>
    /// Toggles both side panels together, so the player's and the target's panels always show the
    /// same face. The label is set to the key string of the face that is now shown.
    /// </summary>
    void SetChangeUniform()
    {
        appLog.Log("RenewalTeamInfoOtherUI::SetChangeUniform()");
        if (ViewType == VIEWTYPE.UNIFORM)
        {
            ViewType = VIEWTYPE.COACHSTAT;
            m_goMyUniform.SetActive(false);
            m_goMyCoachInfo.SetActive(true);
            m_goTargetUserUniform.SetActive(false);
            m_goTargetUserCoachInfo.SetActive(true);
            m_lblUniformLabel.text = "$KeyString:UI_TeamInformation_basic_5";
        }
        else if (ViewType == VIEWTYPE.COACHSTAT)
        {
            ViewType = VIEWTYPE.UNIFORM;
            m_goMyUniform.SetActive(true);
            m_goMyCoachInfo.SetActive(false);
            m_goTargetUserUniform.SetActive(true);
            m_goTargetUserCoachInfo.SetActive(false);
            m_lblUniformLabel.text = "$KeyString:UI_TeamInformation_info_2";
        }

    }

    /// <summary>
    /// Fills one coach skill slot. A null skill hides both icon and level. A level of 0 keeps them
    /// visible but dimmed to alpha 0.2.
    /// </summary>
    void SetSkill(T_stSkill_Info pSkill_Info, UISprite comIcon, UILabel comLv)
    {
        if (pSkill_Info == null)
        {
            comIcon.gameObject.SetActive(false);
            comLv.gameObject.SetActive(false);
            return;
        }

        // Looks up the skill's base data by index to get its icon sprite name.
        comIcon.spriteName = ((hdSkill)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, pSkill_Info.m_indexSkill)).m_strIcon;
        // Custom numeric format: "l" and "v" are copied literally and "0" is the digit, so level 3
        // becomes "lv3".
        comLv.text = pSkill_Info.m_bySkillLevel.ToString("lv0");
        if (pSkill_Info.m_bySkillLevel == 0)
        {
            comIcon.alpha = 0.2f;
            comLv.alpha = 0.2f;
        }
        else
        {
            comIcon.alpha = 1.0f;
            comLv.alpha = 1.0f;
        }
    }

    /// <summary>
    /// Entry point that fills the whole screen from the response. Every later step depends on the
    /// pMy and pOther fields set in the sorting loop.
    /// </summary>
    public void SetData(CPT_TEAM_UB_RS_TEAMINFO_OTHER packetRecv)
    {
        m_packetRecv = packetRecv;
        // A failed response closes the screen instead of showing partial data.
        if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
        {
            appLog.LogError("에러코드 : "+packetRecv.m_eErrorCode);
            DestroyObject(this.gameObject);
            return;
        }

        appDataLogin loginInfo = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;

        // The world-cup flag is read once and then cleared on WncMgr. Only the next opening of
        // this screen picks it up.
        IsWncView = utilCommon.utilSingleTon<WncMgr>.Instance.m_bWncTeamInfoOther;

        if (IsWncView == true)
        {
            utilCommon.utilSingleTon<WncMgr>.Instance.m_bWncTeamInfoOther = false;

        }

        // World-cup views hide the search, friendly-match and team-colour buttons.
        m_goSearchBtn.SetActive(IsWncView == false);
        m_goFriendMatchBtn.SetActive(IsWncView == false);
        m_goTeamColors.SetActive(IsWncView == false);

        appLog.Log("packetRecv.m_vecTeamInfoDetail.Length()"+packetRecv.m_vecTeamInfoDetail.Length());
        for (int n = 0; n < packetRecv.m_vecTeamInfoDetail.Length(); ++n)
        {
            // The same packet element is cast to both the detail type and the detail-other type.
            // The two casts refer to one entry.
            T_stTeamInfoDetail teamInfoDetail = (T_stTeamInfoDetail)packetRecv.m_vecTeamInfoDetail[n];
            T_stTeamInfoDetailOther teamInfoDetailOther = (T_stTeamInfoDetailOther)packetRecv.m_vecTeamInfoDetail[n];
            appLog.Log("teamInfoDetail.m_stPlayerAvgCategory.m_fAttAvg : " + teamInfoDetail.m_stPlayerAvgCategory.m_fAttAvg);

            // An entry is "mine" if it matches either the login team serial or WncMgr's world-cup
            // team. Anything else becomes the compared team.
            if (loginInfo.m_serialTeam == teamInfoDetail.m_stTeamInfoBasic.m_serialTeam)
            {

                pMyTeamInfo = teamInfoDetail;
                pMyTeamInfoOther = teamInfoDetailOther;
            }
            else if (utilCommon.utilSingleTon<WncMgr>.Instance.m_lTeamWorldcup == teamInfoDetail.m_stTeamInfoBasic.m_serialTeam)
            {
                pMyTeamInfo = teamInfoDetail;
                pMyTeamInfoOther = teamInfoDetailOther;
            }
            else
            {

                pOtherTeamInfo = teamInfoDetail;
                pOtherTeamInfoOther = teamInfoDetailOther;
                m_lTargetSerialTeam = pOtherTeamInfo.m_stTeamInfoBasic.m_serialTeam;
                m_strTargetTeamname = pOtherTeamInfo.m_stTeamInfoBasic.m_strTeamName;
            }
        }

        // Fills at most three skill slots from the player's skill vector. Entries past index 2 are
        // walked but ignored. The counter carries into the next loop.
        int j = 0;
        for (; j < pMyTeamInfo.m_vecSkill.Length(); ++j)
        {
            T_stSkill_Info pSkill_Info = (T_stSkill_Info)pMyTeamInfo.m_vecSkill[j];

            if (j == 0)
                SetSkill(pSkill_Info, m_pMyTeamInfo.m_sprCoachSkillIcon01, m_pMyTeamInfo.m_lblCoachSkillValue01);
            else if (j == 1)
                SetSkill(pSkill_Info, m_pMyTeamInfo.m_sprCoachSkillIcon02, m_pMyTeamInfo.m_lblCoachSkillValue02);
            else if (j == 2)
                SetSkill(pSkill_Info, m_pMyTeamInfo.m_sprCoachSkillIcon03, m_pMyTeamInfo.m_lblCoachSkillValue03);
        }

        // Hides whichever slots the skill vector did not reach. With one skill, slot 1 is filled
        // and slots 2 and 3 are hidden. With none, all three are hidden.
        for (; j < 3; ++j)
        {
            if (j == 0)
                SetSkill(null, m_pMyTeamInfo.m_sprCoachSkillIcon01, m_pMyTeamInfo.m_lblCoachSkillValue01);
            else if (j == 1)
                SetSkill(null, m_pMyTeamInfo.m_sprCoachSkillIcon02, m_pMyTeamInfo.m_lblCoachSkillValue02);
            else if (j == 2)
                SetSkill(null, m_pMyTeamInfo.m_sprCoachSkillIcon03, m_pMyTeamInfo.m_lblCoachSkillValue03);
        }


        // Same three-slot fill for the target team's panel, again using the carried counter.
        int i = 0;
        for (; i < pOtherTeamInfo.m_vecSkill.Length(); ++i)
        {
            T_stSkill_Info pSkill_Info = (T_stSkill_Info)pOtherTeamInfo.m_vecSkill[i];

            if (i == 0)
                SetSkill(pSkill_Info, m_pTargetUserTeamInfo.m_sprCoachSkillIcon01, m_pTargetUserTeamInfo.m_lblCoachSkillValue01);
            else if (i == 1)
                SetSkill(pSkill_Info, m_pTargetUserTeamInfo.m_sprCoachSkillIcon02, m_pTargetUserTeamInfo.m_lblCoachSkillValue02);
            else if (i == 2)
                SetSkill(pSkill_Info, m_pTargetUserTeamInfo.m_sprCoachSkillIcon03, m_pTargetUserTeamInfo.m_lblCoachSkillValue03);
        }

        // Hides the target panel's unused skill slots.
        for (; i < 3; ++i)
        {
            if (i == 0)
                SetSkill(null, m_pTargetUserTeamInfo.m_sprCoachSkillIcon01, m_pTargetUserTeamInfo.m_lblCoachSkillValue01);
            else if (i == 1)
                SetSkill(null, m_pTargetUserTeamInfo.m_sprCoachSkillIcon02, m_pTargetUserTeamInfo.m_lblCoachSkillValue02);
            else if (i == 2)
                SetSkill(null, m_pTargetUserTeamInfo.m_sprCoachSkillIcon03, m_pTargetUserTeamInfo.m_lblCoachSkillValue03);
        }


        // 나의 능력치
        if (0.0f > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg)
        {
            appLog.LogError("0 > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg);
            pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg = 0.0f;
        }
        if (0.0f > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg)
        {
            appLog.LogError("0 > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg);
            pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg = 0.0f;
        }
        if (0.0f > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg)
        {
            appLog.LogError("0 > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg);
            pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg = 0.0f;
        }
        if (0.0f > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg)
        {
            appLog.LogError("0 > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg);
            pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg = 0.0f;
        }
        if (0.0f > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg)
        {
            appLog.LogError("0 > pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg);
            pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg = 0.0f;
        }
        if (0.0f > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg)
        {
            appLog.LogError("0 > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg);
            pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg = 0.0f;
        }
        if (0.0f > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg)
        {
            appLog.LogError("0 > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg);
            pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg = 0.0f;
        }
        if (0.0f > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg)
        {
            appLog.LogError("0 > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg);
            pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg = 0.0f;
        }
        if (0.0f > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg)
        {
            appLog.LogError("0 > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg);
            pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg = 0.0f;
        }
        if (0.0f > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg)
        {
            appLog.LogError("0 > pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg :" + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg);
            pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg = 0.0f;
        }

        // Averages are truncated for display, so 74.9 shows as "74".
        m_pCenterInfo.comMyAtk.text = ((int)pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg).ToString(); //자신 팀원 공격
        m_pCenterInfo.comMyDef.text = ((int)pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg).ToString(); //자신 팀원 수비
        m_pCenterInfo.comMyPhy.text = ((int)pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg).ToString(); //자신 팀원 체력
        m_pCenterInfo.comMyMen.text = ((int)pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg).ToString(); //자신 팀원 멘탈
        m_pCenterInfo.comMyGK.text = ((int)pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg).ToString(); //자신 팀원 골키퍼

        // Each bar's x scale is multiplied by average/100. For example, an x scale of 1 with an
        // average of 75 becomes 0.75. The y and z scales are kept.
        m_pCenterInfo.m_sprMyAtk.transform.localScale = new Vector3(m_pCenterInfo.m_sprMyAtk.transform.localScale.x * (pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg * 0.01f), m_pCenterInfo.m_sprMyAtk.transform.localScale.y, m_pCenterInfo.m_sprMyAtk.transform.localScale.z);
        m_pCenterInfo.m_sprMyDef.transform.localScale = new Vector3(m_pCenterInfo.m_sprMyDef.transform.localScale.x * (pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg * 0.01f), m_pCenterInfo.m_sprMyDef.transform.localScale.y, m_pCenterInfo.m_sprMyDef.transform.localScale.z);
        m_pCenterInfo.m_sprMyPhy.transform.localScale = new Vector3(m_pCenterInfo.m_sprMyPhy.transform.localScale.x * (pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg * 0.01f), m_pCenterInfo.m_sprMyPhy.transform.localScale.y, m_pCenterInfo.m_sprMyPhy.transform.localScale.z);
        m_pCenterInfo.m_sprMyMen.transform.localScale = new Vector3(m_pCenterInfo.m_sprMyMen.transform.localScale.x * (pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg * 0.01f), m_pCenterInfo.m_sprMyMen.transform.localScale.y, m_pCenterInfo.m_sprMyMen.transform.localScale.z);
        m_pCenterInfo.m_sprMyGK.transform.localScale = new Vector3(m_pCenterInfo.m_sprMyGK.transform.localScale.x * (pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg * 0.01f), m_pCenterInfo.m_sprMyGK.transform.localScale.y, m_pCenterInfo.m_sprMyGK.transform.localScale.z);

        // A bar is shown only for a strictly positive average. A clamped zero hides it.
        m_pCenterInfo.m_sprMyAtk.gameObject.SetActive(0 < pMyTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg);
        m_pCenterInfo.m_sprMyDef.gameObject.SetActive(0 < pMyTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg);
        m_pCenterInfo.m_sprMyPhy.gameObject.SetActive(0 < pMyTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg);
        m_pCenterInfo.m_sprMyMen.gameObject.SetActive(0 < pMyTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg);
        m_pCenterInfo.m_sprMyGK.gameObject.SetActive(0 < pMyTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg);

        //상대방 능력치
        m_pCenterInfo.comOtherAtk.text = ((int)pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg).ToString(); //상대 팀원 공격
        m_pCenterInfo.comOtherDef.text = ((int)pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg).ToString(); //상대 팀원 수비
        m_pCenterInfo.comOtherPhy.text = ((int)pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg).ToString(); //상대 팀원 체력
        m_pCenterInfo.comOtherMen.text = ((int)pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg).ToString(); //상대 팀원 멘탈
        m_pCenterInfo.comOtherGK.text = ((int)pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg).ToString(); //상대 팀원 골키퍼


        appLog.Log("pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg : " + pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg);
        // Same scaling rule for the target team's bars.
        m_pCenterInfo.m_sprOtherAtk.transform.localScale = new Vector3(m_pCenterInfo.m_sprOtherAtk.transform.localScale.x * (pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg * 0.01f), m_pCenterInfo.m_sprOtherAtk.transform.localScale.y, m_pCenterInfo.m_sprOtherAtk.transform.localScale.z);
        m_pCenterInfo.m_sprOtherDef.transform.localScale = new Vector3(m_pCenterInfo.m_sprOtherDef.transform.localScale.x * (pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg * 0.01f), m_pCenterInfo.m_sprOtherDef.transform.localScale.y, m_pCenterInfo.m_sprOtherDef.transform.localScale.z);
        m_pCenterInfo.m_sprOtherPhy.transform.localScale = new Vector3(m_pCenterInfo.m_sprOtherPhy.transform.localScale.x * (pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg * 0.01f), m_pCenterInfo.m_sprOtherPhy.transform.localScale.y, m_pCenterInfo.m_sprOtherPhy.transform.localScale.z);
        m_pCenterInfo.m_sprOtherMen.transform.localScale = new Vector3(m_pCenterInfo.m_sprOtherMen.transform.localScale.x * (pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg * 0.01f), m_pCenterInfo.m_sprOtherMen.transform.localScale.y, m_pCenterInfo.m_sprOtherMen.transform.localScale.z);
        m_pCenterInfo.m_sprOtherGK.transform.localScale = new Vector3(m_pCenterInfo.m_sprOtherGK.transform.localScale.x * (pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg * 0.01f), m_pCenterInfo.m_sprOtherGK.transform.localScale.y, m_pCenterInfo.m_sprOtherGK.transform.localScale.z);

        // Target bars also hide at zero.
        m_pCenterInfo.m_sprOtherAtk.gameObject.SetActive(0 < pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fAttAvg);
        m_pCenterInfo.m_sprOtherDef.gameObject.SetActive(0 < pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fDefAvg);
        m_pCenterInfo.m_sprOtherPhy.gameObject.SetActive(0 < pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fPhyAvg);
        m_pCenterInfo.m_sprOtherMen.gameObject.SetActive(0 < pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fMenAvg);
        m_pCenterInfo.m_sprOtherGK.gameObject.SetActive(0 < pOtherTeamInfoOther.m_stPlayerAvgCategory.m_fGkAvg);

        // 상단 팀 정보
        if (pMyTeamInfo != null && pMyTeamInfoOther != null)
        {
            m_pMyTeamInfo.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pMyTeamInfo.m_stTeamInfoBasic.m_indexNation));
            m_pMyTeamInfo.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pMyTeamInfo.m_stTeamInfoBasic.m_indexEmblem));
            // The team name is passed through WorldTourUI's name fixer before display.
            m_pMyTeamInfo.m_lblTeamName.text = WorldTourUI.GetStringTourTeamNameFix(pMyTeamInfo.m_stTeamInfoBasic.m_strTeamName);
            m_pMyTeamInfo.m_lblFameCount.text = pMyTeamInfo.m_stTeamInfoBasic.m_nFame.ToString();
            m_pMyTeamInfo.m_lblTeamLevel.text = "Lv." + pMyTeamInfo.m_stTeamInfoBasic.m_byTeamLevel;
            m_pMyTeamInfo.m_lblCoachName.text = pMyTeamInfo.m_stTeamInfoBasic.m_strManagerName;
            string sLeagueName = UIDefineInfo.GetStringLeagueName(pMyTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel);
            // Shows the numeric league level followed by the name that UIDefineInfo gives for that
            // level.
            m_pMyTeamInfo.m_lblRegularLeagueTeamLevel.text = string.Format("Regular League Lv.{0} {1}", pMyTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel.ToString(), sLeagueName);


            m_pMyTeamInfo.m_goUniform.SetActive(true);
            //홈
            hdUniform pUniform = UIDefineInfo.GetUniformData(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformHome);

            // A uniform with no base data leaves the prefab's uniform objects unchanged.
            if (pUniform != null)
            {
                // Uniform type 0 uses a ready image and hides the pattern overlay. Any other type
                // tints the base and pattern textures with colours from the colour table.
                if (pUniform.m_byUniformType == 0)
                {
                    m_pMyTeamInfo.m_sprUniformHome.SetTextureRuntime(UIDefineInfo.GetUniformImage(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformHome));
                    m_pMyTeamInfo.m_sprUniformHome_1.gameObject.SetActive(false);
                }
                else
                {
                    m_pMyTeamInfo.m_sprUniformHome.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Main);
                    m_pMyTeamInfo.m_sprUniformHome_1.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Pattern);
                }
            }

            //원정
            pUniform = UIDefineInfo.GetUniformData(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformAway);

            if (pUniform != null)
            {
                if (pUniform.m_byUniformType == 0)
                {
                    m_pMyTeamInfo.m_sprUniformAway.SetTextureRuntime(UIDefineInfo.GetUniformImage(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformAway));
                    m_pMyTeamInfo.m_sprUniformAway_1.gameObject.SetActive(false);
                }
                else
                {
                    m_pMyTeamInfo.m_sprUniformAway.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Main);
                    m_pMyTeamInfo.m_sprUniformAway_1.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Pattern);
                }
            }

            // The small home and away icons get their dot-pattern sprites from the uniform index,
            // whatever the uniform type.
            UIDefineInfo.SetUniformDotPatternSprites(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformHome, m_pMyTeamInfo.m_sprUniformHomeIcon, m_pMyTeamInfo.m_sprUniformHomeIconPattern);
            UIDefineInfo.SetUniformDotPatternSprites(pMyTeamInfo.m_stTeamInfoBasic.m_indexUniformAway, m_pMyTeamInfo.m_sprUniformAwayIcon, m_pMyTeamInfo.m_sprUniformAwayIconPattern);

            //드로우/패배
            m_pMyTeamInfo.m_goRecord.SetActive(true);
            m_pMyTeamInfo.m_lblWinPoint.text = pMyTeamInfoOther.m_stTeamInfoRecord.m_usTotalWin.ToString();
            m_pMyTeamInfo.m_lblDrawPoint.text = pMyTeamInfoOther.m_stTeamInfoRecord.m_usTotalDraw.ToString();
            m_pMyTeamInfo.m_lblLostwPoint.text = pMyTeamInfoOther.m_stTeamInfoRecord.m_usTotalLose.ToString();
            //득실차
            m_pMyTeamInfo.m_lblGAPoint.text = pMyTeamInfoOther.m_stTeamInfoRecord.m_usGoals.ToString();
            m_pMyTeamInfo.m_lblGDPoint.text = pMyTeamInfoOther.m_stTeamInfoRecord.m_usConcs.ToString();

            // Goals and conceded are subtracted as ints, so the difference can be negative. For
            // example, 12 and 15 give -3, and 15 and 12 give "+3".
            int nGoalDiff = pMyTeamInfoOther.m_stTeamInfoRecord.m_usGoals - pMyTeamInfoOther.m_stTeamInfoRecord.m_usConcs;
            if (nGoalDiff == 0)
            {
                // Zero and negative differences print as they are. Only a positive difference gets
                // an explicit plus sign.
                m_pMyTeamInfo.m_lblGFPoint.text = nGoalDiff.ToString();
            }
            else if (nGoalDiff < 0)
            {
                m_pMyTeamInfo.m_lblGFPoint.text = nGoalDiff.ToString();
            }
            else if (nGoalDiff > 0)
            {
                m_pMyTeamInfo.m_lblGFPoint.text = "+" + nGoalDiff.ToString();
            }

            // The record group ends inactive once its labels are filled.
            m_pMyTeamInfo.m_goRecord.SetActive(false);

            // Chooses the photo source from the team's SNS vendor.
            SetSNSPic(ref m_pMyTeamInfo.m_sprPhoto, ref m_pMyTeamInfo.m_uitPhotoSns, pMyTeamInfoOther);
        }
        else
        {
            appLog.Log("MyTeamInfo NULL      pMyTeamInfoOther : " + pMyTeamInfoOther + ", pMyTeamInfo : " + pMyTeamInfo);
        }

        // Fills the target panel the same way when both halves of the other team's entry exist.
        if (pOtherTeamInfo != null && pOtherTeamInfoOther != null)
        {
            m_pTargetUserTeamInfo.m_sprNation.SetTextureRuntime(UIDefineInfo.GetNation(pOtherTeamInfo.m_stTeamInfoBasic.m_indexNation));
            if (IsWncView == true)  //현지랑 월드컵 팀이랑       
            {
                // In the world-cup view, an emblem that resolves to the same image as the nation
                // flag is hidden, so the flag is not shown twice.
                if (UIDefineInfo.GetNation(pOtherTeamInfo.m_stTeamInfoBasic.m_indexNation) == UIDefineInfo.GetEmblemImage(pOtherTeamInfo.m_stTeamInfoBasic.m_indexEmblem))
                {
                    m_pTargetUserTeamInfo.m_sprEmblem.gameObject.SetActive(false);
                }
                else
                {
                    m_pTargetUserTeamInfo.m_sprEmblem.gameObject.SetActive(true);
                    m_pTargetUserTeamInfo.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pOtherTeamInfo.m_stTeamInfoBasic.m_indexEmblem));
                }

            }
            else
            {
                // Outside the world-cup view, the emblem is always shown.
                m_pTargetUserTeamInfo.m_sprEmblem.gameObject.SetActive(true);
                m_pTargetUserTeamInfo.m_sprEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pOtherTeamInfo.m_stTeamInfoBasic.m_indexEmblem));
            }

            m_pTargetUserTeamInfo.m_lblTeamName.text = WorldTourUI.GetStringTourTeamNameFix(pOtherTeamInfo.m_stTeamInfoBasic.m_strTeamName);
            m_pTargetUserTeamInfo.m_lblFameCount.text = pOtherTeamInfo.m_stTeamInfoBasic.m_nFame.ToString();
            m_pTargetUserTeamInfo.m_lblTeamLevel.text = "Lv." + pOtherTeamInfo.m_stTeamInfoBasic.m_byTeamLevel.ToString();
            m_pTargetUserTeamInfo.m_lblCoachName.text = pOtherTeamInfo.m_stTeamInfoBasic.m_strManagerName;
            string sLeagueName = UIDefineInfo.GetStringLeagueName(pOtherTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel);
            // Same league line format as the player's side.
            m_pTargetUserTeamInfo.m_lblRegularLeagueTeamLevel.text = string.Format("Regular League Lv.{0} {1}", pOtherTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel.ToString(), sLeagueName);


            m_pTargetUserTeamInfo.m_goUniform.SetActive(true);
            //홈
            hdUniform pUniform = UIDefineInfo.GetUniformData(pOtherTeamInfo.m_stTeamInfoBasic.m_indexUniformHome);

            // Same rule as the player's side: type 0 uses an image, any other type uses tinted
            // textures.
            if (pUniform != null)
            {
                if (pUniform.m_byUniformType == 0)
                {
                    m_pTargetUserTeamInfo.m_sprUniformHome.SetTextureRuntime(UIDefineInfo.GetUniformImage(pOtherTeamInfoOther.m_stTeamInfoBasic.m_indexUniformHome));
                    m_pTargetUserTeamInfo.m_sprUniformHome_1.gameObject.SetActive(false);
                }
                else
                {
                    m_pTargetUserTeamInfo.m_sprUniformHome.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Main);
                    m_pTargetUserTeamInfo.m_sprUniformHome_1.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Pattern);
                }
            }

            //원정
            pUniform = UIDefineInfo.GetUniformData(pOtherTeamInfoOther.m_stTeamInfoBasic.m_indexUniformAway);

            if (pUniform != null)
            {
                if (pUniform.m_byUniformType == 0)
                {
                    m_pTargetUserTeamInfo.m_sprUniformAway.SetTextureRuntime(UIDefineInfo.GetUniformImage(pOtherTeamInfoOther.m_stTeamInfoBasic.m_indexUniformAway));
                    m_pTargetUserTeamInfo.m_sprUniformAway_1.gameObject.SetActive(false);
                }
                else
                {
                    m_pTargetUserTeamInfo.m_sprUniformAway.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Main);
                    m_pTargetUserTeamInfo.m_sprUniformAway_1.m_uiTexture.color = UIDefineInfo.GetColorDataTable(pUniform.m_strColor_Pattern);
                }
            }
            // Dot-pattern icons for the target team's home and away kits.
            UIDefineInfo.SetUniformDotPatternSprites(pOtherTeamInfoOther.m_stTeamInfoBasic.m_indexUniformHome, m_pTargetUserTeamInfo.m_sprUniformHomeIcon, m_pTargetUserTeamInfo.m_sprUniformHomeIconPattern);
            UIDefineInfo.SetUniformDotPatternSprites(pOtherTeamInfoOther.m_stTeamInfoBasic.m_indexUniformAway, m_pTargetUserTeamInfo.m_sprUniformAwayIcon, m_pTargetUserTeamInfo.m_sprUniformAwayIconPattern);

            //드로우/패배
            m_pTargetUserTeamInfo.m_goRecord.SetActive(true);
            m_pTargetUserTeamInfo.m_lblWinPoint.text = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usTotalWin.ToString();
            m_pTargetUserTeamInfo.m_lblDrawPoint.text = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usTotalDraw.ToString();
            m_pTargetUserTeamInfo.m_lblLostwPoint.text = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usTotalLose.ToString();
            //득실차
            m_pTargetUserTeamInfo.m_lblGAPoint.text = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usGoals.ToString();
            m_pTargetUserTeamInfo.m_lblGDPoint.text = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usConcs.ToString();

            // Same signed goal difference with a plus sign for positive values.
            int nGoalDiff = pOtherTeamInfoOther.m_stTeamInfoRecord.m_usGoals - pOtherTeamInfoOther.m_stTeamInfoRecord.m_usConcs;
            if (nGoalDiff == 0)
            {
                m_pTargetUserTeamInfo.m_lblGFPoint.text = nGoalDiff.ToString();
            }
            else if (nGoalDiff < 0)
            {
                m_pTargetUserTeamInfo.m_lblGFPoint.text = nGoalDiff.ToString();
            }
            else if (nGoalDiff > 0)
            {
                m_pTargetUserTeamInfo.m_lblGFPoint.text = "+" + nGoalDiff.ToString();
            }
            
            // The target record group also ends inactive.
            m_pTargetUserTeamInfo.m_goRecord.SetActive(false);

            // Loads the target team's photo based on its SNS vendor.
            SetSNSPic(ref m_pTargetUserTeamInfo.m_sprPhoto, ref m_pTargetUserTeamInfo.m_uitPhotoSns, pOtherTeamInfoOther);
        }
        else
        {
            appLog.Log("MyTeamInfo NULL      pOtherTeamInfoOther : " + pOtherTeamInfoOther + ", pOtherTeamInfo : " + pOtherTeamInfo);
        }
    }

    /// <summary>
    /// Tab switch: 1 shows the formation view built from the stored packet, and 0 returns to the
    /// main info view. Other values change nothing.
    /// </summary>
    void OnSelectionChange(object val)
    {
        int nValue = (int)val;

        appLog.Log("RenewalTeamInfoOtherUI::OnSelectionChange        nValue : " + nValue);

        if (nValue == 1)
        {
            // The formation view is filled before it is activated, every time tab 1 is chosen.
            FormationUI.SetData(m_packetRecv);
            FormationUI.gameObject.SetActive(true);
            m_goMainInfo.SetActive(false);
            // The uniform/coach toggle button only applies to the main info view, so it is hidden
            // on the formation tab.
            m_goUniformBtn.SetActive(false);
        }
        else if (nValue == 0)
        {
            FormationUI.gameObject.SetActive(false);
            m_goMainInfo.SetActive(true);
            m_goUniformBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Returns the compared team's serial, or 0 if SetData found no other team.
    /// </summary>
    public long GetTargetSerialTeam()
    {
        return m_lTargetSerialTeam;
    }

    /// <summary>
    /// Sends a friend offer from the logged-in user's team to the compared team. It stops with an
    /// error log if login data is unavailable.
    /// </summary>
    void RecvAddFriend()
    {
        appLog.Log("RecvAddFriend()");
        appDataMain pMainData = (appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        appDataLogin pLoginData = (appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pLoginData == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        //-- 친구 요청 패킷을 보낸다
        CPT_FRIEND_UB_RQ_OFFER packet = new CPT_FRIEND_UB_RQ_OFFER();
        // Routed by user serial. The offer goes from the player's team to m_lTargetSerialTeam.
        packet.m_keyRoute = pLoginData.m_serialUser;
        packet.m_serialTeam = pLoginData.m_serialTeam;
        packet.m_serialTargetTeam = m_lTargetSerialTeam;

        //-- 일단 로딩화면 걸어놓기
        UIDefineInfo.AddLoadingPage(5.0f);

        appLog.Log("CPT_FRIEND_UB_RQ_OFFER 보냄");
        // The offer goes to the lobby server through the app client.
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

        /// <summary>
        /// Takes the photo sprite and SNS texture by ref. Download coroutines size the image from
        /// the sprite's local scale, truncated to short.
        /// </summary>
        void SetSNSPic(ref UISprite sprPhoto, ref UITexture uitSns, T_stTeamInfoDetailOther pOther)
    {
        // How the profile photo is loaded depends on the SNS vendor. Guest, developer, Fenvirio
        // and invalid accounts leave the photo objects exactly as the prefab set them.
        switch (pOther.m_eSnsVender)
        {
            case eSnsVender.eSns_Facebook:
                // A Facebook account with a non-empty unique ID downloads its picture. An empty ID
                // falls back to the default sprite and hides the SNS texture.
                if (string.Empty != pOther.m_strSnsUnique)
                {
                    StartCoroutine(UIDefineInfo.DownLoadTexture(sprPhoto.gameObject, uitSns, pOther.m_strSnsUnique, (short)sprPhoto.transform.localScale.x, (short)sprPhoto.transform.localScale.y));
                }
                else
                {
                    sprPhoto.gameObject.SetActive(true);
                    uitSns.gameObject.SetActive(false);
                }
                break;

            case eSnsVender.eSns_Guest: 
            case eSnsVender.eSns_Developer: 
            case eSnsVender.eSns_Fenvirio: 
            case eSnsVender.eSns_Invalid:
                break;

            case eSnsVender.eSns_GooglePlus:
                // Google Plus info is fetched by a coroutine on the UI manager, with a finish
                // callback from the system manager.
                StartCoroutine(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetGooglePlusInfo(sprPhoto.gameObject, uitSns, pOther.m_strSnsUnique,
                    utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo, (short)sprPhoto.transform.localScale.x, (short)sprPhoto.transform.localScale.y));
                break;
            // Any other vendor value shows the default sprite and hides the SNS texture.
            default:
                sprPhoto.gameObject.SetActive(true);
                uitSns.gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Opens league info for the player's regular league level. It needs SetData to have set
    /// pMyTeamInfo.
    /// </summary>
    void click_LeagueName_MyTeam() //하부리그버튼클릭
    {
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowLeagueInfo(pMyTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel);
    }
    /// <summary>
    /// Opens league info for the compared team's regular league level. It needs pOtherTeamInfo from
    /// SetData.
    /// </summary>
    void click_LeagueName_OtherTeam() //하부리그버튼클릭
    {
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowLeagueInfo(pOtherTeamInfo.m_stTeamInfoBasic.m_byRegularLeagueLevel);
    }
}
