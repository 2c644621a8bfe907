/*
 * Nation data and the scrolling list of WncApplyCoachNationItem rows for coach applications. Every
 * nation is kept in WncMgr.Instance.m_mpAllNationInfo, which AddNationInfo fills. A continent
 * filter or a name search copies entries from it into m_lstFilterNationInfo. SetReusableItem reads
 * that list by index whenever the ReusableItemList asks for a row. CompareNationList sorts it in
 * the mode chosen by SetFilter and breaks ties by localized name. m_mpNationItem maps each nation
 * to its row so that bid counts can be updated without rebuilding the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using appMgr;

using utilCommon;

using netCommon;
using appCommon;

#region 지원 감독 리스트

#region 지원 감독 리스트
/// <summary>
/// One nation's state as shown in a row. The support flag is used while applications are open, and
/// the selected-coach fields are used after that.
/// </summary>
public class WncNationInfo
{
	public ushort m_wNation; // 국가
	public int m_nPoint;	// 포인트
	public bool m_flagAbleSupport; // 감독 지원 가능 여부

	public bool m_flagSelected; // 감독 선정 유무
	public ushort m_wCoachNation; // 감독 국적
	public string m_szCoachName; // 감독 이름
	public ushort m_wCoachEmblem; // 감독 엠블렘

	public int m_nBidCount; // 입찰 횟수
}
#endregion

public class WncApplyCoachNationList : MonoReusableItemSetter
{
	// Prefab 연결
	public WncApplyCoach m_pApplyCoach;

	// 아이템 리스트
	public Dictionary<ushort, WncApplyCoachNationItem> m_mpNationItem = new Dictionary<ushort, WncApplyCoachNationItem>( );

	/// <summary>
	/// Draws rows on demand through SetReusableItem and is told to redraw through Invalidate.
	/// </summary>
	public ReusableItemList m_pReusableItemList; // 리스트

	public UILabel m_ulNationCount; // 국가 수
	
	// 국가
	private int m_nCurContinent = -1; // 대륙 현재값
	
	// 필터
	public enum eNationSort { None, NationPoint_ASC, NationPoint_DESC, ApplyCount_ASC, ApplyCount_DESC, Apply_ASC, Apply_DESC }
	/// <summary>
	/// Starts as None, the enum's default value, until SetFilter picks a mode.
	/// </summary>
	eNationSort NationSort;
	public UIButton btnApplyCountSort; // 현황 필터
	public UIButton btnNationPointSort; // 국가코인순 필터
	public UIButton btnApplySort; // 지원 가능 필터

	// List
	public List<WncNationInfo> m_lstFilterNationInfo = new List<WncNationInfo>( ); // 필터링 된 리스트

	void Awake( )
	{
		// -1 matches no continent, so the first OnFilterContinent call always builds the list,
		// even for continent 0.
		m_nCurContinent = -1;
	}

	#region 정보 셋팅
	public void SetNationCount( )
	{
		appLog.Log( "SetNationCount : " + m_lstFilterNationInfo.Count );
		m_ulNationCount.text = m_lstFilterNationInfo.Count.ToString( );
	}

	// 국가 정보 추가
	public void AddNationInfo( WncNationInfo pNationInfo )
	{
		// Nations are keyed by number. A duplicate keeps the first entry, and the later data is
		// dropped.
		if( !WncMgr.Instance.m_mpAllNationInfo.ContainsKey( pNationInfo.m_wNation ) )
		{
			// 없을 경우
			WncMgr.Instance.m_mpAllNationInfo.Add( pNationInfo.m_wNation, pNationInfo );
		}
	}

	// 전체 국가 정보 Clear
	public void ClearNationInfoList( )
	{
		WncMgr.Instance.m_mpAllNationInfo.Clear( );
	}
	#endregion

	// 리스트
	#region List
	public override bool SetReusableItem( GameObject gobItem, int iIndex )
	{
		// Returns false for an index past the end of the filtered list, which tells the list there
		// is no row to fill.
		if( m_lstFilterNationInfo.Count < iIndex + 1 )
			return false;
		
		WncApplyCoachNationItem pItem =  gobItem.GetComponent<WncApplyCoachNationItem>( );
		WncNationInfo pNationInfo = m_lstFilterNationInfo[ iIndex ];
			
		if( pItem != null && pNationInfo != null )
		{
			// m_pApplyCoach.m_flagOpen decides whether the row shows the support button or the
			// selected coach.
			SetNationItemInfo( pItem, pNationInfo, m_pApplyCoach.m_flagOpen );

			// Only the first row bound to a nation is recorded, and a later row for the same
			// nation is not added.
			if( !m_mpNationItem.ContainsKey( pNationInfo.m_wNation ) )
			{
				m_mpNationItem.Add( pNationInfo.m_wNation, pItem );
			}
		}

		return true;
	}

	public void SetNationItemInfo( WncApplyCoachNationItem pNationItem, WncNationInfo pNationInfo, bool flagOpen )
	{
		pNationItem.SetNation( pNationInfo.m_wNation );
		pNationItem.SetPoint( pNationInfo.m_nPoint );
		pNationItem.SetBidCount( pNationInfo.m_nBidCount );

		if( flagOpen ) // 감독 지원 가능 상태
			pNationItem.SetFlagSupport( pNationInfo.m_flagAbleSupport );
		else // 감독 지원 완료
			pNationItem.SetFlagSelected( pNationInfo.m_flagSelected, pNationInfo.m_wCoachEmblem, pNationInfo.m_wCoachNation, pNationInfo.m_szCoachName );
	}

	/// <summary>
	/// Updates only rows already recorded in m_mpNationItem. Nations without a recorded row are
	/// skipped.
	/// </summary>
	public void SetNationItemBidCount( ushort wNation, int nBidCount )
	{
		if( m_mpNationItem.ContainsKey( wNation ) )
		{
			m_mpNationItem[wNation].SetBidCount( nBidCount );
		}
	}
	#endregion

	#region 초기화
	/// <summary>
	/// Destroys every recorded row object and then empties the map, the filtered list and the
	/// reusable list.
	/// </summary>
	public void RemoveAllNationList( )
	{
		// 현재 보여지는 리스트 다 제거
		foreach( var item in m_mpNationItem )
		{
			Destroy( item.Value.gameObject );
		}

		m_mpNationItem.Clear( );
		m_lstFilterNationInfo.Clear( );
		m_pReusableItemList.Clear( );
	}
	#endregion

	#region 버튼 눌렀을 때
	// 대륙별 국가 리스트
	public void OnFilterContinent( int nContinent )
	{
		appLog.Log( "OnFilterContinent nContinent : " + nContinent );
		// Choosing the continent that is already shown does nothing.
		if( m_nCurContinent == nContinent )
			return;

		// 현재 보여지는 리스트 다 제거
		RemoveAllNationList( );

		// 필터링
		OnFilterResultBySort( nContinent );

		// 리스트 재셋팅
		m_pReusableItemList.Invalidate( );
		// The continent is stored only after the list has been rebuilt.
		m_nCurContinent = nContinent;
	}

	void OnFilterResultBySort( int nContinent )
	{
		appDataTeamBasic pMyTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0 );
		// If the team data is missing, this returns with the filtered list already emptied by
		// RemoveAllNationList, and the count label keeps its old number.
		if( pMyTeamBasicData == null )
			return;
		


		// 대륙별 필터
		// 전체
		foreach( var item in WncMgr.Instance.m_mpAllNationInfo )
		{
			// The player's own nation is left out of filtered lists. The name search does not do
			// this.
			if( pMyTeamBasicData.m_stTeamBasic.m_indexNation == item.Value.m_wNation )
			{
				// 감독 본인의 국가는 표시 하지 않음!
				continue;
			}

			// Continent 0 means every nation.
			if( nContinent == 0 )
			{
				m_lstFilterNationInfo.Add( item.Value );
			}
			else if( UIDefineInfo.GetNationContinent( item.Value.m_wNation ) == nContinent )
			{
				m_lstFilterNationInfo.Add( item.Value );
			}
		}

		// 국가 수
		SetNationCount( );

		// Resets the sort mode to None and shows each sort button's inactive image (object 1 on,
		// object 0 off), so every new filter starts in the default order.
		NationSort = eNationSort.None;
		btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
		btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
		btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
		btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
		btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
		btnApplySort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
		
		// sort
		m_lstFilterNationInfo.Sort( CompareNationList );
	}

	// 정렬
	int CompareNationList( WncNationInfo pNationInfo1, WncNationInfo pNationInfo2 )
	{
		if( pNationInfo1.m_wNation == pNationInfo2.m_wNation )
			return 0;

		switch( NationSort )
		{
		// Default order: the nation the player bet on comes first, then the player's own nation
		// (which only a search result can contain), then higher points, then name.
		case eNationSort.None:

			// 지원한 국가 상단 고정
			if( pNationInfo1.m_wNation == WncMgr.Instance.m_wMyBettingNation )
				return -1;
			else if( pNationInfo2.m_wNation == WncMgr.Instance.m_wMyBettingNation )
				return 1;

			appDataTeamBasic pMyTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0 );
			if( pMyTeamBasicData != null )
			{
				// 내 국가 상단 고정
				if( pNationInfo1.m_wNation == pMyTeamBasicData.m_stTeamBasic.m_indexNation )
					return -1;
				else if( pNationInfo2.m_wNation == pMyTeamBasicData.m_stTeamBasic.m_indexNation )
					return 1;
			}

			// 코인 순서
			if( pNationInfo1.m_nPoint > pNationInfo2.m_nPoint )
				return -1;
			else if( pNationInfo1.m_nPoint < pNationInfo2.m_nPoint )
				return 1;

			break;
		// As written, NationPoint_ASC puts higher points first and NationPoint_DESC puts lower
		// points first.
		case eNationSort.NationPoint_ASC: // 국가 코인순 필터 - 올림
			if( pNationInfo1.m_nPoint > pNationInfo2.m_nPoint )
				return -1;
			else if( pNationInfo1.m_nPoint < pNationInfo2.m_nPoint )
				return 1;
			break;

		case eNationSort.NationPoint_DESC: // 국가 코인순 필터 - 내림
			if( pNationInfo1.m_nPoint > pNationInfo2.m_nPoint )
				return 1;
			else if( pNationInfo1.m_nPoint < pNationInfo2.m_nPoint )
				return -1;
			break;

		// The bid-count modes follow the same pattern: ApplyCount_ASC puts more bids first.
		case eNationSort.ApplyCount_ASC: // 지원현황 필터 - 올림
			if( pNationInfo1.m_nBidCount > pNationInfo2.m_nBidCount )
				return -1;
			else if( pNationInfo1.m_nBidCount < pNationInfo2.m_nBidCount )
				return 1;
			break;

		case eNationSort.ApplyCount_DESC: // 지원현황 필터 - 내림
			if( pNationInfo1.m_nBidCount > pNationInfo2.m_nBidCount )
				return 1;
			else if( pNationInfo1.m_nBidCount < pNationInfo2.m_nBidCount )
				return -1;
			break;

		// Apply_ASC puts nations that can take support first, and Apply_DESC puts them last.
		case eNationSort.Apply_ASC: // 지원가능 필터 - 올림
			if( pNationInfo1.m_flagAbleSupport && !pNationInfo2.m_flagAbleSupport )
				return -1;
			if( !pNationInfo1.m_flagAbleSupport && pNationInfo2.m_flagAbleSupport )
				return 1;
			break;

		case eNationSort.Apply_DESC: // 지원가능 필터 - 내림
			if( pNationInfo1.m_flagAbleSupport && !pNationInfo2.m_flagAbleSupport )
				return 1;
			if( !pNationInfo1.m_flagAbleSupport && pNationInfo2.m_flagAbleSupport )
				return -1;
			break;
		default:
			break;
		}

		// 똑같을 경우, ABC 순
		string szNationName1 = UIDefineInfo.GetNationFullEnglishName( pNationInfo1.m_wNation );
		string szNationName2 = UIDefineInfo.GetNationFullEnglishName( pNationInfo2.m_wNation );
		szNationName1 = UIDefineInfo.GetStringLocalizing( szNationName1 );
		szNationName2 = UIDefineInfo.GetStringLocalizing( szNationName2 );

		return string.Compare( szNationName1, szNationName2, true );
	}

	// 국가 이름으로 검색
	public void OnSearchNation( string szName )
	{
		appLog.Log( "OnSearchNation : "  + szName + " " + szName.Length);
		List<WncNationInfo> lstNationInfoSearch = new List<WncNationInfo>( );
		
		// 현재 열려져 있는 검색 팝업 가져오기
		GameObject pSearchUI = GameObject.Find( "pfb_Popup_Search(Clone)" );
		// The open search popup is found by its clone name, so that it can be closed on success or
		// told there were no results.
		UIPopup_Search pSearch = null;
		if( pSearchUI != null )
		{
			pSearch = pSearchUI.GetComponent<UIPopup_Search>( );
		}
		
		// 검색하기
		OnResultSearchBySort( szName, lstNationInfoSearch );
		
		// 결과가 있을 경우
		if( lstNationInfoSearch.Count > 0 )
		{
			// 현재 보여지는 리스트 다 제거
			RemoveAllNationList( );
			
			// 리스트 셋팅
			m_lstFilterNationInfo = lstNationInfoSearch;
			// m_lstFilterNationInfo now refers to the search list object, so the sort below
			// reorders the same list that the rows read from.
			m_pReusableItemList.Invalidate( );
			
			// Pop 닫기
			if( pSearch != null )
				pSearch.ClosePopupUI( );
			
			lstNationInfoSearch.Sort( CompareNationList );
		}
		else
		{
			// With no matches, the current list stays as it was and the popup shows its no-result
			// state.
			if( pSearch != null )
				pSearch.OnShowNoResult( );
		}
	}

	/// <summary>
	/// Case-insensitive substring match on localized names, so "ran" matches "France". It searches
	/// every nation, including the player's own.
	/// </summary>
	void OnResultSearchBySort( string szName, List<WncNationInfo> lstNationInfoSearch )
	{
		foreach( var item in WncMgr.Instance.m_mpAllNationInfo )
		{
			string szNationName = UIDefineInfo.GetNationFullEnglishName( item.Value.m_wNation );
			szNationName = UIDefineInfo.GetStringLocalizing( szNationName ).ToLower( );
			szName = szName.ToLower( );
			if( szNationName.IndexOf( szName ) != -1 )
			{
				appLog.Log( "찾았다!" );
				lstNationInfoSearch.Add( item.Value );
			}
		}
	}

	// 정렬
	public void SetFilter( int iFilterIndex ) // 0:국가코인순 1:지원현황 2:지원가능
	{
		// The first press on a button picks its _ASC mode and leaves the arrow at 0 degrees.
		// Pressing the same button again picks _DESC and turns the arrow 180 degrees, and pressing
		// it once more goes back to _ASC.
		switch( iFilterIndex )
		{
		case 0:
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( true );
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( false );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			
			if ( NationSort != eNationSort.NationPoint_ASC )
			{
				NationSort = eNationSort.NationPoint_ASC;
				btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 0 );
			}
			else
			{
				NationSort = eNationSort.NationPoint_DESC;
				btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 180 );
			}
			break;
		case 1:
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( true );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( false );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );

			if ( NationSort != eNationSort.ApplyCount_ASC )
			{
				NationSort = eNationSort.ApplyCount_ASC;
				btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 0 );
			}
			else
			{
				NationSort = eNationSort.ApplyCount_DESC;
				btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 180 );
			}
			break;
		case 2:
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( true );
			btnApplySort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( false );

			if ( NationSort != eNationSort.Apply_ASC )
			{
				NationSort = eNationSort.Apply_ASC;
				btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 0 );
			}
			else
			{
				NationSort = eNationSort.Apply_DESC;
				btnApplySort.GetComponent<ObjectData>( ).GetObject( 0 ).transform.localEulerAngles = new Vector3( 0, 0, 180 );
			}
			break;
		default:
			NationSort = eNationSort.None;
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnNationPointSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 0 ).SetActive( false );
			btnApplyCountSort.GetComponent<ObjectData>( ).GetObject( 1 ).SetActive( true );
			break;
		}

		// Re-sorts the current filtered list in the new mode and redraws the rows.
		m_lstFilterNationInfo.Sort( CompareNationList );
		m_pReusableItemList.Invalidate( );
	}
	#endregion
}
#endregion
