using System.Collections.Generic;
using contentsBase;
using utilCommon;

/// <summary>
/// Megaphone state: whether broadcasts are shown at all, the broadcasts waiting behind the one on
/// screen, and the ones already shown, newest first, for the history popup.
/// </summary>
public class MegaPhoneData : utilSingleTon<MegaPhoneData>
{
	/// <summary>
	/// The history keeps this many broadcasts; older ones drop off the end.
	/// </summary>
	public const int m_con_iHistoryMax = 20;

	/// <summary>
	/// Off until the lobby is reached, and off again on logout.
	/// </summary>
	public bool m_bDoMegaPhone = false;

	/// <summary>
	/// Set when a broadcast's player button asks for the player's details, so the reply opens the
	/// player card.
	/// </summary>
	public bool m_bShowPlayerCard = false;

	public Queue<CPT_MEGAPHONE_BU_NT_MESSAGE> m_queueWait = new Queue<CPT_MEGAPHONE_BU_NT_MESSAGE>();
	public List<CPT_MEGAPHONE_BU_NT_MESSAGE> m_listHistory = new List<CPT_MEGAPHONE_BU_NT_MESSAGE>();

	public void AddMegaPhoneWait(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
	{
		m_queueWait.Enqueue(recvPacket);
	}

	/// <summary>
	/// Null when nothing waits.
	/// </summary>
	public CPT_MEGAPHONE_BU_NT_MESSAGE GetMegaPhoneWait()
	{
		if (m_queueWait.Count <= 0)
		{
			return null;
		}
		return m_queueWait.Dequeue();
	}

	public void AddMegaPhoneHistory(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
	{
		m_listHistory.Insert(0, recvPacket);
		if (m_listHistory.Count > m_con_iHistoryMax)
		{
			m_listHistory.RemoveRange(m_con_iHistoryMax, m_listHistory.Count - m_con_iHistoryMax);
		}
	}
}
