/*
 * Builds and runs the team-color picker for the current lineup, working against whichever of the
 * Tactics or TeamLineUp screens is open. SetData initializes once, rebuilds the candidate lists
 * only when the set of top-11 and substitute players has changed, and then refreshes the info
 * panel. CheckPossibleTeamColor_andDelete scores colors by nation, club and continent counts and
 * by named licensed players, splitting those with at least two matches into Applicable and
 * Replacement lists. It then prunes the shared m_listTeamColorToSend. The apply, cancel and
 * double-click handlers edit that shared list and rebuild. Static helpers format localized names
 * and descriptions.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using System.Linq;
using appMgr;
using utilCommon;

public class TeamLineUpTeamColor : MonoBehaviour {
	
	public  int m_iMaxItemNotMatched;
	
	/// <summary>
	/// OnBtnApply refuses to append once the shared selection already holds this many indices.
	/// </summary>
	public const int m_iMaxTeamColor = 2;
	
	/// <summary>
	/// Filled with candidates whose m_bFullMatched is set; after CheckBestTeamColor it holds one
	/// entry per type and year pair.
	/// </summary>
	public List<TeamColorSortable> m_listTeamColorApplicable = new List<TeamColorSortable>();
	/// <summary>
	/// Filled with candidates that matched at least twice but are not fully matched.
	/// </summary>
	public List<TeamColorSortable> m_listTeamColorReplacement = new List<TeamColorSortable>();
	
	[HideInInspector]
	public MonoBehaviour m_scriptTeamLineup;
	
	/// <summary>
	/// The numeric values double as TapPaging tab indices: Replacement is 0 and Applicable is 1.
	/// </summary>
	enum E_Tab {
		Replacement,
		Applicable,
	};
	
	E_Tab m_eTab = E_Tab.Applicable;
	
	/// <summary>
	/// Snapshot of the players last seen in TOP11 or SUB locations; it is both the change-detection
	/// baseline and the input to TeamColorCategory.
	/// </summary>
	public  List<T_stPlayerInfo> m_listPlayer18 = new List<T_stPlayerInfo>();
	
	void Update ()
	{
	}
	
	/// <summary>
	/// Index into the current tab's list; it is reset to 0 on tab clicks but not when the lists are
	/// rebuilt, so it can point past the end.
	/// </summary>
	int m_iSelected = 0;
	public UILabel m_lblTeamColorCount;
	
	public TapPaging m_scriptTabPaging;
	public TeamColorItemList m_scriptItemList;
	public TeamColorInfoPanel m_scriptInfoPanel;
	public GameObject m_pDirectHelpObj;
	
	/// <summary>
	/// Tactics takes precedence over the lineup screen when both are open; m_bInitialized is set
	/// here so SetData runs this only once.
	/// </summary>
	void InitializeUI()
	{
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			m_scriptTeamLineup = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics).GetComponent<TacticsUI>();
		}
		else
		{
			m_scriptTeamLineup = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp).GetComponent<SquadUI>();
		}
		
		m_bInitialized = true;
		m_scriptTabPaging.SetData();
		m_scriptTabPaging.SetDefaultTap((int)m_eTab);
		
	}
	
	/// <summary>
	/// Collects players who have a tactics entry and sit in TOP11 or SUB; players without an entry
	/// are skipped. It reports a change when the counts differ or any new player is missing from
	/// the snapshot, and then replaces the snapshot. With an empty roster and an empty snapshot,
	/// both counts are 0, so it returns false.
	/// </summary>
	bool CheckIfPlayerListChanged()
	{
		bool bChanged = true;
		
		if(null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			List<T_stPlayerInfo> listPlayer18New = new List<T_stPlayerInfo>();
			foreach(var data in ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.DicPlayerInfo.Values.ToList())
			{
				T_stTacticsPlayer stPlayer;
				if (!((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_dicPlayerTactics.TryGetValue(data.m_stPlayerInfoBasic.m_serialPlayer, out stPlayer))
					continue;
				
				var typeLocation = ((TacticsUI)m_scriptTeamLineup).GetLocationType(stPlayer.m_eLocation);
				if (typeLocation == TacticsUI.E_LocationType.TOP11 || typeLocation == TacticsUI.E_LocationType.SUB)
				{
					listPlayer18New.Add(data);
				}
			}
			//선수 다른가?
			if(listPlayer18New.Count == m_listPlayer18.Count)
			{
				// Equal counts start as unchanged; one new player not in the old list flips it
				// back, e.g. 18 vs 18 with one swap gives true.
				bChanged = false;
				
				//같으면.
				foreach(T_stPlayerInfo data in listPlayer18New)
				{
					if(!m_listPlayer18.Contains(data))
					{
						bChanged = true;
						break;
					}
				}
			}
			
			if(bChanged)
			{
				m_listPlayer18 = listPlayer18New;
			}
		}
		else
		{
			List<T_stPlayerInfo> listPlayer18New = new List<T_stPlayerInfo>();
			foreach(var data in ((SquadUI)m_scriptTeamLineup).m_pPlayerData.DicPlayerInfo.Values.ToList())
			{
				T_stTacticsPlayer stPlayer;
				if (!((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_dicPlayerTactics.TryGetValue(data.m_stPlayerInfoBasic.m_serialPlayer, out stPlayer))
					continue;
				
				var typeLocation = ((SquadUI)m_scriptTeamLineup).GetLocationType(stPlayer.m_eLocation);
				if (typeLocation == SquadUI.E_LocationType.TOP11 || typeLocation == SquadUI.E_LocationType.SUB)
				{
					listPlayer18New.Add(data);
				}
			}
			
			if(listPlayer18New.Count == m_listPlayer18.Count)
			{
				bChanged = false;
				
				foreach(T_stPlayerInfo data in listPlayer18New)
				{
					if(!m_listPlayer18.Contains(data))
					{
						bChanged = true;
						break;
					}
				}
			}
			
			if(bChanged)
			{
				m_listPlayer18 = listPlayer18New;
			}
		}
		
		return bChanged;
	}
	
	void AddTeamColorToList(TeamColorSortable anItem)
	{
		// Routes each candidate by its full-match flag; the same color can arrive more than once
		// from different passes.
		if (anItem.m_bFullMatched)
		{
			m_listTeamColorApplicable.Add(anItem);
		}
		else
		{
			m_listTeamColorReplacement.Add(anItem);
		}
	}
	
	/// <summary>
	/// Runs three passes: category counts from TeamColorCategory, year-specific category counts,
	/// and licensed-player links. Each hit with at least iMinimumMatch matches becomes a
	/// TeamColorSortable that also receives cloneList. Indices still in cloneList afterwards are
	/// removed from the shared selection, both lists are sorted, and Applicable is reduced by
	/// CheckBestTeamColor.
	/// </summary>
	public void CheckPossibleTeamColor_andDelete()
	{
		appLog.Log("--------------------------------");
		appLog.Log("CheckPossibleTeamColor_andDelete");
		appLog.Log("--------------------------------");
		
		int iMinimumMatch = 2;
		
		//적용가능
		m_listTeamColorApplicable.Clear();
		//적용불가
		m_listTeamColorReplacement.Clear();

		//18명이 중복선택 가능하기 때문에 카테고리별로 선수를 묶는다.
		TeamColorCategory teamColorCategory = new TeamColorCategory(m_listPlayer18);
		
		//선수 중에서, 팀컬러 탭에서 선택한 팀컬러 인덱스는 제외해야함(제외하고 만들 수 있는 팀컬러를 체크해서 나와야 하니까..)
		List<ushort> cloneList = new List<ushort>();
		// Both lists are already cleared here, so an early return leaves the tabs empty.
		if (null == m_scriptTeamLineup)
		{
			return;
		}
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			if (((TacticsUI)m_scriptTeamLineup).m_pPlayerData == null)
			{
				return;
			}
			// A copy of the current selection is built because the shared list is pruned later
			// from whatever the copy still holds.
			for (int i = 0; i < ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
			{
				cloneList.Add(((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
			}
		}
		else
		{
			if (((SquadUI)m_scriptTeamLineup).m_pPlayerData == null)
			{
				return;
			}
			for (int i = 0; i < ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
			{
				cloneList.Add(((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
			}
		}
		
		
		//국가, 클럽, 지방별로.
		for (int enTeamColorConditionType = 0; enTeamColorConditionType < 3; enTeamColorConditionType++)
		{
			// m_arrCount[type] maps a nation, club or continent key to how many lineup players
			// share it.
			foreach(KeyValuePair<ushort, int> element in teamColorCategory.m_arrCount[enTeamColorConditionType])
			{
				List<dataCommon.IBaseData> listTeamColorContainingTheKey;
				// The loop counter is matched against E_CategoryType values; an unmatched value
				// logs and returns before pruning or sorting.
				switch (enTeamColorConditionType)
				{
				case (int)TeamColorCategory.E_CategoryType.Nation:
					listTeamColorContainingTheKey = ((hdNation)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Nation, element.Key)).m_linkTeamColor.GetLinked();
					break;
				case (int)TeamColorCategory.E_CategoryType.Club:
					listTeamColorContainingTheKey = ((hdNationClub)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_NationClub, element.Key)).m_linkTeamColor.GetLinked();
					break;
				case (int)TeamColorCategory.E_CategoryType.Continent:
					listTeamColorContainingTheKey = ((hdScoutRegionGroup)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Scout_RegionGroup, element.Key)).m_linkTeamColor.GetLinked();
					break;
				default:
					appLog.LogError("에러!! 이 안 들어와야 하는데 " + enTeamColorConditionType + " : 디펜스 히어로 팀컬러 체크하다가 에러!");
					return;
				}
				
				foreach (hdTeamColor data in listTeamColorContainingTheKey)
				{
					//숨겨진 팀컬러라면 무시.
					if (data.m_byIsUsing == 0)
						continue;
					
					//연도에 상관없는 팀컬러라면 연도 체크하지 않고 넣음.
					if (data.m_wYear == 0)
					{
						// Year-free colors use the plain category count, e.g. three players from
						// one nation give 3, which passes the minimum of 2.
						if (element.Value >= iMinimumMatch)
							AddTeamColorToList(new TeamColorSortable(data, element.Value, cloneList));
					}
					else
					{
						//연도에 알맞는 팀컬러라면? 연도까지 체크해서 넣음.
						TeamColorCategory.S_INDEX_YEAR unYearIndex = new TeamColorCategory.S_INDEX_YEAR(element.Key, data.m_wYear);
						
						int iMatchingCount = 0;
						// Year-bound colors need the count for the (key, year) pair; a missing
						// pair means no player qualifies, so nothing is added.
						if (teamColorCategory.m_arrCountYear[enTeamColorConditionType].TryGetValue(unYearIndex, out iMatchingCount))
						{
							if (iMatchingCount >= iMinimumMatch)
								AddTeamColorToList(new TeamColorSortable(data, iMatchingCount, cloneList));
						}
					}
				}
			}
		}
		
		//선수 18명.
		foreach (T_stPlayerInfo elementPlayer18 in m_listPlayer18)
		{
			// License index 0 marks a player with no licensed-player record, so the player is
			// skipped.
			ushort index = elementPlayer18.m_stPlayerInfoBasic.m_indexLicensePlayer;
			if (index == 0)
			{
				continue;
			}
			
			hdPlayer aPlayer = (hdPlayer)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Player, index);
			if(aPlayer == null || aPlayer.m_linkTeamColor.GetLinked() == null)
				continue;
			
			// Each visible color linked to this player counts how many of its license players are
			// in the lineup. A color linked to several lineup players is added once for each of
			// them.
			foreach(hdTeamColor teamcolor in aPlayer.m_linkTeamColor.GetLinked())
			{
				//숨겨진 팀컬러라면 계산에서 제외.
				if (teamcolor.m_byIsUsing == 0)
					continue;
				
				int iMatchingCountPlayerConditionForThisColor = 0;
				//팀컬러 조건 중에 하나인 선수를 체크
				foreach (hdPlayer player in teamcolor.m_linkLicensePlayer.GetLinked())
				{
					ushort indexLicensePlayer = player.GetIndex();
					
					if (teamColorCategory.m_listLicense.Contains(indexLicensePlayer))
					{
						iMatchingCountPlayerConditionForThisColor++;
					}
				}
				// E.g. a color naming four license players, two of which are in the lineup, counts
				// 2 and is added.
				if (iMatchingCountPlayerConditionForThisColor >= iMinimumMatch)
				{
					AddTeamColorToList(new TeamColorSortable(teamcolor, iMatchingCountPlayerConditionForThisColor, cloneList));
				}
			}
		}
		
		//cloneList에 남은 팀컬러는 로컬에서 제외한다.
		if (cloneList.Count > 0)
		{
			// List.Remove drops only the first occurrence of each leftover index from the shared
			// selection.
			foreach (ushort elementRemoving in cloneList)
			{
				if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
				{
					((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Remove(elementRemoving);
					appLog.Log("장착안된 팀컬러 " + elementRemoving + " 제외, 남은 갯수 " + ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count);
				}
				else
				{
					((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Remove(elementRemoving);
					appLog.Log("장착안된 팀컬러 " + elementRemoving + " 제외, 남은 갯수 " + ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count);
				}
			}
		}
		
		// Sorting uses TeamColorSortable's own comparison; Applicable is then replaced, so only
		// Replacement keeps this order.
		m_listTeamColorApplicable.Sort();
		m_listTeamColorReplacement.Sort();
		
		CheckBestTeamColor(ref m_listTeamColorApplicable);
	}
	
	/// <summary>
	/// Groups candidates by m_usType and then by distinct m_wYear in first-seen order. For each
	/// pair it keeps the entry with the lowest m_eGrade, with the first one winning ties. The field
	/// is then replaced through ref. E.g. two type-3 year-0 entries collapse to the lower grade,
	/// and a type-3 year-2014 entry stays, which gives two results.
	/// </summary>
	void CheckBestTeamColor(ref List<TeamColorSortable> listTeamColorApplicable)
	{
		//type 값을 key로, value는 A,B,C,D 가능 팀 컬러 중 가장 좋은 것을 뽑아내자.
		Dictionary<ushort, List<ushort>> dicTeamColorType = new Dictionary<ushort, List<ushort>>();
		
		List<TeamColorSortable> listTeamColor = new List<TeamColorSortable>();
		
		foreach (TeamColorSortable element in listTeamColorApplicable)
		{
			List<ushort> listTeamColorTypeYear = null;
			if (!dicTeamColorType.TryGetValue(element.m_dataTeamColor.m_usType, out listTeamColorTypeYear))
			{
				listTeamColorTypeYear = new List<ushort>();
				dicTeamColorType.Add(element.m_dataTeamColor.m_usType, listTeamColorTypeYear);
			}
			if (!listTeamColorTypeYear.Contains(element.m_dataTeamColor.m_wYear))
			{
				listTeamColorTypeYear.Add(element.m_dataTeamColor.m_wYear);
			}
		}
		
		appLog.LogWarning("dicTeamColorType : " + dicTeamColorType.Count);
		
		foreach (KeyValuePair<ushort,List<ushort>> teamcolor in dicTeamColorType)
		{
			if (teamcolor.Value == null)
				continue;
			
			appLog.LogWarning("dicTeamColorType : " + teamcolor.Key);
			
			foreach (ushort val in teamcolor.Value)
			{
				appLog.LogWarning("teamcolor.Value : " + val);
				TeamColorSortable tcBest = null;
				
				foreach(TeamColorSortable tcCheckingNow in listTeamColorApplicable)
				{
					if (teamcolor.Key != tcCheckingNow.m_dataTeamColor.m_usType)
						continue;
					if (tcCheckingNow.m_dataTeamColor.m_wYear != val)
						continue;
					
					if (tcBest == null ||	//이게 비어있다는 이야기는, 이것 중 가장 좋은 것이 아직 안뽑혔다
						tcBest.m_eGrade > tcCheckingNow.m_eGrade) //지금 고른게, 앞에 가장 좋은 것보다 높다면
						tcBest = tcCheckingNow;
				}
				
				// tcBest cannot be null here because every type and year pair came from an entry
				// in the same list.
				listTeamColor.Add(tcBest);
			}
		}
		
		foreach (TeamColorSortable element in listTeamColor)
		{
			appLog.Log(element.m_dataTeamColor.m_usType + " : " + element.m_dataTeamColor.m_wYear + " - " + element.m_dataTeamColor.m_strGrade);
		}
		
		listTeamColorApplicable = listTeamColor;
	}
	
	/// <summary>
	/// Rebuilds the item list from the active tab and shows that list's size in the count label.
	/// </summary>
	void SetTeamColorListTab()
	{
		m_scriptItemList.Clear();
		
		List<TeamColorSortable> listToUse;
		if (m_eTab == E_Tab.Applicable)
		{
			listToUse = m_listTeamColorApplicable;
		}
		else if(m_eTab == E_Tab.Replacement)
		{
			listToUse = m_listTeamColorReplacement;
		}
		else
		{
			appLog.LogError("m_eTab = " + m_eTab);
			return;
		}
		foreach (TeamColorSortable info in listToUse)
		{
			m_scriptItemList.AddItem(info);
		}
		m_scriptItemList.SetData();
		m_lblTeamColorCount.text = (listToUse.Count).ToString();
	}
	
	/// <summary>
	/// Falls back to the Replacement tab when nothing is applicable; it does not switch back when
	/// Applicable fills again.
	/// </summary>
	void SetTeamColorList()
	{
		CheckPossibleTeamColor_andDelete();
		
		if (m_listTeamColorApplicable.Count == 0)
		{
			m_eTab = E_Tab.Replacement;
			m_scriptTabPaging.SetDefaultTap((int)m_eTab);
		}
		
		SetTeamColorListTab();
	}
	
	/// <summary>
	/// Shows the selected entry with the shared selection. An empty list clears the panel and then
	/// also hits the out-of-range log, because 0 &lt; 0 is false.
	/// </summary>
	public void SetInfoPanel()
	{
		int checkNowIndex = m_iSelected;
		
		List<TeamColorSortable> listToUse;
		if (m_eTab == E_Tab.Applicable)
		{
			listToUse = m_listTeamColorApplicable;
		}
		else if (m_eTab == E_Tab.Replacement)
		{
			listToUse = m_listTeamColorReplacement;
		}
		else
		{
			appLog.LogError("unknown tab " + m_eTab);
			return;
		}
		
		if (listToUse.Count == 0)
		{
			m_scriptInfoPanel.SetData(null, null);
		}
		
		if (checkNowIndex < listToUse.Count)
		{
			if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
			{
				m_scriptInfoPanel.SetData(listToUse[checkNowIndex], ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend);
			}
			else
			{
				m_scriptInfoPanel.SetData(listToUse[checkNowIndex], ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend);
			}
		}
		else
		{
			appLog.Log(string.Format("정보패널셋팅실패: Tab {0}, iSelected {1}, list count {2} ", m_eTab, checkNowIndex, listToUse.Count));
		}
	}
	
	bool m_bInitialized = false;
	
	/// <summary>
	/// InitializeUI must run first because the change check casts m_scriptTeamLineup.
	/// </summary>
	public void SetData()
	{
		if (!m_bInitialized)
		{
			InitializeUI();
		}
		
		if (CheckIfPlayerListChanged())
		{
			SetTeamColorList();
		}
		SetInfoPanel();
	}
	
	public void OnItemSelected(int iIndex)
	{
		m_iSelected = iIndex;
		SetInfoPanel();
	}
	
	/// <summary>
	/// Only moves Applicable to Replacement; the selection index and info panel are left as they
	/// were.
	/// </summary>
	public void RecvMessageLeftIcon()
	{
		if (m_eTab == E_Tab.Applicable)
		{
			m_eTab = E_Tab.Replacement;
			SetTeamColorListTab();
			m_scriptTabPaging.SetDefaultTap((int)m_eTab);
		}
	}
	
	/// <summary>
	/// Mirror of the left icon: it only moves Replacement to Applicable.
	/// </summary>
	public void RecvMessageRightIcon()
	{
		if (m_eTab == E_Tab.Replacement)
		{
			m_eTab = E_Tab.Applicable;
			SetTeamColorListTab();
			m_scriptTabPaging.SetDefaultTap((int)m_eTab);
		}
	}
	
	/// <summary>
	/// The tab index is cast straight to E_Tab, so 0 is Replacement and 1 is Applicable.
	/// </summary>
	public void OnTabClicked(int nIdxTab)
	{
		m_eTab = (E_Tab)nIdxTab;
		SetTeamColorListTab();
		m_iSelected = 0;
		SetInfoPanel();
	}
	
	
	/// <summary>
	/// Finds the item on the button's parent. A selected color of the same m_usType is overwritten
	/// in place and blocks the append. A selected color with the same index returns early.
	/// Otherwise the index is appended when fewer than m_iMaxTeamColor are selected, and the lists
	/// are rebuilt. E.g. for [12, 40] with a new color sharing 40's type, list[1] becomes the new
	/// index.
	/// </summary>
	public void OnBtnApply(GameObject objItem)
	{
		appLog.Log("apply 들뎀");
		
		TeamColorBasicItem item = objItem.transform.parent.gameObject.GetComponent<TeamColorBasicItem>();
		
		if (null == item)
		{
			appLog.LogError("Basic item null");
			return;
		}
		
		hdTeamColor dataTeamColor = item.m_dataTeamColor.m_dataTeamColor;
		
		m_scriptItemList.ForceItemSelected(item);
		
		List<ushort> list = null;
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			list = ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend;
		}
		else
		{
			list = ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend;
		}
		
		//우선 같은 타입(색상)이 이미 장착한 팀컬러라면?
		bool bTypeSameIgnore = false;
		for (int i = 0; i < list.Count; i++)
		{
			// Indices missing from base data are logged and skipped rather than aborting the loop.
			hdTeamColor teamColorExisting = (hdTeamColor)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_TeamColor, list[i]);
			if (teamColorExisting == null)
			{
				appLog.LogError("이미 선택되지 않고 잇는 팀컬러 인덱스 " + list[i] + " 가 HMD에 없다.");
				continue;
			}
			
			//색상이 같은 팀컬 일 경우.
			if (teamColorExisting.m_usType == dataTeamColor.m_usType)
			{
				appLog.Log("붙이질 팀 컬러와 교체다. Type " + teamColorExisting.m_usType + ", Before index " + teamColorExisting.GetIndex() + ", After index " + dataTeamColor.GetIndex());
				bTypeSameIgnore = true;
				
				//list[index]가 teamColorContained의 색상과 같으니.
				list[i] = dataTeamColor.GetIndex();
			}
			
			//같은 팀컬러라면..
			if (teamColorExisting.GetIndex() == dataTeamColor.GetIndex())
			{
				appLog.LogError("이미 선택된 item : " + list[i]);
				return;
			}
			
			//팀컬러도 다르고 색상도 다르다면 어쩔 수 없이 걍 넣어야.
		}
		
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			if (((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count >= m_iMaxTeamColor)
			{
				appLog.LogError("팀컬러 apply 버튼 눌렀메 이미 선택된 갯수가 " + m_iMaxTeamColor + " 이라면 안됌");
				return;
			}
		}
		else
		{
			if (((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count >= m_iMaxTeamColor)
			{
				appLog.LogError("팀컬러 apply 버튼 눌렀메 이미 선택된 갯수가 " + m_iMaxTeamColor + " 이라면 안됌");
				return;
			}
		}
		
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			if (!bTypeSameIgnore)
				((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Add(dataTeamColor.GetIndex());
			
			for (int i = 0; i < ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
			{
				appLog.Log("APPLY직후: 지금 선택된건 " + i + " : " + ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
			}
		}
		else
		{
			if (!bTypeSameIgnore)
				((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Add(dataTeamColor.GetIndex());
				
			for (int i = 0; i < ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
			{
				appLog.Log("APPLY직후: 지금 선택된건 " + i + " : " + ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
			}
		}
		
		SetTeamColorList();
		SetInfoPanel();
	}
	
	/// <summary>
	/// Removes the first matching index from the shared selection, then rebuilds the lists and
	/// panel so the pruning pass runs against the new selection.
	/// </summary>
	private void CancelTeamColor(ushort indexCancelling)
	{
		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
		{
			((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Remove(indexCancelling);
			if (((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count > 0)
			{
				for (int i = 0; i < ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
				{
					appLog.Log("CANCEL직후: 지금 선택된건 " + i + " : " + ((TacticsUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
				}
			}
			else
			{
				appLog.Log("CANCEL 했음 후 아무것도 선택 안됌");
			}
		}
		else
		{
			((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Remove(indexCancelling);
			if (((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count > 0)
			{
				for (int i = 0; i < ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend.Count; i++)
				{
					appLog.Log("CANCEL직후: 지금 선택된건 " + i + " : " + ((SquadUI)m_scriptTeamLineup).m_pPlayerData.m_listTeamColorToSend[i]);
				}
			}
			else
			{
				appLog.Log("CANCEL 했음 후 아무것도 선택 안됌");
			}
		}
		
		SetTeamColorList();
		SetInfoPanel();
	}
	
	public void OnBtnCancel(GameObject objItem)
	{
		appLog.Log("cancel 들뎀");
		
		
		TeamColorBasicItem item = objItem.transform.parent.gameObject.GetComponent<TeamColorBasicItem>();
		
		if (null == item)
		{
			appLog.LogError("Basic item null");
			return;
		}
		
		m_scriptItemList.ForceItemSelected(item);
		
		// The cancelled index comes from the team color bound to the clicked item, not from the
		// current tab list.
		ushort indexCancelling = item.m_dataTeamColor.m_dataTeamColor.GetIndex();
		CancelTeamColor(indexCancelling);
	}
	
	/* 상단 팀컬러 다이얼로그에서 더블클릭*/
	public void OnDoubleClickInfoApplied(hdTeamColor dataTeamColorClicked)
	{
		// A null comes from an applied slot that was cleared.
		if (dataTeamColorClicked == null)
		{
			appLog.LogError("dataTeamColorClicked : " + dataTeamColorClicked);
			return;
		}
		
		CancelTeamColor(dataTeamColorClicked.GetIndex());
		
		// Tab index 1 is Applicable under the E_Tab ordering.
		m_scriptTabPaging.SetDefaultTap(1);
		
		m_scriptItemList.ForceItemSelected(dataTeamColorClicked.GetIndex());
	}
	
	enum E_TeamColorTitleTextRequestType
	{
		name,
		description,
	}
	
	/// <summary>
	/// Picks the raw name or description key; an empty key logs and returns empty. The localized
	/// pattern receives {0} year (empty for year 0), {1} nation, {2} club, {3} player count and
	/// {4}–{8} the first five license player names. Further players are ignored, and missing links
	/// give empty strings.
	/// </summary>
	static string GetTeamColorTextInternal(hdTeamColor dataTeamColor, E_TeamColorTitleTextRequestType eType)
	{
		string sTextBeforeLocalize = (E_TeamColorTitleTextRequestType.name == eType) ? dataTeamColor.m_strName :
												(E_TeamColorTitleTextRequestType.description == eType) ? dataTeamColor.m_strDescription : string.Empty; 
		
		if (sTextBeforeLocalize.Length == 0)
		{
			appLog.LogError(string.Format("GetTeamColorTextInternal : error. type {0}. dataTeamColor.m_strName {1}", eType, dataTeamColor.m_strName));
			return string.Empty;
		}
		
		string sResult = string.Empty;
		
		// GetFirstData may return no record, and each string then falls back to empty.
		hdNationClub hdClub = (hdNationClub)dataTeamColor.m_linkClub.GetFirstData();
		hdNation hdNation = (hdNation)dataTeamColor.m_linkNation.GetFirstData();
		
		string strYear = (dataTeamColor.m_wYear != 0) ? dataTeamColor.m_wYear.ToString() : string.Empty;
		string strNation = (hdNation != null) ? UIDefineInfo.GetStringLocalizing(hdNation.m_strNationName) : string.Empty;
		string strClub = (hdClub != null) ? UIDefineInfo.GetStringLocalizing(hdClub.m_strClubName) : string.Empty;
		string strNumPlayer = dataTeamColor.m_byNumPlayer.ToString();
		
		string strPlayer1 = string.Empty;
		string strPlayer2 = string.Empty;
		string strPlayer3 = string.Empty;
		string strPlayer4 = string.Empty;
		string strPlayer5 = string.Empty;
		
		List<dataCommon.IBaseData> listPlayer = dataTeamColor.m_linkLicensePlayer.GetLinked();
		for (int i = 0; i < listPlayer.Count; i++)
		{
			hdPlayer player = (hdPlayer)listPlayer[i];
			switch (i)
			{
			case 0:
				strPlayer1 = UIDefineInfo.GetStringLocalizing(player.m_strPlayerName);
				break;
			
			case 1:
				strPlayer2 = UIDefineInfo.GetStringLocalizing(player.m_strPlayerName);
				break;
			
			case 2:
				strPlayer3 = UIDefineInfo.GetStringLocalizing(player.m_strPlayerName);
				break;
			
			case 3:
				strPlayer4 = UIDefineInfo.GetStringLocalizing(player.m_strPlayerName);
				break;
			
			case 4:
				strPlayer5 = UIDefineInfo.GetStringLocalizing(player.m_strPlayerName);
				break;
			}
		}
		
		sResult =	string.Format(
						UIDefineInfo.GetStringLocalizing(sTextBeforeLocalize)
						, strYear, strNation, strClub, strNumPlayer, strPlayer1, strPlayer2, strPlayer3, strPlayer4, strPlayer5);
		return sResult;
	}
	
	static public string GetTeamColorName(hdTeamColor dataTeamColor)
	{
		return GetTeamColorTextInternal(dataTeamColor, E_TeamColorTitleTextRequestType.name);
	}
	
	static public string GetTeamColorDescription(hdTeamColor dataTeamColor)
	{
		return GetTeamColorTextInternal(dataTeamColor, E_TeamColorTitleTextRequestType.description);
	}
}
