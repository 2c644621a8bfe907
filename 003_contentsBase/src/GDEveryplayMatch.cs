/*
 * Wires a single button so that clicking it writes a log entry; the listener is cleared first, so
 * only this handler stays subscribed.
 */
using UnityEngine;

public class GDEveryplayMatch : MonoBehaviour
{
    public GameObject m_pEveryplayBtn;

	void Start ()
    {
        AddButtonFunc();
	}

    void AddButtonFunc()
    {
        UIEventListener.Get(m_pEveryplayBtn).onClick = null;
        UIEventListener.Get(m_pEveryplayBtn).onClick += OnClickButton;
    }

    void OnClickButton(GameObject pGO)
    {
        if (pGO == m_pEveryplayBtn)
        {
            appLog.Log("클릭!");
        }
    }
}
