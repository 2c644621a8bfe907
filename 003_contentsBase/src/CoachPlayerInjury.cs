/*
 * Shows a player's injury and its recovery group, with the remaining time shortened by a discount
 * in days. SetData takes the player from the detail panel, else the lineup or tactics selection,
 * else, with training open, the UI manager's current player. If the injury end date lies after the
 * server date, it prints the injury name with the remaining days, or hours on the last day, less
 * the discount. It then looks the injury up across the injury groups and formats the recovery text
 * with the matching group's index. UpdateUI stores the discount and rebuilds everything through
 * SetData.
 */
using UnityEngine;
using appCommon;
using System.Collections.Generic;
using contentsBase;
using dataCommon;
using netCommon;
using appMgr;
using utilCommon;
using System;

public class CoachPlayerInjury : MonoBehaviour
{
    public UILabel	comInjuryValue;
    public UILabel	comRecoveryValue;
	/// <summary>
	/// Days taken off the remaining injury time; set only through UpdateUI.
	/// </summary>
	private float	m_fDiscount;

	public void SetData()
    {
		// Format key for the recovery text; stays "-" unless the player is injured now.
		string _keyRecoverInvisible = "-";

		appDataMain comMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if ( null == comMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

        T_stPlayerInfo pPlayerInfo = null;

        GameObject objDetailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
        if (null != objDetailInfo)
        {
            pPlayerInfo = objDetailInfo.GetComponent<DetailInfo>().m_pPlayerInfo;
        }
        else 
        {
            GameObject squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
            if (squadUI != null)
            {
                pPlayerInfo = squadUI.GetComponent<SquadUI>().m_comSelectPlayer.m_pPlayerInfo;
            }
            else
            {
                if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
                {
                    squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
                    pPlayerInfo = squadUI.GetComponent<TacticsUI>().m_comSelectPlayer.m_pPlayerInfo;
                }
                else
                {
                    squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training);
                    if (squadUI != null)
                    {
                        pPlayerInfo = utilSingleTon<appUIMgr>.Instance.m_pCurPlayerInfo;
                    }
                }
            }
        }

        if( null != pPlayerInfo && pPlayerInfo.m_stInjuryEndDate > comMainData.GetServerMinidate() )
		{
            // The coach table is only checked for presence; without it nothing further is drawn.
            appDataCoach comData = (appDataCoach)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Coach, 0);
			if ( null == comData)
			{
				appLog.LogError("appDataNextMatch 정보가 없습니다.");
				return;
			}

            _keyRecoverInvisible = "$KeyString:UI_Coach_pop_25";

            hdPlayerInjury injuryData = (hdPlayerInjury)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_PlayerInjury, Convert.ToUInt16(pPlayerInfo.m_indexProtoInjury));
			if (null == injuryData)
			{
				appLog.LogError("hdPlayerInjury를 찾을 수 없습니다.");
				return;
			}


			string strInjuryName = utilSingleTon<theManagerBaseData>.Instance.Method.ToLocal(injuryData.m_strInjuryName);
			//무료 회복 Day수

			T_MINIDATETIME dateToday = comMainData.GetServerMinidate();
			double dRemainSec = T_MINIDATETIME.DateDiff("s", dateToday, pPlayerInfo.m_stInjuryEndDate);

			// Whole days remaining, truncated: 302,400 seconds (3.5 days) gives 3.
			int nDay = (int)(dRemainSec / 86400.0);

            appLog.Log("m_stInjuryEndDate : " + pPlayerInfo.m_stInjuryEndDate.AsString());

            appLog.LogWarning("nDay :  m_fDiscount : " + m_fDiscount);
			// With 3 days left and a discount of 1 the label shows 2 days; when the discount
			// equals the days, the hours branch runs instead.
			if (0 < nDay - m_fDiscount)
			{
				comInjuryValue.text = string.Format("{0}({1}{2})", strInjuryName, nDay - m_fDiscount, UIDefineInfo.GetStringLocalizing("$KeyString:UI_Friend_menu_19"));
			}
			else if( nDay - m_fDiscount == 0)
			{
				// Hours left less 24 per discount day, at least 1: 1.75 days (42 hours) with a
				// discount of 1 shows 18 hours.
				int nHour = (int)(dRemainSec / 3600) - (int)m_fDiscount * 24;
				if (0 >= nHour)
					nHour = 1;

				comInjuryValue.text = string.Format("{0}({1}{2})", strInjuryName, nHour, UIDefineInfo.GetStringLocalizing("$KeyString:UI_Friend_menu_18"));
			}
            else
            {
                comInjuryValue.text = "-";
                comRecoveryValue.text = "-";
            }
		}
        else
        {
            comInjuryValue.text = "-";
            comRecoveryValue.text = "-";
        }

        #region 회복 가능
        // 회복 가능 여부
        dataLinkBase groupdataLinkBase = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerInjuryGroup);
        List<IBaseData> listGroupInjury = groupdataLinkBase.GetLinked();

        appLog.Log("============    pPlayerInfo.m_indexProtoInjury : "+pPlayerInfo.m_indexProtoInjury);

        // The first group that links the injury's index sets the recovery text and ends the
        // method; if none matches, the label keeps what was set above.
        foreach (hdPlayerInjuryGroup groupInjury in listGroupInjury)
        {
            List<IBaseData> listInjury = groupInjury.m_linkInjury.GetLinked();
            foreach (IBaseData injury in listInjury)
            {
                if (injury.GetIndex() == pPlayerInfo.m_indexProtoInjury)
                {
                    appLog.Log("============    pPlayerInfo.m_indexProtoInjury : " + pPlayerInfo.m_indexProtoInjury);
                    comRecoveryValue.text = string.Empty;
                    comRecoveryValue.text = string.Format(UIDefineInfo.GetStringLocalizing(_keyRecoverInvisible), groupInjury.GetIndex());
                    return;
                }
            }
        }
        #endregion
    }

	public void UpdateUI(float fValue)
	{
		m_fDiscount = fValue;
		SetData();
	}
}
