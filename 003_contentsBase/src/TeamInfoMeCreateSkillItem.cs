/*
 * Shows one skill row: its icon sprite, tinted with the given attribute outline colour, and its
 * name.
 */
using contentsBase;
using UnityEngine;

public class TeamInfoMeCreateSkillItem : MonoBehaviour {

    public UISprite comSkillIcon;
    public UILabel comSkillLabel;

    public void SetData(hdSkill phdData, Color coOutLine)
    {
        comSkillIcon.spriteName = phdData.m_strIcon;
        
        comSkillIcon.color = coOutLine;
        comSkillLabel.text = phdData.m_strSkillName;
    }
}
