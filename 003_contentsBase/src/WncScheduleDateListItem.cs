/*
 * Drives one date button in a schedule date list. SetData stores the date it shows and a second
 * date that acts as the schedule key, writes the label, and checks the button when its date is the
 * list's selected day. OnClick then makes this date the selected one. It either asks the date list
 * to load schedule rows for the key date or points the schedule list at rows already held in
 * WncMgr and redraws it. DateList must be assigned before SetData, which reads its selected date
 * and stage fields.
 */
using contentsBase;
using UnityEngine;
using netCommon;
using appCommon;
using appMgr;
using utilCommon;
using System;

public class WncScheduleDateListItem : MonoBehaviour 
{
    public UILabel lblDate = null;
    public UISprite spr32 = null;

    /// <summary>
    /// Date shown on the label; on click it becomes DateList.TmSelectDate.
    /// </summary>
    public T_MINIDATETIME m_TmTime;            
    /// <summary>
    /// Key date: its AsString() form indexes the reset-time dictionary and the schedule list's
    /// data, and it is the date passed to LoadDateToList.
    /// </summary>
    private T_MINIDATETIME m_TmSTime;            

    public WncScheduleDateList DateList = null;

    /// <summary>
    /// Mirrors the checkbox state. OnClick does nothing while it is true, so clicking the already
    /// selected date triggers no reload.
    /// </summary>
    private bool bIscheck = false;

    public void SetData(bool bToday, T_MINIDATETIME TmTime , T_MINIDATETIME TmSTime)
    {           
        this.m_TmTime = TmTime;
        this.m_TmSTime = TmSTime;
        lblDate.text = string.Format("{0}-{1}-{2}",TmTime.nYear,TmTime.nMonth,TmTime.nDay);
        this.bIscheck = false;

        appLog.Log(DateList.TmSelectDate.AsString());
        appLog.Log(TmTime.AsString());
        // All three differences must be zero, so the button is checked only for the same year,
        // month and day as the selection.
        if (T_MINIDATETIME.DateDiff("y", DateList.TmSelectDate , TmTime) == 0 && T_MINIDATETIME.DateDiff("m", DateList.TmSelectDate, TmTime) == 0 && T_MINIDATETIME.DateDiff("d", DateList.TmSelectDate, TmTime) == 0)
        {
            bIscheck = true;
        }

        appLog.Log("bIscheck" + bIscheck);
        UICheckbox pCheckbox = gameObject.GetComponent<UICheckbox>();
        // In NGUI a radio-group checkbox can't be set to unchecked unless optionCanBeNone is on,
        // so the option is enabled just for this assignment.
        pCheckbox.optionCanBeNone = true;
        pCheckbox.isChecked = bIscheck;
        pCheckbox.optionCanBeNone = false;

        // Only the day of month is compared. A stage start on the 3rd would show the sprite on the
        // 3rd of any month listed while the stage index is 6.
        this.spr32.gameObject.SetActive(DateList.pScheduleRoot.usCurrStageindex == 6 && DateList.tm32StageStartTime.GetnDay() == TmTime.GetnDay());
    }

    void OnClick()
    {
        if (bIscheck == false)
        {
            appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main , 0);
            // Without the main data table, the click ends before the selection changes.
            if (pMainData == null)
            {
                appLog.Log("pMainData가 없음.");
                return;
            }
            T_MINIDATETIME TmCurrMi = new T_MINIDATETIME();
            DateTime TmCurr = DateTime.Now;
            T_MINIDATETIME.Datetime2Minidate(ref TmCurr, out TmCurrMi);
            appLog.Log("m_TmSTime.AsString() : " + m_TmSTime.AsString());

            this.DateList.TmSelectDate = m_TmTime;

            // With a nonzero serial the code decides between reloading and reusing cached rows;
            // with zero it always shows what WncMgr already holds.
            if (WncMgr.Instance.m_lserialGames != 0)
            {
                T_MINIDATETIME TmLastLoadTime;
                // A reload happens when a refresh is flagged, when no time is stored for this key,
                // or when the stored time is set and already earlier than now. Otherwise the
                // cached rows are shown.
                if (WncMgr.Instance.m_bScheduleReflash == false
                    && WncMgr.Instance.m_DicDateInScheduleResetTimeList.TryGetValue(m_TmSTime.AsString(), out TmLastLoadTime) == true)
                {

                    appLog.Log("m_DicDateInScheduleResetTimeList: " + TmLastLoadTime.AsString());
                    if (TmLastLoadTime != new T_MINIDATETIME() && TmLastLoadTime < TmCurrMi)
                    {
                        DateList.LoadDateToList(m_TmSTime);
                    }
                    else
                    {
                        // The key must be set before SetData, which looks it up in WncMgr's
                        // schedule dictionary.
                        appMgr.appUIMgr.Instance.GetUI(eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.m_strCurrentDataTmTime = m_TmSTime.AsString();
                        appMgr.appUIMgr.Instance.GetUI(eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.SetData();
                    }
                }
                else
                {
                    appLog.Log("m_TmTime: " + m_TmTime);
                    DateList.LoadDateToList(m_TmSTime);
                }
            }
            else
            {
                appMgr.appUIMgr.Instance.GetUI(eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.m_strCurrentDataTmTime = m_TmSTime.AsString();
                appMgr.appUIMgr.Instance.GetUI(eUIType.WncSchedule).GetComponent<WncSchedule>().m_ScheduleList.SetData();
            }
        }        
    }

    void OnActivate(bool bCheck)
    {       
        this.bIscheck = bCheck;
    }
}
