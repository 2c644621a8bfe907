/*
 * Shows one coach skill icon: it tints the sprite, names it, and pads the value to two digits, so
 * 5 shows as '05'.
 */
using UnityEngine;
using dataCommon;

public class CoachSkillIcon : MonoBehaviour 
{
    public UISprite comBG;
    public UISprite comIcon;
    public UILabel comValue;

    public void SetData(Color colorIcon, string strIcon, byte byVal)
    {
        comIcon.color = colorIcon;
        comIcon.spriteName = strIcon;
        comValue.text = byVal.ToString("00");
    }
}
