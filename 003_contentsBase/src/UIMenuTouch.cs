/*
 * Routes a press or click on this object to a UITopMenu. A TopMenu-type trigger toggles its button
 * group and an Etc-type one closes it; while the menu component is disabled, neither does
 * anything.
 */
using UnityEngine;

public class UIMenuTouch : MonoBehaviour
{
    public enum E_TouchType
    {
        TopMenu,
        Etc
    }
    public E_TouchType m_eTouch;
    public UITopMenu TopMenu;
    void OnPress()
    {
        appLog.Log("OnPress");
        if (!TopMenu.enabled) { return; }

        if (m_eTouch == E_TouchType.TopMenu)
        {
            TopMenu.OnGroupButtonEvent(!TopMenu.GetIsShow(), 3);
        }
        else if (m_eTouch == E_TouchType.Etc)
        {
            TopMenu.OnGroupButtonEvent(false, 3);
        }

    }
    void OnClick()
    {
        if (!TopMenu.enabled) { return; }

        if (m_eTouch == E_TouchType.TopMenu)
        {
            TopMenu.OnGroupButtonEvent(!TopMenu.GetIsShow(), 3);
        } else {
            TopMenu.OnGroupButtonEvent(false, 3);
        }
    }
}
