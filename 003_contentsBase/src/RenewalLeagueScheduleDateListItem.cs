/*
 * Handles a click on one date row. When the schedule UI's last-clicked value differs from this
 * row's GameObject name and the label is visible, it sends the label text to m_goSendMessage as
 * the message named by m_sClickDate and to m_goParent as SelectDate, then stores the row's name as
 * last clicked.
 */
using UnityEngine;
using contentsBase;
using appMgr;

public class RenewalLeagueScheduleDateListItem : MonoBehaviour {
	public UISprite m_sprBG;
	public UILabel m_lblDate;
	public UISprite m_sprLine;
	public GameObject m_goSendMessage;
	public GameObject m_goParent;
	public string m_sClickDate = string.Empty;
	
	void OnClick()
	{
		appLog.Log("RenewalLeagueScheduleDateListItem::OnClick()");

		GameObject curUI = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.LeagueSchedule);

		// Compares against the row name, e.g. item_0003, not the date text.
		if(curUI.GetComponent<RenewaLeagueSchedule>().m_pAllLeague.m_pSchedulData.m_szLastCliakDate != name)
		{
			appLog.Log("RenewalLeagueScheduleDateListItem::OnClick() m_sClickDate : " + m_sClickDate + ", m_lblDate : " + m_lblDate.text);
			if(m_lblDate.gameObject.activeSelf)
			{
				m_goSendMessage.SendMessage(m_sClickDate, m_lblDate.text,UnityEngine.SendMessageOptions.DontRequireReceiver);
				m_goParent.SendMessage("SelectDate", m_lblDate.text,UnityEngine.SendMessageOptions.DontRequireReceiver);

				if(curUI != null) curUI.GetComponent<RenewaLeagueSchedule>().m_pAllLeague.m_pSchedulData.m_szLastCliakDate = name;
			}
		}
		else
		{
			appLog.Log("같은 날짜 클릭!!!!");
		}
	}
}
