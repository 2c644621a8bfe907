/*
 * Builds the lobby's top tile grid. SetUXList sorts the records by m_byOrder, clones gobBasicItem
 * under gobList once per record, and lets each clone's MainRobbyMainItem configure itself.
 * UXPosition then places each clone on a fixed grid with columns at x 356 and 612 and rows at y
 * -148 and -286, chosen by the record's order and type.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainRobbyMainTopList : MonoBehaviour
{
	public GameObject gobList;
	public GameObject gobBasicItem;

	public GameObject[] MenuList;

	/// <summary>
	/// After SetUXList this holds the caller's own list, not a copy, so the sort below reorders the
	/// caller's list in place.
	/// </summary>
	List<contentsBase.hdUXPosition_Main> listhdPosition = new List<contentsBase.hdUXPosition_Main>();

	bool isNextLine = false;
	public void SetUXList( List<contentsBase.hdUXPosition_Main> list )
	{			
		listhdPosition.Clear();
		listhdPosition = list;
		
		// 정렬
		listhdPosition.Sort( delegate ( contentsBase.hdUXPosition_Main objA, contentsBase.hdUXPosition_Main objB ) 
		{
			if( objA.m_byOrder < objB.m_byOrder )
			{
				return -1;
			}
			else if( objA.m_byOrder > objB.m_byOrder )
			{
				return 1;
			}
			return 0;
		} );
		
		MenuList = new GameObject[ listhdPosition.Count ];
				
		// The template is switched on only while cloning so that every clone starts active, then
		// switched off again after the loop so that the template itself stays hidden.
		gobBasicItem.SetActive( true );
		
		for( int i = 0; i < listhdPosition.Count; ++i )
		{
			MenuList[i] = NGUITools.AddChild( gobList, gobBasicItem );
			// The index is one-based and zero-padded: i = 0 gives Item01 and i = 11 gives Item12.
			MenuList[i].name = string.Format( "Item{0}", (i + 1).ToString( "00" ) );
			MenuList[i].GetComponent<MainRobbyMainItem>().SetData( listhdPosition[i] );
			
			// Must run after MenuList[i] is assigned, because UXPosition indexes MenuList by order
			// - 1. This assumes the sorted orders run 1, 2, 3, … so that order - 1 equals i.
			UXPosition( listhdPosition[i].m_byOrder, listhdPosition[i].m_byType );
		}

		gobBasicItem.SetActive( false );
	}
	
	void UXPosition( int iorder, int itype )
	{
	
		// Placement only happens for 1 to 4 records. With 0 or 5 and more, each call logs the
		// count error and leaves the clone at its default position.
		if( 0 < listhdPosition.Count && 5 > listhdPosition.Count )
		{
			switch( iorder )
			{
				case 1 :
					// The grid steps are a tile plus an 8-unit gap: 612 - 356 = 256 = 248 + 8, and
					// -148 - (-286) = 138 = 130 + 8. An order above 4 matches no case and is
					// skipped without a log.
					MenuList[iorder - 1].transform.localPosition = new Vector3( 352 + 4, -148, 0 );
					break;
				case 2 :
					if ( 4 == itype )
					{						
						MenuList[iorder - 1].transform.localPosition = new Vector3( 352 + 4, -286, 0 );
					}
					else if( 3 == itype )
					{
						MenuList[iorder - 1].transform.localPosition = new Vector3( 612, -148, 0 );
					}
					else if( 2 == itype )
					{
						MenuList[iorder - 1].transform.localPosition = new Vector3( 352 + 4, -286, 0 );
					}
					else
					{
						appLog.LogError( "Main Top의 타입이 잘못 되었습니다. : " + itype );
					}	
					break;
				case 3 :
					if( 2 == itype )
					{
						// A wide order-3 tile fills whichever right-hand row is still open. If
						// order 2 went to the lower-left slot (y -286), it takes the top right at
						// (612, -148); otherwise it takes the bottom right at (612, -286).
						if( MenuList[iorder - 2].transform.localPosition.y == -286 )
						{
							MenuList[iorder - 1].transform.localPosition = new Vector3( 612, -148, 0 );	
						}
						else
						{
							MenuList[iorder - 1].transform.localPosition = new Vector3( 612, -286, 0 );										
						}
					}
					else
					{
						appLog.LogError( "Main Top의 타입이 잘못 되었습니다. : " + itype );
					}		
					break;
				case 4 :
					if( 2 == itype )
					{
						MenuList[iorder - 1].transform.localPosition = new Vector3( 612, -286, 0 );			
					}
					else
					{
						appLog.LogError( "Main Top의 타입이 잘못 되었습니다. : " + itype );
					}		
					break;
			}			
		}
		else
		{
			appLog.LogError( "Main Top의 갯수가 잘못된 값입니다. : " + listhdPosition.Count );
		}
	}
}
