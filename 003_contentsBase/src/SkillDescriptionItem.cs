using UnityEngine;

/// <summary>
/// One card of the player skill description (DetailInfoAbilitySkill_Panel): the skill's level,
/// name, description, level badge and icon. The panel fills the widgets directly.
/// </summary>
public class SkillDescriptionItem : MonoBehaviour
{
    public UILabel  m_lblLevel;
    public UILabel  m_lblSkillName;
    public UILabel  m_lblText;
    public UISprite m_sprSkillLevel;
    public UISprite m_sprSkillIcon;
}
