/*
 * Feeds the bottom horizontal card strip of the tutoring screen through a recycling list. MakeList
 * stores the player list, counts the player-exp table rows, and wires a ReusableItemList to this
 * scroll panel, grid and template item, with this object as its item setter. SetReusableItem fills
 * one slot per index. It reads the stored entry into a TutoringBottomListItem and sets the slot's
 * max, same-player, selected and target/material state from the shared TutoringMgr singleton.
 * MakeList has to run first, since the stored list and row count come from it.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;

public class TutoringBottomList : MonoReusableItemSetter
{
	public UIGrid			m_gd;
	public UIPanel			m_pnlScroll;
	public UIDraggablePanel	m_dbpScroll;
	public UIDragPanelContents	m_dbcScrollItem;
	
	public GameObject gobNoList;
	
	private ReusableItemList m_pReusableItemList;
	
	private List<contentsBase.T_stPlayerInfo> listPlayerInfo = new List<contentsBase.T_stPlayerInfo>();
	
	/// <summary>
	/// Row count of the player-exp table, set in MakeList. SetReusableItem treats an experience
	/// level of at least this minus one as the top level, and skips that check while it is 0.
	/// </summary>
	private int iMaxExperienceLevel = 0;
	private int iMaxLevelExp = 0;
	
	public void MakeList( List<contentsBase.T_stPlayerInfo> ltData )
	{
		appLog.Log("TutoringBottomList MakeList : "+ltData.Count);
		
		iMaxExperienceLevel = 0;
		iMaxLevelExp = 0;
		dataCommon.dataLinkBase tablePlayerExp = utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData( contentsBase.TTYPE.eData_PlayerExp );
		
		List<dataCommon.IBaseData> ltBase = tablePlayerExp.GetLinked();	
		// Counts rows by iteration. With 10 rows, iMaxExperienceLevel becomes 10 and the row whose
		// index is 9 supplies iMaxLevelExp.
		foreach( dataCommon.IBaseData it in ltBase )
		{
			++iMaxExperienceLevel;
		}
		foreach( dataCommon.IBaseData pData in ltBase )
		{
			contentsBase.hdPlayerExp pDataPlayerExp = ( contentsBase.hdPlayerExp )pData;

			if( iMaxExperienceLevel-1 == pData.GetIndex() )
			{
				iMaxLevelExp = pDataPlayerExp.m_nExpValue;
			}			
		}

		
		// Keeps the caller's list object itself, so slots filled later read its current contents.
		listPlayerInfo = ltData;
		
		// Reuses a ReusableItemList already on this object or adds one, then clears it before
		// setting it up again, so repeated MakeList calls don't add more components.
		m_pReusableItemList = this.gameObject.GetComponent<ReusableItemList>();
		if( null == m_pReusableItemList )
			m_pReusableItemList = this.gameObject.AddComponent<ReusableItemList>();
		
		// The template is switched on while it is handed over as m_gobBasicItem and switched off
		// at the end, so the template object itself stays hidden.
		m_dbcScrollItem.gameObject.SetActive( true );
		m_pReusableItemList.Clear();
		m_pReusableItemList.m_draggablePanel		= this.m_dbpScroll;
		m_pReusableItemList.m_gobBasicItem			= m_dbcScrollItem.gameObject;
		m_pReusableItemList.m_gobListRoot			= m_gd.gameObject;
		m_pReusableItemList.m_MonoReusableItemSetter= this;
		m_pReusableItemList.m_Grid_CellSize			= new Vector3( m_gd.cellWidth, m_gd.cellHeight, 1.0f );;
		m_pReusableItemList.m_Grid_InitialPosition	= new Vector3( 0f, 0.0f, 0.0f );
		m_pReusableItemList.m_Grid_Scroll			= UIGrid.Arrangement.Horizontal;
		
		// Disabling the UIGrid leaves layout to the list, which was given the grid's cell size and
		// a zero start position.
		m_gd.enabled = false;
		m_dbcScrollItem.gameObject.SetActive( false );
	}
	
	/// <summary>
	/// Returns false when there is nothing to put at this index. A null or empty list also shows
	/// gobNoList, and an index past the end leaves the slot unfilled.
	/// </summary>
	public override bool SetReusableItem( GameObject gobItem, int iIndex )
	{
		if( listPlayerInfo == null || listPlayerInfo.Count <= 0 )
		{
			gobNoList.SetActive(true);
			return false;
		}
		else
		{
			gobNoList.SetActive(false);
		}
		
		
		if( listPlayerInfo.Count <= iIndex )
			return false;
		
		// Names the slot by zero-padded index, so index 7 becomes Player_00007, and sets its z to
		// -1.
		gobItem.name					= "Player_"+iIndex.ToString( "00000" );
		gobItem.transform.localPosition	= new Vector3( gobItem.transform.localPosition.x, gobItem.transform.localPosition.y, -1 );
		TutoringBottomListItem setItem	= gobItem.GetComponent<TutoringBottomListItem>();
		if( null != setItem )
		{
			setItem.m_PlayerInfo = listPlayerInfo[iIndex];
			setItem.m_pPlayCard.SetData( listPlayerInfo[iIndex], false );
			
			// Cleared first and set again only when a target card exists, so a value from an
			// earlier fill doesn't remain.
			setItem.gobSamePlayer.SetActive(false);
			
			// The max badge shows only for a player at the top exp level whose abilities
			// TutoringMgr reports as fully expanded. With 10 table rows, level 9 or higher
			// qualifies.
			if( 0 != iMaxExperienceLevel && ( iMaxExperienceLevel-1 <= listPlayerInfo[iIndex].m_byExperienceLevel ) )
			{
				if( utilSingleTon<TutoringMgr>.Instance.CheckFullAbilityExpand( listPlayerInfo[iIndex] ) )
				{
					setItem.gobMax.SetActive(true);
				}
				else
				{
					setItem.gobMax.SetActive(false);
				}
			}
			else
			{
				setItem.gobMax.SetActive(false);
			}
			
			// Players already in the shared tutoring list are marked selected. The one equal to
			// m_TargetCardInfo becomes the target, tinted red, and the tutoring UI's target card
			// is pointed back at this slot; any other becomes a material in white.
			if( utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Contains( setItem.m_PlayerInfo ) )
			{
				setItem.SetIconState(true);
				if( utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo == setItem.m_PlayerInfo )
				{
					TutoringUI csTutoringUI = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.Tutoring ).GetComponent<TutoringUI>();
					if( null != csTutoringUI )
					{
						csTutoringUI.gobTargetCard.GetComponent<TutoringSelectItem>().gobBottomItem	= gobItem;
                        setItem.m_eCardType = TutoringBottomListItem.eCardType.Target;
						setItem.sprSelect.color = new Color32( 240, 45, 45, 255 );
					}
				}
				else
				{
					setItem.m_eCardType = TutoringBottomListItem.eCardType.Material;
					setItem.sprSelect.color = new Color32( 255, 255, 255, 255 );
				}
				
			}
			else
			{
				setItem.m_eCardType = TutoringBottomListItem.eCardType.None;
				setItem.SetIconState(false);
			}
			
			// With a target chosen, flags players whose license maps to the same original player
			// as the target.
			if( utilSingleTon<TutoringMgr>.Instance.CheckInTargetCard() )
			{
				contentsBase.hdLicensePlayer pdLicense = ( contentsBase.hdLicensePlayer )utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData( contentsBase.TTYPE.eData_LicensePlayer, setItem.m_PlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer );
				if( pdLicense != null && pdLicense.m_indexOriginalPlayer == utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex() )
				{
					setItem.gobSamePlayer.SetActive(true);
				}
				else
				{
					setItem.gobSamePlayer.SetActive(false);
				}
			}
		}

		return true;
	}
		
}
