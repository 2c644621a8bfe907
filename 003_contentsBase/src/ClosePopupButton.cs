/*
 * Yes/no button of a popup: Yes adds an Uninitialize component to the button's object, while No
 * resets Time.timeScale to 1, clears m_bClosePopup and destroys the popup.
 */
using UnityEngine;
using utilCommon;
using appMgr;

/// <summary>
/// 팝업창
/// </summary>
public class ClosePopupButton : MonoBehaviour
{
    public bool IsYes = true;

    void OnClick()
    {        
      
        if (IsYes)
        {
            appLog.Log("Yes");
            gameObject.AddComponent<Uninitialize>();
        }
        else
        {
            appLog.Log("No");
            Time.timeScale = 1;
            utilSingleTon<appDataMgr>.Instance.m_bClosePopup = false;
            // The popup root is taken as the button's great-grandparent, so the button must sit
            // exactly three levels below it.
            Destroy(gameObject.transform.parent.parent.parent.gameObject);
        }
    }
}
