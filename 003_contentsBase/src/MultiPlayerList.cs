/*
 * Feeds a reusable, horizontally scrolling list of player cards. MakeList stores the data and sets
 * up a ReusableItemList on the same object, pointing it at a template item, the grid root and this
 * setter. SetReusableItem then fills a pooled item for a given index from the stored data. Each
 * item's selection icon follows whether the player is in the trade manager's shared
 * m_listTradeList.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using contentsBase;

public class MultiPlayerList : MonoReusableItemSetter 
{
	public UIGrid m_gd = null;
	public UIPanel m_pnlScroll = null;
	public UIDraggablePanel m_dbpScroll = null;
	public UIDragPanelContents m_dbcScrollItem = null;

	public GameObject gobNoList;

	private ReusableItemList							m_pReusableItemList = null;
	List<T_stPlayerInfo> listPlayerInfo = new List<T_stPlayerInfo>();

	void Start ()
	{
		gobNoList.SetActive (false);
	}

	public void MakeList( List<T_stPlayerInfo> ltData )
	{
		// Keeps the caller's list reference, not a copy, so later changes to that list show when
		// items are refilled.
		listPlayerInfo = ltData;
		m_pReusableItemList = gameObject.GetComponent<ReusableItemList>();
		if (null == m_pReusableItemList)
		{
			m_pReusableItemList = gameObject.AddComponent<ReusableItemList>();
		}

		// The template item is active only while it is handed over and is switched off again at
		// the end; the UIGrid is disabled and only its cell size is passed on.
		m_dbcScrollItem.gameObject.SetActive (true);
		m_pReusableItemList.Clear ();
		m_pReusableItemList.m_draggablePanel = m_dbpScroll;
		m_pReusableItemList.m_gobBasicItem = m_dbcScrollItem.gameObject;
		m_pReusableItemList.m_gobListRoot = m_gd.gameObject;
		m_pReusableItemList.m_MonoReusableItemSetter = this;
		m_pReusableItemList.m_Grid_CellSize = new Vector3 (m_gd.cellWidth, m_gd.cellHeight ,1f);
		m_pReusableItemList.m_Grid_InitialPosition = new Vector3 (0, 0, 0);;
		m_pReusableItemList.m_Grid_Scroll = UIGrid.Arrangement.Horizontal;
		m_gd.enabled =false;
		m_dbcScrollItem.gameObject.SetActive (false);
	}

	public override bool SetReusableItem ( GameObject gobItem, int iIndex )
	{
		appLog.Log ("SetReusableItem : " + iIndex);

		// A null or empty list shows the no-list marker and refuses the item. An index past the
		// end is also refused: with 5 players, index 5 fails because 5 < 6.
		if (null == listPlayerInfo || listPlayerInfo.Count <= 0) 
		{
			gobNoList.SetActive(true);
			return false;
		}
		else 
		{
			gobNoList.SetActive(false);
		}

		if (listPlayerInfo.Count < iIndex + 1)
			return false;

		appLog.Log ("listPlayerInfo.Count : " + listPlayerInfo.Count);

		// Index 7 gives the name Player_00007, and z is forced to -1 whatever the template had.
		gobItem.name = "Player_" + iIndex.ToString( "00000" );
		gobItem.transform.localPosition = new Vector3(gobItem.transform.localPosition.x,gobItem.transform.localPosition.y, -1.0f);
		MultiPlayerListItem item = gobItem.GetComponent<MultiPlayerListItem>();
		
		if (null != item)
		{
			item.m_PlayerInfo = listPlayerInfo[iIndex];
			item.m_pPlayCard.SetData( listPlayerInfo[iIndex] );
			if(utilCommon.utilSingleTon<MultiPlayerTradeMgr>.Instance.m_listTradeList.Contains(item.m_PlayerInfo) )
			{
				item.SetIconState( true );
			}
			else 
			{
				item.SetIconState( false );
			}
		}
		return true;
	}
}
