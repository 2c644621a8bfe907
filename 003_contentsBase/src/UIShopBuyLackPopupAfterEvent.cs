/*
 * Forwards a click to the UIShopBuyLackPopup on PopupPanel. Okay, Yes and No all call its okay
 * handler, and only Close calls its close handler. PopupPanel must carry that component, and
 * m_ButtonType is set per button in the inspector.
 */
using UnityEngine;

public class UIShopBuyLackPopupAfterEvent : MonoBehaviour
{
    public enum E_ButtonType
    {
        Okay,
        Yes,
        No,
        Close,
    };

    public GameObject PopupPanel;
    public E_ButtonType m_ButtonType = E_ButtonType.Okay;

    void OnClick()
    {
        appLog.Log("UIShopBuyLackPopupAfterEvent::OnClick()");

        switch (m_ButtonType)
        {
            case E_ButtonType.Okay:
            case E_ButtonType.Yes:
            case E_ButtonType.No:
                {
                    PopupPanel.GetComponent<UIShopBuyLackPopup>().OnOkayButtonEvent();
                }break;

            case E_ButtonType.Close:
                {
                    PopupPanel.GetComponent<UIShopBuyLackPopup>().OnCloseButtonEvent();
                }break;
        }
    }
}
