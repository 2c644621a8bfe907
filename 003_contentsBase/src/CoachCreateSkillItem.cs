/*
 * Shows one skill as an icon tinted with the given outline colour plus its name label; it keeps no
 * state.
 */
using UnityEngine;
using contentsBase;

public class CoachCreateSkillItem : MonoBehaviour
{
    public UISprite comSkillIcon;
    public UILabel comSkillLabel;

    public void SetData(hdSkill phdData, Color coOutLine)
    {
        comSkillIcon.spriteName = phdData.m_strIcon;
        comSkillIcon.color = coOutLine;
        comSkillLabel.text = phdData.m_strSkillName;
    }

}
