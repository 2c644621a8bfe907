/*
 * Wires a single button so that clicking it writes a log entry; the listener is cleared first, so
 * only this handler stays subscribed.
 */
using UnityEngine;

public class GDEveryplayMain : MonoBehaviour
{
    public GameObject m_pOpenEveryplay;

	void Start ()
    {
        AddButtonFunc();
	}

    void AddButtonFunc()
    {
        UIEventListener.Get(m_pOpenEveryplay).onClick = null;
        UIEventListener.Get(m_pOpenEveryplay).onClick += OnClickButton;
    }

    void OnClickButton(GameObject pGO)
    {
        if (pGO == m_pOpenEveryplay)
        {
            appLog.Log("클릭!");
        }
    }
}
