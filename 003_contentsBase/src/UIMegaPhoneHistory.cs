using UnityEngine;
using utilCommon;
using contentsBase;

/// <summary>
/// The megaphone history popup: one UIMegaPhoneItem line per broadcast already shown, newest
/// first.
/// </summary>
public class UIMegaPhoneHistory : MonoBehaviour
{
	public GameObject m_gobGrid;
	public GameObject m_gobBasicItem;

	public void SetData()
	{
		m_gobBasicItem.SetActive(false);

		foreach (CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket in utilSingleTon<MegaPhoneData>.Instance.m_listHistory)
		{
			GameObject gobItem = NGUITools.AddChild(m_gobGrid, m_gobBasicItem);
			gobItem.SetActive(true);
			gobItem.GetComponent<UIMegaPhoneItem>().SetData(recvPacket);
		}

		m_gobGrid.GetComponent<UIGrid>().Reposition();
	}

	void OnCloseEvent(GameObject go)
	{
		Destroy(gameObject);
	}
}
