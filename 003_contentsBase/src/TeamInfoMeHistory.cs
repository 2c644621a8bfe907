using UnityEngine;
using contentsBase;
using appCommon;
using netCommon;
using utilCommon;

/// <summary>
/// History tab of the club screen (TeamInfoMe): the all-time totals row and the season list of
/// the team's competition history, read from the team info kept in appDataTeamInfoMe.
/// </summary>
public class TeamInfoMeHistory : MonoBehaviour
{
    public TeamInfoMeRecordItem TotalRecordItem;
    public TeamInfoMeRecordList recordList;

    /// <summary>
    /// The entry with season serial 0 is the all-time totals row; without one, the totals row
    /// shows dashes. The list starts on the regular league.
    /// </summary>
    public void UpdateUI()
    {
        gameObject.SetActive(true);

        appDataTeamInfoMe kTeamMeData = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
        if (null == kTeamMeData || null == kTeamMeData.m_stTeamInfoDetailMy)
        {
            appLog.LogError("appDataTeamInfoMe 정보가 없습니다.");
            return;
        }

        packetVector vecHistory = kTeamMeData.m_stTeamInfoDetailMy.m_vecTeamInfoHistory;

        if (null != TotalRecordItem)
        {
            TotalRecordItem.SetData(null);
            for (int index = 0; null != vecHistory && index < vecHistory.Length(); ++index)
            {
                T_stTeamInfoHistory stHistory = (T_stTeamInfoHistory)vecHistory[index];
                if (stHistory.m_serialSeason == 0)
                {
                    TotalRecordItem.SetData(stHistory);
                    break;
                }
            }
        }

        if (null != recordList)
        {
            recordList.m_eGameType = eGameType.eGameType_RegularLeague;
            recordList.SetData(vecHistory);
        }
    }
}
