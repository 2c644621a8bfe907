/*
 * Shows a player list filtered by one player kind next to a fixed list of back numbers 0 to 99,
 * and lets the user swap uniform numbers by clicking two rows in turn. SetData builds both lists
 * once, player rows first, and links each row into m_dicBacknumberUI under its uniform number. The
 * two click handlers share the selection in m_bySelectBacknumber. The first click selects, the
 * same click again deselects, and a click on a different number hands both entries to SwapData.
 * SwapData exchanges the players' numbers and then the rows between the two entries, so each key
 * keeps pointing at the rows that now carry its number.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using netCommon;
using appCommon;
using contentsBase;
using utilCommon;
using appMgr;

public class TeamLineUpBacknumberChange : MonoBehaviour
{
	/// <summary>
	/// Kind of player shown in the player list and highlighted in the top tabs.
	/// </summary>
	public contentsBase.ePlayerKind eTeamLineupPlayerKind_Back = contentsBase.ePlayerKind.ePlayerKind_1;

	[Tooltip( "상단 왼쪽 배경1" )]
	public UISprite		comTopBtnBG1;
	[Tooltip( "상단 왼쪽 내용1" )]
	public UILabel		comTopBtnValue1;

	/// <summary>
	/// Second tab pair: UpdateUI_TopLeft highlights this background for ePlayerKind_2, and this
	/// label shows the count of that kind.
	/// </summary>
	public UISprite		comTopBtnBG2;
	public UILabel		comTopBtnValue2;

	/// <summary>
	/// Shows the total of both kinds against the team's maximum, for example "18/25".
	/// </summary>
	public UILabel	comPlayerCount;


	public GameObject	gobPlayerListGrid;
	/// <summary>
	/// Template row cloned per player; it is deactivated once the list is built.
	/// </summary>
	public GameObject	gobBasicPlayerItem;

	public GameObject	gobBacknumberListgrid;
	public GameObject	gobBasicBacknumberItem;

	/// <summary>
	/// Local position of the player list's panel, captured in Awake so the list can be sprung back
	/// to the top after each rebuild.
	/// </summary>
	Vector3 m_vPlayerPanel_StartPos;

	/// <summary>
	/// One entry per uniform number, holding that number's player row (if any) and back number row;
	/// both lists and SwapData depend on it.
	/// </summary>
	Dictionary< byte, BacknumberUI> m_dicBacknumberUI = new Dictionary< byte, BacknumberUI>();
	/// <summary>
	/// Currently selected uniform number; 255 means nothing is selected.
	/// </summary>
	byte	m_bySelectBacknumber = 255;

	void Awake()
	{
		// Must run before SetData_PlayerList, which springs the panel back to this position.
		m_vPlayerPanel_StartPos = gobPlayerListGrid.transform.parent.localPosition;
	}


	// 최초 한번
	bool	IsFirst = false;
	/// <summary>
	/// Builds the lists only on the first call, so later calls do not add duplicate rows. The
	/// player list must come first, because SetData_BacknumberList reuses the entries it created
	/// and adds the back number row to each.
	/// </summary>
	public void SetData()
	{
		if( IsFirst == false )
		{
			SetData_PlayerList();
			SetData_BacknumberList();
			IsFirst = true;
		}
	}

	public void OnEnable()
	{
		appLog.Log( gameObject.name );
	}

	/// <summary>
	/// Creates one row per player of the selected kind and registers it both here and in the
	/// SquadUI's m_dicUpdateUI keyed by player serial. Both branches of the World Nations Cup check
	/// do the same steps.
	/// </summary>
	public void SetData_PlayerList()
	{
		appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Player, 0);
		if( pPlayerData == null)
		{
			appLog.LogError("선수 정보 얻어오기 실패" );
			return;
		}

		// 월드 나시즈 컵
		if( appUIMgr.Instance.m_flagWorldNationsCup == true )
		{
			SquadUI pTeamLineUp = appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent< SquadUI >();

			// 리스트생성
			int i = 0;
			// ToList takes a snapshot of the values before the loop.
			foreach( var itemValue in pPlayerData.DicPlayerInfo.Values.ToList() )
			{
				// Players of the other kind get no row, so they can only be reached through the
				// back number list.
				if( eTeamLineupPlayerKind_Back != itemValue.m_ePlayerKind )
				{
					appLog.Log( "군이 다른선수 :: 선택된 군 : " + pTeamLineUp.eTeamLineupPlayerKind + "   선수정보 : " + itemValue.m_stPlayerInfoBasic.m_strPlayerName + " ,  " + itemValue.m_ePlayerKind );
					continue;
				}

				BacknumberUI pUpdateNumberUI = null;
				// Account
				GameObject gob = NGUITools.AddChild( gobPlayerListGrid, gobBasicPlayerItem );
				// The clone is switched on explicitly because the template is deactivated after
				// the first build.
				gob.SetActive( true );
				BacknumberPlayerListItem pPlayerListItem = gob.GetComponent< BacknumberPlayerListItem >();

				// A player of the team (serial above 0) links its row to its number.
				if( itemValue.m_stPlayerInfoBasic.m_serialPlayer > 0 )
				{
					// Players with serial 0 or below get a row but no entry here, so their row is
					// not moved by SwapData.
					if( m_dicBacknumberUI.TryGetValue( itemValue.m_byUniformNumber, out pUpdateNumberUI ) == false )
					{
						pUpdateNumberUI = new BacknumberUI();
						m_dicBacknumberUI.Add( itemValue.m_byUniformNumber, pUpdateNumberUI );
					}
					pUpdateNumberUI.comPlayerListItem = pPlayerListItem;
				}

				UpdateUI_TeamLineup pUpdateUITeamLineup_PlayerSerial;
				// Creates the SquadUI entry for this serial if it is missing, then points it at
				// this row.
				if( pTeamLineUp.m_dicUpdateUI.TryGetValue( itemValue.m_stPlayerInfoBasic.m_serialPlayer, out pUpdateUITeamLineup_PlayerSerial ) == false )
				{
					pUpdateUITeamLineup_PlayerSerial = new UpdateUI_TeamLineup();
					pUpdateUITeamLineup_PlayerSerial.n64PlayerSerial = itemValue.m_stPlayerInfoBasic.m_serialPlayer;
					pTeamLineUp.m_dicUpdateUI.Add( itemValue.m_stPlayerInfoBasic.m_serialPlayer, pUpdateUITeamLineup_PlayerSerial );
				}
				pUpdateUITeamLineup_PlayerSerial.comBacknumberPlayerListItem = pPlayerListItem;

				// The flag passed to SetData is true only when the lineup type is Match.
				if( pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match )
				{
					pPlayerListItem.SetData( itemValue, true );
				}
				else
				{
					pPlayerListItem.SetData( itemValue, false );
				}

				// Restores the highlight if this player's number is the current selection; 255
				// never matches a real selection.
				if( ( m_bySelectBacknumber != 255 ) && ( m_bySelectBacknumber == itemValue.m_byUniformNumber ) )
				{
					pPlayerListItem.SelectOnOff( true );
				}
				else
				{
					pPlayerListItem.SelectOnOff( false );
				}

				i++;
			}
		}
		else
		{
			// Same steps as the World Nations Cup branch above.
			SquadUI pTeamLineUp = appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent< SquadUI >();

			// 리스트생성
			int i = 0;
			foreach( var itemValue in pPlayerData.DicPlayerInfo.Values.ToList() )
			{
				if( eTeamLineupPlayerKind_Back != itemValue.m_ePlayerKind )
				{
					appLog.Log( "군이 다른선수 :: 선택된 군 : " + pTeamLineUp.eTeamLineupPlayerKind + "   선수정보 : " + itemValue.m_stPlayerInfoBasic.m_strPlayerName + " ,  " + itemValue.m_ePlayerKind );
					continue;
				}

				BacknumberUI pUpdateNumberUI = null;
				// Account
				GameObject gob = NGUITools.AddChild( gobPlayerListGrid, gobBasicPlayerItem );
				gob.SetActive( true );
				BacknumberPlayerListItem pPlayerListItem = gob.GetComponent< BacknumberPlayerListItem >();

				// A player of the team (serial above 0) links its row to its number.
				if( itemValue.m_stPlayerInfoBasic.m_serialPlayer > 0 )
				{
					if( m_dicBacknumberUI.TryGetValue( itemValue.m_byUniformNumber, out pUpdateNumberUI ) == false )
					{
						pUpdateNumberUI = new BacknumberUI();
						m_dicBacknumberUI.Add( itemValue.m_byUniformNumber, pUpdateNumberUI );
					}
					pUpdateNumberUI.comPlayerListItem = pPlayerListItem;
				}

				UpdateUI_TeamLineup pUpdateUITeamLineup_PlayerSerial;
				if( pTeamLineUp.m_dicUpdateUI.TryGetValue( itemValue.m_stPlayerInfoBasic.m_serialPlayer, out pUpdateUITeamLineup_PlayerSerial ) == false )
				{
					pUpdateUITeamLineup_PlayerSerial = new UpdateUI_TeamLineup();
					pUpdateUITeamLineup_PlayerSerial.n64PlayerSerial = itemValue.m_stPlayerInfoBasic.m_serialPlayer;
					pTeamLineUp.m_dicUpdateUI.Add( itemValue.m_stPlayerInfoBasic.m_serialPlayer, pUpdateUITeamLineup_PlayerSerial );
				}
				pUpdateUITeamLineup_PlayerSerial.comBacknumberPlayerListItem = pPlayerListItem;

				if( pPlayerData.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match )
				{
					pPlayerListItem.SetData( itemValue, true );
				}
				else
				{
					pPlayerListItem.SetData( itemValue, false );
				}

				if( ( m_bySelectBacknumber != 255 ) && ( m_bySelectBacknumber == itemValue.m_byUniformNumber ) )
				{
					pPlayerListItem.SelectOnOff( true );
				}
				else
				{
					pPlayerListItem.SelectOnOff( false );
				}

				i++;
			}
		}

		// Hides the template only after the clones are made and switched on.
		gobBasicPlayerItem.SetActive( false );
		gobPlayerListGrid.GetComponent<UIGrid>().repositionNow = true;

		// Springs the scrolled panel back to the start position saved in Awake, with strength 13.
		SpringPanel.Begin(gobPlayerListGrid.transform.parent.gameObject, m_vPlayerPanel_StartPos, 13);
	}

	/// <summary>
	/// Creates exactly 100 rows, numbers 0 to 99. Each one is attached to the entry for that
	/// number, creating the entry if the player list did not.
	/// </summary>
	public void SetData_BacknumberList()
	{
		appDataPlayer pPlayerData = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Player, 0);
		if( pPlayerData == null)
		{
			appLog.LogError("선수 정보 얻어오기 실패" );
			return;
		}

		T_stPlayerInfo target = null;

		// A byte counter stops at 100, well below its 255 limit.
		for( byte i = 0; i < 100; ++i )
		{
			BacknumberUI pUpdateUI = null;
			if( m_dicBacknumberUI.TryGetValue( i, out pUpdateUI ) == false )
			{
				pUpdateUI = new BacknumberUI();
				m_dicBacknumberUI.Add( i, pUpdateUI );
			}

			GameObject gob = NGUITools.AddChild( gobBacknumberListgrid, gobBasicBacknumberItem );
			BacknumberListItem pBackNumberItem = gob.GetComponent< BacknumberListItem >();

			// A row whose number belongs to a player gets that player and 255 as its own number. A
			// free number gets no player and i, for example SetData(null, 20) for number 20.
			if( pPlayerData.m_dicPlayerInfoBacknumber.TryGetValue( i, out target ) == true )
			{
				pBackNumberItem.SetData( target, 255 );
			}
			else
			{
				pBackNumberItem.SetData( null, i );
			}
			pBackNumberItem.SelectOnOff( false );
			pUpdateUI.comBacknumberListItem = pBackNumberItem;
		}

		// Clones made above came from an active template and stay active; only the template is
		// hidden.
		gobBasicBacknumberItem.SetActive( false );
		gobBacknumberListgrid.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Reads the row's number from its player's uniform number, or from m_byNumber when the row is
	/// free. It then deselects, selects or swaps, depending on m_bySelectBacknumber.
	/// </summary>
	void BacknumberListItemClicked( GameObject gob )
	{
		appLog.Log( "BacknumberListItemClicked : " + gob.name );
		byte byClickNumber = 255;

		// 선택
		BacknumberListItem pClickItem = gob.GetComponent<BacknumberListItem>();
		if( pClickItem.m_pPlayerInfo == null )
		{
			byClickNumber = pClickItem.m_byNumber;
		}
		else
		{
			byClickNumber = pClickItem.m_pPlayerInfo.m_byUniformNumber;
		}

		BacknumberUI pUpdateNumberUI = null;
		// Creates an empty entry if the number has none.
		if( m_dicBacknumberUI.TryGetValue( byClickNumber, out pUpdateNumberUI ) == false )
		{
			pUpdateNumberUI = new BacknumberUI();
			m_dicBacknumberUI.Add( byClickNumber, pUpdateNumberUI );
		}

		// Clicking the selected number again clears the selection.
		if( m_bySelectBacknumber == byClickNumber )
		{
			appLog.Log( "내꺼" );
			pUpdateNumberUI.SelectOnOff( false );
			m_bySelectBacknumber = 255;
		}
		else
			if( m_bySelectBacknumber == 255 )
		{
			// With nothing selected, this number becomes the selection.
			appLog.Log( "새거" );
			pUpdateNumberUI.SelectOnOff( true );
			m_bySelectBacknumber = byClickNumber;
		}
		else
		{
			appLog.Log( "스왑해야함" );

			// 선택된애꺼 잡고
			BacknumberUI pDataBaseUINumberUI = null;
			// Fetches the previously selected entry and clears the selection before swapping, so
			// the swap always leaves nothing selected.
			if( m_dicBacknumberUI.TryGetValue( m_bySelectBacknumber, out pDataBaseUINumberUI ) == false )
			{
				pDataBaseUINumberUI = new BacknumberUI();
				m_dicBacknumberUI.Add( m_bySelectBacknumber, pDataBaseUINumberUI );
			}
			pDataBaseUINumberUI.SelectOnOff( false );
			m_bySelectBacknumber = 255;

			// The clicked entry is passed as the base and the earlier selection as the target.
			// SwapData reads comBacknumberListItem on both, so both need a back number row.
			SwapData( pUpdateNumberUI, pDataBaseUINumberUI );

			gobPlayerListGrid.GetComponent<UIGrid>().repositionNow = true;
			gobBacknumberListgrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	/// <summary>
	/// Same three-way select, deselect or swap as BacknumberListItemClicked, keyed by the clicked
	/// player's uniform number.
	/// </summary>
	void PlayerListItemClicked( GameObject gob )
	{
		appLog.Log( "PlayerListItemClicked : " + gob.name );
		
		// 선택
		BacknumberPlayerListItem pClickItem = gob.GetComponent<BacknumberPlayerListItem>();

		BacknumberUI pUpdateNumberUI = null;
		if( m_dicBacknumberUI.TryGetValue( pClickItem.m_pPlayerInfo.m_byUniformNumber, out pUpdateNumberUI ) == false )
		{
			pUpdateNumberUI = new BacknumberUI();
			m_dicBacknumberUI.Add( pClickItem.m_pPlayerInfo.m_byUniformNumber, pUpdateNumberUI );
		}

		if( m_bySelectBacknumber == pClickItem.m_pPlayerInfo.m_byUniformNumber )
		{
			appLog.Log( "내꺼" );
			pUpdateNumberUI.SelectOnOff( false );
			m_bySelectBacknumber = 255;
		}
		else
			if( m_bySelectBacknumber == 255 )
		{
			appLog.Log( "새거" );
			pUpdateNumberUI.SelectOnOff( true );
			m_bySelectBacknumber = pClickItem.m_pPlayerInfo.m_byUniformNumber;
		}
		else
		{
			appLog.Log( "스왑해야함" );

			// 선택된애꺼 잡고
			BacknumberUI pDataBaseUINumberUI = null;
			if( m_dicBacknumberUI.TryGetValue( m_bySelectBacknumber, out pDataBaseUINumberUI ) == false )
			{
				pDataBaseUINumberUI = new BacknumberUI();
				m_dicBacknumberUI.Add( m_bySelectBacknumber, pDataBaseUINumberUI );
			}
			pDataBaseUINumberUI.SelectOnOff( false );
			m_bySelectBacknumber = 255;

			SwapData( pUpdateNumberUI, pDataBaseUINumberUI );

			gobPlayerListGrid.GetComponent<UIGrid>().repositionNow = true;
			gobBacknumberListgrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	/// <summary>
	/// Swaps which player holds which number between two entries, then swaps every row reference
	/// between them, and finally asks both entries to redraw.
	/// </summary>
	public void SwapData( BacknumberUI pBaseData, BacknumberUI pTargetData )
	{
		//! Main, Target Data가 모두 null 이면 무시
		if( pBaseData.comBacknumberListItem.m_pPlayerInfo == null && pTargetData.comBacknumberListItem.m_pPlayerInfo == null )
		{
			// Two free numbers: nothing to exchange, so no rows are swapped and no redraw happens.
			appLog.Log( "0번이요" );
			return;
		}
		//! 리스트 바꾸기
		else if( pBaseData.comPlayerListItem != null && pTargetData.comPlayerListItem != null )
		{
			// Both numbers have a player row: the two players exchange uniform numbers directly.
			appLog.Log( "1번이요" );
			byte tempNumber = pBaseData.comPlayerListItem.m_pPlayerInfo.m_byUniformNumber;
			pBaseData.comPlayerListItem.m_pPlayerInfo.m_byUniformNumber = pTargetData.comPlayerListItem.m_pPlayerInfo.m_byUniformNumber;
			pTargetData.comPlayerListItem.m_pPlayerInfo.m_byUniformNumber = tempNumber;
		}
		//! 백넘버 바꾸기
		else if( pBaseData.comBacknumberListItem.m_pPlayerInfo != null && pTargetData.comBacknumberListItem.m_pPlayerInfo != null )
		{
			// Both numbers belong to players but at least one has no player row, for example a
			// player of the other kind; the numbers are exchanged through the back number rows'
			// player info instead.
			appLog.Log( "2번이요" );
			byte tempNumber = pBaseData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber;
			pBaseData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber = pTargetData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber;
			pTargetData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber = tempNumber;
		}
		//! 둘중 하나가 null , 즉 하나는 리스트임
		else if( pBaseData.comBacknumberListItem.m_pPlayerInfo == null || pTargetData.comBacknumberListItem.m_pPlayerInfo == null )
		{
			// One number is free and one has a player. The player moves to the free row's number
			// and the vacated row becomes free under its own number.
			appLog.Log( "3번이요" );

			T_stPlayerInfo temp = pBaseData.comBacknumberListItem.m_pPlayerInfo;
			pBaseData.comBacknumberListItem.m_pPlayerInfo = pTargetData.comBacknumberListItem.m_pPlayerInfo;
			pTargetData.comBacknumberListItem.m_pPlayerInfo = temp;

			// 원래 리스트였던 놈
			if( pBaseData.comBacknumberListItem.m_pPlayerInfo == null )
			{
				// Example: base 7 holds player P (row number 255), target 20 is free. Row 7
				// becomes free with number 7, P gets uniform 20, and row 20 gets 255.
				byte byBaseNumber = pBaseData.comBacknumberListItem.m_byNumber;
				pBaseData.comBacknumberListItem.m_byNumber = pTargetData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber;
				pTargetData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber = pTargetData.comBacknumberListItem.m_byNumber;
				pTargetData.comBacknumberListItem.m_byNumber = byBaseNumber;
			}
			else
			{
				// Mirror of the branch above, for the case where the target held the player before
				// the exchange.
				byte byTargetNumber = pTargetData.comBacknumberListItem.m_byNumber;
				pTargetData.comBacknumberListItem.m_byNumber = pBaseData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber;
				pBaseData.comBacknumberListItem.m_pPlayerInfo.m_byUniformNumber = pBaseData.comBacknumberListItem.m_byNumber;
				pBaseData.comBacknumberListItem.m_byNumber = byTargetNumber;
			}

			// Swaps the back number rows here; the common swap below swaps them back. Net effect:
			// each entry keeps its own row while the player row moves, so key 20 ends with row 20,
			// P and P's player row.
			BacknumberListItem tempBacknumber = pBaseData.comBacknumberListItem;
			pBaseData.comBacknumberListItem = pTargetData.comBacknumberListItem;
			pTargetData.comBacknumberListItem = tempBacknumber;
		}
		else
		{
			appLog.Log( "4번이요" );
			//! 이경우 전혀 없어야한다.
			return;
		}

		// Common to cases 1 to 3: both row references are exchanged, so each number's entry points
		// at the rows of the player who now wears that number.
		BacknumberPlayerListItem pPlayerListTemp = pBaseData.comPlayerListItem;
		BacknumberListItem pBackNumberTemp = pBaseData.comBacknumberListItem;

		pBaseData.comPlayerListItem = pTargetData.comPlayerListItem;
		pBaseData.comBacknumberListItem = pTargetData.comBacknumberListItem;

		pTargetData.comPlayerListItem = pPlayerListTemp;
		pTargetData.comBacknumberListItem = pBackNumberTemp;

		pBaseData.UpdateUI();
		pTargetData.UpdateUI();
	}

	/// <summary>
	/// Highlights the tab for the current kind; for any other kind the sprites are left as they
	/// were. The counts are refreshed in every case.
	/// </summary>
	public void UpdateUI_TopLeft()
	{
		//! 선택된리스트 배경이미지 바꾸기
		if( eTeamLineupPlayerKind_Back == ePlayerKind.ePlayerKind_1 )
		{
			comTopBtnBG1.spriteName = "List_Tit_Blue";
			comTopBtnBG2.spriteName = "List_Tit_Txtbg";
		}
		else if( eTeamLineupPlayerKind_Back == ePlayerKind.ePlayerKind_2 )
		{
			comTopBtnBG2.spriteName = "List_Tit_Blue";
			comTopBtnBG1.spriteName = "List_Tit_Txtbg";
		}

		UpdateUI_TopLeft_Value();
	}

	/// <summary>
	/// Counts players with a serial above 0 per kind from the SquadUI's player data, not from the
	/// DataHouse table used to build the lists.
	/// </summary>
	public void UpdateUI_TopLeft_Value()
	{
		int nCountKind_1 = 0;
		int nCountKind_2 = 0;

		// 월드 나시즈 컵
		if( appUIMgr.Instance.m_flagWorldNationsCup == true )
		{
			SquadUI pTeamLineUp = appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent< SquadUI >();

			foreach( var item in pTeamLineUp.m_pPlayerData.DicPlayerInfo.Values.ToList() )
			{
				// Rows with serial 0 or below are not counted.
				if( 0 < item.m_stPlayerInfoBasic.m_serialPlayer && 0 < item.m_stPlayerInfoBasic.m_serialPlayer )
				{
					if( item.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_1 )
						nCountKind_1 ++;
					else if( item.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_2 )
						nCountKind_2 ++;
				}
			}
		}
		else
		{
			SquadUI pTeamLineUp = appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent< SquadUI >();

			foreach( var item in pTeamLineUp.m_pPlayerData.DicPlayerInfo.Values.ToList() )
			{
				if( 0 < item.m_stPlayerInfoBasic.m_serialPlayer && 0 < item.m_stPlayerInfoBasic.m_serialPlayer )
				{
					if( item.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_1 )
						nCountKind_1 ++;
					else if( item.m_ePlayerKind == contentsBase.ePlayerKind.ePlayerKind_2 )
						nCountKind_2 ++;
				}
			}
		}
	
		comTopBtnValue1.text = nCountKind_1.ToString();
		comTopBtnValue2.text = nCountKind_2.ToString();

		// If the main data is missing, the two kind counts are already written but the total label
		// keeps its old text.
		appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0);
		if( pMainData == null)
		{
			appLog.LogError( "appDataMain 정보가 없습니다." );
			return;
		}
		comPlayerCount.text = string.Format( "{0}/{1}", nCountKind_1 + nCountKind_2, pMainData.m_stMainInfo.m_stMyTeam.m_nPlayerMaxCount );
	}

	/// <summary>
	/// Switches the panels that hold both grids back on.
	/// </summary>
	public void FinishAutoRelocate()
	{
		gobBacknumberListgrid.transform.parent.gameObject.SetActive( true );
		gobPlayerListGrid.transform.parent.gameObject.SetActive( true );
	}
}
