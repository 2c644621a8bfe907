/*
 * Fills a vertical, pooled NGUI scroll list with the matches of one chosen day and scrolls it to a
 * useful starting row. A date string comes in through RecvInitScroll or RecvClickDate, which store
 * it in m_sDate and call SetScroll. SetScroll scans AppDataMatch to pick a focus row, then
 * configures a ReusableItemList with this object as its item setter and sets the list's start
 * index. The overrides SetReusableItem and InitializeFinished fill each row and finish setup;
 * InitializeFinished may start the SetMatchListPosition coroutine. SetScroll sets the one-shot
 * flags BResutCheck and m_bGameBefore and their index fields, and whichever of GetShowIndex or
 * InitializeFinished reads them first clears them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RenewalLeagueScheduleList : MonoReusableItemSetter
{
    public UIGrid m_gd;
    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
    /// <summary>
    /// Rows filled by SetReusableItem. SetScroll creates a new list and ClearScroll sets it to
    /// null, so GetScrollItemCount reports 0 between those calls.
    /// </summary>
    private List<RenewalLeagueScheduleListItem> m_pScrollItem = null;
    /// <summary>
    /// Match list for the whole schedule; only entries whose start date matches m_sDate get their
    /// row filled. It must be assigned before SetScroll, which reads its Count without a null
    /// check.
    /// </summary>
    private List<contentsBase.T_stMatchInfoSchedule> m_pAppDataMatch = null;
    public List<contentsBase.T_stMatchInfoSchedule> AppDataMatch
    {
        get
        {
            return m_pAppDataMatch;
        }
        set
        {
            m_pAppDataMatch = value;
        }
    }

    private Vector3 m_vScrollInitPos = Vector3.zero;
    private Vector4 m_vScrollClipPos = Vector4.zero;
    /// <summary>
    /// Selected day as year-month-day with unpadded numbers. It is compared as a string against the
    /// same format built from each match start, so any other format matches nothing.
    /// </summary>
    private string m_sDate = string.Empty;
    public float m_fSpeed = 1.1f;
    /// <summary>
    /// Receives a NextMatchInfo message for each match that SetScroll visits.
    /// </summary>
    public GameObject m_goRecv;
    /// <summary>
    /// Set once SetScroll has handled the first unplayed match of a pass, and cleared at the end of
    /// SetScroll.
    /// </summary>
    private bool m_RecvCheck = false;
    private int m_nShowIndex = 0;

    private ReusableItemList m_pReusableItemList = null;

    /// <summary>
    /// Day range markers used by GetShowIndex to place and clamp the top row. SetScroll resets both
    /// to 0 and sets nLastGameOfDay to the match count when any match falls on m_sDate.
    /// </summary>
    private int nFirstGameOfDay = -1;
    private int nLastGameOfDay = -1;

    /// <summary>
    /// Raised by SetScroll when the focus row is near the end of a long list; InitializeFinished
    /// consumes it to start SetMatchListPosition.
    /// </summary>
    public bool m_flagMoveMatchScroll = false;
    /// <summary>
    /// Set by InitializeFinished to the top row times cell height times 10, and adjusted on each
    /// SetMatchListPosition step.
    /// </summary>
    public float m_fAccValue = 0;

    private bool m_bResutCheck = false;

    /// <summary>
    /// Focus row taken from the first claimable reward or the first unplayed match; it is consumed
    /// together with BResutCheck.
    /// </summary>
    private int m_nFirstShowItemIndex = 0;
    private bool m_bGameBefore = false;
    /// <summary>
    /// A value of -1, set by RecvInitScroll, marks this as unset, so the first unplayed match
    /// copies m_nFirstShowItemIndex into it.
    /// </summary>
    private int m_nGameBefore = 0;

    /// <summary>
    /// Set by RecvClickDate. It blocks the recursive restarts of SetMatchListPosition until a run
    /// finishes and clears it.
    /// </summary>
    private bool m_flagStopCoroutine = false;

    void Awake()
    {
        // Caches the panel's starting position and clip range before anything scrolls.
        m_vScrollInitPos = m_dbpScroll.transform.localPosition;
        m_vScrollClipPos = m_pnlScroll.clipRange;
        // The template row stays hidden except while SetScroll configures the list.
        m_dbcScrollItem.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        appLog.Log("RenewalLeagueScheduleList::Start()");
    }

    private int GetShowIndex()
    {
        int iShowIndex = 0;
        // Priority order is a claimable reward row, then an unplayed row, then the day's end
        // marker. The chosen flag and index are cleared, so each choice is used once.
        if (BResutCheck)
        {
            iShowIndex = m_nFirstShowItemIndex;
            BResutCheck = false;
            m_nFirstShowItemIndex = 0;
        }
        else if (m_bGameBefore)
        {
            iShowIndex = m_nGameBefore;
            m_bGameBefore = false;
            m_nGameBefore = 0;
        }
        else
        {
            iShowIndex = nLastGameOfDay;
        }

        // Keeps at least four rows below the top when possible. With nLastGameOfDay 10 and focus 8
        // the gap is 2, so the top moves to 8 - (4 - 2) = 6; the result is then clamped to
        // nFirstGameOfDay.
        int iTopIndex = iShowIndex;
        int iLGameIndex = nLastGameOfDay - iShowIndex;
        if (iLGameIndex < 4)
        {
            iTopIndex = iTopIndex - (4 - iLGameIndex);
        }
        if (iTopIndex < nFirstGameOfDay)
            iTopIndex = nFirstGameOfDay;

        appLog.Log("GetShowIndex : " + iTopIndex);
        return iTopIndex;
    }

    /// <summary>
    /// Repeats the focus-row choice made by GetShowIndex. If SetScroll has already called
    /// GetShowIndex since the flags were set, the flags are cleared and this falls through to
    /// nLastGameOfDay.
    /// </summary>
    public override void InitializeFinished()
    {
        appLog.Log("InitializeFinished");
        int iShowIndex = 0;
        if (BResutCheck)
        {
            iShowIndex = m_nFirstShowItemIndex;
            BResutCheck = false;
            m_nFirstShowItemIndex = 0;
        }
        else if (m_bGameBefore)
        {
            iShowIndex = m_nGameBefore;
            m_bGameBefore = false;
            m_nGameBefore = 0;
        }
        else
        {
            iShowIndex = nLastGameOfDay;
        }

        int iTopIndex = iShowIndex;
        int iLGameIndex = nLastGameOfDay - iShowIndex;
        if (iLGameIndex < 4)
        {
            iTopIndex = iTopIndex - (4 - iLGameIndex);
        }
        if (iTopIndex < nFirstGameOfDay)
            iTopIndex = nFirstGameOfDay;

        appLog.Log(string.Format("절대좌표 : {0}, iShowIndex {1}, 오늘의 첫번째경기 {2}, 오늘의 마지막경기 {3} ", iShowIndex, iTopIndex, nFirstGameOfDay, nLastGameOfDay));

        // Seeds the scroll accumulator; for example, top row 6 with cellHeight 100 gives 6000.
        m_fAccValue = iTopIndex * m_gd.cellHeight * 10;

        if (m_flagMoveMatchScroll)
        {
            // Started by name, so StopCoroutine("SetMatchListPosition") can end it; the argument 2
            // is the row to scroll to. Its first step runs inside this call, while
            // m_flagMoveMatchScroll is still true, so that step passes the guard whatever
            // m_flagStopCoroutine holds.
            StartCoroutine("SetMatchListPosition", 2);
            m_flagMoveMatchScroll = false;
        }

        m_bResutCheck = false;

        // Rows are refreshed only when there is data; a null AppDataMatch throws here.
        if (m_pAppDataMatch.Count > 0)
            m_pReusableItemList.Invalidate();
    }

    /// <summary>
    /// Scrolls the panel down to row nIndex step by step. It runs only for a positive index that is
    /// not stopped, or while m_flagMoveMatchScroll is raised.
    /// </summary>
    private IEnumerator SetMatchListPosition(int nIndex)
    {
        appLog.Log("SetMatchListPosition nIndex : " + nIndex + " " + m_flagStopCoroutine);
        if ((nIndex > 0 && !m_flagStopCoroutine) || m_flagMoveMatchScroll)
        {
            m_fAccValue += 1f;
            // Turns off the spring so it does not pull the panel back while this step moves it.
            m_pnlScroll.GetComponent<SpringPanel>().enabled = false;

            float fValue = Time.deltaTime * m_fAccValue * m_fSpeed;

            m_fAccValue -= fValue;
            if (fValue > Time.deltaTime * 1000)
                fValue = Time.deltaTime * 1000;
            if (fValue < Time.deltaTime * 500)
                fValue = Time.deltaTime * 500;

            fValue = 20000f;

            // Moving the panel up and the clip range down by the same amount keeps the clip window
            // fixed while the content scrolls; SetPanelPosition uses the same pairing.
            Vector3 vPnlPos = m_pnlScroll.transform.localPosition;
            vPnlPos.y += fValue;
            m_pnlScroll.transform.localPosition = vPnlPos;

            Vector4 vClipRange = m_pnlScroll.clipRange;
            vClipRange.y -= fValue;
            m_pnlScroll.clipRange = vClipRange;

            appLog.Log("m_pnlScroll.transform.localPosition.y : " + m_pnlScroll.transform.localPosition.y + " nIndex : " + nIndex + " nIndex * m_gd.cellHeight : " + nIndex * m_gd.cellHeight + " m_pnlScroll.transform.localPosition : " + m_pnlScroll.transform.localPosition + " m_pnlScroll.clipRange " + m_pnlScroll.clipRange);
            // Until the panel passes the target row, each step waits for end of frame and runs
            // again as a new coroutine. Those restarts are started from an IEnumerator, so only
            // StopAllCoroutines ends them, not the name-based StopCoroutine.
            if (m_pnlScroll.transform.localPosition.y <= nIndex * m_gd.cellHeight)
            {
                yield return new WaitForEndOfFrame();
                StartCoroutine(SetMatchListPosition(nIndex));
            }
            else
            {
                // Snaps to exactly nIndex rows and sets the clip to match the -424 base used by
                // ResetListVerti. For example, from y 0 with cellHeight 100 and nIndex 2, one step
                // of 20000 passes 200, so y becomes 200 and clip y becomes -624.
                vPnlPos = m_pnlScroll.transform.localPosition;
                vPnlPos.y = nIndex * m_gd.cellHeight;
                m_pnlScroll.transform.localPosition = vPnlPos;

                vClipRange = m_pnlScroll.clipRange;
                vClipRange.y = -424 - (nIndex * m_gd.cellHeight);
                m_pnlScroll.clipRange = vClipRange;
            }
        }

        // Cleared after every run, including each restarted step.
        m_flagStopCoroutine = false;
    }

    /// <summary>
    /// Scrolls by fValue without animation: a positive value raises the panel and lowers the clip
    /// by the same amount.
    /// </summary>
    public void SetPanelPosition(float fValue)
    {
        Vector3 vPnlPos = m_pnlScroll.transform.localPosition;
        vPnlPos.y += fValue;
        m_pnlScroll.transform.localPosition = vPnlPos;

        Vector4 vClipRange = m_pnlScroll.clipRange;
        vClipRange.y -= fValue;
        m_pnlScroll.clipRange = vClipRange;
    }

    /// <summary>
    /// Fills one pooled row for match iIndex. It returns false past the end of the data; rows whose
    /// match is not on m_sDate are left as they were and still return true.
    /// </summary>
    public override bool SetReusableItem(GameObject gobItem, int iIndex)
    {
        if (iIndex >= m_pAppDataMatch.Count) return false;
        contentsBase.T_stMatchInfoSchedule info = m_pAppDataMatch[iIndex];
        string sCompareDate = string.Format("{0}-{1}-{2}", info.m_timeMatchStart.GetnYear(), info.m_timeMatchStart.GetnMonth(), info.m_timeMatchStart.GetnDay());

        if (sCompareDate == m_sDate)
        {

            RenewalLeagueScheduleListItem scheduleItem = gobItem.GetComponent<RenewalLeagueScheduleListItem>();
            // Every filled row is recorded so ClearScroll can destroy it later.
            m_pScrollItem.Add(scheduleItem);

            // Removes the row's own UIPanel so its widgets fall under the scroll panel.
            if (null != scheduleItem.GetComponent<UIPanel>())
            {
                Destroy(scheduleItem.GetComponent<UIPanel>());
            }
            scheduleItem.gameObject.layer = m_dbcScrollItem.gameObject.layer;
            // For example, index 7 is named item_0007.
            scheduleItem.name = string.Format("item_{0:D4}", iIndex);

            // World Cup matches show nation names looked up from the nation indexes; other
            // competitions use the team name strings.
            if (info.m_indexCompetition != (uint)contentsBase.eGameType.eGameType_WorldCup)
            {
                scheduleItem.m_lblHomeTeamName.text = info.m_strTeamName_Home;
                scheduleItem.m_lblAwayTeamName.text = info.m_strTeamName_Away;
            }
            else
            {
                scheduleItem.m_lblHomeTeamName.text = UIDefineInfo.GetNationFullEnglishName(info.m_indexNation_Home);
                scheduleItem.m_lblAwayTeamName.text = UIDefineInfo.GetNationFullEnglishName(info.m_indexNation_Away);
            }

            // Adds tap areas on the name labels, offset toward the home side (-6) and the away
            // side (+6).
            NGUITools.AddWidgetCollider(scheduleItem.m_lblHomeTeamName.gameObject);
            BoxCollider boxc = scheduleItem.m_lblHomeTeamName.gameObject.GetComponent<BoxCollider>();
            if (boxc != null)
            {
                boxc.center = new Vector3(-6.0f, 0, 0);
                boxc.size = new Vector3(13.0f, 2.0f, -1);
            }

            NGUITools.AddWidgetCollider(scheduleItem.m_lblAwayTeamName.gameObject);
            boxc = scheduleItem.m_lblAwayTeamName.gameObject.GetComponent<BoxCollider>();
            if (boxc != null)
            {
                boxc.center = new Vector3(6.0f, 0, 0);
                boxc.size = new Vector3(13.0f, 2.0f, -1);
            }

            scheduleItem.m_sprHomeEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(info.m_indexEmblem_Home));
            scheduleItem.m_sprAwayEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(info.m_indexEmblem_Away));

            // Emblem scale is 34 by 34 for clubs and 32 by 22 for World Cup nations.
            if (info.m_indexCompetition != (uint)contentsBase.eGameType.eGameType_WorldCup) //네이션 생김새 다름
            {
                scheduleItem.m_sprHomeEmblem.transform.localScale = new Vector3(34, 34, scheduleItem.m_sprHomeEmblem.transform.localScale.z);
                scheduleItem.m_sprAwayEmblem.transform.localScale = new Vector3(34, 34, scheduleItem.m_sprHomeEmblem.transform.localScale.z);
            }
            else
            {
                scheduleItem.m_sprHomeEmblem.transform.localScale = new Vector3(32, 22, scheduleItem.m_sprHomeEmblem.transform.localScale.z);
                scheduleItem.m_sprAwayEmblem.transform.localScale = new Vector3(32, 22, scheduleItem.m_sprHomeEmblem.transform.localScale.z);
            }

            scheduleItem.m_lblLeagueTitle.gameObject.SetActive(false);
            scheduleItem.m_sprLeagueIcon.gameObject.SetActive(true);
            // Competition types not listed here keep whatever sprite name the reused row had
            // before.
            switch ((contentsBase.eGameType)info.m_indexCompetition)
            {
                case contentsBase.eGameType.eGameType_RegularLeague:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_RL";
                    break;
                case contentsBase.eGameType.eGameType_FACup:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_FA";
                    break;
                case contentsBase.eGameType.eGameType_Champs:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_CL";
                    break;
                case contentsBase.eGameType.eGameType_Friendly:
                case contentsBase.eGameType.eGameType_Practice:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_FM";
                    break;
                case contentsBase.eGameType.eGameType_WorldCup:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_WC";
                    break;
                case contentsBase.eGameType.eGameType_SingleTour:
                    scheduleItem.m_sprLeagueIcon.spriteName = "Fixtures_Icon_FM";
                    break;
            }

            // Missing main data is only logged here; it is checked again before the live or
            // waiting state below.
            appCommon.appDataMain pData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
            contentsBase.T_MINIDATETIME m_timeMatchStart = info.m_timeMatchStart;

            if (pData == null)
                appLog.LogError("appDataMain is null");

            // Start time as two-digit hour and minute; for example, 9 and 5 give 09:05.
            scheduleItem.m_lblGameTime.text = string.Format("{0}:{1}", m_timeMatchStart.GetnHour().ToString("00"), m_timeMatchStart.GetnMinute().ToString("00"));

            scheduleItem.m_lblCenter.gameObject.SetActive(true);

            bool bMyGame = false;
            // Display state follows the reward state first, then the match result. An Invalid
            // reward with no result is an unplayed match; an Invalid reward with a result, Create
            // and Received all show the scores.
            if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Invalid)
            {
                if (info.m_eMatchResultType == contentsBase.eMatchResultType.eMatchResult_Invalid)
                {
                    scheduleItem.m_goResultBefore.SetActive(false);
                    scheduleItem.m_goResultAfter.SetActive(false);
                    scheduleItem.m_sprCenterVS.gameObject.SetActive(true);

                    scheduleItem.m_sprBeResultBtn.gameObject.SetActive(true);

                    scheduleItem.m_lblCenter.gameObject.SetActive(true);

                    // The live or wait sprite is chosen only when both team serials are non-zero
                    // and main data exists; otherwise the VS view set above stays.
                    if (info.m_loadedTeam_Away != 0 && info.m_loadedTeam_Home != 0 && pData != null)
                    {
                        // DateTime.Now reads the device's local clock. It is converted to the
                        // match time type and compared with the start: an earlier time shows the
                        // wait sprite, otherwise the live one.
                        System.DateTime currentGMTTime = System.DateTime.Now;
                        appLog.Log("currentGMTTime : " + currentGMTTime);
                        appLog.Log("info.m_timeMatchStart : " + info.m_timeMatchStart.AsString());
                        contentsBase.T_MINIDATETIME timeCurrent;
                        contentsBase.T_MINIDATETIME.Datetime2Minidate(ref currentGMTTime, out timeCurrent);

                        if (timeCurrent < info.m_timeMatchStart)
                        {
                            scheduleItem.m_goResultBefore.SetActive(true);
                            scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
                            scheduleItem.m_sprBeResultBtn.spriteName = "Fixtures_Btn_Wait";
                        }
                        else
                        {
                            scheduleItem.m_goResultBefore.SetActive(true);
                            scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
                            scheduleItem.m_sprBeResultBtn.spriteName = "Fixtures_Btn_Live";
                        }
                    }
                }
                else
                {
                    scheduleItem.m_lblHomeScore1.text = info.m_usGoals_Home.ToString();
                    scheduleItem.m_lblHomeScore2.gameObject.SetActive(false);
                    scheduleItem.m_lblAwayScore1.text = info.m_usGoals_Away.ToString();
                    scheduleItem.m_lblAwayScore2.gameObject.SetActive(false);

                    scheduleItem.m_goResultBefore.SetActive(false);
                    scheduleItem.m_goResultAfter.SetActive(true);
                    scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
                }
            }
            else if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Create)
            {
                // Reward ready to claim. World Cup rows show the scores in the after-result group
                // and other rows in the before-result group, both with the after-result button
                // shown.
                scheduleItem.m_sprBeResultBtn.gameObject.SetActive(true);
                scheduleItem.m_lblCenter.gameObject.SetActive(true);

                if (info.m_indexCompetition != (uint)contentsBase.eGameType.eGameType_WorldCup)//월드컵은 다르게 해줘야해서
                {
                    scheduleItem.m_lblHomeScore1.text = info.m_usGoals_Home.ToString();
                    scheduleItem.m_lblHomeScore2.gameObject.SetActive(false);
                    scheduleItem.m_lblAwayScore1.text = info.m_usGoals_Away.ToString();
                    scheduleItem.m_lblAwayScore2.gameObject.SetActive(false);

                    scheduleItem.m_sprAfResultBtn.gameObject.SetActive(true);
                    scheduleItem.m_goResultBefore.SetActive(true);
                    scheduleItem.m_goResultAfter.SetActive(false);
                    scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
                }
                else
                {
                    scheduleItem.m_lblHomeScore1.text = info.m_usGoals_Home.ToString();
                    scheduleItem.m_lblHomeScore2.gameObject.SetActive(false);
                    scheduleItem.m_lblAwayScore1.text = info.m_usGoals_Away.ToString();
                    scheduleItem.m_lblAwayScore2.gameObject.SetActive(false);

                    scheduleItem.m_sprAfResultBtn.gameObject.SetActive(true);
                    scheduleItem.m_goResultBefore.SetActive(false);
                    scheduleItem.m_goResultAfter.SetActive(true);
                    scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
                }
            }
            else if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Received)
            {
                // Reward already received: scores and the after-result button in the after-result
                // group.
                scheduleItem.m_lblCenter.gameObject.SetActive(true);
                scheduleItem.m_lblHomeScore1.text = info.m_usGoals_Home.ToString();
                scheduleItem.m_lblHomeScore2.gameObject.SetActive(false);
                scheduleItem.m_lblAwayScore1.text = info.m_usGoals_Away.ToString();
                scheduleItem.m_lblAwayScore2.gameObject.SetActive(false);

                scheduleItem.m_sprAfResultBtn.gameObject.SetActive(true);

                scheduleItem.m_goResultBefore.SetActive(false);
                scheduleItem.m_goResultAfter.SetActive(true);
                scheduleItem.m_sprCenterVS.gameObject.SetActive(false);
            }

            scheduleItem.m_pSchedule = info;
            appCommon.appDataLogin pLoginData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
            // bMyGame becomes true when neither the home nor the away team serial equals the
            // logged-in team.
            if (info.m_loadedTeam_Home != pLoginData.m_serialTeam && info.m_loadedTeam_Away != pLoginData.m_serialTeam) bMyGame = true;


            // For a Nogame result, or a row flagged above, the ChangeScene_T component is removed
            // from the after-result group.
            if (info.m_eMatchResultType == contentsBase.eMatchResultType.eMatchResult_Nogame || bMyGame)
            {
                ChangeScene_T change = scheduleItem.m_goResultAfter.GetComponent<ChangeScene_T>();
                if (null != change)
                {
                    Destroy(change);
                }
            }
        }
        // Returns true for any index within the data, whether or not the row was filled.
        return true;
    }

    /// <summary>
    /// Logs a warning on every assignment, so each change of the flag shows in the log.
    /// </summary>
    public bool BResutCheck
    {
        get { return m_bResutCheck; }
        set
        {
            appLog.LogWarning("                     m_bResutCheck : " + value);
            m_bResutCheck = value;
        }
    }

    /// <summary>
    /// Rebuilds the list for m_sDate: scans the matches to pick a focus row, configures
    /// ReusableItemList and sets its start index. AppDataMatch and m_sDate must be set first.
    /// </summary>
    public void SetScroll()
    {
        appLog.Log("RenewalLeagueScheduleList::SetScroll()");

        ClearScroll();

        // The template is active while the list is configured and is hidden again at the end.
        m_dbcScrollItem.gameObject.SetActive(true);
        m_pScrollItem = new List<RenewalLeagueScheduleListItem>();
        int nCount = 0;

        nFirstGameOfDay = 0;
        nLastGameOfDay = 0;

        for (int i = 0; i < m_pAppDataMatch.Count; ++i)
        {
            contentsBase.T_stMatchInfoSchedule info = m_pAppDataMatch[i];


            // Every visited match is forwarded to m_goRecv in order; a break below stops the
            // forwarding.
            SetNextMatchTitle(info);

            string sCompareDate = string.Format("{0}-{1}-{2}", info.m_timeMatchStart.GetnYear(), info.m_timeMatchStart.GetnMonth(), info.m_timeMatchStart.GetnDay());
            if (sCompareDate == m_sDate)
            {
                if (nFirstGameOfDay == -1)
                {
                    nFirstGameOfDay = i;
                }
                // Any match on the day sets the end marker to the match count. With 10 matches,
                // GetShowIndex by default starts from 10, finds a gap of 0 and returns 10 - 4 = 6.
                nLastGameOfDay = m_pAppDataMatch.Count;
            }

            // Handles an unplayed match with no reward state. nCount equals i here, since only a
            // break skips its increment.
            if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Invalid)
            {
                if (info.m_eMatchResultType == contentsBase.eMatchResultType.eMatchResult_Invalid)
                {
                    // First unplayed match of this pass. nCount 0 or 1 gives index 0, and 3 or
                    // more gives nCount - 1; at nCount 2 the previous value is kept. For example,
                    // nCount 5 gives 4.
                    if (!m_RecvCheck)
                    {
                        m_RecvCheck = true;
                        if (1 > (nCount - 1))
                        {
                            m_nFirstShowItemIndex = 0;
                        }
                        else if (1 < (nCount - 1))
                        {
                            m_nFirstShowItemIndex = nCount - 1;
                        }

                        m_bGameBefore = true;
                        // -1 comes from RecvInitScroll and means no unplayed row has been chosen
                        // yet.
                        if (m_nGameBefore == -1)
                        {
                            m_nGameBefore = m_nFirstShowItemIndex;
                        }
                    }

                    if (!m_bGameBefore)
                    {
                        m_bGameBefore = true;
                        if (1 > (nCount - 1))
                        {
                            m_nGameBefore = 0;
                        }
                        else
                        {
                            m_nGameBefore = nCount - 1;
                        }
                    }

                    // An unplayed match with both teams set moves the focus to the row before it:
                    // nCount 5 gives 4, and the first two rows give 0. Later such matches
                    // overwrite earlier ones.
                    if (info.m_loadedTeam_Away != 0 && info.m_loadedTeam_Home != 0)
                    {
                        m_bGameBefore = true;
                        if (1 > (nCount - 1))
                        {
                            m_nGameBefore = 0;
                        }
                        else
                        {
                            m_nGameBefore = nCount - 1;
                        }
                    }
                }
            }
            else if (info.m_eRewardMatchReceiveType == contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Create)
            {
                if (info.m_indexCompetition != (uint)contentsBase.eGameType.eGameType_WorldCup)//월드컵은 다르게 해줘야해서
                {
                    // First club-competition reward ready to claim: the focus goes to its row and
                    // scanning stops, so later matches are not forwarded to m_goRecv.
                    if (!BResutCheck)
                    {
                        appLog.LogWarning(string.Format("RenewalLeagueScheduleList  i : {0}   ,  nCount : {1}", i, nCount));
                        BResutCheck = true;
                        if (1 > (nCount))
                        {
                            m_nFirstShowItemIndex = 0;
                        }
                        else
                        {
                            m_nFirstShowItemIndex = nCount;
                        }
                        break;
                    }
                }
                else
                {
                    // A World Cup reward in the Create state has Received assigned to its reward
                    // state here instead of taking the focus.
                    info.m_eRewardMatchReceiveType = contentsBase.eRewardMatchReceiveType.eRewardMatchReceive_Received;                   
                }

                // On the last entry both focus flags are cleared, so GetShowIndex falls back to
                // the day's end marker.
                if (nCount == m_pAppDataMatch.Count - 1)
                {
                    BResutCheck = false;
                    m_bGameBefore = false;
                }
            }

            ++nCount;
        }

        // Reuses the ReusableItemList on this object or adds one, then clears it and hands it the
        // panel, template, grid root, this setter and the grid cell size.
        m_pReusableItemList = gameObject.GetComponent<ReusableItemList>();
        if (null == m_pReusableItemList)
        {
            m_pReusableItemList = gameObject.AddComponent<ReusableItemList>();
        }

        m_pReusableItemList.Clear();

        m_pReusableItemList.m_draggablePanel = m_dbpScroll;
        m_pReusableItemList.m_gobBasicItem = m_dbcScrollItem.gameObject;
        m_pReusableItemList.m_gobListRoot = m_gd.gameObject;
        m_pReusableItemList.m_MonoReusableItemSetter = this;
        m_pReusableItemList.m_Grid_CellSize = new Vector3(m_gd.cellWidth, m_gd.cellHeight, 1);
        m_pReusableItemList.m_Grid_InitialPosition = new Vector3(0.0f, 0.0f, 0.0f);
        m_pReusableItemList.m_Grid_Scroll = UIGrid.Arrangement.Vertical;

        // Consumes the focus flags.
        m_nShowIndex = GetShowIndex();
        appLog.Log("        " + AppDataMatch.Count + " " + m_nShowIndex);
        // Lists of more than 5 rows whose focus is within the last 5 start 2 rows higher and
        // scroll down later. With 10 matches and index 6, 6 + 5 >= 10, so the list starts at 4 and
        // m_flagMoveMatchScroll is set for InitializeFinished.
        if (AppDataMatch.Count > 5 && (m_nShowIndex + 5) >= AppDataMatch.Count)
        {
            m_nShowIndex -= 2;
            if (m_nShowIndex < 0)
            {
                m_nShowIndex = 0;
            }
            m_flagMoveMatchScroll = true;
        }

        m_pReusableItemList.SetStartItemIndex(m_nShowIndex);

        m_gd.enabled = false;
        m_dbcScrollItem.gameObject.SetActive(false);

        m_gd.Reposition();

        // Cleared so the next pass can pick its first unplayed match again.
        m_RecvCheck = false;
    }

    public void SetNextMatchTitle(contentsBase.T_stMatchInfoSchedule info)
    {
        // Sends every match to m_goRecv through SendMessage; with the default options, Unity logs
        // an error if no component there has a NextMatchInfo method.
        m_goRecv.SendMessage("NextMatchInfo", info);
    }

    public void ClearScroll()
    {
        // Destroys every recorded row, walking backwards so removals do not shift rows not yet
        // visited, then drops the list. SetReusableItem needs SetScroll to create it again.
        if (m_pScrollItem != null && m_pScrollItem.Count > 0)
        {
            for (int i = m_pScrollItem.Count - 1; i >= 0; --i)
            {
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                // Hides the row at once, since destruction may finish later in the frame.
                m_pScrollItem[i].gameObject.SetActive(false);
                m_pScrollItem.Remove(m_pScrollItem[i]);
            }
            m_pScrollItem.Clear();
        }

        m_pScrollItem = null;
    }

    void ResetScrollPos()
    {
    }

    public int GetScrollItemCount()
    {
        // Returns 0 while the list is null, for example after ClearScroll.
        if (m_pScrollItem == null)
        {
            return 0;
        }

        return m_pScrollItem.Count;
    }

    //--
    //- RecvClickDate()
    //--
    private void RecvClickDate(string sData)
    {
        // Handles a picked date. It stops every coroutine, including restarted scroll steps, and
        // resets the list to the top with clip y -424. It then sends a schedule request for that
        // day and rebuilds the rows from the current data.
        StopCoroutine("SetMatchListPosition");
		StopAllCoroutines ();
        BResutCheck = false;

        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ResetListVerti(m_pnlScroll, 0, -424);

        // Blocks any further SetMatchListPosition restarts until a run clears it.
        m_flagStopCoroutine = true;

        appLog.Log("RenewalLeagueScheduleList::RecvClickDate()        sData : " + sData);

        // Stored before the login check, so a failed check leaves the new date set without a
        // rebuild.
        m_sDate = sData;

        SpringPanel sp = m_pnlScroll.gameObject.GetComponent<SpringPanel>();
        if (null != sp)
        {
            // A running spring would keep pulling the panel to its old target.
            sp.enabled = false;            
        }

        appCommon.appDataLogin pLoginData = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        appCommon.appDataMain pData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

        if (pLoginData == null)
        {
            appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 얻어오기 실패");
            return;
        }

        contentsBase.CPT_MATCH_UB_RQ_SCHEDULE sendPacket = new contentsBase.CPT_MATCH_UB_RQ_SCHEDULE();
        sendPacket.m_keyRoute = pLoginData.m_serialUser;
        sendPacket.m_serialTeam = pLoginData.m_serialTeam;
        sendPacket.m_serialSeason = pData.GetSerialSeason();

        // Parsed from the string first; a matching entry in the date list replaces it, with the
        // time set to midnight.
        contentsBase.T_MINIDATETIME stime = new contentsBase.T_MINIDATETIME(sData);

        GameObject uiScheduleDate = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.LeagueSchedule);
        if (uiScheduleDate != null)
        {
            RenewalLeagueScheduleDateList list = uiScheduleDate.GetComponentInChildren<RenewalLeagueScheduleDateList>();
            if (list != null)
            {
                foreach (KeyValuePair<string, contentsBase.T_MINIDATETIME> kvDate in list.m_sDateTime)
                {
                    if (kvDate.Key == sData)
                    {
                        stime = kvDate.Value;
                        stime.nHour = 0;
                        stime.nMinute = 0;
                        stime.nSecond = 0;
                        stime.nMileSecond = 0;
                    }
                }
            }
        }

        // Converted through main data before being sent as the request's begin date.
        stime = pData.GetServer(stime);

        sendPacket.m_beginDate = stime;

        appLog.Log(string.Format("sendPacket.m_beginDate : {0}/{1}/{2} - {3}:{4}:{5}:{6}", sendPacket.m_beginDate.nYear, sendPacket.m_beginDate.nMonth, sendPacket.m_beginDate.nDay, sendPacket.m_beginDate.nHour, sendPacket.m_beginDate.nMinute, sendPacket.m_beginDate.nSecond, sendPacket.m_beginDate.nMileSecond));

        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
        appLog.Log("CPT_MATCH_UB_RQ_SCHEDULE 패킷 보냄    m_keyRoute : " + pLoginData.m_serialUser + ", m_serialTeam : " + pLoginData.m_serialTeam + ", m_serialSeason : " + pData.GetSerialSeason() + ", m_beginDate : " + stime.AsString());

        // The list is rebuilt at once from the data already held; this call does not wait for the
        // reply.
        SetScroll();
    }

    //--
    //- RecvInitScroll()
    //--
    private void RecvInitScroll(string sData)
    {
		// Starts a fresh view of a date. It stops all coroutines, resets the list to the top and
		// marks both focus indexes as -1, so SetScroll's first unplayed match can fill them.
		StopAllCoroutines ();

        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ResetListVerti(m_pnlScroll, 0, -424);

        appLog.Log("RenewalLeagueScheduleList::RecvInitScroll()    sData : " + sData + "   ,  Active : " + gameObject.activeSelf);

        m_sDate = sData;
        m_nFirstShowItemIndex = -1;
        m_nGameBefore = -1;
        BResutCheck = false;

        SetScroll();
    }

    private void SetSpringPanel(int nIndex)
    {
        // Scrolls to row nIndex with a SpringPanel on the scroll panel, adding one if it is
        // missing.
        SpringPanel springPnl = m_pnlScroll.gameObject.GetComponent<SpringPanel>();
        if (null == springPnl)
        {
            springPnl = m_pnlScroll.gameObject.AddComponent<SpringPanel>();
        }

        // For row 0, a running spring is retargeted to the origin; otherwise the panel snaps there
        // and the clip moves by the opposite amount. From y 300 the change is -300, so clip y
        // rises by 300.
        if (nIndex == 0)
        {
            if (springPnl.enabled)
            {
                springPnl.target = new Vector3(0.0f, 0.0f, 0.0f);

            }
            else
            {
                Vector3 vBefore = m_pnlScroll.gameObject.transform.localPosition;

                m_pnlScroll.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                Vector3 vAfter = m_pnlScroll.gameObject.transform.localPosition;

                Vector3 vPos = vAfter - vBefore;

                UIPanel pnl = m_pnlScroll.GetComponent<UIPanel>();

                Vector4 vClipRange = pnl.clipRange;
                vClipRange.x -= vPos.x;
                vClipRange.y -= vPos.y;

                pnl.clipRange = vClipRange;
            }
            return;
        }

        // For any other row, the spring aims at nIndex rows with strength 8; for example, row 3
        // with cellHeight 100 targets y 300.
        springPnl.strength = 8;

        float fIndex = (nIndex) * m_gd.cellHeight;

        springPnl.target = new Vector3(0.0f, fIndex, 0.0f);

        springPnl.enabled = true;

        appLog.Log(string.Format("SetSprintPanel : m_sData {0}, index {1}, y {2}", m_sDate, nIndex, fIndex));
    }    
}
