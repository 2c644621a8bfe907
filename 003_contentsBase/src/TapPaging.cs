/*
 * Builds the tab strip from a hidden template item, one tab per entry of m_sTapText, then selects
 * the start tab. SetData may run from outside before Start, and m_bInitialized stops Start from
 * building the tabs twice.
 */
using UnityEngine;
using System.Collections.Generic;

public class TapPaging : MonoBehaviour {

	public	UIGrid							m_gdListGrid;
	public	UIDragPanelContents				m_dbcItem;

	public	List<TapPageItem>				m_pItem						= new List<TapPageItem>();

	public	int								m_nStartValue;
	public	string[]						m_sTapText;

	public	bool							m_bInitialized				= false;

	public void	SetData()
	{
		m_dbcItem.gameObject.SetActive(true);

		for(int i = 0; i < m_sTapText.Length; i++)
		{
			m_pItem.Add(NGUITools.AddChild( m_gdListGrid.gameObject.gameObject, m_dbcItem.gameObject ).GetComponent<TapPageItem>());
			// Names are the index padded to six digits, for example 000002.
			m_pItem[i].name = i.ToString("000000");
			m_pItem[i].comValue.text = m_sTapText[i];
			m_pItem[i].comValue.MarkAsChanged();
			m_pItem[i].gameObject.SetActive(true);

			BoxCollider	pCollider	= NGUITools.AddWidgetCollider(m_pItem[i].gameObject);
			Vector3		vSize		= pCollider.size;
			// Colliders are at least 55 high, and a width of 10 or less becomes 77.
			if(vSize.y < 55) vSize.y = 55;
			if(vSize.x <= 10) vSize.x = 77;
			pCollider.size = vSize;

			m_pItem[i].m_fGridValueWidth = m_gdListGrid.cellWidth * i;
		}

		m_dbcItem.gameObject.SetActive(false);

		m_gdListGrid.repositionNow = true;

		// 인덱스 에러 처리
		if(m_nStartValue + 1 > m_pItem.Count) m_nStartValue = 0;// 받은 초기값이 리스트 숫자보다 크다면 0으로 셋팅

		SetDefaultTap(m_nStartValue);
		m_bInitialized	= true;
	}

	// Use this for initialization
	void Start ()
	{
		appLog.Log("TapPaging::Start() m_bInitialized : "+m_bInitialized);
		if(m_bInitialized == false)
		{
			SetData();
		}
	}
	
	// 초기에 셋팅할 탭 선택
	public void	SetDefaultTap(int	nStep)
	{
		appLog.Log("TapPaging::SetDefaultTap        nStep : "+nStep);
		// m_pItem must already be filled by SetData, and nStep must be a valid index into it.
		m_pItem[nStep].SetTap();
	}
}
