/*
 * Shows a player's satisfaction grade name and emoticon, with a bonus m_fValue added and the sum
 * capped at 100. UpdateUI sets the bonus and redraws with the player kept from the last SetData
 * call.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using dataCommon;
using netCommon;
using appMgr;
using System;

public class CoachPlayerSatisfaction : MonoBehaviour
{
    public UISprite	comSatisfactionEmoticon;
    public UILabel	comSatisfactionValue;

	private float	m_fValue;
    private T_stPlayerInfo m_pPlayerInfo;
    
	public void SetData(T_stPlayerInfo pPlayerInfo)
    {
        m_pPlayerInfo = pPlayerInfo;
        
        string strSSRName = "-";
		if (0 != m_fValue)
		{
            hdPlayerSatisfactionRecovery ssrData = UIDefineInfo.GetSatisfactionRecovery(Convert.ToInt32(m_fValue));
			if (null == ssrData)
			{
				appLog.LogError("hdSkillhdPlayerSatisfactionRecovery 불러올 수 없습니다.");
			}
			else
			{
				strSSRName = ssrData.m_strName;
			}
		}

        // Satisfaction 90 with a bonus of 20 is capped at 100 before the grade lookup.
        int nSatisfaction = Convert.ToInt32(pPlayerInfo.m_bySatisfaction + m_fValue) > 100 ? 100 : Convert.ToInt32(pPlayerInfo.m_bySatisfaction + m_fValue);
        hdPlayerSatisfactionGrade comData = UIDefineInfo.GetSatisfactionGrade(nSatisfaction);
        appLog.LogWarning("m_fValue : " + m_fValue + "  m_nSatisfaction : " + pPlayerInfo.m_bySatisfaction);
        comSatisfactionValue.text = comData.m_strName;
		comSatisfactionEmoticon.spriteName = comData.m_strEmotion;
    }

    public void UpdateUI(float fValue)
    {
        appLog.LogWarning("fValue : " + fValue);
        m_fValue = fValue;
        SetData(m_pPlayerInfo);
    }
}
