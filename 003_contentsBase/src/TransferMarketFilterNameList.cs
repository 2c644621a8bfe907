/*
 * Shows m_Filter.m_listFilteringPlayerNameData as a recycled vertical list and sizes a scroll
 * collider to fit it. SetData sets up a ReusableItemList with this object as its item setter, and
 * the list then calls SetReusableItem with each row index. Both methods read the same filtered
 * name list, so it must be filled before SetData runs.
 */
using UnityEngine;

public class TransferMarketFilterNameList : MonoReusableItemSetter
{
	private enum	E_UINameAutoCompleteOffsetScale
	{
		/// <summary>
		/// These values are added to the item collider's width and height to get the grid cell
		/// size.
		/// </summary>
		Width	= 10,
		Height	= 19,
	}
	
	public TransferMarketFilter	m_Filter;	// 필터
	
	public GameObject	NameItem;		// 이름목록 아이템
	
	public GameObject gobDummy;			// 초기 위치 파악용 더미
	public GameObject	gobCol_Box;		// 콜라이더
	
	public GameObject	gobNoSearchtext; //검색결과 없을때 나오는거
	
	private Vector3		StartPos;		// 초기 위치
	

	public override bool SetReusableItem(GameObject gob, int iIndex)
	{
		// An index past the filtered list returns false and leaves the row untouched.
		if(iIndex >= m_Filter.m_listFilteringPlayerNameData.Count)
			return false;
		
		gob.layer = NameItem.layer;
		gob.name = string.Format("flag_{0:D3}", iIndex);
		gob.GetComponent<TransferMarketFilterNameListItem>().SetData(m_Filter.m_listFilteringPlayerNameData[iIndex]);
		return true;
	}
	
	public void SetData()
	{
		if(gobDummy != null)
		{
			// The dummy's position is read before the dummy is hidden and becomes the grid's first
			// cell position. Without a dummy, StartPos keeps its last value, which is zero at
			// first.
			StartPos = gobDummy.transform.localPosition;
			gobDummy.SetActive(false);
		}
			
		ReusableItemList RIL = gameObject.GetComponent<ReusableItemList>();
		if(null == RIL)
			RIL = gameObject.AddComponent<ReusableItemList>();
		
		RIL.Clear();
		RIL.m_draggablePanel	= gameObject.GetComponent<UIDraggablePanel>();
		RIL.m_gobListRoot		= gameObject;
		RIL.m_gobBasicItem		= NameItem;
		RIL.m_Grid_CellSize		= new Vector3((float)E_UINameAutoCompleteOffsetScale.Width + NameItem.GetComponent<BoxCollider>().size.x, (float)E_UINameAutoCompleteOffsetScale.Height + NameItem.GetComponent<BoxCollider>().size.y, 0f);
		RIL.m_Grid_Scroll		= UIGrid.Arrangement.Vertical;
		RIL.m_Grid_InitialPosition = StartPos;
		RIL.m_MonoReusableItemSetter = this;
		
		GameObject gob = NGUITools.AddChild(gameObject, gobCol_Box);
		// The collider height is half the height of all rows plus its own height. For example,
		// cell height 49, 4 names and a template 20 high give (196 + 20) / 2 = 108.
		gob.GetComponent<BoxCollider>().size = new Vector3(gob.GetComponent<BoxCollider>().size.x, (RIL.m_Grid_CellSize.y * m_Filter.m_listFilteringPlayerNameData.Count + gob.GetComponent<BoxCollider>().size.y) / 2f, gob.GetComponent<BoxCollider>().size.z);
		
		// The "no results" object shows only when the filtered list is empty.
		if(m_Filter.m_listFilteringPlayerNameData.Count == 0)
			gobNoSearchtext.SetActive(true);
		else
			gobNoSearchtext.SetActive(false);
	}
}
