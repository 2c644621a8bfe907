/*
 * Builds and fills the post-match lineup lists for both teams. Awake clones the template row once
 * per match player into each panel and then destroys the template. SetData reads team and record
 * data from MatchDataMgr and gives each row its player, record and position. Starters take their
 * locations from the formation, and bench players take successive substitute locations starting at
 * SUB_1.
 */
using utilCommon;
using UnityEngine;
using System.Collections.Generic;
using appMatch;
using contentsBase;

public class MatchUIRecordLineUp : MonoBehaviour
{
	public GameObject HomeListPanel;
	public GameObject AwayListPanel;
	public GameObject ListItemObject;

	private bool bDetailLog = true;
	
	void Awake()
	{
		MakeItemList();
	}
	
	void MakeItemList()
	{
		for (int i = 0; i < MatchDefine.con_iMatchPlayers; i++)
	    {
			GameObject HomeObj = NGUITools.AddChild(HomeListPanel, ListItemObject);
			// Rows stack downward 56 units apart from y = -159, so row 2 sits at -159 - 112 =
			// -271; x is fixed at 20 and z follows the template.
			HomeObj.transform.localPosition = new Vector3(20,-159 - (i * 56),ListItemObject.transform.localPosition.z);
			HomeObj.layer = ListItemObject.layer;
			HomeObj.name = string.Format("itm_{0:D2}", i);
			HomeObj.GetComponent<UIDragPanelContents>().draggablePanel = HomeListPanel.GetComponent<UIDraggablePanel>();
			
			GameObject AwayObj = NGUITools.AddChild(AwayListPanel, ListItemObject);
			AwayObj.transform.localPosition = new Vector3(20,-159                     - (i * 56), ListItemObject.transform.localPosition.z);
			AwayObj.layer = ListItemObject.layer;
			AwayObj.name = string.Format("itm_{0:D2}", i);
			AwayObj.GetComponent<UIDragPanelContents>().draggablePanel = AwayListPanel.GetComponent<UIDraggablePanel>();
		}
		DestroyObject(ListItemObject);
	}
	
	public void SetData()
	{
		S_MatchTeam[] teamInfo = MatchDataMgr.Instance.m_MatchTeam;
		// If either the team data or the record history is null, the rows keep whatever they
		// showed before.
		if(null == teamInfo)
			return;
		
		S_RecordHistory recordHistory = MatchDataMgr.Instance.m_RecordHistory;
		if(null == recordHistory)
			return;
		// Holds, for each side, the original player indices that no starter has taken yet; it
		// starts as 0..con_iMatchPlayers-1 and loses each starter's index below.
		List<byte>[] kSidePlayerList = new List<byte>[MatchDefine.con_iTeams];
		kSidePlayerList[(int)E_HometownType.Home] = new List<byte>();
		kSidePlayerList[(int)E_HometownType.Away] = new List<byte>();
		int iSubPosLocation = (int)eLocationPlayer.SUB_1;
		
		for (int i = 0; i < MatchDefine.con_iMatchPlayers; ++i)
		{
			kSidePlayerList[(int)E_HometownType.Home].Add((byte)i);
			kSidePlayerList[(int)E_HometownType.Away].Add((byte)i);
		}
		
		for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
		{
			S_Position kPosition = teamInfo[(int)E_HometownType.Home].m_stFormation.GetLocaction((byte)i);
			// Converts live slot i to the player's original index, which indexes both
			// m_stPlayerInfo and the record history.
			int idx = MatchDataMgr.Instance.m_MatchTeam[(int)E_HometownType.Home].m_arrOriginalIndexByLiveIndex[i];
			if (true == bDetailLog)
			{
				string strPlayerName = UIDefineInfo.GetLocalString(System.Text.Encoding.Unicode.GetString(teamInfo[(int)E_HometownType.Home].m_stPlayerInfo[idx].m_szPlayerName));
			}
			HomeListPanel.transform.GetChild(i).GetComponent<MatchUIRecordLineUpPlayer>().SetData(teamInfo[(int)E_HometownType.Home].m_stPlayerInfo[idx],recordHistory.m_Player[(int)E_HometownType.Home, idx], kPosition , i);
			// Removes the first matching entry; the break is required because changing the list
			// while the foreach goes on enumerating would throw.
			foreach (byte cIndex in kSidePlayerList[(int)E_HometownType.Home])
			{
				if (cIndex == idx)
				{
					kSidePlayerList[(int)E_HometownType.Home].Remove(cIndex);
					break;
				}
			}
			
			kPosition = teamInfo[(int)E_HometownType.Away].m_stFormation.GetLocaction((byte)i);
			idx = MatchDataMgr.Instance.m_MatchTeam[(int)E_HometownType.Away].m_arrOriginalIndexByLiveIndex[i];
			if (true == bDetailLog)
			{
				string strPlayerName = UIDefineInfo.GetLocalString(System.Text.Encoding.Unicode.GetString(teamInfo[(int)E_HometownType.Away].m_stPlayerInfo[idx].m_szPlayerName));
			}
			AwayListPanel.transform.GetChild(i).GetComponent<MatchUIRecordLineUpPlayer>().SetData(teamInfo[(int)E_HometownType.Away].m_stPlayerInfo[idx],recordHistory.m_Player[(int)E_HometownType.Away, idx], kPosition , i);
			foreach (byte cIndex in kSidePlayerList[(int)E_HometownType.Away])
			{
				if (cIndex == idx)
				{
					kSidePlayerList[(int)E_HometownType.Away].Remove(cIndex);
					break;
				}
			}
		}
		for (int i = 0; i < MatchDefine.con_iSubstitutePlayers; ++i)
		{
			// The leftover list stays in ascending order, so with 4 players, 2 starters and
			// starters at originals 3 and 0 it holds [1, 2], and bench row 0 is built from 1.
			// Indexing needs at least con_iSubstitutePlayers entries to remain.
			S_Position kPosition = new S_Position(kSidePlayerList[(int)E_HometownType.Home][i], (byte)iSubPosLocation);
			// The player data still follows the live-index mapping at con_iStarterPlayers + i,
			// independent of the leftover list used for the position.
			int idx = MatchDataMgr.Instance.m_MatchTeam[(int)E_HometownType.Home].m_arrOriginalIndexByLiveIndex[MatchDefine.con_iStarterPlayers + i];
			HomeListPanel.transform.GetChild(MatchDefine.con_iStarterPlayers + i).GetComponent<MatchUIRecordLineUpPlayer>().SetData(teamInfo[(int)E_HometownType.Home].m_stPlayerInfo[idx],recordHistory.m_Player[(int)E_HometownType.Home, idx], kPosition , i + MatchDefine.con_iStarterPlayers);
			
			kPosition = new S_Position(kSidePlayerList[(int)E_HometownType.Away][i], (byte)iSubPosLocation);
			idx = MatchDataMgr.Instance.m_MatchTeam[(int)E_HometownType.Away].m_arrOriginalIndexByLiveIndex[MatchDefine.con_iStarterPlayers + i];
			AwayListPanel.transform.GetChild(MatchDefine.con_iStarterPlayers + i).GetComponent<MatchUIRecordLineUpPlayer>().SetData(teamInfo[(int)E_HometownType.Away].m_stPlayerInfo[idx],recordHistory.m_Player[(int)E_HometownType.Away, idx], kPosition , i + MatchDefine.con_iStarterPlayers);
			// Each home and away substitute pair shares one location: SUB_1 for the first pair,
			// then SUB_1 + 1, and so on.
			++iSubPosLocation;
		}
	}
}
