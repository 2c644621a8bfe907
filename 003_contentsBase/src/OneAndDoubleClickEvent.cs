/*
 * Tells single taps from double taps. A release starts a 0.1 s timer that sends strOneMethodName
 * to gobEventTarget. A press while the timer is pending cancels it and sends strDoubleMethodName
 * instead. After a drag, the next release only resets both flags.
 */
using UnityEngine;
using System.Collections;

public class OneAndDoubleClickEvent : MonoBehaviour
{
	public GameObject gobEventTarget;
	
	public string strOneMethodName = "OneClick";
	public string strDoubleMethodName = "DoubleClick";
	
	bool m_IsWait;
	bool m_IsDrag;
	float fMinTime = 0.1f;
	
	void OnPress(bool IsPress) 
	{ 
		if(!IsPress)
		{
			if (!m_IsWait && !m_IsDrag)
			{
				m_IsWait = true;
				
				StartCoroutine("OnTimer");
			}
			else
			{
				m_IsWait = false;
				m_IsDrag = false;
			}
		}
		else
		{
			if (m_IsWait)
			{
				StopCoroutine("OnTimer");
				gobEventTarget.SendMessage(strDoubleMethodName, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	IEnumerator OnTimer()
	{
		yield return new WaitForSeconds(fMinTime);
		
		m_IsWait = false;
		gobEventTarget.SendMessage(strOneMethodName, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnDrag(Vector2 delta)
	{
		m_IsDrag = true;
	}
	
}
