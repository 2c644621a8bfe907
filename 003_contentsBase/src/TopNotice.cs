using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The notice bar at the top of a screen. AddItem queues a line (a server notice or a tip);
/// StartTween shows the lines one after another, each sliding in from the right and out to the
/// left, and starts over after the last one. gobItem, when set, is the template each line is
/// copied from; without it a line is a plain label with an icon.
/// </summary>
public class TopNotice : MonoBehaviour
{
	public enum eTopNoticeType
	{
		Notice,
		Tip,
	}

	public GameObject			gobItem				= null;

	// 한 줄이 지나가는 거리(가상해상도 폭)와 속도(초당 거리)
	public float				fScrollWidth		= 960.0f;
	public float				fScrollSpeed		= 120.0f;
	public float				fStayTime			= 2.0f;

	public List<TopNoticeItem>	listComItem			= new List<TopNoticeItem>();

	private bool				m_bScrolling		= false;

	public TopNoticeItem AddItem(eTopNoticeType eType, string strText)
	{
		GameObject gobNew = (null != gobItem) ? NGUITools.AddChild(gameObject, gobItem) : NGUITools.AddChild(gameObject);
		gobNew.name = string.Format("TopNoticeItem_{0:00}", listComItem.Count);

		TopNoticeItem comItem = gobNew.GetComponent<TopNoticeItem>();
		if (null == comItem)
		{
			comItem = gobNew.AddComponent<TopNoticeItem>();
		}
		if (null == gobNew.GetComponentInChildren<UILabel>())
		{
			comItem.comIcon		= NGUITools.AddWidget<UISprite>(gobNew);
			comItem.comLabel	= NGUITools.AddWidget<UILabel>(gobNew);
		}

		comItem.SetData(eType, strText);
		gobNew.SetActive(false);

		listComItem.Add(comItem);
		return comItem;
	}

	public void StartTween()
	{
		if (m_bScrolling)
		{
			StopCoroutine("ScrollItems");
			m_bScrolling = false;
		}

		if (0 == listComItem.Count || !gameObject.activeInHierarchy)
			return;

		m_bScrolling = true;
		StartCoroutine("ScrollItems");
	}

	IEnumerator ScrollItems()
	{
		int nIndex = 0;
		while (listComItem.Count > 0)
		{
			if (nIndex >= listComItem.Count)
				nIndex = 0;

			for (int i = 0; i < listComItem.Count; ++i)
			{
				if (null != listComItem[i])
					listComItem[i].gameObject.SetActive(i == nIndex);
			}

			TopNoticeItem comItem = listComItem[nIndex];
			if (null != comItem)
			{
				// 오른쪽에서 가운데로 들어와 잠시 머문 뒤 왼쪽으로 빠진다.
				float fDuration = (fScrollSpeed > 0.0f) ? fScrollWidth / fScrollSpeed : 0.0f;
				Vector3 vPos = comItem.transform.localPosition;

				comItem.transform.localPosition = new Vector3(fScrollWidth, vPos.y, vPos.z);
				TweenPosition.Begin(comItem.gameObject, fDuration * 0.5f, new Vector3(0.0f, vPos.y, vPos.z));
				yield return new WaitForSeconds(fDuration * 0.5f + fStayTime);

				if (null != comItem)
				{
					TweenPosition.Begin(comItem.gameObject, fDuration * 0.5f, new Vector3(-fScrollWidth, vPos.y, vPos.z));
				}
				yield return new WaitForSeconds(fDuration * 0.5f);
			}

			++nIndex;
		}

		m_bScrolling = false;
	}

	/// <summary>
	/// 모든 줄 삭제.
	/// </summary>
	public void ClearItemAll()
	{
		if (m_bScrolling)
		{
			StopCoroutine("ScrollItems");
			m_bScrolling = false;
		}

		foreach (TopNoticeItem comItem in listComItem)
		{
			if (null != comItem)
				Destroy(comItem.gameObject);
		}
		listComItem.Clear();
	}

	/// <summary>
	/// 목록만 비운다 (이미 만든 줄은 ClearItemAll 이 지운다).
	/// </summary>
	public void ClearList()
	{
		listComItem.Clear();
	}
}
