/*
 * Fills a scrolling flag grid from the nation table. Start clips the panel to a 7 by 5 view, loads
 * and sorts the nations, then wires up a ReusableItemList that calls SetReusableItem back for each
 * cell index.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using dataCommon;

public class sortNationEnable : IComparer<hdNation>
{
	public sortNationEnable()
	{
	}

	/// <summary>
	/// Puts nations with the larger team-creation flag first, and breaks ties by ascending index;
	/// e.g. (1, index 5), (0, index 2), (1, index 3) sort to index 3, 5, 2.
	/// </summary>
	public int Compare(hdNation x, hdNation y)
	{
		if(x.m_byIsTeamCreate == y.m_byIsTeamCreate)
		{
			return x.GetIndex().CompareTo(y.GetIndex());	
		}
		
		return y.m_byIsTeamCreate.CompareTo(x.m_byIsTeamCreate);
	}
}

public class NationPopupList : MonoReusableItemSetter
{
	public GameObject nationItem;
	
	List<hdNation> m_listNationInfo = new List<hdNation>();
	
	private enum E_UINationFlagScale
	{
		Width	= 96,
		Height	= 86
	}
	
	private enum E_UINationFlagCount
	{
		Horizontal 	= 7,
		Vertical	= 5
	}
	
	
	private void Start()
	{
		UIPanel pPanel = GetComponent<UIPanel>();
		
		float HorizontalScale = 96  * (int)E_UINationFlagCount.Horizontal;
		float VerticalScale = 86  * (int)E_UINationFlagCount.Vertical;
		
		Vector2 appliedScreen = appConfig.GetAppliedScreen();
		
		
		// The view is 96*7 = 672 wide and 86*5 = 430 tall, and its centre y is -320 plus the
		// template item's y plus 105, which is half of 640 - 430.
		pPanel.clipRange = new Vector4(361f, (-320f + nationItem.transform.localPosition.y) + (640f - VerticalScale)/ 2f,
			HorizontalScale, VerticalScale);
		
		// The nation list is filled before this component is handed to the ReusableItemList.
		this.MakeNation();
		SetData();
	}
	
	
	void MakeNation()
	{
		
		dataLinkBase pTableData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Nation);
		// Without the table the list stays empty, so every SetReusableItem call returns false.
		if (null == pTableData)
		{
			return ;
		}
		
		List< IBaseData > pNationData = pTableData.GetLinked();
		foreach ( IBaseData pData in pNationData )
		{
			hdNation info = (hdNation)pData;
			m_listNationInfo.Add(info);
		}
		
		m_listNationInfo.Sort(new sortNationEnable());
	}
	
	
	public override bool SetReusableItem(GameObject gob, int iIndex)
	{
		
		if( iIndex >= m_listNationInfo.Count)
			return false;
		
		gob.layer = this.nationItem.layer;
		// Returning false past the end means no item for that index. Names are zero-padded to
		// three digits, e.g. index 7 gives "flag_007", and index 1234 gives "flag_1234".
		gob.name = string.Format("flag_{0:D3}", iIndex);	
		
		gob.GetComponent<NationInfoItem>().SetData(m_listNationInfo[iIndex]);
		return true;
	}
	
	
	public void SetData()
	{
		ReusableItemList pItemList = base.gameObject.GetComponent<ReusableItemList>();
		
		if(null == pItemList)
		{
			pItemList = base.gameObject.AddComponent<ReusableItemList>();
		}
		
		pItemList.m_draggablePanel	 	= base.gameObject.GetComponent<UIDraggablePanel>();
		
		//아이템이 속할 부모 객체
		pItemList.m_gobListRoot			= base.gameObject;
		//아이템 객체
		pItemList.m_gobBasicItem		= nationItem;
		
		//아이템이 들어갈 위치 데이터
		pItemList.m_Grid_CellSize		= new Vector3( (int)E_UINationFlagScale.Width, (int)E_UINationFlagScale.Height, 0);
		pItemList.m_Grid_Scroll			= UIGrid.Arrangement.Vertical;// 가로 0, 세로 1입니다.
		pItemList.m_Grid_InitialPosition= nationItem.transform.localPosition;
		
		pItemList.m_MonoReusableItemSetter	= this;
	}
}
