/*
 * Builds and drives the in-match tactics screen: on first Start it reads the local team's players
 * and tactics from the MatchDataMgr singleton, then spawns slider rows for team options and
 * per-player options, plus side lists of predefined team strategies and of players, and shows
 * either the Team or the Player tab. The slider rows and side-list items call back into this
 * component, and those callbacks rewrite the shared option objects inside m_stMyTactics and
 * refresh the rows. BottomMenu_Save packs every team and player option into a byte buffer and
 * sends it to the match engine server.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using appMatch; 

public class MatchUITacticsChange : MonoBehaviour {
	
	private enum E_StrategyType
	{
		Team = 0,
		Player,
	}
	
	/// <summary>
	/// Chooses which pair of list roots SetTab shows; only BottomMenu_StrategyType changes it.
	/// </summary>
	private E_StrategyType m_eStrategyType = E_StrategyType.Team;
	public GameObject	m_gobSideListBasicItem_Player;
	public GameObject	m_gobSideListBasicItem_TeamStrategyPredefine;
	public GameObject	m_gobMainListBasicItem_StrategyType;
	public GameObject	m_gobListRoot_MainTeam;
	public GameObject	m_gobListRoot_MainPlayer;
	public GameObject	m_gobListRoot_SidePlayer;
	public GameObject   m_gobListRoot_SideTeam;
	
	public Match m_Match;

	/// <summary>
	/// Team tactics taken from the data manager in InitializeUI; the slider rows hold its detail
	/// objects and write values into them, and BottomMenu_Save reads them back out.
	/// </summary>
	private appMatch.S_MatchTactics		m_stMyTactics;
	private appMatch.S_MatchPlayerInfo[]		m_arrMyPlayers;
	/// <summary>
	/// Index into m_stPlayerDetail whose options the personal rows currently show; starts at the
	/// first entry.
	/// </summary>
	private int			m_iSelectedPlayer = 0;
	/// <summary>
	/// Set only after every list has been built, so SetData builds the UI once.
	/// </summary>
	private bool 		m_bInitialized = false;
	private List<MatchUITactics_TacticsItem>	m_listTeamTactics = new List<MatchUITactics_TacticsItem>();
	private List<MatchUITactics_TacticsItem>	m_listPlayerTactics = new List<MatchUITactics_TacticsItem>();
	/// <summary>
	/// Predefined-strategy checkboxes in spawn order, so a list position equals the
	/// eTeamStrategyType value the entry was built with.
	/// </summary>
	private List<UICheckbox>	m_listCheckBox = new List<UICheckbox>();
	
	// Use this for initialization
	void Awake () {
		// The template rows stay hidden; InitializeUI clones them with NGUITools.AddChild and
		// activates each clone.
		if(m_gobSideListBasicItem_Player != null)
			m_gobSideListBasicItem_Player.SetActive(false);
		if(m_gobSideListBasicItem_TeamStrategyPredefine != null)
			m_gobSideListBasicItem_TeamStrategyPredefine.SetActive(false);
		if(m_gobMainListBasicItem_StrategyType != null)
			m_gobMainListBasicItem_StrategyType.SetActive(false);
	}

	void Start () {
		SetData();
	}
	
	
	/// <summary>
	/// Shows the main and side roots of the current tab and hides the other pair; all four roots
	/// are dereferenced without null checks.
	/// </summary>
	void SetTab()
	{
		if(m_eStrategyType == E_StrategyType.Team)
		{
			m_gobListRoot_MainTeam.SetActive(true);
			m_gobListRoot_SideTeam.SetActive(true);
			m_gobListRoot_MainPlayer.SetActive(false);
			m_gobListRoot_SidePlayer.SetActive(false);
		}
		else // Player
		{
			m_gobListRoot_MainTeam.SetActive(false);
			m_gobListRoot_SideTeam.SetActive(false);
			m_gobListRoot_MainPlayer.SetActive(true);
			m_gobListRoot_SidePlayer.SetActive(true);
		}
	}

	/// <summary>
	/// Fills empty tactics with placeholder options: team option indices 0 to 5 and, for each match
	/// player, indices 0 to 8, all with value 0, which the rows later display as 50.
	/// </summary>
	void GenerateTestTactics()
	{ 
		for(int i = 0; i < 6; i++)
		{
			appMatch.S_MatchDetailTacticsOption	stOptionInfo = new appMatch.S_MatchDetailTacticsOption((byte)i, 0);
			m_stMyTactics.m_stTeamDetail.m_listOption.Add(stOptionInfo);
		}
		
		for(int i = 0; i < MatchDefine.con_iMatchPlayers; i++)
		{
		for(int j =0; j < 9; j++)
		{
			appMatch.S_MatchDetailTacticsOption	stOptionInfo = new appMatch.S_MatchDetailTacticsOption((byte)j, 0);
			m_stMyTactics.m_stPlayerDetail[i].m_listOption.Add(stOptionInfo);
		}
		}
	}
	
	void InitializeUI()
	{
		appMatch.MatchDataMgr matchDataMgr = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance;

		m_listTeamTactics.Clear();
		
		// Players are stored by original index; the side list below maps each live index to that
		// original index.
		int teamIndex = matchDataMgr.GetMyTeamIndex(); 
		m_arrMyPlayers = matchDataMgr.m_MatchTeam[teamIndex].m_stPlayerInfo;
		m_stMyTactics = matchDataMgr.m_MatchTeam[teamIndex].m_stTatics;


		// With no team options, placeholder options are stored back on the team and the method
		// returns before building any list, so m_bInitialized stays false and the next SetData
		// call builds the UI from those options.
		if(m_stMyTactics.m_stTeamDetail.m_listOption.Count == 0)
		{
			GenerateTestTactics();

			matchDataMgr.m_MatchTeam[teamIndex].m_stTatics = m_stMyTactics;
			appLog.LogError("전술 정보없음 !!! Generating Test Tactics : ");
			return;
		}
		
		// One team row per stored team option, with the loop index cast to eTeamTactics; each row
		// positions itself by that value and joins the drag panel of the main team root.
		for(int i = 0; i < m_stMyTactics.m_stTeamDetail.m_listOption.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(m_gobListRoot_MainTeam, m_gobMainListBasicItem_StrategyType);
			MatchUITactics_TacticsItem comp = obj.GetComponent<MatchUITactics_TacticsItem>();
			m_listTeamTactics.Add(comp);
			comp.SetData_TeamStrategy((UIDefineInfo.eTeamTactics)i, m_stMyTactics.m_stTeamDetail);
			obj.GetComponent<UIDragPanelContents>().draggablePanel = m_gobListRoot_MainTeam.GetComponent<UIDraggablePanel>();
			obj.name = string.Format("obj_TeamStrategy_{0}", (UIDefineInfo.eTeamTactics)i);
		}

		// Nine personal rows, one per ePersonalStrategyType value from 0 to 8, all bound to the
		// selected player's detail.
		for(int i = 0; i < 9; i++)
		{
			GameObject obj = NGUITools.AddChild(m_gobListRoot_MainPlayer, m_gobMainListBasicItem_StrategyType);
			MatchUITactics_TacticsItem comp = obj.GetComponent<MatchUITactics_TacticsItem>();
			m_listPlayerTactics.Add(comp);
			comp.SetData_Personal((UIDefineInfo.ePersonalStrategyType)i, m_stMyTactics.m_stPlayerDetail[m_iSelectedPlayer]);
			obj.GetComponent<UIDragPanelContents>().draggablePanel = m_gobListRoot_MainPlayer.GetComponent<UIDraggablePanel>();
			obj.name = string.Format("obj_PlayerStrategy_{0}", (UIDefineInfo.ePersonalStrategyType)i);
		}
		
		// Eight predefined strategy entries stacked 65 units apart, e.g. entry 2 sits at y = -11 -
		// 130 = -141.
		for(int i = 0; i < 8; i ++)
		{
			GameObject obj = NGUITools.AddChild(m_gobListRoot_SideTeam, m_gobSideListBasicItem_TeamStrategyPredefine);
			m_listCheckBox.Add(obj.GetComponent<UICheckbox>());
			obj.GetComponent<TeamStrategyTypeItem>().SetData((UIDefineInfo.eTeamStrategyType)i);
			obj.transform.localPosition = new Vector3(14, -11 + (i * -65), 0);
			obj.name = string.Format("obj_TeamPredefine_{0}", (UIDefineInfo.eTeamStrategyType)i);
			obj.SetActive(true);
		}
		
		// Side player list in live order; each live index is mapped to the original index used by
		// the player info and record arrays, and entries sit 58 units apart, e.g. live index 1 at
		// y = -23 - 58 = -81.
		for (int i = 0; i < MatchDefine.con_iMatchPlayers; i++)
		{
			// get original index
			int originalIndex = matchDataMgr.m_MatchTeam[teamIndex].m_arrOriginalIndexByLiveIndex[ i];
			appMatch.S_MatchPlayerInfo 	infoPlayer = m_arrMyPlayers[originalIndex];
			
			GameObject obj = NGUITools.AddChild(m_gobListRoot_SidePlayer, m_gobSideListBasicItem_Player);
			MatchUIQuickChangeSubsListItem comp = obj.GetComponent<MatchUIQuickChangeSubsListItem>();
			// Back reference so the list item's clicks can reach this component.
			comp.m_scriptTacticsChange = this;
			comp.SetData(infoPlayer, matchDataMgr.m_RecordHistory.m_Player[teamIndex,originalIndex], originalIndex, matchDataMgr.m_MatchTeam[teamIndex]);
			obj.transform.localPosition = new Vector3(14, -23-58*i, 0);
			obj.name = string.Format ("obj_PlayerList_{0}", i);
			obj.SetActive(true);
		}
		
		SetTab();
		m_bInitialized = true;
	}
	
	/// <summary>
	/// Rebinds every existing personal row to the selected player's detail; row i gets personal
	/// type i, matching the order InitializeUI created them in.
	/// </summary>
	void ResetData_PlayerStrategy()
	{
		for(int i = 0; i < m_listPlayerTactics.Count; i++)
		{
			MatchUITactics_TacticsItem comp = m_listPlayerTactics[i];
			comp.SetData_Personal((UIDefineInfo.ePersonalStrategyType)i, m_stMyTactics.m_stPlayerDetail[m_iSelectedPlayer]);
		}
	}
	
	/// <summary>
	/// Rebinds the team rows so their sliders show the values after a predefined strategy has
	/// rewritten the options.
	/// </summary>
	void ResetData_TeamStrategy()
	{
		for(int i = 0; i < m_listTeamTactics.Count; i++)
		{
			MatchUITactics_TacticsItem comp = m_listTeamTactics[i];
			comp.SetData_TeamStrategy((UIDefineInfo.eTeamTactics)i, m_stMyTactics.m_stTeamDetail);
		}
	}
	
	/// <summary>
	/// Guarded by m_bInitialized, so calling it again from outside Start does not spawn a second
	/// set of rows.
	/// </summary>
	public	void	SetData()
	{
		if(m_bInitialized == false)
			InitializeUI();
	}

	/// <summary>
	/// Stores the argument directly as the m_stPlayerDetail index the personal rows read from.
	/// </summary>
	public void SideMenu_PlayerClicked(int iLiveIndex)
	{
		m_iSelectedPlayer = iLiveIndex;
		ResetData_PlayerStrategy();
	}
	
	public void SideMenu_TeamStrategyPredefineClicked(UIDefineInfo.eTeamStrategyType eType)
	{

		// Choosing Manual keeps the current option values as they are.
		if(eType == UIDefineInfo.eTeamStrategyType.Manual)
			return;
		
		// Base-data row keyed by the strategy type's numeric value.
		contentsBase.hdTactcis_Team basedata = (contentsBase.hdTactcis_Team)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Tactics_Team, (ushort)eType);

		// Overwrites only the five option kinds named in the switch; others, such as
		// PassDirectionWide, keep their values. Options are reference objects (the rows assign
		// through the list indexer), so writing to the local changes the stored option.
		for(int i = 0; i < m_stMyTactics.m_stTeamDetail.m_listOption.Count; i++)
		{
			appMatch.S_MatchDetailTacticsOption stOption = m_stMyTactics.m_stTeamDetail.m_listOption[i];
			
			switch((UIDefineInfo.eTeamTactics_MatcEngine)stOption.m_byOptionIndex)
			{
			case UIDefineInfo.eTeamTactics_MatcEngine.DefenceLine:
				stOption.m_byValue = basedata.m_byDefenceLine;
				break;
			case UIDefineInfo.eTeamTactics_MatcEngine.OffsideTrap:
				stOption.m_byValue = basedata.m_byOffsideTrap;
				break;
			case UIDefineInfo.eTeamTactics_MatcEngine.Tempo:
                stOption.m_byValue = basedata.m_byTempo;
                break;
			case UIDefineInfo.eTeamTactics_MatcEngine.WasteTime:
				stOption.m_byValue = basedata.m_byWasteTime;
				break;
			case UIDefineInfo.eTeamTactics_MatcEngine.Width:
				stOption.m_byValue = basedata.m_byWidth;
				break;
			}
		}
		
		ResetData_TeamStrategy();
	}
	
	/// <summary>
	/// Returns the first of the eight predefined team strategies whose values all lie within 2 of
	/// the current team options, or Manual if none does; strategy indices with no base-data row are
	/// skipped.
	/// </summary>
	public int FindTheMostMatchingPredefined()
	{
		for(int i = 0; i < 8; i ++)
		{
			contentsBase.hdTactcis_Team hd  = (contentsBase.hdTactcis_Team)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Tactics_Team, (ushort)i);

			if(hd == null)
				continue;

			bool bIsEqual = true;
			for(int j= 0; j < m_stMyTactics.m_stTeamDetail.m_listOption.Count; j++)
			{
				appMatch.S_MatchDetailTacticsOption stOption = m_stMyTactics.m_stTeamDetail.m_listOption[j];
				int 	myValue = stOption.m_byValue;
				// Option kinds outside the switch are compared against 50; PassDirectionWide is
				// compared with itself, so it never rejects a strategy.
				int 	predefinedValue = 50;
				
				switch((UIDefineInfo.eTeamTactics_MatcEngine)stOption.m_byOptionIndex)
				{
				case UIDefineInfo.eTeamTactics_MatcEngine.DefenceLine:
					predefinedValue = hd.m_byDefenceLine;
					break;
				case UIDefineInfo.eTeamTactics_MatcEngine.OffsideTrap:
					predefinedValue = hd.m_byOffsideTrap;
					break;
				case UIDefineInfo.eTeamTactics_MatcEngine.PassDirectionWide:
					predefinedValue = myValue;
					break;
				case UIDefineInfo.eTeamTactics_MatcEngine.Tempo:
					predefinedValue = hd.m_byTempo;
					break;
				case UIDefineInfo.eTeamTactics_MatcEngine.WasteTime:
					predefinedValue = hd.m_byWasteTime;
					break;
				case UIDefineInfo.eTeamTactics_MatcEngine.Width:
					predefinedValue = hd.m_byWidth;
					break;
				}
				
				// Tolerance of 2: a current 53 against a predefined 50 differs by 3 and rejects
				// that strategy, while 52 still matches.
				if(Mathf.Abs(myValue - predefinedValue) > 2)
				{
					bIsEqual = false;
					break;
				}
			}
			
			if(bIsEqual)
			{
				return i;
			}
		}
		
		return (int)UIDefineInfo.eTeamStrategyType.Manual;
	}
	
	/// <summary>
	/// Called by a team row after its slider moves; ticks the checkbox of the best-matching
	/// predefined strategy, indexing m_listCheckBox by the returned value.
	/// </summary>
	public void MainMenu_TeamStrategySliderChanged()
	{
		int cloned = FindTheMostMatchingPredefined();

		m_listCheckBox[cloned].isChecked = true;
	}
	
	/// <summary>
	/// Packs the whole tactics state into the packet buffer: a leading type byte 2, then one
	/// three-byte record per option, team records tagged 255 and player records tagged with the
	/// player's array index, each followed by option index and value; six team options and no
	/// player options give 1 + 6*3 = 19 bytes.
	/// </summary>
	public	void	BottomMenu_Save()
	{

		appMatch.MatchDataMgr matchDataMgr = utilCommon.utilSingleTon<appMatch.MatchDataMgr>.Instance;

        //CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS 
        contentsBase.CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS stPacket = new contentsBase.CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS();

        stPacket.m_buffer.Add((byte)2);  //Type 2

		for(int i = 0; i < m_stMyTactics.m_stTeamDetail.m_listOption.Count; i++)
		{
			appMatch.S_MatchDetailTacticsOption stOption = m_stMyTactics.m_stTeamDetail.m_listOption[i];

			stPacket.m_buffer.Add( (byte)255);
			stPacket.m_buffer.Add( stOption.m_byOptionIndex);
			stPacket.m_buffer.Add( stOption.m_byValue);
		}
		
		for(int i = 0; i < m_stMyTactics.m_stPlayerDetail.Length; i ++)
		{
			appMatch.S_MatchDetailTactics stPlayerTactics = m_stMyTactics.m_stPlayerDetail[i];

			for( int j= 0; j < stPlayerTactics.m_listOption.Count; j++)
			{
				appMatch.S_MatchDetailTacticsOption	stOption = stPlayerTactics.m_listOption[j];

				stPacket.m_buffer.Add( (byte)i);
				stPacket.m_buffer.Add( stOption.m_byOptionIndex);
				stPacket.m_buffer.Add( stOption.m_byValue);
			}
		}

		appLog.Log(string.Format("전술변경 패킷 CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS 보냄. 버퍼 사이즈 {0}, 시리얼 {1} ", stPacket.m_buffer.Length(), matchDataMgr.m_stMatchIdentify.m_lMatchRoute));
		// Route and match keys identify the match; the size is read only after every byte has been
		// added.
		stPacket.m_keyRoute = matchDataMgr.m_stMatchIdentify.m_lMatchRoute;
		stPacket.m_keyMatch = matchDataMgr.m_stMatchIdentify.m_keyMatchKey;
		stPacket.m_nBuffSize = stPacket.m_buffer.Length();

		// Marks every tactics reply as received and clears the FormationChange check, then shows
		// the network loading overlay with a 5 second argument before sending to the match engine
		// server with this match's engine id.
		matchDataMgr.SetAllTacticsPacketReceiveOK();
		matchDataMgr.SetTacticsPacketReceiveCheck(E_MatchRequestTacticsType.FormationChange, false);

		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(stPacket, netCommon.SERVER_TYPE.SERVER_MatchEngine, matchDataMgr.m_stMatchBasicInfo.m_usMatchEngineId);


	}
	
	/// <summary>
	/// Index 0 selects the Team tab; any other value selects Player.
	/// </summary>
	public void	BottomMenu_StrategyType(int iIdx)
	{		
		if(iIdx == 0)
			m_eStrategyType = E_StrategyType.Team;
		else
			m_eStrategyType = E_StrategyType.Player;
		
		SetTab();
	}
}
