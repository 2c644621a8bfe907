/*
 * Shows the injury panel for the player open in PlayerDetailInfo. If the injury end date is later
 * than server time, it shows the injury name with whole days left and a recovery-level text from
 * the coach table; otherwise it shows dashes. UpdateUI only re-runs SetData.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using contentsBase;
using netCommon;

public class CoachDetailInjury : MonoBehaviour
{
    public UILabel comTitleValue;
    public UILabel comItemValue01;
    public UILabel comItemValue02;

    /// <summary>
    /// Shown in the title with the "0day" format; SetData never changes it.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    public float m_fTitleValue = 0;

    public void SetData()
    {
        string sItemValue02 = "-";
        appDataMain phDataManager = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null == phDataManager)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        DetailInfo comDetailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();

        // Only an end date after the current server time counts as a current injury.
        if (comDetailInfo.m_pPlayerInfo.m_stInjuryEndDate > phDataManager.GetServerMinidate())
        {
            appDataCoach phDataCoach = (appDataCoach)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
            if (null == phDataCoach)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }

            sItemValue02 = string.Format("Lv{0} 이상 회복", phDataCoach.GetInjuryLv(comDetailInfo.m_pPlayerInfo.m_indexProtoInjury));
            hdPlayerInjury pInjury = (hdPlayerInjury)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_PlayerInjury, System.Convert.ToUInt16(comDetailInfo.m_pPlayerInfo.m_indexProtoInjury));
            // A missing injury record or coach table returns before the title and second item are
            // written, leaving their old text.
            if (pInjury == null)
            {
                appLog.LogError("hdPlayerInjury를 찾을 수 없습니다.");
                return;
            }

            string sName = theManagerBaseData.Instance.Method.ToLocal(pInjury.m_strInjuryName);
            T_MINIDATETIME timeNow = phDataManager.GetServerMinidate();
            // Seconds until recovery, turned into whole days by truncation: 129600 s (1.5 days)
            // shows 1.
            double dCalcSec = T_MINIDATETIME.DateDiff("s", timeNow, comDetailInfo.m_pPlayerInfo.m_stInjuryEndDate);
            int iDay = (int)(dCalcSec / (60 * 60 * 24));       //dCalcSec단위가 초여서

            appLog.Log("m_stInjuryEndDate : " + comDetailInfo.m_pPlayerInfo.m_stInjuryEndDate.AsString());
            comItemValue01.text = string.Format("{0}({1}Days)", sName, iDay);
        }
        else
        {
            comItemValue01.text = "-";
        }

        // The value is rounded to a whole number and followed by the literal text, e.g. 2 shows
        // "2day".
        comTitleValue.text = m_fTitleValue.ToString("0day");
        comItemValue02.text = sItemValue02;
    }

    public void UpdateUI()
    {
        SetData();
    }

}
