/*
 * Forwards a click on this object to the top menu's group button handler with true and group 3.
 */
using UnityEngine;

public class LacalMenu : MonoBehaviour
{
    public UITopMenu TopMenu;

    void OnClick()
    {
        ShowMenu();
    }

    void ShowMenu()
    {       
        TopMenu.OnGroupButtonEvent(true, 3);        
    }
}
