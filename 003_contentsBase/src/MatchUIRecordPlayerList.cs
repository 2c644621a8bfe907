/*
 * Builds the player rows for one team and tracks which row is selected. Start clones one row per
 * match player from a template. SetData fills the starters in formation order, then fills the
 * substitutes from the players left over, and finally selects row 0. Selecting a row restyles
 * every row and asks MatchUIRecordPlayer to refresh the detail panel from m_SelectItem.
 */
using UnityEngine;
using contentsBase;
using appMatch;
using System.Collections.Generic;

public class MatchUIRecordPlayerList : MonoBehaviour {

	public GameObject ListPanel;

	public GameObject ListItemObject;

	public MatchUIRecordPlayerListItem m_SelectItem;

	public MatchUIRecordPlayer RecordPlayer;

	void Start()
	{
		for( int i = 0 ; i < MatchDefine.con_iMatchPlayers ; ++i )
		{
			GameObject item=NGUITools.AddChild(ListPanel, ListItemObject);
			// Rows step 60 units down from y = -134, so row 2 sits at -254.
			item.transform.localPosition = new Vector3(ListItemObject.transform.localPosition.x ,-134 + i*-60 , ListItemObject.transform.localPosition.z);
			item.layer = ListItemObject.layer;
			item.name = string.Format("item_{0:D2}", i);
		}
		DestroyObject(ListItemObject);
	}



	public void SetData( E_HometownType eHometownType )
	{
		// Home reads team 0, and any other type reads team 1.
		byte byTeamIndex						= ( eHometownType==E_HometownType.Home )? (byte)0 : (byte)1;
		
		S_MatchTeam[]	stMatchTeam			= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_MatchTeam;

		if( null == stMatchTeam )
		{
			return;
		}
		S_RecordHistory stRecordHistory		= utilCommon.utilSingleTon<MatchDataMgr>.Instance.m_RecordHistory;
		if(null == stRecordHistory)
		{
			return;
		}
		
		// Starts with every player index from 0 to con_iMatchPlayers-1; each starter's original
		// index is removed, so what is left, in ascending order, feeds the substitute rows.
		List<byte> listOriginalIdx			= new List<byte>();

		int	iPositionIdx					= (int)eLocationPlayer.SUB_1;

		for (int i=0; i<MatchDefine.con_iMatchPlayers; i++)
		{
			listOriginalIdx.Add((byte)i);
		}
							
		for ( int i = 0 ; i < MatchDefine.con_iStarterPlayers ; ++i )
		{
			S_Position stPos 							= stMatchTeam[byTeamIndex].m_stFormation.GetLocaction((byte)i);
			int iOriginalIdx							= stPos.OriginalIdx;

			ListPanel.transform.GetChild(i).GetComponent<MatchUIRecordPlayerListItem>().SetData( stMatchTeam[byTeamIndex].m_stPlayerInfo [ iOriginalIdx ],	stRecordHistory.m_Player[byTeamIndex, iOriginalIdx], byTeamIndex, stPos );

			
			foreach (byte idx in listOriginalIdx)
			{
				if( idx == (byte)iOriginalIdx )
				{
					listOriginalIdx.Remove(idx);
					// The break leaves the foreach right after Remove, before the enumerator would
					// advance over the changed list.
					break;
				}
			}
		}

		for ( int i = 0 ; i < MatchDefine.con_iSubstitutePlayers ; ++i )
		{
			// Substitutes get position codes counting up from SUB_1, one per row, paired in order
			// with the remaining original indices.
			S_Position stPos							= new S_Position( listOriginalIdx[i], (byte)iPositionIdx );
			
			ListPanel.transform.GetChild(MatchDefine.con_iStarterPlayers+i).GetComponent<MatchUIRecordPlayerListItem>().SetData( stMatchTeam[byTeamIndex].m_stPlayerInfo [stPos.OriginalIdx],	stRecordHistory.m_Player[byTeamIndex, stPos.OriginalIdx], byTeamIndex, stPos);

			iPositionIdx++;	
		}

		// Row 0 is selected last so that the detail panel reads rows that already hold this team's
		// data.
		SetItemSelect( ListPanel.transform.GetChild(0).GetComponent<MatchUIRecordPlayerListItem>() );
	}
	
	public void SetItemSelect( MatchUIRecordPlayerListItem recordPlayerItem )
	{
		m_SelectItem = recordPlayerItem;

		for ( int i = 0 ; i < MatchDefine.con_iMatchPlayers ; ++i )
		{
			MatchUIRecordPlayerListItem player = ListPanel.transform.GetChild(i).GetComponent<MatchUIRecordPlayerListItem>();
			// The selected row gets the pick sprite, a shifted and wider background, hidden
			// backgrounds 1 and 2, and white text; every other row returns to the default look
			// with black text.
			player.BGSprite[ 0 ].spriteName = ( player == m_SelectItem )?("04_player_pick"):("Players More_t_box02");
			player.BGSprite[ 0 ].transform.localPosition = ( player == m_SelectItem )?(new Vector3(-13f, 0f, 0f)):(Vector3.zero);
			player.BGSprite[ 0 ].transform.localScale = ( player == m_SelectItem )?(new Vector3( 458f, 60f, 1f)):(new Vector3( 277f, 60f, 1f));
			player.BGSprite[ 1 ].gameObject.SetActive( player != m_SelectItem );
			player.BGSprite[ 2 ].gameObject.SetActive( player != m_SelectItem );
			player.PlayerNameLabel.color = ( player == m_SelectItem )?( new Color( 1, 1, 1) ):( new Color( 0, 0, 0) );
			player.GoalLabel.color = ( player == m_SelectItem )?( new Color( 1, 1, 1) ):( new Color( 0, 0, 0) );
			player.AssistLabel.color = ( player == m_SelectItem )?( new Color( 1, 1, 1) ):( new Color( 0, 0, 0) );
		}

		RecordPlayer.SetDetailData();
	}
}
