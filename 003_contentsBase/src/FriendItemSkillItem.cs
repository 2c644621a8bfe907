/*
 * Shows one coach skill in a UI row, with its effective level as a "Lv." label and its icon, and
 * dims both to 20% alpha when that level is zero.
 */
using UnityEngine;
using appCommon;
using contentsBase;

public class FriendItemSkillItem : MonoBehaviour
{

    public UILabel comSkillLv;
    public UISprite comSkillIcon;

    public CCoachSkillData m_pCoachSkillData;

    public void SetData(CCoachSkillData pCoachSkillData)
    {
        m_pCoachSkillData = pCoachSkillData;

        // The effective level is the skill's base level plus the coach's increment, so 2 + 1 shows
        // "Lv.3".
        int iSkillLevel = m_pCoachSkillData.m_stSkillInfo.m_bySkillLevel + m_pCoachSkillData.m_byIncLevel;
        comSkillLv.text = string.Format("Lv.{0}", iSkillLevel);
        if (iSkillLevel != 0)
        {
            comSkillLv.color = new Color(1,1,1,1);
        }
        else
        {
            comSkillLv.color = new Color(1, 1, 1, 0.2f);
        }
        comSkillIcon.spriteName = m_pCoachSkillData.m_phdSkill.m_strIcon;

        if (iSkillLevel != 0)
        {
            // A non-zero level tints the icon with the outline color named by the skill's first
            // linked manager attribute.
            comSkillIcon.color = UIDefineInfo.GetColorDataTable(((hdSkillManagerAttribute)m_pCoachSkillData.m_phdSkill.m_linkManagerAttribute.GetFirstData()).m_strOutlineColor);
        }
        else
        {
            comSkillIcon.color = new Color(1, 1, 1, 0.2f); 
        }
    }
}
